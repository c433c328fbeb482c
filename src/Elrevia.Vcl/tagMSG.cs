/*
 * Sequential message record; the pointer-sized fields use IntPtr, so they follow the process
 * bitness when marshalled.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The Windows MSG record (TMsg).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [StructLayout(LayoutKind.Sequential)]
    public struct tagMSG {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public TPoint pt;
    }
}
