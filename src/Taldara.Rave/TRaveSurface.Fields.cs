using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveSurface's methods work on.</summary>
    public partial class TRaveSurface
    {
        protected internal TBrush FillBrush;
    }
}
