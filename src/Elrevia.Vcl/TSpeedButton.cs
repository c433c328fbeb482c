/*
 * Draws a button by hand from its glyph and caption, tracking hover, press and down states so that
 * Paint can show it raised or sunk. When GroupIndex is not 0, a click sets Down. Setting Down
 * clears Down on siblings under the same parent that share the GroupIndex. With GroupIndex 0, Down
 * stays false. A glyph change, mouse entry and mouse exit each trigger a repaint.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A flat tool button; buttons of one GroupIndex stay down one at a time.</summary>
    [TUnitName("Elrevia.Vcl.Buttons")]
    public class TSpeedButton : TGraphicControl {
        readonly TBitmap FGlyph = new TBitmap();
        /// <summary>
        /// FDown is the latched state. FPressed lasts only while the left button is held. FMouseIn
        /// tracks hover for flat drawing.
        /// </summary>
        bool FDown, FFlat, FMouseIn, FPressed;
        public int GroupIndex;
        public bool AllowAllUp;
        public TButtonLayout Layout;
        public int Margin = -1;
        public int Spacing = 4;
        public int NumGlyphs = 1;
        internal TButtonState FState;
        public bool Transparent = true;

        public TSpeedButton(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 23, 22);
            FGlyph.OnChange = delegate { Invalidate(); };
            FWindow.MouseEnter += delegate { FMouseIn = true; Invalidate(); };
            FWindow.MouseLeave += delegate { FMouseIn = false; Invalidate(); };
        }

        public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); } }
        public bool Flat { get { return FFlat; } set { FFlat = value; Invalidate(); } }

        public bool Down {
            get { return FDown; }
            set {
                // A button outside any group cannot stay down, so any value here turns into false.
                if (GroupIndex == 0) value = false;
                if (value == FDown) return;
                FDown = value;
                if (value && Parent != null) {
                    foreach (TControl control in Parent.Controls) {
                        TSpeedButton other = control as TSpeedButton;
                        if (other != null && other != this && other.GroupIndex == GroupIndex) {
                            // The field is written, not the property, so the sibling does not run
                            // this group sweep again.
                            other.FDown = false;
                            other.Invalidate();
                        }
                    }
                }
                Invalidate();
            }
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            FPressed = Button == TMouseButton.mbLeft;
            // Only the left button changes FState; other buttons keep the earlier state.
            FState = FPressed ? TButtonState.bsDown : FState;
            Invalidate();
            base.MouseDown(Button, Shift, X, Y);
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            FPressed = false;
            FState = FDown ? TButtonState.bsExclusive : TButtonState.bsUp;
            Invalidate();
            base.MouseUp(Button, Shift, X, Y);
        }

        protected internal override void Click() {
            if (GroupIndex != 0) {
                // Clicking an up button puts it down. Clicking a down button lifts it only when
                // AllowAllUp is set; otherwise it stays down.
                Down = !FDown || !AllowAllUp ? true : false;
            }
            base.Click();
        }

        protected internal override void Paint() {
            TRect r = ClientRect;
            Canvas.FillRect(r);
            bool sunk = FDown || FPressed;
            // A flat button shows a frame only when hovered or sunk, while a normal button always
            // shows one. The frame colours swap when the button is sunk.
            if (!FFlat || FMouseIn || sunk) {
                Units.ExtCtrls.Frame3D(Canvas, ref r, sunk ? TColor.clBtnShadow : TColor.clBtnHighlight, sunk ? TColor.clBtnHighlight : TColor.clBtnShadow, 1);
            }
            // A sunk button shifts its glyph and text one pixel right and down.
            int offset = sunk ? 1 : 0;
            int x = 4 + offset;
            if (!FGlyph.Empty) {
                // With several glyphs side by side, only the first slice is drawn: a 64-wide strip
                // with NumGlyphs 4 draws 16 pixels from x 0.
                int width = NumGlyphs > 1 ? FGlyph.Width / NumGlyphs : FGlyph.Width;
                // Without a caption the glyph is centred. With a caption it sits 4 pixels in, and
                // the caption follows after Spacing.
                int left = string.IsNullOrEmpty(Caption) ? (Width - width) / 2 + offset : x;
                Canvas.Graphics.DrawImage(FGlyph.Bitmap, new System.Drawing.Rectangle(left, (Height - FGlyph.Height) / 2 + offset, width, FGlyph.Height),
                    new System.Drawing.Rectangle(0, 0, width, FGlyph.Height), System.Drawing.GraphicsUnit.Pixel);
                x = left + width + Spacing;
            }
            if (!string.IsNullOrEmpty(Caption)) {
                System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.SingleLine
                    | (FGlyph.Empty ? System.Windows.Forms.TextFormatFlags.HorizontalCenter : System.Windows.Forms.TextFormatFlags.Left);
                System.Drawing.Rectangle bounds = FGlyph.Empty ? new System.Drawing.Rectangle(offset, offset, Width, Height) : new System.Drawing.Rectangle(x, offset, Width - x, Height);
                System.Windows.Forms.TextRenderer.DrawText(Canvas.Graphics, Caption, Font.Handle, bounds,
                    Enabled ? Units.Graphics.ToColor(Font.Color) : System.Drawing.SystemColors.GrayText, flags);
            }
        }
    }
}
