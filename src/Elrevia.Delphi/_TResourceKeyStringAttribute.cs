using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;
namespace Elrevia.Delphi
{
    /** <summary>The TResourceKeyStringAttribute class represents an attribute that corresponds to a resourcestring in Delphi.</summary> */
    [AttributeUsage(AttributeTargets.Field)]
    [TUnitName("Elrevia.Delphi.System")]
    public class TResourceKeyStringAttribute
         : Attribute
    {
        /// <summary>
        /// Takes no arguments; AttributeUsage limits the attribute to fields, and it carries no
        /// data.
        /// </summary>
        public TResourceKeyStringAttribute()
        {
        }
    }
}
