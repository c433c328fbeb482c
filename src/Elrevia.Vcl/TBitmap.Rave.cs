using Elrevia.Delphi;

namespace Elrevia.Vcl {
    public partial class TBitmap {
        bool FMonochrome;

        /// <summary>Whether the bitmap is meant to hold black and white only (Taldara.Rave's monochrome preview draws in black and white).</summary>
        public bool Monochrome { get { return FMonochrome; } set { FMonochrome = value; Changed(); } }
    }
}
