using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveFormattedField's methods work on.</summary>
    public partial class TRaveFormattedField
    {
        protected internal string FDisplayFormat;
    }
}
