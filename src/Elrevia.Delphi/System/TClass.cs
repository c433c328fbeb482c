using System;

namespace Elrevia.Delphi.System
{
    /// <summary>TClass as the System unit names it (see __na21253d601aa31a4612b438b).</summary>
    public class TClass : Elrevia.Delphi.TClass
    {
        public TClass()
        {
        }

        public TClass(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
