/*
 * Builds and tests rectangles, points and sizes using half-open edges: a rect contains its Left
 * and Top edges but not its Right and Bottom. Every rule about emptiness goes through IsRectEmpty,
 * so IntersectRect and UnionRect agree on what counts as empty.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Types unit: building and testing TRect/TPoint/TSize values.</summary>
    [TUnitName("Elrevia.Vcl.Types")]
    public sealed class Types {
        public static TRect Rect(int Left, int Top, int Right, int Bottom) { return new TRect(Left, Top, Right, Bottom); }
        /// <summary>
        /// Width and height are added to the origin, so Bounds(10, 20, 30, 40) gives (10, 20, 40,
        /// 60).
        /// </summary>
        public static TRect Bounds(int ALeft, int ATop, int AWidth, int AHeight) { return new TRect(ALeft, ATop, ALeft + AWidth, ATop + AHeight); }
        public static TPoint Point(int X, int Y) { return new TPoint(X, Y); }
        public static TSize Size(int cx, int cy) { return new TSize(cx, cy); }

        public static bool PtInRect(TRect Rect, TPoint P) {
            // Right and Bottom are exclusive, so with a rect (0,0,10,10) the point (10, 5) is
            // outside.
            return P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom;
        }

        /// <summary>
        /// A zero-width rect is empty, and so is an inverted one.
        /// </summary>
        public static bool IsRectEmpty(TRect Rect) { return Rect.Right <= Rect.Left || Rect.Bottom <= Rect.Top; }

        public static bool OffsetRect(ref TRect Rect, int DX, int DY) {
            Rect.Left += DX; Rect.Right += DX; Rect.Top += DY; Rect.Bottom += DY;
            return true;
        }

        public static bool InflateRect(ref TRect Rect, int DX, int DY) {
            // Each side moves by DX, so the width grows by 2*DX; a negative DX shrinks the rect.
            Rect.Left -= DX; Rect.Right += DX; Rect.Top -= DY; Rect.Bottom += DY;
            return true;
        }

        public static bool EqualRect(TRect R1, TRect R2) {
            return R1.Left == R2.Left && R1.Top == R2.Top && R1.Right == R2.Right && R1.Bottom == R2.Bottom;
        }

        /// <summary>The overlap of R1 and R2 into Rect; false (and an empty Rect) when they do not overlap.</summary>
        public static bool IntersectRect(out TRect Rect, TRect R1, TRect R2) {
            // For (0,0,10,10) and (5,5,20,20) this gives (5,5,10,10).
            Rect = new TRect(System.Math.Max(R1.Left, R2.Left), System.Math.Max(R1.Top, R2.Top), System.Math.Min(R1.Right, R2.Right), System.Math.Min(R1.Bottom, R2.Bottom));
            if (IsRectEmpty(Rect)) { Rect = new TRect(); return false; }
            return true;
        }

        public static bool UnionRect(out TRect Rect, TRect R1, TRect R2) {
            // An empty input is skipped rather than stretched over, so the union of an empty rect
            // and (1,1,2,2) is (1,1,2,2).
            if (IsRectEmpty(R1)) Rect = R2;
            else if (IsRectEmpty(R2)) Rect = R1;
            else Rect = new TRect(System.Math.Min(R1.Left, R2.Left), System.Math.Min(R1.Top, R2.Top), System.Math.Max(R1.Right, R2.Right), System.Math.Max(R1.Bottom, R2.Bottom));
            return !IsRectEmpty(Rect);
        }
    }
}
