/*
 * Flags for an owner-drawn item's state; odSelected | odFocused is 17.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    [Flags]
    public enum TOwnerDrawState { odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16, odDefault = 32, odComboBoxEdit = 64 }
}
