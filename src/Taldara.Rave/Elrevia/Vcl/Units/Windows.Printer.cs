namespace Elrevia.Vcl.Units
{
	/// <summary>The printer constants the report engine's device code names (the values of the Windows headers).</summary>
	internal sealed partial class Windows
	{
		// GetDeviceCaps indexes
		internal const int HORZRES = 8, VERTRES = 10, LOGPIXELSX = 88, LOGPIXELSY = 90;
		internal const int PHYSICALWIDTH = 110, PHYSICALHEIGHT = 111, PHYSICALOFFSETX = 112, PHYSICALOFFSETY = 113;
		// DeviceCapabilities capabilities
		internal const ushort DC_PAPERS = 2, DC_MINEXTENT = 4, DC_MAXEXTENT = 5, DC_BINS = 6, DC_BINNAMES = 12, DC_PAPERNAMES = 16, DC_COPIES = 18;
		// DEVMODE values
		internal const short DMPAPER_USER = 256, DMCOLLATE_FALSE = 0, DMCOLLATE_TRUE = 1;
		internal const int VER_PLATFORM_WIN32_NT = 2;
	}
}
