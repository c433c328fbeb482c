/*
 * Lists the button drawing styles, including automatic detection.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Buttons")]
    public enum TButtonStyle { bsAutoDetect, bsWin31, bsNew }
}
