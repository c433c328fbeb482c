using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveSection's methods work on.</summary>
    public partial class TRaveSection
    {
        protected internal TRavePrintEvent FOnPrint;
        protected internal bool FWasteFit;
    }
}
