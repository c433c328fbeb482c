using Elrevia.Delphi;

namespace Elrevia.Vcl {
    public partial class TBrush {
        TBitmap FBitmap;

        /// <summary>The pattern a brush fills with instead of its style (Taldara.Rave's pattern brushes); the brush does not own it.</summary>
        public TBitmap Bitmap { get { return FBitmap; } set { FBitmap = value; Changed(); } }
    }
}
