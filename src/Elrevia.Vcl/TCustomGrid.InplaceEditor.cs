/*
 * Adds cell editing and mouse column sizing to the grid. ShowEditor creates one TInplaceEdit on
 * first use, and UpdateEditor refills it from the hooks GetEditStyle, GetEditLimit, GetEditMask
 * and GetEditText before laying it over CellRect of the current cell. MoveColRow and
 * ColWidthsChanged call UpdateEditor again so the editor follows the cell, and KeyPress opens the
 * editor from the keyboard. Column sizing runs as a mouse sequence: StartSizing asks
 * CalcSizingState for an edge and captures the mouse, MouseMove resizes the column, and MouseUp
 * releases it. FEditorMode is the shared flag saying whether the editor should be up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The grid's in-place editor (shown over the current cell, its text taken from GetEditText and handed
    /// back through SetEditText), moving the current cell, column sizing with the mouse, tab stops and the
    /// geometry helpers descendant grids ask for.
    /// </summary>
    public partial class TCustomGrid {
        /// <summary>
        /// Created lazily by ShowEditor and then reused for every cell; it is null until editing
        /// first starts.
        /// </summary>
        TInplaceEdit FInplaceEdit;
        /// <summary>
        /// True while the editor is meant to be up; it stays true when UpdateEditor hides the
        /// editor for a scrolled-out cell, so a later UpdateEditor call shows it again.
        /// </summary>
        bool FEditorMode;
        /// <summary>
        /// The column being sized (-1 when none) and the distance from the mouse to that column's
        /// right edge at the start of the drag; StartSizing sets both.
        /// </summary>
        int FSizingIndex = -1, FSizingOfs;
        /// <summary>
        /// Only as long as the highest index ever set; any index past its end counts as a tab stop.
        /// </summary>
        readonly List<bool> FTabStops = new List<bool>();
        protected internal TGridState FGridState;
        public TBorderStyle BorderStyle = TBorderStyle.bsSingle;

        public TInplaceEdit InplaceEditor { get { return FInplaceEdit; } }

        public bool EditorMode {
            get { return FEditorMode; }
            set { if (value) ShowEditor(); else HideEditor(); }
        }

        public bool get_TabStops(int Index) {
            return Index >= FTabStops.Count || FTabStops[Index];
        }

        public void set_TabStops(int Index, bool Value) {
            while (FTabStops.Count <= Index) FTabStops.Add(true);
            // The list is padded with true first, so set_TabStops(3, false) on an empty list
            // leaves true, true, true, false.
            FTabStops[Index] = Value;
        }

        /// <summary>Shows the editor over the current cell when the grid allows editing there.</summary>
        public void ShowEditor() {
            // CanEditShow refuses when goEditing is off or goRowSelect is on, and then the editor
            // mode is left unchanged.
            if (!CanEditShow()) return;
            if (FInplaceEdit == null) {
                FInplaceEdit = CreateEditor();
                FInplaceEdit.FGrid = this;
                FInplaceEdit.Parent = this;
            }
            FEditorMode = true;
            UpdateEditor();
        }

        public void HideEditor() {
            if (FInplaceEdit == null || !FEditorMode) return;
            // Focus is read before hiding so that, when the editor held it, the grid takes focus
            // back.
            bool hadFocus = FInplaceEdit.Focused();
            FEditorMode = false;
            FInplaceEdit.Hide();
            if (hadFocus && CanFocus()) SetFocus();
        }

        /// <summary>Reloads the shown editor's text, style and place from the current cell.</summary>
        public void InvalidateEditor() {
            UpdateEditor();
        }

        void UpdateEditor() {
            if (FInplaceEdit == null || !FEditorMode) return;
            TRect r = CellRect(FCol, FRow);
            // An empty rectangle means the current cell is scrolled out or its column is hidden;
            // the editor is hidden, but FEditorMode stays true.
            if (r.Right <= r.Left || r.Bottom <= r.Top) {
                FInplaceEdit.Hide();
                return;
            }
            // Read before the editor is reshown so that focus moves into the editor only when the
            // grid or the editor already held it.
            bool focus = Focused() || FInplaceEdit.Focused();
            FInplaceEdit.EditStyle = GetEditStyle(FCol, FRow);
            FInplaceEdit.MaxLength = GetEditLimit();
            FInplaceEdit.EditMask = GetEditMask(FCol, FRow);
            FInplaceEdit.LoadText(GetEditText(FCol, FRow));
            FInplaceEdit.SetBounds(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);
            FInplaceEdit.Show();
            FInplaceEdit.BringToFront();
            if (focus) FInplaceEdit.SetFocus();
        }

        /// <summary>Makes ACol, ARow the current cell when SelectCell lets it; Show scrolls it into view.</summary>
        protected internal void MoveColRow(int ACol, int ARow, bool MoveAnchor, bool Show) {
            // The target is clamped to the scrollable range: with 5 columns and 1 fixed, ACol -3
            // becomes 1 and ACol 9 becomes 4.
            ACol = Math.Max(FFixedCols, Math.Min(ACol, FColCount - 1));
            ARow = Math.Max(FFixedRows, Math.Min(ARow, FRowCount - 1));
            // Nothing happens, not even a repaint, when the cell is unchanged or SelectCell vetoes
            // it.
            if ((ACol == FCol && ARow == FRow) || !SelectCell(ACol, ARow)) return;
            FCol = ACol;
            FRow = ARow;
            if (Show) {
                // Scrolls only as far as needed: with TopRow 1 and three visible rows, moving to
                // row 5 sets TopRow to 3 so rows 3 to 5 show; Math.Max keeps at least one row when
                // none fits whole.
                if (FRow < FTopRow) TopRow = FRow;
                else if (FRow >= FTopRow + Math.Max(1, VisibleRowCount)) TopRow = FRow - Math.Max(1, VisibleRowCount) + 1;
                if (FCol < FLeftCol) LeftCol = FCol;
                else if (FCol >= FLeftCol + Math.Max(1, VisibleColCount)) LeftCol = FCol - Math.Max(1, VisibleColCount) + 1;
            }
            Invalidate();
            if (FEditorMode) {
                // After a move, an always-shown editor is refilled for the new cell; otherwise
                // editing ends.
                if ((FOptions & TGridOptions.goAlwaysShowEditor) != 0) UpdateEditor(); else HideEditor();
            }
        }

        /// <summary>Whether the grid takes Key at all; descendants narrow it.</summary>
        protected internal virtual bool CanGridAcceptKey(ushort Key, TShiftState Shift) {
            return true;
        }

        /// <summary>The rectangle the cells ALeft..ARight, ATop..ABottom cover on screen (their visible part).</summary>
        protected internal TRect BoxRect(int ALeft, int ATop, int ARight, int ABottom) {
            // Stays all zero when no cell of the range is visible.
            TRect box = new TRect(0, 0, 0, 0);
            bool any = false;
            // The upper bounds are clamped to the last column and row.
            for (int c = ALeft; c <= Math.Min(ARight, FColCount - 1); c++) {
                for (int r = ATop; r <= Math.Min(ABottom, FRowCount - 1); r++) {
                    TRect cell = CellRect(c, r);
                    // Skips cells that are scrolled out or hidden (empty rectangle) and cells that
                    // start below the client area.
                    if (cell.Right <= cell.Left || cell.Top >= ClientHeight) continue;
                    if (!any) { box = cell; any = true; continue; }
                    box.Left = Math.Min(box.Left, cell.Left);
                    box.Top = Math.Min(box.Top, cell.Top);
                    box.Right = Math.Max(box.Right, cell.Right);
                    box.Bottom = Math.Max(box.Bottom, cell.Bottom);
                }
            }
            return box;
        }

        /// <summary>How both axes lie on screen: the fixed cells' extent, the first scrolled cell, the last whole one.</summary>
        protected internal void CalcFixedInfo(ref TGridDrawInfo DrawInfo) {
            DrawInfo.Horz = AxisInfo(FFixedCols, FLeftCol, FColCount, ClientWidth, VisibleColCount, ColExtent);
            // Columns go through ColExtent, so hidden ones take no room; rows always add their
            // height plus one grid line.
            DrawInfo.Vert = AxisInfo(FFixedRows, FTopRow, FRowCount, ClientHeight, VisibleRowCount, r => get_RowHeights(r) + FGridLineWidth);
        }

        /// <summary>
        /// FixedBoundary sums the fixed cells' extents, GridBoundary adds cells from First until it
        /// reaches Extent and is then capped to it, and FullVisBoundary is the boundary after
        /// LastFullVisibleCell. With one fixed 65-pixel column, First 1, three visible 65-pixel
        /// columns and Extent 300, FixedBoundary is 65, the loop reaches 325 and is capped to 300,
        /// LastFullVisibleCell is 3 and FullVisBoundary is 260.
        /// </summary>
        TGridAxisDrawInfo AxisInfo(int FixedCount, int First, int Count, int Extent, int Visible, Func<int, int> CellExtent) {
            TGridAxisDrawInfo info = new TGridAxisDrawInfo();
            info.EffectiveLineWidth = FGridLineWidth;
            info.FixedCellCount = FixedCount;
            info.FirstGridCell = First;
            info.GridCellCount = Count;
            info.GridExtent = Extent;
            for (int i = 0; i < FixedCount; i++) info.FixedBoundary += CellExtent(i);
            info.GridBoundary = info.FixedBoundary;
            // At least one cell counts as fully visible, even when none fits whole.
            info.LastFullVisibleCell = First + Math.Max(1, Visible) - 1;
            for (int i = First; i < Count && info.GridBoundary < Extent; i++) {
                info.GridBoundary += CellExtent(i);
                if (i <= info.LastFullVisibleCell) info.FullVisBoundary = info.GridBoundary;
            }
            info.GridBoundary = Math.Min(info.GridBoundary, Extent);
            return info;
        }

        /// <summary>Whether the point X, Y is on an edge the mouse sizes.</summary>
        protected internal bool Sizing(int X, int Y) {
            // Works on a copy of the state and asks CalcSizingState only while the grid is idle,
            // so during a drag it reports true without changing anything.
            TGridState state = FGridState;
            int index = 0, pos = 0, ofs = 0;
            TGridDrawInfo info = new TGridDrawInfo();
            if (state == TGridState.gsNormal) CalcSizingState(X, Y, ref state, ref index, ref pos, ref ofs, ref info);
            return state != TGridState.gsNormal;
        }

        /// <summary>
        /// Only column sizing is started; capturing the mouse keeps the mouse events coming to the
        /// grid for the rest of the drag.
        /// </summary>
        bool StartSizing(int X, int Y) {
            TGridState state = TGridState.gsNormal;
            int index = -1, pos = 0, ofs = 0;
            TGridDrawInfo info = new TGridDrawInfo();
            CalcSizingState(X, Y, ref state, ref index, ref pos, ref ofs, ref info);
            if (state != TGridState.gsColSizing) return false;
            FGridState = state;
            FSizingIndex = index;
            FSizingOfs = ofs;
            MouseCapture = true;
            return true;
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y) {
            if (FGridState == TGridState.gsColSizing) {
                TRect r = CellRect(FSizingIndex, 0);
                // The width keeps the grab offset: with the column's left at 65, its edge at 129
                // and the drag begun at 127 (offset 2), the mouse at 150 gives width 87, which
                // puts the edge at 152. The width never drops below 1.
                set_ColWidths(FSizingIndex, Math.Max(1, X + FSizingOfs - r.Left));
            }
            base.MouseMove(Shift, X, Y);
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            if (FGridState == TGridState.gsColSizing) {
                FGridState = TGridState.gsNormal;
                MouseCapture = false;
                // Called once per drag, after the last resize, not on each move.
                ColWidthsChanged();
            }
            base.MouseUp(Button, Shift, X, Y);
        }

        /// <summary>Runs after the mouse has sized a column.</summary>
        protected internal virtual void ColWidthsChanged() {
            // Refits the shown editor to the new column width.
            UpdateEditor();
        }

        /// <summary>Enter opens and closes the editor; a typed character opens it with that character.</summary>
        protected internal override void KeyPress(ref char Key) {
            // The base handling runs first, so it can change or clear Key before the grid reacts.
            base.KeyPress(ref Key);
            if (Key == '\r') {
                // With goAlwaysShowEditor, Enter never closes the editor; it only shows or
                // refreshes it.
                if (FEditorMode && (FOptions & TGridOptions.goAlwaysShowEditor) == 0) HideEditor(); else ShowEditor();
                // Key is cleared once the grid has used it.
                Key = '\0';
            } else if (Key >= ' ' && !FEditorMode && CanEditAcceptKey(Key)) {
                ShowEditor();
                // ShowEditor may have refused, so the character goes to the editor only when
                // editing really started; Key is cleared either way. Characters below space never
                // open the editor.
                if (FEditorMode) FInplaceEdit.TypeChar(Key);
                Key = '\0';
            }
        }
    }
}
