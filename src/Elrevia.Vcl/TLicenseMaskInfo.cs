using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The server's licence mask and capability mask.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TLicenseMaskInfo
	{
		public int LicenseMask;
		public int CapabilityMask;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
