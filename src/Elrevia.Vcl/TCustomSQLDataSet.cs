using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The dbExpress dataset: an SQL statement run on SQLConnection, its :name parameters in Params.
	/// The statement work is TQuery's (read-only rows, ExecSQL), on the connection given here; as in
	/// dbExpress, a TIMESTAMP column is a TSQLTimeStamp field (ftTimeStamp).
	/// </summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public class TCustomSQLDataSet : TQuery
	{
		public TCustomSQLDataSet(Component AOwner) : base(AOwner)
		{
		}

		public TSQLConnection SQLConnection
		{
			get { return FDatabase as TSQLConnection; }
			set
			{
				CheckInactive();
				FDatabase = value;
			}
		}

		protected internal override void InternalInitFieldDefs()
		{
			base.InternalInitFieldDefs();
			for (int i = 0; i < FieldDefs.Count; i++)
			{
				if (FieldDefs[i].DataType == TFieldType.ftDateTime)
				{
					FieldDefs[i].DataType = TFieldType.ftTimeStamp;
				}
			}
		}

		/// <summary>The field definitions are read (with their dbExpress types) before the rows.</summary>
		protected internal override void InternalOpen()
		{
			if (FieldDefs.Count == 0)
			{
				InternalInitFieldDefs();
			}
			base.InternalOpen();
		}

		public override bool GetFieldData(TField Field, ref object Data)
		{
			bool result = base.GetFieldData(Field, ref Data);
			if (result && Field.DataType == TFieldType.ftTimeStamp && Data is System.DateTime)
			{
				Data = (TSQLTimeStamp)(System.DateTime)Data;
			}
			return result;
		}
	}
}
