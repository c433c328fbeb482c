/*
 * Shows a Firebird table through a generated SELECT: SelectSQL builds the text and SetSelectParams
 * binds its values, and both must number the @M, @S and @E parameters the same way. The filter
 * pairs the master link's fields with the index columns one to one, then adds any applied range;
 * the ORDER BY uses the index columns, else the key columns. Changing the index, the master record
 * or the range calls Requery, which reads the rows again only when the table is open. A range
 * bound is written in dsSetKey after SetRangeStart or SetRangeEnd and taken in by ApplyRange or
 * CancelRange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A table of the database, ordered by IndexFieldNames (or the index IndexName, else the
	/// primary key). With MasterSource/MasterFields it shows the rows whose index fields equal the
	/// master's fields, follows the master's record and gives a new record the master's values;
	/// a range (SetRangeStart/SetRangeEnd, ApplyRange) limits the rows in the same way.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public class TTable : TBDEDataSet
	{
		internal string FTableName = "";
		internal string FIndexName = "";
		internal string FIndexFieldNames = "";
		internal bool FReadOnly;
		internal TMasterDataLink FMasterLink;
		internal object[] FRangeStart;
		internal object[] FRangeEnd;
		internal bool FRangeApplied;
		internal string[] FRangeColumns;

		public TTable(Component AOwner) : base(AOwner)
		{
			// The master link calls MasterChanged and MasterDisabled, and both of them requery the
			// table.
			FMasterLink = new TMasterDataLink(this);
			FMasterLink.FOnMasterChange = MasterChanged;
			FMasterLink.FOnMasterDisable = MasterDisabled;
		}

		public string TableName
		{
			get { return FTableName; }
			set
			{
				CheckInactive();
				FTableName = value ?? "";
			}
		}

		public string IndexName
		{
			get { return FIndexName; }
			set
			{
				FIndexName = value ?? "";
				// Setting IndexName clears IndexFieldNames, and setting IndexFieldNames clears
				// IndexName, so only one of them sets the order.
				FIndexFieldNames = "";
				Reorder();
			}
		}

		public string IndexFieldNames
		{
			get { return FIndexFieldNames; }
			set
			{
				FIndexFieldNames = value ?? "";
				FIndexName = "";
				Reorder();
			}
		}

		public bool ReadOnly
		{
			get { return FReadOnly; }
			set
			{
				CheckInactive();
				FReadOnly = value;
			}
		}

		public TDataSource MasterSource
		{
			get { return FMasterLink.DataSource; }
			set { FMasterLink.DataSource = value; }
		}

		public string MasterFields
		{
			get { return FMasterLink.FieldNames; }
			set { FMasterLink.FieldNames = value; }
		}

		public override TDataSource GetDataSource()
		{
			return FMasterLink.DataSource;
		}

		protected internal override string UpdateTableName()
		{
			return FTableName;
		}

		public override bool GetCanModify()
		{
			return !FReadOnly;
		}

		/// <summary>The columns the table is ordered by and master fields are matched to.</summary>
		internal string[] IndexColumns()
		{
			if (FIndexFieldNames.Length > 0)
			{
				// The names are split on semicolons, trimmed and upper-cased, so "cust_id; name"
				// gives CUST_ID and NAME.
				return Array.ConvertAll(FIndexFieldNames.Split(';'), s => s.Trim().ToUpperInvariant());
			}
			if (FIndexName.Length > 0)
			{
				List<string> columns = new List<string>();
				// A named index is read from the Firebird system table RDB$INDEX_SEGMENTS, one row
				// per column in index order; each call runs the query again.
				using (FbCommand command = OpenDatabase().CreateCommand("SELECT RDB$FIELD_NAME FROM RDB$INDEX_SEGMENTS WHERE RDB$INDEX_NAME = @I ORDER BY RDB$FIELD_POSITION"))
				{
					command.Parameters.Add("@I", FIndexName.ToUpperInvariant());
					using (FbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// RDB$FIELD_NAME is a fixed-width CHAR column, so the padding spaces
							// are trimmed.
							columns.Add(reader.GetString(0).Trim());
						}
					}
				}
				return columns.ToArray();
			}
			// Null means no index is set; callers fall back to an empty array or to KeyColumns.
			return null;
		}

		internal List<TField> MasterFieldList()
		{
			List<TField> fields = new List<TField>();
			// Without an active master link the list is empty, so no master terms or master values
			// are added.
			if (FMasterLink.Active)
			{
				foreach (object field in FMasterLink.Fields)
				{
					fields.Add((TField)field);
				}
			}
			return fields;
		}

		protected internal override string SelectSQL()
		{
			string sql = "SELECT * FROM " + Quote(FTableName.ToUpperInvariant());
			List<string> terms = new List<string>();
			string[] index = IndexColumns() ?? new string[0];
			List<TField> master = MasterFieldList();
			// Master field i pairs with index column i, stopping at the shorter list; two master
			// fields over a three-column index give two terms.
			for (int i = 0; i < master.Count && i < index.Length; i++)
			{
				// A null master value becomes IS NULL with no parameter, since = NULL matches no
				// row; SetSelectParams skips the same position.
				terms.Add(master[i].IsNull ? Quote(index[i]) + " IS NULL" : Quote(index[i]) + " = @M" + i);
			}
			if (FRangeApplied)
			{
				for (int i = 0; i < FRangeColumns.Length; i++)
				{
					// A null bound is left out, so a range with only a start gives only >= terms.
					if (FRangeStart != null && FRangeStart[i] != null)
					{
						terms.Add(Quote(FRangeColumns[i]) + " >= @S" + i);
					}
					if (FRangeEnd != null && FRangeEnd[i] != null)
					{
						terms.Add(Quote(FRangeColumns[i]) + " <= @E" + i);
					}
				}
			}
			if (terms.Count > 0)
			{
				sql += " WHERE " + string.Join(" AND ", terms.ToArray());
			}
			string[] order = index.Length > 0 ? index : KeyColumns();
			if (order.Length > 0)
			{
				sql += " ORDER BY " + string.Join(", ", Array.ConvertAll(order, Quote));
			}
			return sql;
		}

		protected internal override void SetSelectParams(FbCommand Command)
		{
			List<TField> master = MasterFieldList();
			string[] index = IndexColumns() ?? new string[0];
			for (int i = 0; i < master.Count && i < index.Length; i++)
			{
				// Null master values were written as IS NULL and get no @M parameter, while the
				// others keep their position, so @M0 and @M2 can appear without @M1.
				if (!master[i].IsNull)
				{
					Command.Parameters.Add("@M" + i, master[i].Value);
				}
			}
			if (FRangeApplied)
			{
				for (int i = 0; i < FRangeColumns.Length; i++)
				{
					if (FRangeStart != null && FRangeStart[i] != null)
					{
						Command.Parameters.Add("@S" + i, FRangeStart[i]);
					}
					if (FRangeEnd != null && FRangeEnd[i] != null)
					{
						Command.Parameters.Add("@E" + i, FRangeEnd[i]);
					}
				}
			}
		}

		/// <summary>Reads the rows again under the current order, master record and range, and goes to the first.</summary>
		internal void Requery()
		{
			if (Active)
			{
				CheckBrowseMode();
				ReadRows();
				First();
			}
		}

		internal void Reorder()
		{
			if (Active)
			{
				Requery();
			}
		}

		internal void MasterChanged(object Sender)
		{
			Requery();
		}

		internal void MasterDisabled(object Sender)
		{
			Requery();
		}

		/// <summary>A new detail record starts with the master's values in its index fields.</summary>
		protected internal override void DoOnNewRecord()
		{
			List<TField> master = MasterFieldList();
			string[] index = IndexColumns() ?? new string[0];
			for (int i = 0; i < master.Count && i < index.Length; i++)
			{
				// Each index field of the new record takes the value of the master field at the
				// same position before base.DoOnNewRecord runs, so code called from there already
				// sees them.
				FieldByName(index[i]).Value = master[i].Value;
			}
			base.DoOnNewRecord();
		}

		internal TRecBuf RangeKey(bool Start)
		{
			CheckBrowseMode();
			if (FRangeColumns == null)
			{
				// The first call fixes the range columns: the index columns, else the key columns.
				FRangeColumns = IndexColumns() ?? KeyColumns();
			}
			// The key buffer has one slot per dataset column; the bound saved earlier is written
			// back into the slots of its range columns, so it can be edited rather than retyped.
			FKeyBuffer = new TRecBuf { Values = new object[FColumns.Length] };
			object[] saved = Start ? FRangeStart : FRangeEnd;
			for (int i = 0; saved != null && i < FRangeColumns.Length; i++)
			{
				int c = Array.IndexOf(FColumns, FRangeColumns[i]);
				if (c >= 0)
				{
					FKeyBuffer.Values[c] = saved[i];
				}
			}
			SetState(TDataSetState.dsSetKey);
			return FKeyBuffer;
		}

		internal object[] KeyValues()
		{
			object[] values = new object[FRangeColumns.Length];
			for (int i = 0; i < values.Length; i++)
			{
				int c = Array.IndexOf(FColumns, FRangeColumns[i]);
				// A range column not found among FColumns gives null, which SelectSQL then leaves
				// out of the filter.
				values[i] = c >= 0 ? FKeyBuffer.Values[c] : null;
			}
			return values;
		}

		/// <summary>Enters dsSetKey: the index fields written now are the range's start.</summary>
		public void SetRangeStart()
		{
			RangeKey(true);
			FRangeStart = null;
			FEditingStart = true;
		}

		/// <summary>Enters dsSetKey: the index fields written now are the range's end.</summary>
		public void SetRangeEnd()
		{
			RangeKey(false);
			FRangeEnd = null;
			FEditingStart = false;
		}

		internal bool FEditingStart;

		internal void EndKeyEdit()
		{
			// The buffer is taken only in dsSetKey: FEditingStart chooses which bound KeyValues
			// fills, then the table returns to dsBrowse.
			if (State == TDataSetState.dsSetKey)
			{
				if (FEditingStart)
				{
					FRangeStart = KeyValues();
				}
				else
				{
					FRangeEnd = KeyValues();
				}
				SetState(TDataSetState.dsBrowse);
			}
		}

		public void ApplyRange()
		{
			EndKeyEdit();
			// The bounds are kept and the rows are read again; a start of 10 and an end of 20 on
			// ID filter to ID >= 10 and ID <= 20.
			FRangeApplied = true;
			Requery();
		}

		public void CancelRange()
		{
			EndKeyEdit();
			// Both bounds are dropped, but FRangeColumns stays as it was.
			FRangeApplied = false;
			FRangeStart = null;
			FRangeEnd = null;
			Requery();
		}
	}
}
