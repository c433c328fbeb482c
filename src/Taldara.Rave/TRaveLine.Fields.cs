using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveLine's methods work on.</summary>
    public partial class TRaveLine
    {
        protected internal bool FNESW;
    }
}
