/*
 * Presents a WinForms ListBox as a list control: Items is a TItemStrings over the box's own item
 * collection, and most properties read and write the box directly, so their values live in the
 * window rather than in fields. The selection helpers walk the box's per-index selected flags, and
 * deletions go through Items so they take the same path as any other edit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomListBox : TWinControl {
        readonly TItemStrings FItems;
        TListBoxStyle FStyle;

        public TCustomListBox(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 121, 97);
            Color = TColor.clWindow;
            TabStop = true;
            // Box must already exist here, so the window is created before this body runs; the
            // strings wrap the box's collection rather than copying it.
            FItems = new TItemStrings(Box.Items);
            // Keeps the box from snapping its height to whole items, so the bounds set above stay
            // as given.
            Box.IntegralHeight = false;
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.ListBox();
        }

        internal System.Windows.Forms.ListBox Box { get { return (System.Windows.Forms.ListBox)FWindow; } }

        public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
        public int ItemIndex { get { return Box.SelectedIndex; } set { Box.SelectedIndex = value; } }
        public int ItemHeight { get { return Box.ItemHeight; } set { Box.ItemHeight = value; } }
        public int TopIndex { get { return Box.TopIndex; } set { Box.TopIndex = value; } }
        public int Count { get { return Box.Items.Count; } }
        public int SelCount { get { return Box.SelectedIndices.Count; } }
        public bool Sorted { get { return Box.Sorted; } set { Box.Sorted = value; } }
        public bool MultiSelect {
            get { return Box.SelectionMode != System.Windows.Forms.SelectionMode.One; }
            // Setting true picks MultiExtended; reading reports true for any mode but One.
            set { Box.SelectionMode = value ? System.Windows.Forms.SelectionMode.MultiExtended : System.Windows.Forms.SelectionMode.One; }
        }
        public TListBoxStyle Style { get { return FStyle; } set { FStyle = value; } }
        public bool AutoComplete = true;
        public bool IntegralHeight { get { return Box.IntegralHeight; } set { Box.IntegralHeight = value; } }
        public TBorderStyle BorderStyle {
            get { return Box.BorderStyle == System.Windows.Forms.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle; }
            // Only bsNone maps to no border, and any other value writes Fixed3D; reading maps
            // every bordered style back to bsSingle.
            set { Box.BorderStyle = value == TBorderStyle.bsNone ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        public TDrawItemEvent OnDrawItem { get; set; }
        public TMeasureItemEvent OnMeasureItem { get; set; }

        public bool get_Selected(int Index) {
            return Box.GetSelected(Index);
        }

        public void set_Selected(int Index, bool Value) {
            Box.SetSelected(Index, Value);
        }

        public int ItemAtPos(TPoint Pos, bool Existing) {
            int index = Box.IndexFromPoint(Pos.X, Pos.Y);
            // IndexFromPoint gives -1 when the point is off the items, and with Existing false
            // that becomes Count; for example, a point below the last of 5 items yields 5.
            return index < 0 && !Existing ? Box.Items.Count : index;
        }

        public TRect ItemRect(int Index) {
            System.Drawing.Rectangle r = Box.GetItemRectangle(Index);
            return new TRect(r.Left, r.Top, r.Right, r.Bottom);
        }

        public void Clear() {
            FItems.Clear();
        }

        /// <summary>Selects every item (a multi-select list only).</summary>
        public void SelectAll() {
            if (MultiSelect) for (int i = 0; i < Box.Items.Count; i++) Box.SetSelected(i, true);
        }

        /// <summary>Deletes the selected items (the current one in a single-select list).</summary>
        public void DeleteSelected() {
            // Runs from the end so a deletion never shifts an index not yet visited: with items 1
            // and 3 selected, 3 goes first and 1 is still at index 1.
            for (int i = Box.Items.Count - 1; i >= 0; i--) if (Box.GetSelected(i)) FItems.Delete(i);
        }

        /// <summary>Moves the selected items, with their objects, to the end of Destination's items.</summary>
        public void MoveSelection(TCustomListBox Destination) {
            if (Destination == null) return;
            // Copies in ascending order so the moved items keep their relative order, and deletes
            // only after the copy so the indices read here stay valid.
            for (int i = 0; i < Box.Items.Count; i++)
                if (Box.GetSelected(i)) Destination.Items.AddObject(FItems.Get(i), FItems.GetObject(i));
            DeleteSelected();
        }
    }
}
