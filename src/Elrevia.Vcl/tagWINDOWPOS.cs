/*
 * Sequential window-position record holding the window handle, its z-order neighbour, position x
 * and y, size cx and cy, and flags.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The Windows WINDOWPOS record (TWindowPos).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [StructLayout(LayoutKind.Sequential)]
    public struct tagWINDOWPOS {
        public IntPtr hwnd;
        public IntPtr hwndInsertAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public uint flags;
    }
}
