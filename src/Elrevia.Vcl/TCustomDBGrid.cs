using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The data grid's construction, its columns and the field behind each column.</summary>
    public partial class TCustomDBGrid {
        internal TDBGridColumns FColumns;

        public TCustomDBGrid(Component AOwner) : base(AOwner) {
            base.DefaultDrawing = false;
            FAcquireFocus = true;
            FIndicators = new TImageList(Units.DBGrids.IndicatorWidth, 11);
            foreach (string glyph in new string[] { "ARROW", "EDIT", "INSERT", "MULTIDOT", "MULTIARROW" }) {
                TBitmap bitmap = new TBitmap();
                bitmap.LoadFromResourceName("DBG" + glyph, "Elrevia.Vcl.DBGrids", typeof(TCustomDBGrid).Assembly, null);
                FIndicators.AddMasked(bitmap, TColor.clWhite);
            }
            FTitleOffset = 1;
            FIndicatorOffset = 1;
            FUpdateFields = true;
            FOptions = TDBGridOptions.dgEditing | TDBGridOptions.dgTitles | TDBGridOptions.dgIndicator | TDBGridOptions.dgColumnResize
                | TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines | TDBGridOptions.dgTabs | TDBGridOptions.dgConfirmDelete | TDBGridOptions.dgCancelOnExit;
            Units.DBGrids.UsesBitmap();
            ScrollBars = TScrollStyle.ssHorizontal;
            base.Options = TGridOptions.goFixedHorzLine | TGridOptions.goFixedVertLine | TGridOptions.goHorzLine | TGridOptions.goVertLine
                | TGridOptions.goColSizing | TGridOptions.goColMoving | TGridOptions.goTabs | TGridOptions.goEditing;
            FColumns = CreateColumns();
            FVisibleColumns = new TList();
            base.RowCount = 2;
            base.ColCount = 2;
            FDataLink = CreateDataLink();
            Color = TColor.clWindow;
            FTitleFont = new TFont();
            FTitleFont.OnChange = new TNotifyEvent(TitleFontChanged);
            FUserChange = true;
            FDefaultDrawing = true;
            FBookmarks = new TBookmarkList(FDataLink);
        }

        /// <summary>The field the grid shows in data column FieldIndex (through the link's column map), or null.</summary>
        internal TField GetFields(int FieldIndex) {
            return FDataLink.get_Fields(FieldIndex);
        }

        /// <summary>The expand-button arrow of a nested column's title, by [right-to-left, expanded]: DFCS_SCROLLRIGHT (3) or DFCS_SCROLLLEFT (2).</summary>
        internal static readonly int[,] ScrollArrows = { { 3, 2 }, { 2, 3 } };

        /// <summary>
        /// Makes raw column RawCol current. A Direction of 1 or -1 steps on past columns that are not showing;
        /// the pending edit of the column left is written first, and OnColExit/OnColEnter frame the move.
        /// </summary>
        internal void MoveCol(int RawCol, int Direction) {
            if (RawCol >= ColCount) RawCol = ColCount - 1;
            if (RawCol < FIndicatorOffset) RawCol = FIndicatorOffset;
            if (Direction != 0) {
                while (RawCol >= FIndicatorOffset && RawCol < ColCount && RawToDataColumn(RawCol) < Columns.Count && !Columns[RawToDataColumn(RawCol)].Showing) {
                    RawCol += Direction;
                }
                if (RawCol < FIndicatorOffset || RawCol >= ColCount) return;
            }
            int oldCol = Col;
            if (RawCol == oldCol) return;
            if (!FInColExit) {
                FInColExit = true;
                try {
                    FDataLink.UpdateData();
                    ColExit();
                } finally {
                    FInColExit = false;
                }
                if (Col != oldCol) return;
            }
            MoveColRow(RawCol, Row, true, true);
            if (Col != oldCol) ColEnter();
        }

        /// <summary>
        /// Default columns follow the link's field map: one unstored column per mapped field, in field order.
        /// Customized columns stay as they are and find their fields by name.
        /// </summary>
        static void SynchronizeColumns(TCustomDBGrid Self) {
            if (Self.FColumns.State != TDBGridColumnsState.csDefault) return;
            if (!Self.FDataLink.Active) {
                Self.FColumns.Clear();
                return;
            }
            int count = Self.FDataLink.FieldCount;
            while (Self.FColumns.Count > count) Self.FColumns[Self.FColumns.Count - 1].Free();
            for (int i = 0; i < count; i++) {
                TColumn column = i < Self.FColumns.Count ? Self.FColumns[i] : Self.FColumns.InternalAdd();
                TField field = Self.FDataLink.get_Fields(i);
                if (column.Field != field) {
                    column.Field = field;
                    column.FFieldName = field == null ? "" : field.FullName;
                }
            }
        }

        /// <summary>Column widths and tab stops from the columns: a hidden column has width -1 and no tab stop.</summary>
        internal void SetColumnAttributes() {
            if ((Options & TDBGridOptions.dgIndicator) != 0) base.set_ColWidths(0, Units.DBGrids.IndicatorWidth);
            for (int i = 0; i < FColumns.Count; i++) {
                TColumn column = FColumns[i];
                base.set_ColWidths(i + FIndicatorOffset, column.Width);
                set_TabStops(i + FIndicatorOffset, column.Showing && !column.ReadOnly && (column.Field == null || !Units.DBGrids.ReadOnlyField(column.Field)));
            }
        }

        /// <summary>A column sized with the mouse keeps its new width.</summary>
        protected internal override void ColWidthsChanged() {
            BeginLayout();
            try {
                for (int i = 0; i < FColumns.Count; i++) {
                    if (FColumns[i].Showing) FColumns[i].Width = base.get_ColWidths(i + FIndicatorOffset);
                }
            } finally {
                EndLayout();
            }
            base.ColWidthsChanged();
        }
    }
}
