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
		/// <summary>What a record buffer holds: the row's values, calculated/lookup values, its row id and flag.</summary>
		internal sealed class TRecBuf
		{
			public object[] Values = new object[0];
			public Dictionary<TField, object> Calc = new Dictionary<TField, object>();
			public int Id;
			public TBookmarkFlag Flag;
		}

		internal sealed class TRow
		{
			public int Id;
			public object[] Values;
		}

		internal string FDatabaseName = "";
		internal TDatabase FDatabase;
		internal List<TRow> FRows = new List<TRow>();
		internal int FCursor = -1;
		internal int FNextId = 1;
		internal bool FCursorOpen;
		internal string[] FColumns = new string[0];
		internal string[] FKeyColumns;
		internal TRecBuf FKeyBuffer;

		public TBDEDataSet(Component AOwner) : base(AOwner)
		{
		}

		static TBDEDataSet()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBTables).TypeHandle);
		}

		public string DatabaseName
		{
			get { return FDatabaseName; }
			set
			{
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
			FRows.Clear();
			using (FbCommand command = OpenDatabase().CreateCommand(SelectSQL()))
			{
				SetSelectParams(command);
				using (FbDataReader reader = command.ExecuteReader())
				{
					string[] columns = new string[reader.FieldCount];
					for (int i = 0; i < columns.Length; i++)
					{
						columns[i] = reader.GetName(i);
					}
					if (FieldDefs.Count == 0)
					{
						AddFieldDefs(reader);
					}
					FColumns = columns;
					while (reader.Read())
					{
						object[] values = new object[columns.Length];
						reader.GetValues(values);
						for (int i = 0; i < values.Length; i++)
						{
							if (values[i] is DBNull)
							{
								values[i] = null;
							}
						}
						FRows.Add(new TRow { Id = FNextId++, Values = values });
					}
				}
			}
		}

		internal void AddFieldDefs(FbDataReader Reader)
		{
			DataTable schema = Reader.GetSchemaTable();
			for (int i = 0; i < Reader.FieldCount; i++)
			{
				int size = 0;
				TFieldType type = FieldTypeOf(Reader.GetFieldType(i), Reader.GetDataTypeName(i));
				if (type == TFieldType.ftString && schema != null)
				{
					size = Convert.ToInt32(schema.Rows[i]["ColumnSize"]);
				}
				FieldDefs.Add(Reader.GetName(i), type, size, false);
			}
		}

		internal static TFieldType FieldTypeOf(Type ClrType, string TypeName)
		{
			if (ClrType == typeof(short)) return TFieldType.ftSmallint;
			if (ClrType == typeof(int)) return TFieldType.ftInteger;
			if (ClrType == typeof(long)) return TFieldType.ftLargeint;
			if (ClrType == typeof(double) || ClrType == typeof(float)) return TFieldType.ftFloat;
			if (ClrType == typeof(decimal)) return TFieldType.ftFloat;
			if (ClrType == typeof(bool)) return TFieldType.ftBoolean;
			if (ClrType == typeof(DateTime))
			{
				return string.Equals(TypeName, "DATE", StringComparison.OrdinalIgnoreCase) ? TFieldType.ftDate : TFieldType.ftDateTime;
			}
			if (ClrType == typeof(TimeSpan)) return TFieldType.ftTime;
			if (ClrType == typeof(byte[])) return TFieldType.ftBlob;
			if (ClrType == typeof(string) && string.Equals(TypeName, "BLOB SUB_TYPE 1", StringComparison.OrdinalIgnoreCase)) return TFieldType.ftMemo;
			return TFieldType.ftString;
		}

		#region The record-buffer methods

		internal static TRecBuf Rec(IntPtr Buffer)
		{
			return Buffer == IntPtr.Zero ? null : (TRecBuf)GCHandle.FromIntPtr(Buffer).Target;
		}

		protected internal override IntPtr AllocRecordBuffer()
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(new TRecBuf()));
		}

		protected internal override void FreeRecordBuffer(ref IntPtr Buffer)
		{
			if (Buffer != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(Buffer).Free();
				Buffer = IntPtr.Zero;
			}
		}

		protected internal override void InternalOpen()
		{
			ReadRows();
			FCursorOpen = true;
			FCursor = -1;
			BookmarkSize = sizeof(int);
			if (DefaultFields)
			{
				CreateFields();
			}
			BindFields(true);
		}

		protected internal override void InternalInitFieldDefs()
		{
			if (!FCursorOpen)
			{
				FieldDefs.Clear();
				ReadRows();
				FRows.Clear();
			}
		}

		protected internal override void InternalClose()
		{
			BindFields(false);
			if (DefaultFields)
			{
				DestroyFields();
			}
			FRows.Clear();
			FCursorOpen = false;
			FKeyColumns = null;
			FieldDefs.Clear();
		}

		protected internal override bool IsCursorOpen()
		{
			return FCursorOpen;
		}

		protected internal override int GetRecordSize()
		{
			return IntPtr.Size;
		}

		protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			switch (GetMode)
			{
				case TGetMode.gmNext:
					if (FCursor >= FRows.Count - 1)
					{
						FCursor = FRows.Count;
						return TGetResult.grEOF;
					}
					FCursor++;
					break;
				case TGetMode.gmPrior:
					if (FCursor <= 0)
					{
						FCursor = -1;
						return TGetResult.grBOF;
					}
					FCursor = Math.Min(FCursor, FRows.Count) - 1;
					break;
				default:
					if (FCursor < 0 || FCursor >= FRows.Count)
					{
						return TGetResult.grError;
					}
					break;
			}
			TRecBuf rec = Rec(Buffer);
			TRow row = FRows[FCursor];
			rec.Values = (object[])row.Values.Clone();
			rec.Id = row.Id;
			rec.Flag = TBookmarkFlag.bfCurrent;
			rec.Calc.Clear();
			GetCalcFields(Buffer);
			return TGetResult.grOK;
		}

		protected internal override void InternalInitRecord(IntPtr Buffer)
		{
			TRecBuf rec = Rec(Buffer);
			rec.Values = new object[FColumns.Length];
			rec.Calc.Clear();
		}

		protected internal override void ClearCalcFields(IntPtr Buffer)
		{
			TRecBuf rec = Rec(Buffer);
			if (rec != null)
			{
				rec.Calc.Clear();
			}
		}

		protected internal override void InternalFirst()
		{
			FCursor = -1;
		}

		protected internal override void InternalLast()
		{
			FCursor = FRows.Count;
		}

		internal int IndexOfId(int Id)
		{
			for (int i = 0; i < FRows.Count; i++)
			{
				if (FRows[i].Id == Id)
				{
					return i;
				}
			}
			return -1;
		}

		protected internal override void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark)
		{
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
			int index = IndexOfId(Marshal.ReadInt32(Bookmark));
			if (index >= 0)
			{
				FCursor = index;
			}
		}

		protected internal override void InternalSetToRecord(IntPtr Buffer)
		{
			int index = IndexOfId(Rec(Buffer).Id);
			if (index >= 0)
			{
				FCursor = index;
			}
		}

		public override bool BookmarkValid(IntPtr Bookmark)
		{
			return Bookmark != IntPtr.Zero && IndexOfId(Marshal.ReadInt32(Bookmark)) >= 0;
		}

		public override int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2)
		{
			int a = Bookmark1 == IntPtr.Zero ? -1 : IndexOfId(Marshal.ReadInt32(Bookmark1));
			int b = Bookmark2 == IntPtr.Zero ? -1 : IndexOfId(Marshal.ReadInt32(Bookmark2));
			return a.CompareTo(b);
		}

		public override int GetRecordCount()
		{
			return FRows.Count;
		}

		public override int GetRecNo()
		{
			TRecBuf rec = ActiveRec();
			return rec == null ? -1 : IndexOfId(rec.Id) + 1;
		}

		public override void SetRecNo(int Value)
		{
			if (Value > 0 && Value <= FRows.Count)
			{
				CheckBrowseMode();
				DoBeforeScroll();
				FCursor = Value - 1;
				Resync(TResyncMode.rmCenter);
				DoAfterScroll();
			}
		}

		/// <summary>The record buffer that field reads and writes use in the current state.</summary>
		internal TRecBuf ActiveRec()
		{
			switch (State)
			{
				case TDataSetState.dsBrowse:
					return IsEmpty() ? null : Rec(ActiveBuffer());
				case TDataSetState.dsEdit:
				case TDataSetState.dsInsert:
					return Rec(ActiveBuffer());
				case TDataSetState.dsCalcFields:
					return Rec(CalcBuffer);
				case TDataSetState.dsSetKey:
					return FKeyBuffer;
				case TDataSetState.dsOldValue:
					TRecBuf active = Rec(ActiveBuffer());
					int index = active == null ? -1 : IndexOfId(active.Id);
					return index < 0 ? null : new TRecBuf { Values = FRows[index].Values, Id = active.Id };
				default:
					return null;
			}
		}

		public override bool GetFieldData(TField Field, ref object Data)
		{
			TRecBuf rec = ActiveRec();
			object value = null;
			if (rec != null)
			{
				if (Field.FieldNo > 0)
				{
					value = Field.FieldNo <= rec.Values.Length ? rec.Values[Field.FieldNo - 1] : null;
				}
				else
				{
					rec.Calc.TryGetValue(Field, out value);
				}
			}
			Data = value;
			return value != null && !(value is DBNull);
		}

		protected internal override void SetFieldData(TField Field, object Data)
		{
			TDataSetState state = State;
			if (state != TDataSetState.dsEdit && state != TDataSetState.dsInsert && state != TDataSetState.dsSetKey && state != TDataSetState.dsCalcFields)
			{
				Db.DatabaseError(ResStr(DBConsts.SNotEditing), this);
			}
			TRecBuf rec = ActiveRec();
			if (Data is TDateTime)
			{
				Data = (DateTime)(TDateTime)Data;
			}
			if (Data is DBNull)
			{
				Data = null;
			}
			if (Field.FieldNo > 0)
			{
				rec.Values[Field.FieldNo - 1] = Data;
			}
			else
			{
				rec.Calc[Field] = Data;
			}
			if (state != TDataSetState.dsCalcFields)
			{
				DataEvent(TDataEvent.deFieldChange, Field);
			}
		}

		#endregion

		#region Posting back to the table

		/// <summary>The table's primary-key columns, read once from the system tables.</summary>
		internal string[] KeyColumns()
		{
			if (FKeyColumns == null)
			{
				List<string> keys = new List<string>();
				using (FbCommand command = OpenDatabase().CreateCommand(
					"SELECT S.RDB$FIELD_NAME FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME " +
					"WHERE C.RDB$RELATION_NAME = @T AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY S.RDB$FIELD_POSITION"))
				{
					command.Parameters.Add("@T", UpdateTableName().ToUpperInvariant());
					using (FbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							keys.Add(reader.GetString(0).Trim());
						}
					}
				}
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
			base.InternalPost();
			TRecBuf rec = Rec(ActiveBuffer());
			string table = Quote(UpdateTableName().ToUpperInvariant());
			string returning = " RETURNING " + string.Join(", ", Array.ConvertAll(FColumns, Quote));
			object[] result;
			using (FbCommand command = OpenDatabase().CreateCommand(""))
			{
				List<string> names = new List<string>();
				List<string> values = new List<string>();
				if (State == TDataSetState.dsEdit)
				{
					int index = IndexOfId(rec.Id);
					object[] old = FRows[index].Values;
					for (int i = 0; i < FColumns.Length; i++)
					{
						if (!Equals(old[i], rec.Values[i]))
						{
							names.Add(Quote(FColumns[i]) + " = @P" + i);
							command.Parameters.Add("@P" + i, rec.Values[i] ?? DBNull.Value);
						}
					}
					if (names.Count == 0)
					{
						return;
					}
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
					command.CommandText = names.Count == 0
						? "INSERT INTO " + table + " DEFAULT VALUES" + returning
						: "INSERT INTO " + table + " (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", values.ToArray()) + ")" + returning;
				}
				result = ReadReturning(command);
			}
			if (State == TDataSetState.dsEdit)
			{
				FRows[IndexOfId(rec.Id)].Values = result;
			}
			else
			{
				TRow row = new TRow { Id = FNextId++, Values = result };
				int at = rec.Flag == TBookmarkFlag.bfEOF ? -1 : IndexOfId(rec.Id);
				if (at < 0)
				{
					at = FRows.Count;
				}
				FRows.Insert(at, row);
				FCursor = at;
			}
		}

		/// <summary>Runs an INSERT/UPDATE ... RETURNING and gives the row as the server stored it.</summary>
		internal object[] ReadReturning(FbCommand Command)
		{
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
			int index = IndexOfId(Rec(ActiveBuffer()).Id);
			using (FbCommand command = OpenDatabase().CreateCommand(""))
			{
				command.CommandText = "DELETE FROM " + Quote(UpdateTableName().ToUpperInvariant()) + KeyWhere(command, FRows[index].Values);
				command.ExecuteNonQuery();
			}
			FRows.RemoveAt(index);
			FCursor = index;
		}

		/// <summary>Reads the rows again, keeping the current record where it still exists.</summary>
		protected internal override void InternalRefresh()
		{
			TRecBuf rec = Rec(ActiveBuffer());
			object[] current = rec != null && !IsEmpty() ? rec.Values : null;
			ReadRows();
			FCursor = -1;
			if (current != null)
			{
				string[] keys = KeyColumns();
				for (int i = 0; i < FRows.Count && FCursor < 0; i++)
				{
					bool same = true;
					foreach (string key in keys)
					{
						int c = Array.IndexOf(FColumns, key);
						same &= c >= 0 && Equals(FRows[i].Values[c], current[c]);
					}
					if (same)
					{
						FCursor = i;
					}
				}
			}
		}

		#endregion
	}
}
