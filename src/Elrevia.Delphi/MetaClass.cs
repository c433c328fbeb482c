using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name MetaClass (see __na21253d601aa31a4612b438b).</summary>
    public class MetaClass : Elrevia.Delphi.System.TClass
    {
        public MetaClass()
        {
        }

        public MetaClass(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
