using System;

namespace Elrevia.Delphi
{
    /// <summary>The class reference type TClass; a class reference under this name (see __na21253d601aa31a4612b438b).</summary>
    public class TClass : __na21253d601aa31a4612b438b
    {
        public TClass()
        {
        }

        public TClass(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }

        /// <summary>typeof(X) stands for the class reference of X.</summary>
        public static implicit operator TClass(Type AType)
        {
            return AType == null ? null : Elrevia.Delphi.Units.System.GetMetaType(AType.TypeHandle);
        }
    }
}
