using System;

namespace Elrevia.Delphi
{
    /// <summary>A class reference under the name TTypeMarker (see __na21253d601aa31a4612b438b).</summary>
    public class TTypeMarker : TMetaClass
    {
        public TTypeMarker()
        {
        }

        public TTypeMarker(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
