/*
 * A cell coordinate in a grid, held as two integers, X and Y.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    public struct TGridCoord {
        public int X;
        public int Y;
    }
}
