using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The data grid's cell editor: its ellipsis button is the grid's EditButtonClick (OnEditButtonClick);
    /// its drop-down lists the column's PickList, or for a lookup field the lookup dataset's result values.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBGrids")]
    public class TDBGridInplaceEdit : TInplaceEdit {
        /// <summary>Set by the grid when the cell is a lookup field whose values come from the lookup dataset.</summary>
        internal bool FUseDataList;

        public TDBGridInplaceEdit(Component AOwner) : base(AOwner) {
        }

        protected internal override void DoEditButtonClick() {
            TCustomDBGrid grid = Grid as TCustomDBGrid;
            if (grid != null) grid.EditButtonClick();
        }

        public override void DropDown() {
            TCustomDBGrid grid = Grid as TCustomDBGrid;
            if (grid == null || ListVisible) return;
            TColumn column = grid.Columns[grid.SelectedIndex];
            FPickList.Items.Clear();
            if (FUseDataList) {
                TDataSet lookup = column.Field.LookupDataSet;
                string saved = lookup.Bookmark;
                lookup.DisableControls();
                try {
                    for (lookup.First(); !lookup.Eof; lookup.Next())
                        FPickList.Items.Add(lookup.FieldByName(column.Field.LookupResultField).DisplayText);
                    lookup.Bookmark = saved;
                } finally {
                    lookup.EnableControls();
                }
            } else if (column.PickList != null) {
                for (int i = 0; i < column.PickList.Count; i++) FPickList.Items.Add(column.PickList[i]);
            }
            base.DropDown();
        }
    }
}
