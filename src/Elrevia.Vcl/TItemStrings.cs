/*
 * Presents a list control's items as TStrings. Each string lives in a private Item that pairs the
 * text with an associated object. Every read, write, insert and delete goes straight to the IList
 * given to the constructor, so that list is the only storage.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The strings of a list box or combo box: they are the items of its window.</summary>
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TItemStrings : TStrings {
        sealed class Item {
            public string Text;
            public object Data;
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// Every element must be an Item: Get, Put and the object accessors cast each entry and
        /// throw InvalidCastException on anything else.
        /// </summary>
        readonly IList FItems;

        public TItemStrings(IList AItems) {
            FItems = AItems;
        }

        protected internal override string Get(int Index) { return ((Item)FItems[Index]).Text; }
        protected internal override int GetCount() { return FItems.Count; }
        public override void Clear() { FItems.Clear(); }
        public override void Delete(int Index) { FItems.RemoveAt(Index); }
        public override void Insert(int Index, string S) { FItems.Insert(Index, new Item { Text = S ?? "" }); }
        /// <summary>
        /// Put builds a new Item but copies the old Data into it, so replacing a string keeps its
        /// associated object; null text is stored as empty.
        /// </summary>
        protected internal override void Put(int Index, string S) { FItems[Index] = new Item { Text = S ?? "", Data = ((Item)FItems[Index]).Data }; }
        protected internal override object GetObject(int Index) { return ((Item)FItems[Index]).Data; }
        protected internal override void PutObject(int Index, object AObject) { ((Item)FItems[Index]).Data = AObject; }
    }
}
