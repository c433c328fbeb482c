using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveFontMaster's methods work on.</summary>
    public partial class TRaveFontMaster
    {
        protected internal TRaveFont FFont;
    }
}
