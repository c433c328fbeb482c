using Elrevia.Delphi;

namespace Elrevia.Vcl {
    public partial class TFont {
        int FPixelsPerInch = 96;

        /// <summary>The resolution of the device the font is measured for (Taldara.Rave sets it to the report device's).</summary>
        public int PixelsPerInch { get { return FPixelsPerInch; } set { FPixelsPerInch = value; } }
    }
}
