using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>TRavePage's designer paint (RvClass.PagePaintCaller): the page paints its controls in child order.</summary>
    public partial class TRavePage
    {
        public void Paint(TCanvas Canvas)
        {
            for (int I = 0; I < ChildCount; I++)
            {
                TRaveControl Control = GetChild(I) as TRaveControl;
                if (Control != null)
                    Control.Paint(Canvas);
            }
        }

        /// <summary>A page is done when every component on it is (a region with a band left for the next page is not).</summary>
        protected internal override bool GetDonePrinting()
        {
            for (int I = 0; I < ChildCount; I++)
            {
                if (!GetChild(I).DonePrinting)
                    return false;
            }
            return true;
        }
    }
}
