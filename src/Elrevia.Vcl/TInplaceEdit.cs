using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The edit a grid shows over its current cell while the cell is edited. What the user types is
    /// offered to the grid (CanEditAcceptKey, CanEditModify) and handed to it through SetEditText; the
    /// grid's navigation keys go back to the grid. An ellipsis style shows a button at the right edge;
    /// a pick-list style shows a drop-down button (or Alt+Down, F4) whose chosen item becomes the text.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public class TInplaceEdit : TCustomEdit {
        internal TCustomGrid FGrid;
        public string EditMask = "";
        TEditStyle FEditStyle;
        bool FLoading;
        string FLoaded = "";
        readonly System.Windows.Forms.Button FButton = new System.Windows.Forms.Button();
        internal readonly System.Windows.Forms.ListBox FPickList = new System.Windows.Forms.ListBox();
        System.Windows.Forms.ToolStripDropDown FDropDown;

        public TInplaceEdit(Component AOwner) : base(AOwner) {
            base.Visible = false;
            BorderStyle = TBorderStyle.bsNone;
            TabStop = false;
            FButton.Text = "...";
            FButton.Width = 16;
            FButton.Dock = System.Windows.Forms.DockStyle.Right;
            FButton.Visible = false;
            FButton.TabStop = false;
            FButton.Click += delegate { if (FEditStyle == TEditStyle.esPickList) DropDown(); else DoEditButtonClick(); };
            FPickList.IntegralHeight = false;
            FPickList.Click += delegate { CloseUp(true); };
            FPickList.KeyDown += (sender, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Escape) CloseUp(e.KeyCode == System.Windows.Forms.Keys.Return); };
            FWindow.Controls.Add(FButton);
            // With goTabs, Tab and Shift+Tab are the edit's keys (VCL's DLGC_WANTTAB), which KeyDown hands to the grid.
            FWindow.PreviewKeyDown += (sender, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Tab && FGrid != null && (FGrid.Options & TGridOptions.goTabs) != 0) e.IsInputKey = true; };
        }

        public TCustomGrid Grid { get { return FGrid; } }

        public new bool Visible() {
            return base.Visible;
        }

        public TEditStyle EditStyle {
            get { return FEditStyle; }
            set { FEditStyle = value; FButton.Visible = value != TEditStyle.esSimple; FButton.Text = value == TEditStyle.esPickList ? "\u25BC" : "..."; }
        }

        public bool ListVisible { get { return FDropDown != null && FDropDown.Visible; } }

        /// <summary>Shows the pick list (its items filled by the caller or a descendant) below the edit.</summary>
        public virtual void DropDown() {
            if (FPickList.Items.Count == 0 || ListVisible) return;
            if (FDropDown == null) {
                FDropDown = new System.Windows.Forms.ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
                FDropDown.Items.Add(new System.Windows.Forms.ToolStripControlHost(FPickList) { Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty });
            }
            FPickList.SelectedIndex = FPickList.Items.IndexOf(Text);
            FPickList.Size = new System.Drawing.Size(Math.Max(Width, 60), FPickList.ItemHeight * Math.Min(FPickList.Items.Count, 7) + 4);
            FDropDown.Show(FWindow, new System.Drawing.Point(0, Height));
        }

        /// <summary>Hides the pick list; with Accept its chosen item becomes the edit's text, as if typed.</summary>
        public virtual void CloseUp(bool Accept) {
            if (FDropDown != null) FDropDown.Close();
            if (Accept && FPickList.SelectedIndex >= 0) {
                Text = FPickList.SelectedItem.ToString();
                Box.SelectAll();
            }
        }

        /// <summary>Runs when the ellipsis button is pressed (or Ctrl+Enter typed).</summary>
        protected internal virtual void DoEditButtonClick() {
        }

        /// <summary>Puts the cell's text into the edit, all of it selected, without counting as a change.</summary>
        internal void LoadText(string Value) {
            FLoading = true;
            try {
                Text = Value ?? "";
                FLoaded = Text;
                Box.SelectAll();
                Modified = false;
            } finally {
                FLoading = false;
            }
        }

        /// <summary>A character typed on the grid itself starts the edit: it replaces the selected text.</summary>
        internal void TypeChar(char Key) {
            char key = Key;
            KeyPress(ref key);
            if (key != '\0') Box.SelectedText = key.ToString();
        }

        public void Deselect() {
            Box.SelectionLength = 0;
        }

        /// <summary>A change the grid may not take (read-only field, no edit state) is undone.</summary>
        protected internal override void Change() {
            if (FLoading || FGrid == null) return;
            if (Text != FLoaded && !FGrid.CanEditModify()) {
                LoadText(FLoaded);
                return;
            }
            FLoaded = Text;
            base.Change();
            FGrid.SetEditText(FGrid.Col, FGrid.Row, Text);
        }

        protected internal override void KeyDown(ref ushort Key, TShiftState Shift) {
            base.KeyDown(ref Key, Shift);
            if (FGrid == null) return;
            if (Key == 0x0D && (Shift & TShiftState.ssCtrl) != 0 && FEditStyle == TEditStyle.esEllipsis) {
                DoEditButtonClick();
                Key = 0;
                return;
            }
            if (FEditStyle == TEditStyle.esPickList && ((Key == 0x28 && (Shift & TShiftState.ssAlt) != 0) || Key == 0x73)) {
                DropDown();
                Key = 0;
                return;
            }
            bool atStart = Box.SelectionStart == 0 && Box.SelectionLength == 0, atEnd = Box.SelectionStart >= Text.Length;
            switch (Key) {
                case 0x26: case 0x28: case 0x21: case 0x22: case 0x09: case 0x1B:
                    break;
                case 0x25: if (!atStart && Box.SelectionLength < Text.Length) return; break;
                case 0x27: if (!atEnd && Box.SelectionLength < Text.Length) return; break;
                case 0x2E: if (!FGrid.CanEditModify()) Key = 0; return;
                default: return;
            }
            FGrid.KeyDown(ref Key, Shift);
            Key = 0;
        }

        protected internal override void KeyPress(ref char Key) {
            base.KeyPress(ref Key);
            if (FGrid == null) return;
            if (Key == '\r' || Key == (char)27) {
                FGrid.KeyPress(ref Key);
                Key = '\0';
            } else if (Key >= ' ' && !FGrid.CanEditAcceptKey(Key)) {
                Key = '\0';
            }
        }
    }
}
