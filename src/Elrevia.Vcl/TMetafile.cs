/*
 * Wraps an image read from a stream as a graphic that other graphics code reads through Image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public class TMetafile : TGraphic {
        System.Drawing.Image FImage;

        protected internal override System.Drawing.Image Image { get { return FImage; } }

        public override void LoadFromStream(Stream Stream) {
            // The image is replaced before Changed runs, so Image already returns the new one
            // then.
            FImage = System.Drawing.Image.FromStream(Stream);
            Changed();
        }
    }
}
