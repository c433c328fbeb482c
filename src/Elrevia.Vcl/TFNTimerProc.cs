using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A timer callback (TIMERPROC).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    public delegate void TFNTimerProc(IntPtr hWnd, uint uMsg, IntPtr idEvent, uint dwTime);
}
