/*
 * Wraps a System.Drawing.Bitmap for the VCL graphic classes and hands out a TCanvas that draws on
 * it, created on first use. Resizing, loading and assigning replace the bitmap and call Changed.
 * They also drop the canvas, so the next Canvas read builds one over the new image. Draw honours
 * Transparent with a colour key and leaves other drawing to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public partial class TBitmap : TGraphic {
        System.Drawing.Bitmap FBitmap;
        TCanvas FCanvas;
        public TColor TransparentColor = TColor.clDefault;

        protected internal override System.Drawing.Image Image { get { return FBitmap; } }

        public System.Drawing.Bitmap Bitmap { get { return FBitmap; } }

        void SetSize(int AWidth, int AHeight) {
            System.Drawing.Bitmap old = FBitmap;
            // Zero or negative sizes leave no bitmap; otherwise the old image is copied unscaled
            // to the top left, so growing pads it and shrinking crops it.
            FBitmap = AWidth > 0 && AHeight > 0 ? new System.Drawing.Bitmap(AWidth, AHeight) : null;
            if (old != null && FBitmap != null) {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(FBitmap)) {
                    g.DrawImageUnscaled(old, 0, 0);
                }
            }
            // The old canvas draws on the replaced bitmap, so it is dropped.
            FCanvas = null;
            Changed();
        }

        public override int Width { get { return base.Width; } set { SetSize(value, Height); } }
        public override int Height { get { return base.Height; } set { SetSize(Width, value); } }

        /// <summary>A canvas drawing on the bitmap; a bitmap with no size gets one pixel.</summary>
        public TCanvas Canvas {
            get {
                if (FBitmap == null) {
                    SetSize(1, 1);
                }
                if (FCanvas == null) {
                    FCanvas = new TCanvas();
                    FCanvas.Graphics = System.Drawing.Graphics.FromImage(FBitmap);
                    FCanvas.FOwnerBitmap = this;
                }
                return FCanvas;
            }
        }

        /// <summary>Loads the bitmap ResName shipped in AAssembly under BaseName (the resource BaseName.ResName.bmp).</summary>
        public void LoadFromResourceName(string ResName, string BaseName, System.Reflection.Assembly AAssembly, System.Globalization.CultureInfo Culture) {
            // Example: BaseName App.Images and ResName Logo look up App.Images.Logo.bmp; a missing
            // resource raises MissingManifestResourceException.
            using (Stream stream = AAssembly.GetManifestResourceStream(BaseName + "." + ResName + ".bmp")) {
                if (stream == null) {
                    throw new System.Resources.MissingManifestResourceException(BaseName + "." + ResName + ".bmp");
                }
                LoadFromStream(stream);
            }
        }

        public override void LoadFromStream(Stream Stream) {
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(Stream)) {
                // Copying into a new Bitmap lets the decoded image be disposed here, so the result
                // no longer depends on the stream.
                FBitmap = new System.Drawing.Bitmap(image);
            }
            FCanvas = null;
            Changed();
        }

        /// <summary>Lets the bitmap's image go.</summary>
        public void Free() {
            if (FBitmap != null) FBitmap.Dispose();
            FBitmap = null;
            FCanvas = null;
        }

        public override void Assign(object Source) {
            TGraphic graphic = Source as TGraphic;
            // A source that is not a TGraphic, null included, clears the bitmap; a graphic without
            // an image leaves the current one in place.
            if (graphic == null) {
                FBitmap = null;
            } else if (graphic.Image != null) {
                FBitmap = new System.Drawing.Bitmap(graphic.Image);
            }
            FCanvas = null;
            Changed();
        }

        protected internal override void Draw(TCanvas ACanvas, TRect Rect) {
            if (Transparent) {
                // With TransparentColor left at clDefault, the bottom-left pixel's colour is the
                // one made transparent.
                System.Drawing.Color key = TransparentColor == TColor.clDefault
                    ? FBitmap.GetPixel(0, FBitmap.Height - 1) : Units.Graphics.ToColor(TransparentColor);
                using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes()) {
                    // Equal low and high keys make exactly that colour transparent as the image is
                    // scaled into Rect.
                    attributes.SetColorKey(key, key);
                    ACanvas.Graphics.DrawImage(FBitmap, System.Drawing.Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom),
                        0, 0, FBitmap.Width, FBitmap.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
                }
                return;
            }
            base.Draw(ACanvas, Rect);
        }
    }
}
