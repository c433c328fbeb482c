using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Windows")]
    /// <summary>A point of two 16-bit coordinates, as mouse messages carry it in their LParam.</summary>
    public struct TSmallPoint {
        public short X;
        public short Y;

        public static implicit operator TPoint(TSmallPoint P) { return new TPoint(P.X, P.Y); }
    }
}
