using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The databases the server has open: how many attachments, how many databases and their names.</summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TDatabaseInfo
	{
		public int NoOfAttachments;
		public int NoOfDatabases;
		public string[] DbName;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
