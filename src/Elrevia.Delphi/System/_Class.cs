using System;

namespace Elrevia.Delphi.System
{
    /// <summary>A class reference under the name _Class (see __na21253d601aa31a4612b438b).</summary>
    public class _Class : Elrevia.Delphi.TClassType
    {
        public _Class()
        {
        }

        public _Class(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
