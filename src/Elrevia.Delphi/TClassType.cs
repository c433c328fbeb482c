using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name TClassType (see __na21253d601aa31a4612b438b).</summary>
    public class TClassType : TTypeMarker
    {
        public TClassType()
        {
        }

        public TClassType(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
