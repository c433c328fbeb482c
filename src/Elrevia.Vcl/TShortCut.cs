using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A menu shortcut: the key in the low byte, scShift (0x2000), scCtrl (0x4000) and scAlt (0x8000) above.</summary>
    [TUnitName("Elrevia.Vcl.Menus")]
    public enum TShortCut : ushort { }
}
