/*
 * Where the drag is: entering, leaving or moving over a control.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
}
