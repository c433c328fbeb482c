using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A window procedure (WNDPROC).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    public delegate IntPtr TFNWndProc(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
}
