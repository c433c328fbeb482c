using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The server's configuration: the configuration file's keys and values and where its files are.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TConfigParams
	{
		public TConfigFileData ConfigFileData;
		public string BaseLocation;
		public string LockFileLocation;
		public string MessageFileLocation;
		public string SecurityDatabaseLocation;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
