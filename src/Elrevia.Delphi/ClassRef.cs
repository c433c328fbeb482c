using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name ClassRef (see __na21253d601aa31a4612b438b).</summary>
    public class ClassRef : MetaClass
    {
        public ClassRef()
        {
        }

        public ClassRef(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
