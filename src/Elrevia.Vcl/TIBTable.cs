using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A table of the database: its SELECT, ordered by IndexFieldNames (else the primary key), and
	/// its UPDATE/INSERT/DELETE by the primary key are built from TableName. With
	/// MasterSource/MasterFields it shows the rows whose IndexFieldNames columns equal the
	/// master's fields and gives a new record the master's values.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBTable")]
	public class TIBTable : TIBCustomDataSet
	{
		internal string FTableName = "";
		internal string FIndexFieldNames = "";
		internal bool FReadOnly;
		internal string[] FKeyColumns;

		static TIBTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBTable).TypeHandle);
		}

		public TIBTable(Component AOwner) : base(AOwner)
		{
		}

		public string TableName
		{
			get { return FTableName; }
			set
			{
				CheckInactive();
				FTableName = value ?? "";
				FKeyColumns = null;
				FInternalPrepared = false;
			}
		}

		public string IndexFieldNames
		{
			get { return FIndexFieldNames; }
			set
			{
				FIndexFieldNames = value ?? "";
				FInternalPrepared = false;
				if (Active)
				{
					MasterChanged(this);
				}
			}
		}

		public bool ReadOnly
		{
			get { return FReadOnly; }
			set { FReadOnly = value; }
		}

		public TDataSource MasterSource
		{
			get { return FDataLink.DataSource; }
			set { FDataLink.DataSource = value; }
		}

		public string MasterFields
		{
			get { return FDataLink.FieldNames; }
			set { FDataLink.FieldNames = value; }
		}

		internal static string Quote(string Name)
		{
			return "\"" + Name.Replace("\"", "\"\"") + "\"";
		}

		internal string Table()
		{
			return Quote(FTableName.ToUpperInvariant());
		}

		internal string[] IndexColumns()
		{
			return FIndexFieldNames.Length == 0 ? new string[0] : Array.ConvertAll(FIndexFieldNames.Split(';'), s => s.Trim().ToUpperInvariant());
		}

		internal List<TField> MasterFieldList()
		{
			List<TField> fields = new List<TField>();
			if (FDataLink.Active)
			{
				foreach (object field in FDataLink.Fields)
				{
					fields.Add((TField)field);
				}
			}
			return fields;
		}

		/// <summary>The primary-key columns, read once from the system tables in the dataset's transaction.</summary>
		internal string[] KeyColumns()
		{
			if (FKeyColumns == null)
			{
				List<string> keys = new List<string>();
				using (TIBSQL query = new TIBSQL(null))
				{
					query.Database = FDatabase;
					query.Transaction = FTransaction;
					query.SQL.Text = "SELECT S.RDB$FIELD_NAME FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME " +
						"WHERE C.RDB$RELATION_NAME = :T AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY S.RDB$FIELD_POSITION";
					query.ParamByName("T").AsString = FTableName.ToUpperInvariant();
					for (query.ExecQuery(); !query.Eof; query.Next())
					{
						keys.Add(((string)query.FieldValue(0)).Trim());
					}
				}
				FKeyColumns = keys.ToArray();
			}
			return FKeyColumns;
		}

		/// <summary>SELECT * of the table, limited to the master's record and ordered by the index (or the key).</summary>
		protected internal override void BuildSelect()
		{
			string sql = "SELECT * FROM " + Table();
			string[] index = IndexColumns();
			List<string> terms = new List<string>();
			for (int i = 0; i < MasterFieldList().Count && i < index.Length; i++)
			{
				terms.Add(Quote(index[i]) + " = :" + index[i]);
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
			if (SelectSQL.Text.Trim() != sql)
			{
				SelectSQL.Text = sql;
			}
		}

		/// <summary>The index columns' parameters take the master's fields, in MasterFields order.</summary>
		protected internal override void InternalSetParamsFromCursor()
		{
			List<TField> master = MasterFieldList();
			string[] index = IndexColumns();
			for (int i = 0; i < master.Count && i < index.Length; i++)
			{
				FQSelect.ParamByName(index[i]).Value = master[i].IsNull ? null : master[i].Value;
			}
		}

		internal string KeyWhere()
		{
			string[] keys = KeyColumns();
			if (keys.Length == 0)
			{
				keys = FColumns;
			}
			return " WHERE " + string.Join(" AND ", Array.ConvertAll(keys, k => Quote(k) + " = :OLD_" + k));
		}

		internal string Returning()
		{
			return " RETURNING " + string.Join(", ", Array.ConvertAll(FColumns, Quote));
		}

		protected internal override string ModifyStatement(object[] Values)
		{
			return "UPDATE " + Table() + " SET " + string.Join(", ", Array.ConvertAll(FColumns, c => Quote(c) + " = :" + c)) + KeyWhere() + Returning();
		}

		/// <summary>Columns left empty are left out, so the server fills them (identity and default values).</summary>
		protected internal override string InsertStatement(object[] Values)
		{
			List<string> columns = new List<string>();
			for (int i = 0; i < FColumns.Length; i++)
			{
				if (Values[i] != null)
				{
					columns.Add(FColumns[i]);
				}
			}
			return columns.Count == 0 ? "INSERT INTO " + Table() + " DEFAULT VALUES" + Returning()
				: "INSERT INTO " + Table() + " (" + string.Join(", ", columns.ConvertAll(Quote).ToArray()) + ") VALUES (:" + string.Join(", :", columns.ToArray()) + ")" + Returning();
		}

		protected internal override string DeleteStatement()
		{
			return "DELETE FROM " + Table() + KeyWhere();
		}

		public override bool GetCanModify()
		{
			return !FReadOnly && FTableName.Length > 0;
		}

		/// <summary>A new detail record starts with the master's values in its index fields.</summary>
		protected internal override void DoOnNewRecord()
		{
			List<TField> master = MasterFieldList();
			string[] index = IndexColumns();
			for (int i = 0; i < master.Count && i < index.Length; i++)
			{
				FieldByName(index[i]).Value = master[i].Value;
			}
			base.DoOnNewRecord();
		}
	}
}
