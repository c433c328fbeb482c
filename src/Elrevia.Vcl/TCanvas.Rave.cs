/*
 * Draws a rounded rectangle as a GraphicsPath of four corner arcs, which is filled and outlined
 * the same way Rectangle is.
 */
using System.Drawing.Drawing2D;

namespace Elrevia.Vcl {
    public partial class TCanvas {
        /// <summary>A rectangle with corners rounded by ellipses X3 wide and Y3 high, filled with the brush and outlined with the pen.</summary>
        public void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3) {
            // Corner ellipses are clamped to the box: X1=0, X2=10, X3=20 gives w=10. A
            // non-positive size falls back to a square-cornered Rectangle.
            int w = System.Math.Min(X3, X2 - X1), h = System.Math.Min(Y3, Y2 - Y1);
            if (w <= 0 || h <= 0) {
                Rectangle(X1, Y1, X2, Y2);
                return;
            }
            using (GraphicsPath path = new GraphicsPath()) {
                path.AddArc(X1, Y1, w, h, 180, 90);
                // The right and bottom arcs end one pixel inside X2 and Y2, which is the same
                // exclusive edge Rectangle's outline uses.
                path.AddArc(X2 - 1 - w, Y1, w, h, 270, 90);
                path.AddArc(X2 - 1 - w, Y2 - 1 - h, w, h, 0, 90);
                path.AddArc(X1, Y2 - 1 - h, w, h, 90, 90);
                path.CloseFigure();
                if (FBrush.Style != TBrushStyle.bsClear) {
                    using (System.Drawing.Brush brush = CreateBrush()) {
                        Graphics.FillPath(brush, path);
                    }
                }
                if (FPen.Style != TPenStyle.psClear) {
                    using (System.Drawing.Pen pen = FPen.CreatePen()) {
                        Graphics.DrawPath(pen, path);
                    }
                }
            }
            Changed();
        }
    }
}
