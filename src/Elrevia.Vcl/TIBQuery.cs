/*
 * SQL reads and writes the dataset's SelectSQL. ParamByName prepares before its lookup, and
 * ExecSQL runs the query and keeps FQSelect's affected row count in FRowsAffected.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A query: SQL is the dataset's SELECT (or, through ExecSQL, a statement without rows).</summary>
	[TUnitName("Elrevia.Vcl.IBQuery")]
	public class TIBQuery : TIBCustomDataSet
	{
		static TIBQuery()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBQuery).TypeHandle);
		}

		public TIBQuery(Component AOwner) : base(AOwner)
		{
		}

		public TStrings SQL
		{
			get { return SelectSQL; }
			set { SelectSQL = value; }
		}

		public TIBXSQLVAR ParamByName(string Value)
		{
			// Preparing first means the lookup runs against the prepared statement's parameters.
			InternalPrepare();
			return FQSelect.ParamByName(Value);
		}

		public void ExecSQL()
		{
			InternalExecQuery();
			FRowsAffected = FQSelect.RowsAffected;
		}
	}
}
