using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A width and height in pixels (Types.TSize), laid out as the Windows SIZE.</summary>
    [TUnitName("Elrevia.Vcl.Types")]
    [StructLayout(LayoutKind.Sequential)]
    public struct TSize {
        public int cx;
        public int cy;
        public TSize(int cx, int cy) { this.cx = cx; this.cy = cy; }
    }
}
