using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A dbExpress query: its statement is the SQL list; ExecSQL gives the rows it changed.</summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public class TSQLQuery : TCustomSQLDataSet
	{
		public TSQLQuery(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>Runs the statement; the server prepares it either way, so ExecDirect changes nothing.</summary>
		public int ExecSQL(bool ExecDirect)
		{
			ExecSQL();
			return RowsAffected;
		}
	}
}
