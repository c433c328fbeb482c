using Elrevia.Delphi;

namespace Taldara.Rave
{
	/// <summary>One entry of the printer list of TRpPrinterDevice: the device, driver and port names of a printer.</summary>
	[TUnitName("Taldara.Rave.RpDevice")]
	public class DeviceDescriptor
	{
		public string FDeviceName;
		public string FDriverName;
		public string FOutputName;

		public DeviceDescriptor(string ADeviceName, string ADriverName, string AOutputName)
		{
			FDeviceName = ADeviceName;
			FDriverName = ADriverName;
			FOutputName = AOutputName;
		}
	}
}
