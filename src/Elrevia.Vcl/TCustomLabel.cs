/*
 * A graphic control that draws its caption with TextRenderer, aligned horizontally and vertically
 * as set and optionally word-wrapped. Changes to the text, AutoSize or WordWrap run AdjustBounds,
 * which resizes an auto-sized, unwrapped label to the measured text; the other visual properties
 * only repaint. Paint handles the accelerator ampersands itself and then draws with prefix
 * handling turned off.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomLabel : TGraphicControl {
        TAlignment FAlignment;
        bool FAutoSize = true, FWordWrap, FTransparent;
        TTextLayout FLayout;
        public TWinControl FocusControl;
        public bool ShowAccelChar = true;

        public TCustomLabel(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csReplicatable;
            SetBounds(0, 0, 65, 17);
        }

        public TAlignment Alignment { get { return FAlignment; } set { FAlignment = value; Invalidate(); } }
        public bool AutoSize { get { return FAutoSize; } set { FAutoSize = value; AdjustBounds(); } }
        public bool WordWrap { get { return FWordWrap; } set { FWordWrap = value; AdjustBounds(); } }
        public bool Transparent { get { return FTransparent; } set { FTransparent = value; Invalidate(); } }
        public bool stored_Transparent() { return FTransparent; }
        public TTextLayout Layout { get { return FLayout; } set { FLayout = value; Invalidate(); } }

        /// <summary>The text the label shows.</summary>
        protected internal virtual string GetLabelText() {
            return Caption;
        }

        /// <summary>
        /// The base text change comes first, so AdjustBounds measures the new caption.
        /// </summary>
        protected internal override void SetText(string Value) {
            base.SetText(Value);
            AdjustBounds();
        }

        protected internal virtual void SetAutoSize(bool Value) {
            // Goes through the property so the label is re-measured.
            AutoSize = Value;
        }

        /// <summary>An auto-sized label takes the size of its text.</summary>
        public void AdjustBounds() {
            // Wrapped labels keep the size they were given.
            if (FAutoSize && !FWordWrap) {
                // Measured as Paint draws it: with the label's font, through TextRenderer.
                System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(GetLabelText() == "" ? " " : GetLabelText().Replace("&", ""),
                    Font.Handle, System.Drawing.Size.Empty, System.Windows.Forms.TextFormatFlags.NoPrefix);
                // Empty text is measured as one space so the label keeps a line's height, and
                // every ampersand is removed before measuring. A right-justified label keeps its
                // right edge: Left 10, Width 65 and a 40-pixel text give a new Left of 35, with
                // the edge staying at 75.
                int left = FAlignment == TAlignment.taRightJustify ? Left + Width - size.Width : Left;
                SetBounds(left, Top, size.Width, size.Height);
            }
            Invalidate();
        }

        protected internal override void Paint() {
            TRect r = ClientRect;
            if (!FTransparent) {
                // Fills with whatever brush the canvas holds; a transparent label leaves its
                // background undrawn.
                Canvas.FillRect(r);
            }
            string text = GetLabelText() ?? "";
            if (ShowAccelChar) {
                // Doubled ampersands survive as one and single ones are dropped, so "Save &&
                // &Quit" becomes "Save & Quit". With ShowAccelChar off, every ampersand is drawn.
                text = text.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&");
            }
            // NoPrefix is set because the ampersands have already been handled above.
            System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.NoPrefix;
            flags |= FAlignment == TAlignment.taCenter ? System.Windows.Forms.TextFormatFlags.HorizontalCenter
                : FAlignment == TAlignment.taRightJustify ? System.Windows.Forms.TextFormatFlags.Right : System.Windows.Forms.TextFormatFlags.Left;
            flags |= FLayout == TTextLayout.tlCenter ? System.Windows.Forms.TextFormatFlags.VerticalCenter
                : FLayout == TTextLayout.tlBottom ? System.Windows.Forms.TextFormatFlags.Bottom : System.Windows.Forms.TextFormatFlags.Top;
            if (FWordWrap) {
                flags |= System.Windows.Forms.TextFormatFlags.WordBreak;
            }
            // A disabled label is drawn in the system gray text colour.
            System.Drawing.Color color = Enabled ? Units.Graphics.ToColor(Font.Color) : System.Drawing.SystemColors.GrayText;
            System.Windows.Forms.TextRenderer.DrawText(Canvas.Graphics, text, Font.Handle, new System.Drawing.Rectangle(0, 0, r.Right, r.Bottom), color, flags);
        }
    }
}
