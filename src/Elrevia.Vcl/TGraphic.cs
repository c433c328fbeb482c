/*
 * Serves as the base for images backed by a System.Drawing image. Size and emptiness come from
 * Image, and a missing image counts as empty with zero size. Loading from a file opens it and
 * hands the stream to the subclass's LoadFromStream. Saving writes Image as PNG, and writes
 * nothing when there is no image. Draw scales Image into the given rectangle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>An image: bitmap, metafile or icon.</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public abstract class TGraphic : MarshalByRefObject {
        public TNotifyEvent OnChange;
        public bool Transparent;

        protected internal abstract System.Drawing.Image Image { get; }

        public virtual bool Empty { get { return Image == null; } }
        /// <summary>
        /// The setters ignore the value, so the size follows Image unless a subclass overrides
        /// them.
        /// </summary>
        public virtual int Width { get { return Image == null ? 0 : Image.Width; } set { } }
        public virtual int Height { get { return Image == null ? 0 : Image.Height; } set { } }

        public abstract void LoadFromStream(Stream Stream);

        public virtual void LoadFromFile(string FileName) {
            using (FileStream stream = File.OpenRead(FileName)) {
                // The using block closes the file even when LoadFromStream throws.
                LoadFromStream(stream);
            }
        }

        public virtual void SaveToStream(Stream Stream) {
            if (Image != null) {
                Image.Save(Stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void SaveToFile(string FileName) {
            using (FileStream stream = File.Create(FileName)) {
                SaveToStream(stream);
            }
        }

        protected internal virtual void Draw(TCanvas ACanvas, TRect Rect) {
            ACanvas.Graphics.DrawImage(Image, System.Drawing.Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom));
        }

        protected internal virtual void Changed() {
            if (OnChange != null) {
                OnChange(this);
            }
        }

        public virtual void Assign(object Source) {
        }
    }
}
