/*
 * A handler signature that answers through its ref CanSelect for cell ACol, ARow.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    public delegate void TSelectCellEvent(object Sender, int ACol, int ARow, ref bool CanSelect);
}
