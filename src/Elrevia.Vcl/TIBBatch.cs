using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A source or sink of rows for TIBDataSet.BatchInput/BatchOutput: Columns are the statement's
	/// parameters (input) or the current row's columns (output).
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public abstract class TIBBatch
	{
		public TIBXSQLDA Columns;
		public string FileName = "";
		public TStrings Params = new TStringList();

		public abstract void ReadyFile();
	}

	/// <summary>Fills Columns with the next set of parameters; false when there is none.</summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public abstract class TIBBatchInput : TIBBatch
	{
		public abstract bool ReadParameters();
	}

	/// <summary>Writes Columns, the current row; false stops the output.</summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public abstract class TIBBatchOutput : TIBBatch
	{
		public abstract bool WriteColumns();
	}
}
