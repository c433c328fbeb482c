using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveGraphicImage's methods work on.</summary>
    public partial class TRaveGraphicImage
    {
        protected internal TGraphic FAltImage;
        protected internal TGraphic FImage;
    }
}
