/*
 * Describes a drawing pen by its colour, width, dash style and mode, calling Changed after any
 * property is set. CreatePen builds a System.Drawing pen from these settings on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public class TPen : TGraphicsObject {
        TColor FColor = TColor.clBlack;
        int FWidth = 1;
        TPenStyle FStyle;
        TPenMode FMode = TPenMode.pmCopy;

        public TColor Color { get { return FColor; } set { FColor = value; Changed(); } }
        public int Width { get { return FWidth; } set { FWidth = value; Changed(); } }
        public TPenStyle Style { get { return FStyle; } set { FStyle = value; Changed(); } }
        public TPenMode Mode { get { return FMode; } set { FMode = value; Changed(); } }

        internal System.Drawing.Pen CreatePen() {
            // Widths below 1 are drawn as 1, and Mode is not applied here. The caller owns the
            // returned pen and must dispose of it.
            System.Drawing.Pen pen = new System.Drawing.Pen(Units.Graphics.ToColor(FColor), FWidth < 1 ? 1 : FWidth);
            // psSolid, psClear and psInsideFrame fall through and keep the pen's default solid
            // dash style.
            switch (FStyle) {
                case TPenStyle.psDash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                case TPenStyle.psDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                case TPenStyle.psDashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                case TPenStyle.psDashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
            }
            return pen;
        }

        public override void Assign(object Source) {
            // Sources that are not a TPen are ignored; a TPen source has all four fields copied,
            // followed by a single Changed call.
            TPen pen = Source as TPen;
            if (pen != null) {
                FColor = pen.FColor;
                FWidth = pen.FWidth;
                FStyle = pen.FStyle;
                FMode = pen.FMode;
                Changed();
            }
        }
    }
}
