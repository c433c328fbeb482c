using System;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The shape and picture calls of TBaseReport the components print with (report units): drawn
    /// on the report's canvas in device pixels; the report writer (TRvNDRWriter) records them in
    /// the report stream instead.
    /// </summary>
    public abstract partial class TBaseReport
    {
        public virtual void Rectangle(double X1, double Y1, double X2, double Y2)
        {
            Canvas.Rectangle(XU2D(X1), YU2D(Y1), XU2D(X2), YU2D(Y2));
        }

        public virtual void Ellipse(double X1, double Y1, double X2, double Y2)
        {
            Canvas.Ellipse(XU2D(X1), YU2D(Y1), XU2D(X2), YU2D(Y2));
        }

        /// <summary>The canvas draws square corners; X3/Y3 (corner size) are kept for the writer.</summary>
        public virtual void RoundRect(double X1, double Y1, double X2, double Y2, double X3, double Y3)
        {
            Canvas.Rectangle(XU2D(X1), YU2D(Y1), XU2D(X2), YU2D(Y2));
        }

        /// <summary>Rect is in device pixels, as the callers build it with XU2D/YU2D.</summary>
        public virtual void StretchDraw(TRect Rect, TGraphic Graphic)
        {
            Canvas.StretchDraw(Rect, Graphic);
        }

        public virtual void PrintBitmapRect(double X1, double Y1, double X2, double Y2, TBitmap Graphic)
        {
            TRect R = default(TRect);
            R.Left = XU2D(X1);
            R.Top = YU2D(Y1);
            R.Right = XU2D(X2);
            R.Bottom = YU2D(Y2);
            Canvas.StretchDraw(R, Graphic);
        }
    }
}
