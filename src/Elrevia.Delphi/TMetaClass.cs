using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name TMetaClass (see __na21253d601aa31a4612b438b).</summary>
    public class TMetaClass : DelphiClassFactory
    {
        public TMetaClass()
        {
        }

        public TMetaClass(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
