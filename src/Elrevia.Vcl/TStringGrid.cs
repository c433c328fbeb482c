using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A grid holding a string (and an object) in each cell: Cells[ACol, ARow].</summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public class TStringGrid : TDrawGrid {
        /// <summary>The cells, indexed [ACol, ARow].</summary>
        public sealed class TCells {
            readonly TStringGrid FGrid;
            internal readonly Dictionary<long, string> FValues = new Dictionary<long, string>();

            internal TCells(TStringGrid AGrid) {
                FGrid = AGrid;
            }

            public string this[int ACol, int ARow] {
                get { string value; return FValues.TryGetValue(((long)ACol << 32) | (uint)ARow, out value) ? value : ""; }
                set { FValues[((long)ACol << 32) | (uint)ARow] = value ?? ""; FGrid.Invalidate(); }
            }
        }

        readonly TCells FCells;

        public TStringGrid(Component AOwner) : base(AOwner) {
            FCells = new TCells(this);
        }

        public TCells Cells { get { return FCells; } }

        public string get_Cells(int ACol, int ARow) {
            return FCells[ACol, ARow];
        }

        public void set_Cells(int ACol, int ARow, string Value) {
            FCells[ACol, ARow] = Value;
        }

        /// <summary>Writes the cell's string, then lets OnDrawCell draw over it.</summary>
        protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState) {
            if (DefaultDrawing) {
                Canvas.TextRect(ARect, ARect.Left + 2, ARect.Top + 2, FCells[ACol, ARow]);
            }
            base.DrawCell(ACol, ARow, ARect, AState);
        }
    }
}
