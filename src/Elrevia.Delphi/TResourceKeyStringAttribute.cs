/*
 * Marks fields as resource-key strings, as on the SInvalidFormatString constant in
 * Elrevia.Delphi.Units.System. Each static constructor forces another type's static initialization
 * first: the attribute's runs the System unit's, and the nested y's runs the attribute's. y
 * derives from b, keeps one shared instance in bg and creates new attribute objects through its
 * override.
 */
using Elrevia.Delphi;

namespace Elrevia.Delphi
{
    using global::System;

    [AttributeUsage(AttributeTargets.Field), TUnitName("Elrevia.Delphi.System")]
    public class TResourceKeyStringAttribute : Attribute
    {
        /// <summary>
        /// Loading the attribute runs the System unit's static constructor first, so its globals
        /// are initialized before any attribute instance exists.
        /// </summary>
        static TResourceKeyStringAttribute()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        }

        public TResourceKeyStringAttribute()
        {
        }

        [global::System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
        public class y : b
        {
            public static TResourceKeyStringAttribute.y bg;

            public y()
            {
                // Records the attribute's type handle in the inherited field, tying this y
                // instance to TResourceKeyStringAttribute.
                this.FInstanceTypeHandle = typeof(TResourceKeyStringAttribute).TypeHandle;
            }

            static y()
            {
                bg = new TResourceKeyStringAttribute.y();
                // bg is assigned before the attribute's static initialization is forced to run.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TResourceKeyStringAttribute).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                return new TResourceKeyStringAttribute();
            }
        }
    }
}
