using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveBandStyle's methods work on.</summary>
    public partial class TRaveBandStyle
    {
        protected internal TBandPrintLocSet FPrintLoc;
        protected internal TBandPrintOccSet FPrintOcc;
    }
}
