using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The data grid's cell editor: its ellipsis button is the grid's EditButtonClick (OnEditButtonClick).</summary>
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
    }
}
