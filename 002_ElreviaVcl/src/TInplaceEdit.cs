using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The edit a grid shows over its current cell while the cell is edited.</summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public class TInplaceEdit : TCustomEdit {
        internal TCustomGrid FGrid;
        public string EditMask = "";

        public TInplaceEdit(Component AOwner) : base(AOwner) {
            Visible = false;
            BorderStyle = TBorderStyle.bsNone;
        }

        public TCustomGrid Grid { get { return FGrid; } }
    }
}
