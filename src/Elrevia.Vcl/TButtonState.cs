/*
 * A button's drawing states, stored in a byte.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Buttons")]
    public enum TButtonState : byte {
        bsUp = 0, bsDisabled = 1, bsDown = 2, bsExclusive = 3,
    }
}
