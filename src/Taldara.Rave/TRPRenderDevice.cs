using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The device a report is generated on when it goes to a renderer instead of a printer
    /// (unit RpDevice): it measures text on a canvas of its own at the base device's resolution.
    /// </summary>
    [TUnitName("Taldara.Rave.RpDevice")]
    public class TRPRenderDevice : TRPBaseDevice
    {
        protected internal TCanvas FCanvas;

        protected internal override TCanvas GetCanvas()
        {
            if (FCanvas == null)
                FCanvas = new TCanvas();
            return FCanvas;
        }

        public override int TextWidth(string Value)
        {
            return string.IsNullOrEmpty(Value) ? 1 : Math.Max(1, GetCanvas().TextWidth(Value));
        }
    }
}
