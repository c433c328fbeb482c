/*
 * A flag set of a control's passing states, one bit per member, stored in 16 bits and combined
 * with bitwise OR.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    [Flags]
    public enum TControlState : ushort {
        csLButtonDown = 1, csClicked = 2, csPalette = 4, csReadingState = 8, csAlignmentNeeded = 16, csFocusing = 32,
        csCreating = 64, csPaintCopy = 128, csCustomPaint = 256, csDestroyingHandle = 512, csDocking = 1024,
    }
}
