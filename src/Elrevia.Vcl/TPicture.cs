/*
 * Wraps one TGraphic and passes on its changes through OnChange. Every way of setting the graphic
 * goes through the Graphic setter, which hooks the graphic's OnChange and raises Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Holds one graphic; loading a file picks the graphic class by its extension.</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public class TPicture : MarshalByRefObject {
        TGraphic FGraphic;
        public TNotifyEvent OnChange;

        public TGraphic Graphic {
            get { return FGraphic; }
            // Any OnChange handler the graphic already had is replaced; a null value empties the
            // picture and still fires Changed.
            set { FGraphic = value; if (value != null) value.OnChange = GraphicChanged; Changed(); }
        }

        /// <summary>The picture as a bitmap; a picture holding something else is converted.</summary>
        public TBitmap Bitmap {
            get {
                TBitmap bitmap = FGraphic as TBitmap;
                // A graphic that is not a bitmap is replaced by a bitmap copy, so reading Bitmap
                // changes Graphic and fires OnChange.
                if (bitmap == null) {
                    bitmap = new TBitmap();
                    if (FGraphic != null) {
                        bitmap.Assign(FGraphic);
                    }
                    Graphic = bitmap;
                }
                return bitmap;
            }
            set { TBitmap bitmap = new TBitmap(); bitmap.Assign(value); Graphic = bitmap; }
        }

        public int Width { get { return FGraphic == null ? 0 : FGraphic.Width; } }
        public int Height { get { return FGraphic == null ? 0 : FGraphic.Height; } }

        public void LoadFromFile(string FileName) {
            string ext = Path.GetExtension(FileName).ToLowerInvariant();
            // The extension match ignores case: .ico gives TIcon, .wmf and .emf give TMetafile,
            // and anything else gives TBitmap.
            TGraphic graphic = ext == ".ico" ? new TIcon() : ext == ".wmf" || ext == ".emf" ? (TGraphic)new TMetafile() : new TBitmap();
            graphic.LoadFromFile(FileName);
            Graphic = graphic;
        }

        public void SaveToFile(string FileName) {
            // An empty picture saves nothing.
            if (FGraphic != null) {
                FGraphic.SaveToFile(FileName);
            }
        }

        public void Assign(object Source) {
            TPicture picture = Source as TPicture;
            // The graphic object is shared, not copied; any other source, null included, leaves
            // the picture empty.
            Graphic = picture != null ? picture.FGraphic : Source as TGraphic;
        }

        void GraphicChanged(object Sender) {
            Changed();
        }

        protected internal virtual void Changed() {
            if (OnChange != null) {
                OnChange(this);
            }
        }
    }
}
