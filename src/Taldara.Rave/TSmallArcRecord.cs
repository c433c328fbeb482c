using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>One Bezier piece of an arc split into quarter arcs: its start point (X1,Y1), two control points and its end point (X4,Y4), in PDF points.</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public struct TSmallArcRecord
    {
        public double X1, Y1, X2, Y2, X3, Y3, X4, Y4;
    }
}
