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
    }
}
