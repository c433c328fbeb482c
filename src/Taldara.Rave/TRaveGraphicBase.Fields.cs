/*
 * Declares TRaveGraphicBase's pen state: a TPen, a width held as a double, and the width's type.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveGraphicBase's methods work on.</summary>
    public partial class TRaveGraphicBase
    {
        protected internal TPen GraphicPen;
        protected internal double PenWidth;
        protected internal TLineWidthType PenWidthType;
    }
}
