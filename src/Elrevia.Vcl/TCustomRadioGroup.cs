/*
 * Builds one radio button per item, rebuilds them all whenever Items changes, and lays them out in
 * columns on each resize. FItemIndex is set both by user clicks, which raise Click, and by the
 * ItemIndex setter, which checks buttons with FUpdating raised so the click handlers do nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A group of radio buttons made from Items; ItemIndex is the one checked.</summary>
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TCustomRadioGroup : TCustomGroupBox {
        readonly TStringList FItems = new TStringList();
        readonly System.Collections.Generic.List<TRadioButton> FButtons = new System.Collections.Generic.List<TRadioButton>();
        int FItemIndex = -1, FColumns = 1;
        bool FUpdating;

        public TCustomRadioGroup(Component AOwner) : base(AOwner) {
            FItems.OnChange = delegate { Rebuild(); };
            FWindow.Resize += delegate { ArrangeButtons(); };
        }

        public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
        /// <summary>
        /// Clamped to at least 1 so the row count in ArrangeButtons never divides by zero.
        /// </summary>
        public int Columns { get { return FColumns; } set { FColumns = Math.Max(1, value); ArrangeButtons(); } }

        public int ItemIndex {
            get { return FItemIndex; }
            set {
                FItemIndex = value;
                FUpdating = true;
                try {
                    // Any value outside the buttons, such as -1, leaves every button unchecked.
                    for (int i = 0; i < FButtons.Count; i++) FButtons[i].Checked = i == value;
                } finally {
                    FUpdating = false;
                }
            }
        }

        protected internal override bool WindowClickEvents { get { return false; } }

        void Rebuild() {
            foreach (TRadioButton button in FButtons) {
                button.Destroy();
            }
            FButtons.Clear();
            for (int i = 0; i < FItems.Count; i++) {
                TRadioButton button = new TRadioButton(this);
                button.Caption = FItems[i];
                // A per-iteration copy, so each handler records its own index rather than the
                // loop's final value.
                int index = i;
                ((System.Windows.Forms.RadioButton)button.Window).CheckedChanged += delegate {
                    // CheckedChanged also fires on the button being unchecked; only the newly
                    // checked one records its index.
                    if (!FUpdating && button.Checked) {
                        FItemIndex = index;
                        Click();
                    }
                };
                FButtons.Add(button);
                button.Parent = this;
            }
            // An index still within the new items is kept and rechecked; otherwise it resets, so
            // an index of 3 with the items cut to 2 gives -1.
            ItemIndex = FItemIndex < FItems.Count ? FItemIndex : -1;
            ArrangeButtons();
        }

        void ArrangeButtons() {
            if (FButtons.Count == 0) return;
            // Rows round up and buttons fill column by column: 5 buttons in 2 columns give 3 rows,
            // and button 4 goes to column 1, row 1.
            int rows = (FButtons.Count + FColumns - 1) / FColumns;
            // The top 16 pixels clear the caption; widths and heights are at least 1, and each
            // button is at most 20 high.
            int top = 16, width = Math.Max(1, (Width - 16) / FColumns), height = Math.Max(1, (Height - top - 4) / rows);
            for (int i = 0; i < FButtons.Count; i++) {
                FButtons[i].SetBounds(8 + (i / rows) * width, top + (i % rows) * height, width, Math.Min(height, 20));
            }
        }

        public bool ParentBackground { get; set; }

        /// <summary>The radio button of item Index.</summary>
        public TRadioButton get_Buttons(int Index) {
            return FButtons[Index];
        }

        protected internal virtual bool CanModify() {
            return true;
        }
    }
}
