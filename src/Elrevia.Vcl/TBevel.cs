/*
 * Paints a bevel on its client area in button shadow and highlight colours. Style decides which
 * colour comes first: lowered bevels start with shadow, raised ones with highlight. Shape chooses
 * a box, a doubled frame or a line along one side, and setting either property repaints. bsSpacer
 * has no case and draws nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TBevel : TGraphicControl {
        TBevelShape FShape = TBevelShape.bsBox;
        TBevelStyle FStyle;

        public TBevel(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 50, 50);
        }

        public TBevelShape Shape { get { return FShape; } set { FShape = value; Invalidate(); } }
        public TBevelStyle Style { get { return FStyle; } set { FStyle = value; Invalidate(); } }

        protected internal override void Paint() {
            TColor first = FStyle == TBevelStyle.bsLowered ? TColor.clBtnShadow : TColor.clBtnHighlight;
            TColor second = FStyle == TBevelStyle.bsLowered ? TColor.clBtnHighlight : TColor.clBtnShadow;
            TRect r = ClientRect;
            switch (FShape) {
                case TBevelShape.bsBox: Units.ExtCtrls.Frame3D(Canvas, ref r, first, second, 1); break;
                case TBevelShape.bsFrame:
                    // The inner frame, shifted one pixel right and down, is drawn in the second
                    // colour, and the outer one over it in the first, which gives a doubled
                    // outline.
                    TRect inner = new TRect(r.Left + 1, r.Top + 1, r.Right, r.Bottom);
                    Units.ExtCtrls.Frame3D(Canvas, ref inner, second, second, 1);
                    TRect outer = new TRect(r.Left, r.Top, r.Right - 1, r.Bottom - 1);
                    Units.ExtCtrls.Frame3D(Canvas, ref outer, first, first, 1);
                    break;
                case TBevelShape.bsTopLine: Line(first, second, 0, 0, r.Right, 0, 0, 1); break;
                case TBevelShape.bsBottomLine: Line(first, second, 0, r.Bottom - 2, r.Right, r.Bottom - 2, 0, 1); break;
                case TBevelShape.bsLeftLine: Line(first, second, 0, 0, 0, r.Bottom, 1, 0); break;
                case TBevelShape.bsRightLine: Line(first, second, r.Right - 2, 0, r.Right - 2, r.Bottom, 1, 0); break;
            }
        }

        void Line(TColor First, TColor Second, int X1, int Y1, int X2, int Y2, int DX, int DY) {
            Canvas.Pen.Color = First;
            Canvas.MoveTo(X1, Y1);
            Canvas.LineTo(X2, Y2);
            Canvas.Pen.Color = Second;
            Canvas.MoveTo(X1 + DX, Y1 + DY);
            // The second line sits DX, DY from the first, e.g. a top line draws rows 0 and 1.
            Canvas.LineTo(X2 + DX, Y2 + DY);
        }
    }
}
