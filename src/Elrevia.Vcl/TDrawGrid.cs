/*
 * Gives a grid with no cell painting of its own; each cell is handed to the OnDrawCell handler,
 * which does all the drawing.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A grid whose cells the program draws in OnDrawCell.</summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public class TDrawGrid : TCustomGrid {
        public TDrawCellEvent OnDrawCell { get; set; }

        public TDrawGrid(Component AOwner) : base(AOwner) {
        }

        protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState) {
            // With no handler set, cells are left as the base grid leaves them.
            if (OnDrawCell != null) {
                OnDrawCell(this, ACol, ARow, ARect, AState);
            }
        }
    }
}
