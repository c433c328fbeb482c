using Elrevia.Vcl;

namespace Taldara.Rave
{
    public partial class TRaveRegion
    {
        /// <summary>The drawing frame the region's label painter works in (the canvas it draws on).</summary>
        internal struct bp
        {
            public TCanvas Canvas;
        }
    }
}
