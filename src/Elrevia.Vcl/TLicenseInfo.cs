using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The server's licences (key, id and description of each) and its number of licensed users.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TLicenseInfo
	{
		public string[] Key;
		public string[] Id;
		public string[] Desc;
		public int LicensedUsers;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
