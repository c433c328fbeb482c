using System;
using System.Data;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	public partial class TCustomADONETConnector
	{
		protected internal override int RowCount()
		{
			return DataTable.DefaultView.Count;
		}

		protected internal override object GetRow(int RecordNumber)
		{
			return DataTable.DefaultView[RecordNumber].Row;
		}

		/// <summary>Finds the first current row of the table (shown in the view or not) whose key fields hold KeyValues.</summary>
		internal bool LocateRecord(string KeyFields, object KeyValues, TLocateOptions Options, ref DataRow Row)
		{
			DataRowCollection rows = DataTable.Rows;
			int pos = LocateRecordPosition(KeyFields, KeyValues, Options, rows.Count, i => rows[i].RowState == DataRowState.Deleted ? null : rows[i]);
			Row = pos >= 0 ? rows[pos] : null;
			return pos >= 0;
		}

		/// <summary>Changing the table closes the connector first; assigning the same table does nothing.</summary>
		public void SetDataTable(DataTable Value)
		{
			if (FDataTable != Value)
			{
				Close();
				FDataTable = Value;
			}
		}

		public TDataSource DataSource
		{
			get { return GetDataSource(); }
			set { SetDataSource(value); }
		}

		/// <summary>Applies the master/detail filter to the view; true when the filter changed.</summary>
		internal bool SetDetailFilter(bool Refresh)
		{
			string filter = GetDetailFilterStr();
			bool Result = filter != FDetailFilter || !Refresh;
			if (Result)
			{
				FDetailFilter = filter;
				DataTable.DefaultView.RowFilter = filter;
			}
			return Result;
		}

		/// <summary>One equality of a row filter expression: the column of Field equal to Value (IS NULL for a null).</summary>
		internal string GetFilterStr(TField Field, object Value, bool Partial)
		{
			string name = ADONETDb.ValidFieldNameForExpression(Field.FieldName);
			if (Value == null || Value is DBNull || Variants.VarIsNull(Value))
				return name + " IS NULL";
			if (Value is string || Value is char)
			{
				string s = Value.ToString().Replace("'", "''");
				return Partial ? name + " LIKE '" + s + "*'" : name + " = '" + s + "'";
			}
			if (Value is DateTime)
				return name + " = #" + ((DateTime)Value).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
			if (Value is bool)
				return name + " = " + ((bool)Value ? "true" : "false");
			return name + " = " + Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
