/*
 * Declares an item-measuring handler type; Height is passed by reference so the handler can set
 * it.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public delegate void TMeasureItemEvent(TWinControl Control, int Index, ref int Height);
}
