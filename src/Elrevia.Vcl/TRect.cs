/*
 * Holds a rectangle as four edge coordinates, with the corner points and the size worked out from
 * those edges on each read. The sequential layout keeps the fields in declaration order, so the
 * struct matches RECT.
 */
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A rectangle by its edges (Types.TRect), laid out as the Windows RECT; Right and Bottom lie outside it.</summary>
    [TUnitName("Elrevia.Vcl.Types")]
    [StructLayout(LayoutKind.Sequential)]
    public struct TRect {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public TRect(int Left, int Top, int Right, int Bottom) {
            this.Left = Left; this.Top = Top; this.Right = Right; this.Bottom = Bottom;
        }

        public TRect(TPoint TopLeft, TPoint BottomRight) : this(TopLeft.X, TopLeft.Y, BottomRight.X, BottomRight.Y) { }

        public TPoint TopLeft { get { return new TPoint(Left, Top); } set { Left = value.X; Top = value.Y; } }
        public TPoint BottomRight { get { return new TPoint(Right, Bottom); } set { Right = value.X; Bottom = value.Y; } }
        /// <summary>
        /// Width and Height are plain differences, so edges 10 and 30 give 20. Reversed edges give
        /// a negative size, not an error.
        /// </summary>
        public int Width { get { return Right - Left; } }
        public int Height { get { return Bottom - Top; } }
    }
}
