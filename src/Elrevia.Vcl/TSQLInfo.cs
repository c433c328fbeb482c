using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>What the SQL resolver works out once per update tree level: quoting and the quoted table name.</summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public class TSQLInfo
	{
		public bool IsSQLBased;
		public string QuoteChar = "";
		public string QuotedTable = "";
		public string QuotedTableDot = "";
		public bool HasObjects;
	}
}
