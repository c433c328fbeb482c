/*
 * Holds a font's name, size, colour, styles, charset and pitch, and builds a System.Drawing font
 * from them only when one is asked for. Name, Size, Color and Style raise Changed only when the
 * value differs. Changed drops the cached drawing font, so the next Handle read rebuilds it.
 * Charset and Pitch are stored without raising a change. Assign copies all six fields together and
 * raises a single Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public partial class TFont : TGraphicsObject {
        string FName = "Tahoma";
        int FSize = 8;
        TColor FColor = TColor.clWindowText;
        TFontStyles FStyle;
        byte FCharset = 1;
        TFontPitch FPitch;
        System.Drawing.Font FHandle;

        public string Name { get { return FName; } set { if (FName != value) { FName = value; Changed(); } } }
        public int Size { get { return FSize; } set { if (FSize != value) { FSize = value; Changed(); } } }
        /// <summary>Negative heights are character heights in pixels at PixelsPerInch (96 on screen), as form files store them.</summary>
        public int Height {
            // Converts the point size to pixels, rounded and negated: Size 8 at 96 per inch gives
            // -(768 + 36) / 72 = -11.
            get { return -(FSize * FPixelsPerInch + 36) / 72; }
            // Either sign converts pixels back to points with rounding: -11 at 96 gives (792 + 48)
            // / 96 = 8.
            set { Size = value < 0 ? (-value * 72 + FPixelsPerInch / 2) / FPixelsPerInch : (value * 72 + FPixelsPerInch / 2) / FPixelsPerInch; }
        }
        public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
        public TFontStyles Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public byte Charset { get { return FCharset; } set { FCharset = value; } }
        public TFontPitch Pitch { get { return FPitch; } set { FPitch = value; } }

        protected internal override void Changed() {
            FHandle = null;
            base.Changed();
        }

        /// <summary>The System.Drawing font drawn with.</summary>
        public System.Drawing.Font Handle {
            get {
                if (FHandle == null) {
                    System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                    if ((FStyle & TFontStyles.fsBold) != 0) style |= System.Drawing.FontStyle.Bold;
                    if ((FStyle & TFontStyles.fsItalic) != 0) style |= System.Drawing.FontStyle.Italic;
                    if ((FStyle & TFontStyles.fsUnderline) != 0) style |= System.Drawing.FontStyle.Underline;
                    if ((FStyle & TFontStyles.fsStrikeOut) != 0) style |= System.Drawing.FontStyle.Strikeout;
                    // A size of zero or less falls back to 8 points for drawing, while Size itself
                    // keeps the stored value.
                    FHandle = new System.Drawing.Font(FName, FSize > 0 ? FSize : 8, style, System.Drawing.GraphicsUnit.Point);
                }
                return FHandle;
            }
        }

        public override void Assign(object Source) {
            TFont font = Source as TFont;
            if (font != null) {
                FName = font.FName;
                FSize = font.FSize;
                FColor = font.FColor;
                FStyle = font.FStyle;
                FCharset = font.FCharset;
                FPitch = font.FPitch;
                Changed();
            }
        }
    }
}
