/*
 * Runs a SELECT supplied by a descendant on a TDatabase from the session, and keeps the column
 * names and rows in a TKeptRows. That TKeptRows also owns the cursor and record buffers, and most
 * of the TDataSet overrides here forward to it. Descendants supply the SELECT, its parameters and
 * the update table through three virtual methods. Posting and deleting build parameterised UPDATE,
 * INSERT or DELETE statements on that table and find the row by its primary-key columns. The kept
 * rows change only after the statement succeeds, and then take the values the server returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The BDE dataset over FirebirdClient: opening runs the descendant's SELECT on its TDatabase
	/// and keeps the rows; record buffers hold a row's values as objects (IsManaged), bookmarks are
	/// row numbers. Posting and deleting go back to the table (UpdateTableName) with parameterised
	/// SQL, keyed by the table's primary key.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public partial class TBDEDataSet : TDataSet
	{
		internal string FDatabaseName = "";
		/// <summary>
		/// The first OpenDatabase call sets this; later calls only reopen it.
		/// </summary>
		internal TDatabase FDatabase;
		/// <summary>
		/// Owns the column names, kept rows, cursor and open flag that the overrides below forward
		/// to.
		/// </summary>
		internal TKeptRows FKeptRows;
		internal string[] FKeyColumns;
		internal TRecBuf FKeyBuffer;

		public TBDEDataSet(Component AOwner) : base(AOwner)
		{
			FKeptRows = new TKeptRows(this);
		}

		internal List<TKeptRows.TRow> FRows
		{
			get { return FKeptRows.FRows; }
		}

		internal string[] FColumns
		{
			get { return FKeptRows.FColumns; }
		}

		static TBDEDataSet()
		{
			// Forces DBTables' static initialisation to run before any dataset of this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBTables).TypeHandle);
		}

		public string DatabaseName
		{
			get { return FDatabaseName; }
			set
			{
				// The name can change only while the dataset is closed; null is stored as an empty
				// string.
				CheckInactive();
				FDatabaseName = value ?? "";
			}
		}

		public TDatabase Database
		{
			get { return FDatabase; }
		}

		public override bool IsManaged
		{
			get { return true; }
		}

		/// <summary>The SELECT the dataset opens with; descendants say it.</summary>
		protected internal virtual string SelectSQL()
		{
			return "";
		}

		/// <summary>Sets the values of the SELECT's parameters.</summary>
		protected internal virtual void SetSelectParams(FbCommand Command)
		{
		}

		/// <summary>The table edits post to; empty for a dataset that cannot be changed.</summary>
		protected internal virtual string UpdateTableName()
		{
			return "";
		}

		internal TDatabase OpenDatabase()
		{
			// The first call asks the session for the database by name and keeps it; later calls
			// reopen the kept one.
			if (FDatabase == null)
			{
				FDatabase = DBTables.Session.OpenDatabase(FDatabaseName);
			}
			else
			{
				FDatabase.Open();
			}
			return FDatabase;
		}

		/// <summary>Runs the SELECT and keeps its column names and rows.</summary>
		internal void ReadRows()
		{
			// Emptied first so a reopen or refresh starts from the server's current rows instead
			// of adding to old ones.
			FRows.Clear();
			using (FbCommand command = OpenDatabase().CreateCommand(SelectSQL()))
			{
				SetSelectParams(command);
				using (FbDataReader reader = command.ExecuteReader())
				{
					// Columns are read before any row, because FColumns.Length sizes each row's
					// value array.
					FKeptRows.ReadColumns(reader);
					while (reader.Read())
					{
						object[] values = new object[FColumns.Length];
						reader.GetValues(values);
						for (int i = 0; i < values.Length; i++)
						{
							// DBNull becomes null, so kept values compare and post with plain null
							// checks, as InternalPost and KeyWhere expect.
							if (values[i] is DBNull)
							{
								values[i] = null;
							}
						}
						FKeptRows.AddRow(values);
					}
				}
			}
		}

		#region The record-buffer methods

		internal static TRecBuf Rec(IntPtr Buffer)
		{
			return TKeptRows.Rec(Buffer);
		}

		protected internal override IntPtr AllocRecordBuffer()
		{
			return TKeptRows.AllocRecordBuffer();
		}

		protected internal override void FreeRecordBuffer(ref IntPtr Buffer)
		{
			TKeptRows.FreeRecordBuffer(ref Buffer);
		}

		protected internal override void InternalOpen()
		{
			ReadRows();
			FKeptRows.Opened();
		}

		protected internal override void InternalInitFieldDefs()
		{
			// ReadRows is passed in so the kept rows can run the SELECT when they need the column
			// list.
			FKeptRows.InitFieldDefs(ReadRows);
		}

		protected internal override void InternalClose()
		{
			FKeptRows.Close();
			// Dropped so the next KeyColumns call reads the key again.
			FKeyColumns = null;
		}

		protected internal override bool IsCursorOpen()
		{
			return FKeptRows.FCursorOpen;
		}

		protected internal override int GetRecordSize()
		{
			return IntPtr.Size;
		}

		protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			return FKeptRows.GetRecord(Buffer, GetMode);
		}

		protected internal override void InternalInitRecord(IntPtr Buffer)
		{
			FKeptRows.InitRecord(Buffer);
		}

		protected internal override void ClearCalcFields(IntPtr Buffer)
		{
			TKeptRows.ClearCalcFields(Buffer);
		}

		protected internal override void InternalFirst()
		{
			FKeptRows.FCursor = -1;
		}

		protected internal override void InternalLast()
		{
			FKeptRows.FCursor = FRows.Count;
		}

		internal int IndexOfId(int Id)
		{
			return FKeptRows.IndexOfId(Id);
		}

		protected internal override void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark)
		{
			// Bookmarks carry the record's Id as a 32-bit integer; IndexOfId turns it back into a
			// row position.
			Marshal.WriteInt32(Bookmark, Rec(Buffer).Id);
		}

		protected internal override void SetBookmarkData(IntPtr Buffer, IntPtr Bookmark)
		{
			Rec(Buffer).Id = Marshal.ReadInt32(Bookmark);
		}

		protected internal override TBookmarkFlag GetBookmarkFlag(IntPtr Buffer)
		{
			return Rec(Buffer).Flag;
		}

		protected internal override void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value)
		{
			Rec(Buffer).Flag = Value;
		}

		protected internal override void InternalGotoBookmark(IntPtr Bookmark)
		{
			FKeptRows.GotoId(Marshal.ReadInt32(Bookmark));
		}

		protected internal override void InternalSetToRecord(IntPtr Buffer)
		{
			FKeptRows.GotoId(Rec(Buffer).Id);
		}

		public override bool BookmarkValid(IntPtr Bookmark)
		{
			return FKeptRows.BookmarkValid(Bookmark);
		}

		public override int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2)
		{
			return FKeptRows.CompareBookmarks(Bookmark1, Bookmark2);
		}

		public override int GetRecordCount()
		{
			return FRows.Count;
		}

		public override int GetRecNo()
		{
			return FKeptRows.GetRecNo(FKeyBuffer);
		}

		public override void SetRecNo(int Value)
		{
			FKeptRows.SetRecNo(Value);
		}

		public override bool GetFieldData(TField Field, ref object Data)
		{
			return FKeptRows.GetFieldData(Field, ref Data, FKeyBuffer);
		}

		protected internal override void SetFieldData(TField Field, object Data)
		{
			FKeptRows.SetFieldData(Field, Data, true, FKeyBuffer);
		}

		#endregion

		#region Posting back to the table

		/// <summary>The table's primary-key columns, read once from the system tables.</summary>
		internal string[] KeyColumns()
		{
			if (FKeyColumns == null)
			{
				List<string> keys = new List<string>();
				// Lists the primary-key columns of the update table from the Firebird system
				// tables, in key order.
				using (FbCommand command = OpenDatabase().CreateCommand(
					"SELECT S.RDB$FIELD_NAME FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME " +
					"WHERE C.RDB$RELATION_NAME = @T AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY S.RDB$FIELD_POSITION"))
				{
					// Unquoted Firebird names are stored in upper case, so the table name is
					// matched in upper case.
					command.Parameters.Add("@T", UpdateTableName().ToUpperInvariant());
					using (FbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// System-table names are space-padded CHAR values, hence Trim.
							keys.Add(reader.GetString(0).Trim());
						}
					}
				}
				// When no primary key is found, every selected column serves as the key.
				FKeyColumns = keys.Count > 0 ? keys.ToArray() : FColumns;
			}
			return FKeyColumns;
		}

		internal static string Quote(string Name)
		{
			return "\"" + Name.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>The WHERE that finds Values' row by the key columns, its parameters added to Command.</summary>
		internal string KeyWhere(FbCommand Command, object[] Values)
		{
			// Example: keys ID and CODE with values 7 and null give WHERE "ID" = @K0 AND "CODE" IS
			// NULL. Names come from terms.Count, so each parameter name is unique.
			List<string> terms = new List<string>();
			foreach (string key in KeyColumns())
			{
				int i = Array.IndexOf(FColumns, key);
				object value = i >= 0 ? Values[i] : null;
				if (value == null)
				{
					terms.Add(Quote(key) + " IS NULL");
				}
				else
				{
					string name = "@K" + terms.Count;
					terms.Add(Quote(key) + " = " + name);
					Command.Parameters.Add(name, value);
				}
			}
			return " WHERE " + string.Join(" AND ", terms.ToArray());
		}

		public override bool GetCanModify()
		{
			return UpdateTableName().Length > 0;
		}

		protected internal override void InternalPost()
		{
			// The base post runs first; then the statement is built from the active buffer.
			base.InternalPost();
			TRecBuf rec = Rec(ActiveBuffer());
			string table = Quote(UpdateTableName().ToUpperInvariant());
			// RETURNING every selected column lets the kept row take the values the server stored,
			// defaults included.
			string returning = " RETURNING " + string.Join(", ", Array.ConvertAll(FColumns, Quote));
			object[] result;
			using (FbCommand command = OpenDatabase().CreateCommand(""))
			{
				List<string> names = new List<string>();
				List<string> values = new List<string>();
				if (State == TDataSetState.dsEdit)
				{
					int index = IndexOfId(rec.Id);
					// The kept row still holds the values from before the edit, so it shows which
					// columns changed and where the row is found.
					object[] old = FRows[index].Values;
					for (int i = 0; i < FColumns.Length; i++)
					{
						if (!Equals(old[i], rec.Values[i]))
						{
							names.Add(Quote(FColumns[i]) + " = @P" + i);
							command.Parameters.Add("@P" + i, rec.Values[i] ?? DBNull.Value);
						}
					}
					// Nothing changed: no statement runs and the kept row stays as it is.
					if (names.Count == 0)
					{
						return;
					}
					// Example: columns ID and NAME with key ID, old (1, a) and new (1, b) give
					// UPDATE "T" SET "NAME" = @P1 WHERE "ID" = @K0 RETURNING "ID", "NAME".
					command.CommandText = "UPDATE " + table + " SET " + string.Join(", ", names.ToArray()) + KeyWhere(command, old) + returning;
				}
				else
				{
					for (int i = 0; i < FColumns.Length; i++)
					{
						if (rec.Values[i] != null)
						{
							names.Add(Quote(FColumns[i]));
							values.Add("@P" + i);
							command.Parameters.Add("@P" + i, rec.Values[i]);
						}
					}
					// With every value null there is no column list, so DEFAULT VALUES is used.
					command.CommandText = names.Count == 0
						? "INSERT INTO " + table + " DEFAULT VALUES" + returning
						: "INSERT INTO " + table + " (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", values.ToArray()) + ")" + returning;
				}
				result = ReadReturning(command);
			}
			// Reached only after the statement returned, so a failed post leaves the kept rows as
			// they were.
			if (State == TDataSetState.dsEdit)
			{
				FRows[IndexOfId(rec.Id)].Values = result;
			}
			else
			{
				FKeptRows.InsertRow(rec, result);
			}
		}

		/// <summary>Runs an INSERT/UPDATE ... RETURNING and gives the row as the server stored it.</summary>
		internal object[] ReadReturning(FbCommand Command)
		{
			// When the statement returns no row, every entry stays null; DBNull is turned into
			// null as in ReadRows.
			object[] result = new object[FColumns.Length];
			using (FbDataReader reader = Command.ExecuteReader())
			{
				if (reader.Read())
				{
					reader.GetValues(result);
				}
			}
			for (int i = 0; i < result.Length; i++)
			{
				if (result[i] is DBNull)
				{
					result[i] = null;
				}
			}
			return result;
		}

		protected internal override void InternalDelete()
		{
			// The row is found and deleted by its kept values, and it leaves FRows only after the
			// DELETE runs without throwing.
			int index = IndexOfId(Rec(ActiveBuffer()).Id);
			using (FbCommand command = OpenDatabase().CreateCommand(""))
			{
				command.CommandText = "DELETE FROM " + Quote(UpdateTableName().ToUpperInvariant()) + KeyWhere(command, FRows[index].Values);
				command.ExecuteNonQuery();
			}
			FKeptRows.RemoveRow(index);
		}

		/// <summary>Reads the rows again, keeping the current record where it still exists.</summary>
		protected internal override void InternalRefresh()
		{
			TRecBuf rec = Rec(ActiveBuffer());
			object[] current = rec != null && !IsEmpty() ? rec.Values : null;
			ReadRows();
			// Stays -1 when no reread row has the same key values as the old current record.
			FKeptRows.FCursor = -1;
			if (current != null)
			{
				string[] keys = KeyColumns();
				for (int i = 0; i < FRows.Count && FKeptRows.FCursor < 0; i++)
				{
					bool same = true;
					foreach (string key in keys)
					{
						int c = Array.IndexOf(FColumns, key);
						same &= c >= 0 && Equals(FRows[i].Values[c], current[c]);
					}
					if (same)
					{
						FKeptRows.FCursor = i;
					}
				}
			}
		}

		#endregion
	}
}
