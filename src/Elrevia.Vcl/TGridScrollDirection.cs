/*
 * Scroll directions as bit flags, so a diagonal combines two of them.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    [Flags]
    public enum TGridScrollDirection { sdLeft = 1, sdRight = 2, sdUp = 4, sdDown = 8 }
}
