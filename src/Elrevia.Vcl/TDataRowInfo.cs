using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A calculated or lookup field's value kept beside a cached record.</summary>
	public struct TCalcFieldValue
	{
		public TField Field;
		public object Value;
	}

	/// <summary>
	/// One record buffer of a connector: the source row (a DataRow, or an object[] of a list item's
	/// property values), the staged copy being edited or inserted, the bookmark flag, the row's
	/// position in the view, and the calculated field values.
	/// </summary>
	[TUnitName("Elrevia.Vcl.ADONETDb")]
	public struct TDataRowInfo
	{
		public object DataRow;
		public object FieldBuffer;
		public TBookmarkFlag BookmarkFlag;
		public int RecordNumber;
		public TCalcFieldValue[] CalcBuffer;
	}
}
