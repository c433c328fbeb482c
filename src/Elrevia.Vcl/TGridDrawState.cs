/*
 * Flags for a cell being drawn: selected, focused or fixed, in any combination.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    [Flags]
    public enum TGridDrawState { gdSelected = 1, gdFocused = 2, gdFixed = 4 }
}
