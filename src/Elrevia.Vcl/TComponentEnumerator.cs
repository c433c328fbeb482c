/*
 * Adapts any enumerator of components to the enumerator type TComponentHelper.GetEnumerator
 * returns, forwarding every call to it.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Elrevia.Vcl {
    /// <summary>Walks the components a component owns (for .. in over TComponent).</summary>
    public class TComponentEnumerator : IEnumerator<Component> {
        readonly IEnumerator<Component> FItems;
        /// <summary>
        /// TComponentHelper passes an enumerator over a copy of the owned list, so ownership
        /// changes during the loop do not affect it.
        /// </summary>
        public TComponentEnumerator(IEnumerator<Component> AItems) { FItems = AItems; }
        public Component Current => FItems.Current;
        object IEnumerator.Current => FItems.Current;
        public bool MoveNext() { return FItems.MoveNext(); }
        public void Reset() { FItems.Reset(); }
        public void Dispose() { FItems.Dispose(); }
    }
}
