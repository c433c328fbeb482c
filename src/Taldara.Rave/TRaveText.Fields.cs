using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveText's methods work on.</summary>
    public partial class TRaveText
    {
        protected internal int FRotation;
        protected internal bool FTruncate;
    }
}
