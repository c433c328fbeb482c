using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The canvas of a printer device (unit RpDevice): it draws on the device context the
    /// printer device holds (the page the printer stand-in keeps), attached whenever the device
    /// has one.
    /// </summary>
    [TUnitName("Taldara.Rave.RpDevice")]
    public class TRPPrinterCanvas : TCanvas
    {
        protected internal TRpPrinterDevice FDevice;

        public TRPPrinterCanvas(TRpPrinterDevice ADevice)
        {
            FDevice = ADevice;
            UpdateHandle();
        }

        /// <summary>Attaches the canvas to the device's current context (none detaches it).</summary>
        public void UpdateHandle()
        {
            Handle = FDevice != null ? FDevice.DC : IntPtr.Zero;
        }
    }
}
