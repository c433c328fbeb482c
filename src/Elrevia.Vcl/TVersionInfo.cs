using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The server's version: its version text, its implementation and the service manager's version.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TVersionInfo
	{
		public string ServerVersion;
		public string ServerImplementation;
		public int ServiceVersion;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
