using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveRectangle's methods work on.</summary>
    public partial class TRaveRectangle
    {
        protected internal double FHRadius;
        protected internal double FVRadius;
    }
}
