/*
 * A collection that keeps the owner passed to its constructor and returns it from GetOwner; the
 * owner can't change afterwards because the field is readonly.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A TCollection that knows the object owning it (Classes.TOwnedCollection).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TOwnedCollection : TCollection {
        readonly MarshalByRefObject FOwner;

        public TOwnedCollection(MarshalByRefObject AOwner, __na21253d601aa31a4612b438b ItemClass) : base(ItemClass) {
            FOwner = AOwner;
        }

        protected internal override MarshalByRefObject GetOwner() { return FOwner; }
    }
}
