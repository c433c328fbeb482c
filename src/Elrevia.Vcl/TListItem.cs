/*
 * Wraps a WinForms ListViewItem. Caption is the item's text, and SubItems exposes the remaining
 * sub-items as TStrings. The item's Tag points back to this wrapper, so list view code can map a
 * window item to its TListItem.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>One row of a TListView: its caption and the texts of the further columns (SubItems).</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TListItem {
        /// <summary>The sub-item texts are the window item's sub-items after its first (the caption).</summary>
        sealed class TSubItems : TStrings {
            readonly System.Windows.Forms.ListViewItem FItem;
            public TSubItems(System.Windows.Forms.ListViewItem AItem) { FItem = AItem; }
            /// <summary>
            /// String index 0 is window sub-item 1, because WinForms sub-item 0 holds the caption.
            /// For example, SubItems[2] reads FItem.SubItems[3].
            /// </summary>
            protected internal override string Get(int Index) { return FItem.SubItems[Index + 1].Text; }
            protected internal override int GetCount() { return FItem.SubItems.Count - 1; }
            /// <summary>
            /// Clear keeps that first sub-item, and GetCount leaves it out of the count.
            /// </summary>
            public override void Clear() { while (FItem.SubItems.Count > 1) FItem.SubItems.RemoveAt(1); }
            public override void Delete(int Index) { FItem.SubItems.RemoveAt(Index + 1); }
            public override void Insert(int Index, string S) { FItem.SubItems.Insert(Index + 1, new System.Windows.Forms.ListViewItem.ListViewSubItem(FItem, S ?? "")); }
            protected internal override void Put(int Index, string S) { FItem.SubItems[Index + 1].Text = S ?? ""; }
            protected internal override object GetObject(int Index) { return FItem.SubItems[Index + 1].Tag; }
            protected internal override void PutObject(int Index, object AObject) { FItem.SubItems[Index + 1].Tag = AObject; }
        }

        internal readonly System.Windows.Forms.ListViewItem FItem;
        readonly TSubItems FSubItems;
        public object Data;

        public TListItem() {
            FItem = new System.Windows.Forms.ListViewItem();
            // TListItems and TListView cast this Tag back to find the wrapper of a window item.
            FItem.Tag = this;
            FSubItems = new TSubItems(FItem);
        }

        public string Caption { get { return FItem.Text; } set { FItem.Text = value ?? ""; } }
        /// <summary>
        /// Setting SubItems calls Assign on the existing list, so the SubItems object stays the
        /// same and only its contents change.
        /// </summary>
        public TStrings SubItems { get { return FSubItems; } set { FSubItems.Assign(value); } }
        public bool Selected { get { return FItem.Selected; } set { FItem.Selected = value; } }
        public bool Checked { get { return FItem.Checked; } set { FItem.Checked = value; } }
        public int Index { get { return FItem.Index; } }
    }
}
