/*
 * Adds no state of its own: CommandText reads and writes the text of the inherited SQL list, so
 * both always hold the same statement.
 */
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A dbExpress dataset whose statement is CommandText.</summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public class TSQLDataSet : TCustomSQLDataSet
	{
		public TSQLDataSet(Component AOwner) : base(AOwner)
		{
		}

		public string CommandText
		{
			get { return SQL.Text; }
			set { SQL.Text = value; }
		}
	}
}
