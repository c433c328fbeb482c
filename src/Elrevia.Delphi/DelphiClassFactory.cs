using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name DelphiClassFactory (see __na21253d601aa31a4612b438b).</summary>
    public class DelphiClassFactory : ObjectClassType
    {
        public DelphiClassFactory()
        {
        }

        public DelphiClassFactory(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
