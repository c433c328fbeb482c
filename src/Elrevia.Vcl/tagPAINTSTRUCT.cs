/*
 * Sequential paint record for native calls; its rcPaint field holds the rectangle that needs
 * repainting.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The Windows PAINTSTRUCT record (TPaintStruct).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [StructLayout(LayoutKind.Sequential)]
    public struct tagPAINTSTRUCT {
        public IntPtr hdc;
        public int fErase;
        public TRect rcPaint;
        public int fRestore;
        public int fIncUpdate;
        /// <summary>
        /// The reserved field is marshalled inline as a fixed 32-byte block, not as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] rgbReserved;
    }
}
