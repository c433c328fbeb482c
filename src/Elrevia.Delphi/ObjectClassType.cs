using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name ObjectClassType (see __na21253d601aa31a4612b438b).</summary>
    public class ObjectClassType : ClassRef
    {
        public ObjectClassType()
        {
        }

        public ObjectClassType(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
