/*
 * Sequential scroll-bar record; fMask says which of the later fields are read or filled, and
 * cbSize holds the record's size.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The Windows SCROLLINFO record (TScrollInfo).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [StructLayout(LayoutKind.Sequential)]
    public struct tagSCROLLINFO {
        public uint cbSize;
        public uint fMask;
        public int nMin;
        public int nMax;
        public uint nPage;
        public int nPos;
        public int nTrackPos;
    }
}
