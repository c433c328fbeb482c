/*
 * Shows a TPicture in a graphic control and repaints when the picture or a display option changes.
 * The constructor sets a 105 x 105 size and routes the picture's OnChange to PictureChanged, which
 * also applies AutoSize. Paint sizes and places the graphic from Stretch, Proportional and Center.
 * Canvas gives drawing access to the picture's bitmap.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>An image control showing a picture; its Canvas draws on the picture's bitmap.</summary>
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TImage : TGraphicControl {
        readonly TPicture FPicture = new TPicture();
        bool FStretch, FCenter, FProportional, FTransparent, FAutoSize;

        public TImage(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 105, 105);
            FPicture.OnChange = PictureChanged;
        }

        public TPicture Picture { get { return FPicture; } set { FPicture.Assign(value); } }
        public bool Stretch { get { return FStretch; } set { FStretch = value; Invalidate(); } }
        public bool Center { get { return FCenter; } set { FCenter = value; Invalidate(); } }
        public bool Proportional { get { return FProportional; } set { FProportional = value; Invalidate(); } }
        public bool Transparent { get { return FTransparent; } set { FTransparent = value; Invalidate(); } }
        public bool AutoSize { get { return FAutoSize; } set { FAutoSize = value; PictureChanged(this); } }

        public new TCanvas Canvas {
            get {
                TBitmap bitmap = FPicture.Bitmap;
                // An empty bitmap is first sized to the control, so drawing on a fresh image gets
                // a surface matching the control.
                if (bitmap.Empty) {
                    bitmap.Width = Width;
                    bitmap.Height = Height;
                }
                return bitmap.Canvas;
            }
        }

        void PictureChanged(object Sender) {
            // AutoSize acts only when the picture has a width; an empty picture leaves the bounds
            // alone.
            if (FAutoSize && FPicture.Width > 0) {
                SetBounds(Left, Top, FPicture.Width, FPicture.Height);
            }
            Invalidate();
        }

        protected internal override void Paint() {
            TGraphic graphic = FPicture.Graphic;
            if (graphic == null || graphic.Empty) {
                return;
            }
            graphic.Transparent = FTransparent;
            int w = graphic.Width, h = graphic.Height;
            // Proportional on its own only shrinks a graphic larger than the control; Stretch
            // scales it either way.
            if (FStretch || (FProportional && (w > Width || h > Height))) {
                if (FProportional && w > 0 && h > 0) {
                    // Example: a 100 x 50 control and a 200 x 200 graphic with Proportional give
                    // scale min(0.5, 0.25) = 0.25, so 50 x 50; with Center it is drawn at x 25, y
                    // 0.
                    double scale = Math.Min((double)Width / w, (double)Height / h);
                    w = (int)(w * scale);
                    h = (int)(h * scale);
                } else {
                    w = Width;
                    h = Height;
                }
            }
            int x = FCenter ? (Width - w) / 2 : 0, y = FCenter ? (Height - h) / 2 : 0;
            base.Canvas.StretchDraw(new TRect(x, y, x + w, y + h), graphic);
        }
    }
}
