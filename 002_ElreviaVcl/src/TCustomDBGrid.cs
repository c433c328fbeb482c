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
    }
}
