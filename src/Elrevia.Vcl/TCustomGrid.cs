/*
 * Lays out and draws a grid of cells. Column widths and row heights are kept in sparse lists that
 * fall back to default sizes. ColLeft, RowTop and CellRect turn indexes into client positions,
 * with the fixed columns and rows first and the scrollable ones starting at LeftCol and TopRow.
 * Paint, MouseCoord and the visible counts walk the cells in that same order, so they agree on
 * where each cell lies. Left clicks on scrollable cells and the handled key codes move the current
 * cell through FocusCell, and the virtual hooks let descendants add editing and drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A grid of cells drawn through the canvas: fixed rows and columns, a current cell moved by
    /// the mouse and the keyboard, and DrawCell for each visible cell.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public partial class TCustomGrid : TCustomControl {
        /// <summary>
        /// Cell indexes start at 0 and include the fixed cells; Clamp and the setters keep FCol,
        /// FRow, FTopRow and FLeftCol at or past the fixed count.
        /// </summary>
        int FColCount = 5, FRowCount = 5, FFixedCols = 1, FFixedRows = 1, FCol = 1, FRow = 1, FTopRow = 1, FLeftCol = 1;
        int FDefaultColWidth = 64, FDefaultRowHeight = 24, FGridLineWidth = 1;
        /// <summary>
        /// Each list holds sizes only up to the highest index set, and every other index uses the
        /// default; a width below 0 hides the column.
        /// </summary>
        readonly List<int> FColWidths = new List<int>(), FRowHeights = new List<int>();
        TGridOptions FOptions = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine | TGridOptions.goHorzLine | TGridOptions.goRangeSelect;
        public TColor FixedColor = TColor.clBtnFace;
        public bool DefaultDrawing = true;
        public TScrollStyle ScrollBars = TScrollStyle.ssBoth;
        public TSelectCellEvent OnSelectCell { get; set; }
        public TNotifyEvent OnTopLeftChanged { get; set; }

        public TCustomGrid(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 320, 120);
            Color = TColor.clWindow;
            TabStop = true;
        }

        /// <summary>
        /// The counts are at least 1, and Clamp pulls the current, top and left cells back into
        /// range after a shrink.
        /// </summary>
        public int ColCount { get { return FColCount; } set { FColCount = Math.Max(value, 1); Clamp(); Invalidate(); } }
        public int RowCount { get { return FRowCount; } set { FRowCount = Math.Max(value, 1); Clamp(); Invalidate(); } }
        /// <summary>
        /// The fixed counts may be 0.
        /// </summary>
        public int FixedCols { get { return FFixedCols; } set { FFixedCols = Math.Max(0, value); Clamp(); Invalidate(); } }
        public int FixedRows { get { return FFixedRows; } set { FFixedRows = Math.Max(0, value); Clamp(); Invalidate(); } }
        /// <summary>
        /// Clears every per-column width, so all columns take the new default.
        /// </summary>
        public int DefaultColWidth { get { return FDefaultColWidth; } set { FDefaultColWidth = value; FColWidths.Clear(); Invalidate(); } }
        public int DefaultRowHeight { get { return FDefaultRowHeight; } set { FDefaultRowHeight = value; FRowHeights.Clear(); Invalidate(); } }
        public int GridLineWidth { get { return FGridLineWidth; } set { FGridLineWidth = value; Invalidate(); } }
        public TGridOptions Options { get { return FOptions; } set { FOptions = value; Invalidate(); } }

        /// <summary>
        /// Goes through FocusCell, so SelectCell may refuse the move and the cell is scrolled into
        /// view.
        /// </summary>
        public int Col { get { return FCol; } set { FocusCell(value, FRow); } }
        public int Row { get { return FRow; } set { FocusCell(FCol, value); } }
        /// <summary>
        /// Clamped to the scrollable rows; TopLeftChanged fires even when the value is unchanged.
        /// </summary>
        public int TopRow { get { return FTopRow; } set { FTopRow = Math.Max(FFixedRows, Math.Min(value, FRowCount - 1)); TopLeftChanged(); } }
        public int LeftCol { get { return FLeftCol; } set { FLeftCol = Math.Max(FFixedCols, Math.Min(value, FColCount - 1)); TopLeftChanged(); } }

        public int get_ColWidths(int Index) {
            return Index < FColWidths.Count ? FColWidths[Index] : FDefaultColWidth;
        }

        public void set_ColWidths(int Index, int Value) {
            while (FColWidths.Count <= Index) FColWidths.Add(FDefaultColWidth);
            FColWidths[Index] = Value;
            Invalidate();
        }

        public int get_RowHeights(int Index) {
            return Index < FRowHeights.Count ? FRowHeights[Index] : FDefaultRowHeight;
        }

        public void set_RowHeights(int Index, int Value) {
            while (FRowHeights.Count <= Index) FRowHeights.Add(FDefaultRowHeight);
            FRowHeights[Index] = Value;
            Invalidate();
        }

        void Clamp() {
            FCol = Math.Max(FFixedCols, Math.Min(FCol, FColCount - 1));
            FRow = Math.Max(FFixedRows, Math.Min(FRow, FRowCount - 1));
            FTopRow = Math.Max(FFixedRows, Math.Min(FTopRow, FRowCount - 1));
            FLeftCol = Math.Max(FFixedCols, Math.Min(FLeftCol, FColCount - 1));
        }

        /// <summary>Rows that fit below the fixed rows, whole ones only.</summary>
        public int VisibleRowCount {
            // A row fits when its height, not counting the line below it, ends within
            // ClientHeight. With a client height of 100 and 24-pixel rows with 1-pixel lines, the
            // fixed row ends at 25 and the next rows end at 49, 74 and 99; the following one would
            // end at 124, so the count is 3.
            get {
                int y = 0, count = 0;
                for (int r = 0; r < FFixedRows; r++) y += get_RowHeights(r) + FGridLineWidth;
                for (int r = FTopRow; r < FRowCount && y + get_RowHeights(r) <= ClientHeight; r++) { y += get_RowHeights(r) + FGridLineWidth; count++; }
                return count;
            }
        }

        public int VisibleColCount {
            get {
                int x = 0, count = 0;
                for (int c = 0; c < FFixedCols; c++) x += get_ColWidths(c) + FGridLineWidth;
                // Columns advance by ColExtent, so a hidden column adds no room.
                for (int c = FLeftCol; c < FColCount && x + get_ColWidths(c) <= ClientWidth; c++) { x += ColExtent(c); count++; }
                return count;
            }
        }

        /// <summary>
        /// Fixed columns come first, then the columns from LeftCol; a scrollable column left of
        /// LeftCol gives -1. Columns past the right edge still get a position, beyond ClientWidth.
        /// </summary>
        int ColLeft(int ACol) {
            int x = 0;
            for (int c = 0; c < Math.Min(ACol, FFixedCols); c++) x += ColExtent(c);
            if (ACol < FFixedCols) return x;
            if (ACol < FLeftCol) return -1;
            for (int c = FLeftCol; c < ACol; c++) x += ColExtent(c);
            return x;
        }

        /// <summary>The room column ACol takes with its line; a hidden column (width below 0) takes none.</summary>
        int ColExtent(int ACol) {
            int w = get_ColWidths(ACol);
            return w < 0 ? 0 : w + FGridLineWidth;
        }

        /// <summary>
        /// Works like ColLeft, for rows, with no hidden rows.
        /// </summary>
        int RowTop(int ARow) {
            int y = 0;
            for (int r = 0; r < Math.Min(ARow, FFixedRows); r++) y += get_RowHeights(r) + FGridLineWidth;
            if (ARow < FFixedRows) return y;
            if (ARow < FTopRow) return -1;
            for (int r = FTopRow; r < ARow; r++) y += get_RowHeights(r) + FGridLineWidth;
            return y;
        }

        /// <summary>The cell's rectangle in client coordinates; empty when it is scrolled out.</summary>
        public TRect CellRect(int ACol, int ARow) {
            int x = ColLeft(ACol), y = RowTop(ARow);
            // Scrolled-out, out-of-range and hidden cells give the empty rectangle that callers
            // test for.
            if (x < 0 || y < 0 || ACol >= FColCount || ARow >= FRowCount || get_ColWidths(ACol) < 0) return new TRect(0, 0, 0, 0);
            // The rectangle leaves out the grid line: with a 64-pixel fixed column and 1-pixel
            // lines, column 0 spans 0 to 64 and the column at LeftCol starts at 65. Paint draws
            // the lines on the right and bottom edges.
            return new TRect(x, y, x + get_ColWidths(ACol), y + get_RowHeights(ARow));
        }

        /// <summary>The cell at the client point X, Y (-1 where there is none).</summary>
        public TGridCoord MouseCoord(int X, int Y) {
            TGridCoord coord = new TGridCoord { X = -1, Y = -1 };
            for (int c = 0; c < FColCount; c++) {
                if ((c >= FFixedCols && c < FLeftCol) || get_ColWidths(c) < 0) continue;
                int x = ColLeft(c);
                // Later columns lie further right, so the search stops here.
                if (x > ClientWidth) break;
                // A hit zone includes the grid line after the cell, so in the example above X 64
                // still hits column 0.
                if (X >= x && X < x + get_ColWidths(c) + FGridLineWidth) { coord.X = c; break; }
            }
            for (int r = 0; r < FRowCount; r++) {
                if (r >= FFixedRows && r < FTopRow) continue;
                int y = RowTop(r);
                if (y > ClientHeight) break;
                if (Y >= y && Y < y + get_RowHeights(r) + FGridLineWidth) { coord.Y = r; break; }
            }
            // A point that lies on only one axis gives no cell.
            if (coord.X < 0 || coord.Y < 0) coord.X = coord.Y = -1;
            return coord;
        }

        public void MouseToCell(int X, int Y, out int ACol, out int ARow) {
            TGridCoord coord = MouseCoord(X, Y);
            ACol = coord.X;
            ARow = coord.Y;
        }

        protected internal virtual bool SelectCell(int ACol, int ARow) {
            bool canSelect = true;
            // A handler vetoes the move by setting the flag to false.
            if (OnSelectCell != null) OnSelectCell(this, ACol, ARow, ref canSelect);
            return canSelect;
        }

        /// <summary>Makes ACol, ARow the current cell (when it may be selected) and scrolls it into view.</summary>
        public void FocusCell(int ACol, int ARow) {
            MoveColRow(ACol, ARow, true, true);
        }

        protected internal virtual void TopLeftChanged() {
            Invalidate();
            if (OnTopLeftChanged != null) OnTopLeftChanged(this);
        }

        /// <summary>
        /// Each of these repaints the whole control, whatever the arguments.
        /// </summary>
        public void InvalidateCell(int ACol, int ARow) { Invalidate(); }
        public void InvalidateRow(int ARow) { Invalidate(); }
        public void InvalidateCol(int ACol) { Invalidate(); }
        public void InvalidateGrid() { Invalidate(); }

        /// <summary>Draws one cell; the default fills it with the fixed or window colour.</summary>
        protected internal virtual void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState) {
        }

        protected internal override void Paint() {
            Canvas.Brush.Color = Color;
            // The whole client area is filled first, so the room past the last cell shows the grid
            // colour.
            Canvas.FillRect(ClientRect);
            for (int r = 0; r < FRowCount; r++) {
                // Scrolled-out rows are skipped, and the loop ends at the first row that starts
                // below the client area.
                if (r >= FFixedRows && r < FTopRow) continue;
                int y = RowTop(r);
                if (y >= ClientHeight) break;
                for (int c = 0; c < FColCount; c++) {
                    if ((c >= FFixedCols && c < FLeftCol) || get_ColWidths(c) < 0) continue;
                    int x = ColLeft(c);
                    if (x >= ClientWidth) break;
                    TRect rect = new TRect(x, y, x + get_ColWidths(c), y + get_RowHeights(r));
                    // A non-fixed cell on the current row is selected when it is in the current
                    // column or goRowSelect is on; only the current cell of a focused grid is also
                    // focused.
                    TGridDrawState state = 0;
                    bool fixedCell = c < FFixedCols || r < FFixedRows;
                    if (fixedCell) state |= TGridDrawState.gdFixed;
                    else if (r == FRow && (c == FCol || (FOptions & TGridOptions.goRowSelect) != 0)) {
                        state |= TGridDrawState.gdSelected;
                        if (c == FCol && Focused()) state |= TGridDrawState.gdFocused;
                    }
                    if (DefaultDrawing) {
                        // Fixed cells take FixedColor. A selected cell takes clHighlight unless it
                        // is the focused cell, which keeps the grid colour unless
                        // goDrawFocusSelected is set. All other cells take Color.
                        Canvas.Brush.Color = fixedCell ? FixedColor : (state & TGridDrawState.gdSelected) != 0 && (state & TGridDrawState.gdFocused) == 0 || ((state & TGridDrawState.gdSelected) != 0 && (FOptions & TGridOptions.goDrawFocusSelected) != 0) ? TColor.clHighlight : Color;
                        Canvas.Font = Font;
                        // The text colour switches only when the fill really is the highlight.
                        if ((state & TGridDrawState.gdSelected) != 0 && !fixedCell && Canvas.Brush.Color == TColor.clHighlight) Canvas.Font.Color = TColor.clHighlightText;
                        Canvas.FillRect(rect);
                    }
                    // DrawCell runs even with DefaultDrawing off, after the fill and before the
                    // lines and focus rectangle, so those are drawn over whatever it paints.
                    DrawCell(c, r, rect, state);
                    // Lines sit on the right and bottom edges, in the gap the cell rectangle
                    // leaves out, and each runs one pixel past the corner.
                    Canvas.Pen.Color = fixedCell ? TColor.clBtnShadow : TColor.clSilver;
                    if ((FOptions & (fixedCell ? TGridOptions.goFixedVertLine : TGridOptions.goVertLine)) != 0) {
                        Canvas.MoveTo(rect.Right, rect.Top); Canvas.LineTo(rect.Right, rect.Bottom + 1);
                    }
                    if ((FOptions & (fixedCell ? TGridOptions.goFixedHorzLine : TGridOptions.goHorzLine)) != 0) {
                        Canvas.MoveTo(rect.Left, rect.Bottom); Canvas.LineTo(rect.Right + 1, rect.Bottom);
                    }
                    if ((state & TGridDrawState.gdFocused) != 0) Canvas.DrawFocusRect(rect);
                }
            }
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            // Focus is taken before anything else, also for presses that start sizing.
            if (CanFocus()) SetFocus();
            // A left press on a sizing edge starts the drag and skips cell selection.
            if (Button == TMouseButton.mbLeft && StartSizing(X, Y)) {
                base.MouseDown(Button, Shift, X, Y);
                return;
            }
            TGridCoord coord = MouseCoord(X, Y);
            // Clicks on fixed cells or outside all cells (-1), and presses of other buttons, leave
            // the current cell alone.
            if (Button == TMouseButton.mbLeft && coord.X >= FFixedCols && coord.Y >= FFixedRows) FocusCell(coord.X, coord.Y);
            base.MouseDown(Button, Shift, X, Y);
        }

        protected internal override void KeyDown(ref ushort Key, TShiftState Shift) {
            base.KeyDown(ref Key, Shift);
            // The handled codes move the current cell one column left or right, one row up or
            // down, or up or down by VisibleRowCount rows (at least one). Two more move it to the
            // first or last scrollable column of the row, or with Ctrl to the first or last
            // scrollable row of the column. FocusCell clamps each target, and other codes are left
            // alone.
            switch (Key) {
                case 0x25: FocusCell(FCol - 1, FRow); break;
                case 0x27: FocusCell(FCol + 1, FRow); break;
                case 0x26: FocusCell(FCol, FRow - 1); break;
                case 0x28: FocusCell(FCol, FRow + 1); break;
                case 0x21: FocusCell(FCol, FRow - Math.Max(1, VisibleRowCount)); break;
                case 0x22: FocusCell(FCol, FRow + Math.Max(1, VisibleRowCount)); break;
                case 0x24: FocusCell((Shift & TShiftState.ssCtrl) != 0 ? FCol : FFixedCols, (Shift & TShiftState.ssCtrl) != 0 ? FFixedRows : FRow); break;
                case 0x23: FocusCell((Shift & TShiftState.ssCtrl) != 0 ? FCol : FColCount - 1, (Shift & TShiftState.ssCtrl) != 0 ? FRowCount - 1 : FRow); break;
                default: return;
            }
        }

        /// <summary>The hooks of cell editing and column moving a descendant grid overrides (the base grid has no editor).</summary>
        protected internal virtual TInplaceEdit CreateEditor() {
            // The editor is owned by the grid; ShowEditor sets its grid and parent.
            TInplaceEdit editor = new TInplaceEdit(this);
            editor.FGrid = this;
            return editor;
        }

        protected internal virtual bool CanEditAcceptKey(char Key) { return true; }
        protected internal virtual bool CanEditModify() { return true; }
        /// <summary>
        /// Editing needs goEditing and stays off whenever goRowSelect is on.
        /// </summary>
        protected internal virtual bool CanEditShow() { return (FOptions & TGridOptions.goEditing) != 0 && (FOptions & TGridOptions.goRowSelect) == 0; }
        protected internal virtual string GetEditText(int ACol, int ARow) { return ""; }
        protected internal virtual void SetEditText(int ACol, int ARow, string Value) { }
        protected internal virtual string GetEditMask(int ACol, int ARow) { return ""; }
        protected internal virtual int GetEditLimit() { return 0; }
        protected internal virtual TEditStyle GetEditStyle(int ACol, int ARow) { return TEditStyle.esSimple; }
        protected internal virtual void ColumnMoved(int FromIndex, int ToIndex) { }
        protected internal virtual bool BeginColumnDrag(ref int Origin, ref int Destination, TPoint MousePt) { return true; }
        protected internal virtual bool CheckColumnDrag(ref int Origin, ref int Destination, TPoint MousePt) { return true; }
        protected internal virtual bool EndColumnDrag(ref int Origin, ref int Destination, TPoint MousePt) { return true; }
        protected internal virtual void TimedScroll(TGridScrollDirection Direction) { }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual void CalcSizingState(int X, int Y, ref TGridState State, ref int Index, ref int SizingPos, ref int SizingOfs, ref TGridDrawInfo FixedInfo) {
            // Reset first, so a point off every edge reports gsNormal with index -1.
            State = TGridState.gsNormal;
            Index = -1;
            CalcFixedInfo(ref FixedInfo);
            // A column is sized by dragging its right edge within the fixed (title) rows.
            if ((FOptions & TGridOptions.goColSizing) == 0 || Y >= FixedInfo.Vert.FixedBoundary) return;
            // Row 0's rectangle serves only as the column's horizontal extent, and the first
            // visible column whose right edge lies within 2 pixels of X wins. SizingOfs is the
            // edge minus X, so 2 for a press at 127 with the edge at 129. With no fixed rows,
            // FixedBoundary is 0 and no point can size a column.
            for (int c = 0; c < FColCount; c++) {
                TRect r = CellRect(c, 0);
                if (r.Right <= r.Left) continue;
                if (Math.Abs(X - r.Right) <= 2) {
                    State = TGridState.gsColSizing;
                    Index = c;
                    SizingPos = r.Right;
                    SizingOfs = r.Right - X;
                    return;
                }
            }
        }
    }
}
