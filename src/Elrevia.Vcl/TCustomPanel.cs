/*
 * Draws a framed panel that takes child controls. Every frame setting recomputes the total frame
 * width, pads the window by it so children sit inside, then realigns and repaints. Paint draws the
 * layers that FrameWidth sums and then the caption in the space left.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A panel: a container painting its bevels and its caption.</summary>
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TCustomPanel : TCustomControl {
        /// <summary>
        /// By default only the raised outer bevel is drawn, one pixel wide, so the frame is 1.
        /// </summary>
        TBevelCut FBevelInner = TBevelCut.bvNone, FBevelOuter = TBevelCut.bvRaised;
        int FBevelWidth = 1, FBorderWidth;
        TBorderStyle FBorderStyle;
        TAlignment FAlignment = TAlignment.taCenter;
        public bool FullRepaint = true;

        public TCustomPanel(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csAcceptsControls;
            SetBounds(0, 0, 185, 41);
        }

        public TBevelCut BevelInner { get { return FBevelInner; } set { FBevelInner = value; Changed(); } }
        public TBevelCut BevelOuter { get { return FBevelOuter; } set { FBevelOuter = value; Changed(); } }
        public int BevelWidth { get { return FBevelWidth; } set { FBevelWidth = value; Changed(); } }
        public int BorderWidth { get { return FBorderWidth; } set { FBorderWidth = value; Changed(); } }
        public TBorderStyle BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; Changed(); } }
        /// <summary>
        /// Alignment moves only the caption, so it repaints without recomputing the padding.
        /// </summary>
        public TAlignment Alignment { get { return FAlignment; } set { FAlignment = value; Invalidate(); } }

        int FrameWidth() {
            // For example, BorderWidth 2 with bsSingle and both bevels 3 wide gives 2 + 1 + 3 + 3
            // = 9.
            int width = FBorderWidth + (FBorderStyle == TBorderStyle.bsSingle ? 1 : 0);
            if (FBevelOuter != TBevelCut.bvNone) width += FBevelWidth;
            if (FBevelInner != TBevelCut.bvNone) width += FBevelWidth;
            return width;
        }

        void Changed() {
            int w = FrameWidth();
            // The padding keeps aligned child controls inside the frame, and Realign then lays
            // them out again with it.
            FWindow.Padding = new System.Windows.Forms.Padding(w);
            Realign();
            Invalidate();
        }

        protected internal override void Paint() {
            TRect rect = ClientRect;
            Canvas.FillRect(rect);
            if (FBorderStyle == TBorderStyle.bsSingle) {
                // The single border is always one pixel wide in the window-frame colour.
                Units.ExtCtrls.Frame3D(Canvas, ref rect, TColor.clWindowFrame, TColor.clWindowFrame, 1);
            }
            if (FBevelOuter != TBevelCut.bvNone) {
                // A lowered bevel uses the same two colours as a raised one, in swapped positions.
                Units.ExtCtrls.Frame3D(Canvas, ref rect, FBevelOuter == TBevelCut.bvLowered ? TColor.clBtnShadow : TColor.clBtnHighlight,
                    FBevelOuter == TBevelCut.bvLowered ? TColor.clBtnHighlight : TColor.clBtnShadow, FBevelWidth);
            }
            // rect has gone by ref through the frames drawn so far; the BorderWidth gap between
            // the two bevels shows only the fill above.
            rect = new TRect(rect.Left + FBorderWidth, rect.Top + FBorderWidth, rect.Right - FBorderWidth, rect.Bottom - FBorderWidth);
            if (FBevelInner != TBevelCut.bvNone) {
                Units.ExtCtrls.Frame3D(Canvas, ref rect, FBevelInner == TBevelCut.bvLowered ? TColor.clBtnShadow : TColor.clBtnHighlight,
                    FBevelInner == TBevelCut.bvLowered ? TColor.clBtnHighlight : TColor.clBtnShadow, FBevelWidth);
            }
            string caption = Caption;
            if (!string.IsNullOrEmpty(caption)) {
                // The caption is kept on one line and centred vertically, and Alignment sets its
                // horizontal placement.
                System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.SingleLine
                    | (FAlignment == TAlignment.taCenter ? System.Windows.Forms.TextFormatFlags.HorizontalCenter
                    : FAlignment == TAlignment.taRightJustify ? System.Windows.Forms.TextFormatFlags.Right : System.Windows.Forms.TextFormatFlags.Left);
                System.Windows.Forms.TextRenderer.DrawText(Canvas.Graphics, caption, Font.Handle,
                    System.Drawing.Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom), Units.Graphics.ToColor(Font.Color), flags);
            }
        }
    }
}
