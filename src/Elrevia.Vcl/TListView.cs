/*
 * Hosts a WinForms ListView as the control's window and exposes it through Items, Columns and
 * pass-through properties. TListItems and each TListColumn write straight into that ListView. The
 * view's selection-changed event is relayed to OnSelectItem, with the TListItem read from the
 * window item's Tag. Selected and ItemIndex report the first entry of the selection, and setting
 * either clears the selection first.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A list of items with captions and sub-items; the report style shows them in columns.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TListView : TWinControl {
        readonly TListItems FItems;
        readonly TOwnedCollection FColumns;
        TViewStyle FViewStyle;
        public TLVSelectItemEvent OnSelectItem { get; set; }

        /// <summary>
        /// Runs the ComCtrls unit's class constructor, so its static setup is done before any list
        /// view exists.
        /// </summary>
        static TListView() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TListView(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 250, 150);
            Color = TColor.clWindow;
            TabStop = true;
            FItems = new TListItems(View);
            FColumns = new TOwnedCollection(this, typeof(TListColumn));
            // Keeps the selection highlighted when the control loses focus.
            View.HideSelection = false;
            // Setting the property rather than the field also sets View.View, so the window starts
            // in LargeIcon.
            ViewStyle = TViewStyle.vsIcon;
            View.ItemSelectionChanged += delegate(object s, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e) {
                if (OnSelectItem != null) {
                    OnSelectItem(this, (TListItem)e.Item.Tag, e.IsSelected);
                }
            };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.ListView();
        }

        internal System.Windows.Forms.ListView View { get { return (System.Windows.Forms.ListView)FWindow; } }

        public TListItems Items { get { return FItems; } }
        public TCollection Columns { get { return FColumns; } }
        public bool RowSelect { get { return View.FullRowSelect; } set { View.FullRowSelect = value; } }
        public bool GridLines { get { return View.GridLines; } set { View.GridLines = value; } }
        /// <summary>
        /// ReadOnly is the inverse of label editing: true turns off in-place caption edits.
        /// </summary>
        public bool ReadOnly { get { return !View.LabelEdit; } set { View.LabelEdit = !value; } }
        public bool MultiSelect { get { return View.MultiSelect; } set { View.MultiSelect = value; } }
        public bool Checkboxes { get { return View.CheckBoxes; } set { View.CheckBoxes = value; } }

        public TViewStyle ViewStyle {
            get { return FViewStyle; }
            set {
                FViewStyle = value;
                // vsReport maps to Details, vsList to List and vsSmallIcon to SmallIcon. Any other
                // value, vsIcon included, maps to LargeIcon.
                View.View = value == TViewStyle.vsReport ? System.Windows.Forms.View.Details : value == TViewStyle.vsList ? System.Windows.Forms.View.List
                    : value == TViewStyle.vsSmallIcon ? System.Windows.Forms.View.SmallIcon : System.Windows.Forms.View.LargeIcon;
            }
        }

        public TListItem Selected {
            get { return View.SelectedItems.Count == 0 ? null : (TListItem)View.SelectedItems[0].Tag; }
            // Clearing first makes the assigned item the only selected row; assigning null just
            // clears the selection.
            set { View.SelectedItems.Clear(); if (value != null) value.Selected = true; }
        }

        public int ItemIndex {
            get { return View.SelectedIndices.Count == 0 ? -1 : View.SelectedIndices[0]; }
            // An out-of-range value, -1 included, only clears the selection.
            set { View.SelectedItems.Clear(); if (value >= 0 && value < View.Items.Count) View.Items[value].Selected = true; }
        }

        public void Clear() {
            FItems.Clear();
        }
    }
}
