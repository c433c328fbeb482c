using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A list of images of one size, drawn by index on a canvas (the data grid's row indicators).</summary>
    [TUnitName("Elrevia.Vcl.ImgList")]
    public class TImageList : Component {
        readonly List<System.Drawing.Bitmap> FImages = new List<System.Drawing.Bitmap>();
        public TColor BkColor = TColor.clNone;

        public TImageList(Component AOwner) : this(16, 16) {
        }

        /// <summary>An empty list of AWidth x AHeight images (CreateSize).</summary>
        public TImageList(int AWidth, int AHeight) {
            Width = AWidth;
            Height = AHeight;
        }

        public int Width { get; set; }
        public int Height { get; set; }
        public int Count { get { return FImages.Count; } }

        /// <summary>Adds the images the bitmap holds side by side, MaskColor showing through; returns the first index.</summary>
        public int AddMasked(TBitmap Image, TColor MaskColor) {
            int first = FImages.Count;
            System.Drawing.Color mask = Units.Graphics.ToColor(MaskColor);
            for (int x = 0; x + Width <= Image.Width; x += Width) {
                System.Drawing.Bitmap piece = Image.Bitmap.Clone(new System.Drawing.Rectangle(x, 0, Width, Math.Min(Height, Image.Height)), Image.Bitmap.PixelFormat);
                piece.MakeTransparent(mask);
                FImages.Add(piece);
            }
            return first;
        }

        /// <summary>Draws image Index at X, Y on the background colour (unless clNone), greyed when not Enabled.</summary>
        public void Draw(TCanvas Canvas, int X, int Y, int Index, bool Enabled) {
            if (Index < 0 || Index >= FImages.Count) {
                return;
            }
            if (BkColor != TColor.clNone) {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Units.Graphics.ToColor(BkColor))) {
                    Canvas.Graphics.FillRectangle(brush, X, Y, Width, Height);
                }
            }
            if (Enabled) {
                Canvas.Graphics.DrawImage(FImages[Index], X, Y, Width, Height);
            } else {
                System.Windows.Forms.ControlPaint.DrawImageDisabled(Canvas.Graphics, FImages[Index], X, Y, System.Drawing.Color.Transparent);
            }
        }

        public void Clear() {
            FImages.Clear();
        }
    }
}
