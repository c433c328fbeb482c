using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A point in pixels (Types.TPoint), laid out as the Windows POINT.</summary>
    [TUnitName("Elrevia.Vcl.Types")]
    [StructLayout(LayoutKind.Sequential)]
    public struct TPoint {
        public int X;
        public int Y;
        public TPoint(int X, int Y) { this.X = X; this.Y = Y; }
    }
}
