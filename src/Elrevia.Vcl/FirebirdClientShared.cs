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
	/// <summary>What a record buffer of a row-keeping dataset holds: the row's values, calculated/lookup values, its row id and flag.</summary>
	internal sealed class TRecBuf
	{
		public object[] Values = new object[0];
		public Dictionary<TField, object> Calc = new Dictionary<TField, object>();
		public int Id;
		public TBookmarkFlag Flag;
	}

	/// <summary>
	/// The rows a FirebirdClient dataset (TBDEDataSet, TIBCustomDataSet) keeps once its SELECT has run,
	/// and the record-buffer work over them both share: record buffers are GC handles of TRecBuf
	/// (the dataset IsManaged), bookmarks are row ids.
	/// </summary>
	internal sealed class TKeptRows
	{
		internal sealed class TRow
		{
			public int Id;
			public object[] Values;
		}

		internal readonly TDataSet FDataSet;
		internal List<TRow> FRows = new List<TRow>();
		internal int FCursor = -1;
		internal int FNextId = 1;
		internal bool FCursorOpen;
		internal string[] FColumns = new string[0];

		internal TKeptRows(TDataSet DataSet)
		{
			FDataSet = DataSet;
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

		/// <summary>Takes the column names of Reader's SELECT, and its field defs when the dataset has none yet.</summary>
		internal void ReadColumns(FbDataReader Reader)
		{
			string[] columns = new string[Reader.FieldCount];
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i] = Reader.GetName(i);
			}
			if (FDataSet.FieldDefs.Count == 0)
			{
				DataTable schema = Reader.GetSchemaTable();
				for (int i = 0; i < columns.Length; i++)
				{
					TFieldType type = FieldTypeOf(Reader.GetFieldType(i), Reader.GetDataTypeName(i));
					int size = type == TFieldType.ftString && schema != null ? Convert.ToInt32(schema.Rows[i]["ColumnSize"]) : 0;
					FDataSet.FieldDefs.Add(columns[i], type, size, false);
				}
			}
			FColumns = columns;
		}

		internal void AddRow(object[] Values)
		{
			FRows.Add(new TRow { Id = FNextId++, Values = Values });
		}

		/// <summary>Keeps a posted new row where the record was inserted (at the end when appended) and stands on it.</summary>
		internal void InsertRow(TRecBuf Rec, object[] Values)
		{
			TRow row = new TRow { Id = FNextId++, Values = Values };
			int at = Rec.Flag == TBookmarkFlag.bfEOF ? -1 : IndexOfId(Rec.Id);
			if (at < 0)
			{
				at = FRows.Count;
			}
			FRows.Insert(at, row);
			FCursor = at;
		}

		internal void RemoveRow(int Index)
		{
			FRows.RemoveAt(Index);
			FCursor = Index;
		}

		internal static TRecBuf Rec(IntPtr Buffer)
		{
			return Buffer == IntPtr.Zero ? null : (TRecBuf)GCHandle.FromIntPtr(Buffer).Target;
		}

		internal static IntPtr AllocRecordBuffer()
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(new TRecBuf()));
		}

		internal static void FreeRecordBuffer(ref IntPtr Buffer)
		{
			if (Buffer != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(Buffer).Free();
				Buffer = IntPtr.Zero;
			}
		}

		/// <summary>After the rows were read on opening: the cursor stands before the first row and the fields are bound.</summary>
		internal void Opened()
		{
			FCursorOpen = true;
			FCursor = -1;
			FDataSet.BookmarkSize = sizeof(int);
			if (FDataSet.DefaultFields)
			{
				FDataSet.CreateFields();
			}
			FDataSet.BindFields(true);
		}

		/// <summary>The field defs of a closed dataset, from running its SELECT (ReadRows) and dropping the rows.</summary>
		internal void InitFieldDefs(Action ReadRows)
		{
			if (!FCursorOpen)
			{
				FDataSet.FieldDefs.Clear();
				ReadRows();
				FRows.Clear();
			}
		}

		internal void Close()
		{
			FDataSet.BindFields(false);
			if (FDataSet.DefaultFields)
			{
				FDataSet.DestroyFields();
			}
			FRows.Clear();
			FCursorOpen = false;
			FDataSet.FieldDefs.Clear();
		}

		internal TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode)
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
			FDataSet.GetCalcFields(Buffer);
			return TGetResult.grOK;
		}

		internal void InitRecord(IntPtr Buffer)
		{
			TRecBuf rec = Rec(Buffer);
			rec.Values = new object[FColumns.Length];
			rec.Calc.Clear();
		}

		internal static void ClearCalcFields(IntPtr Buffer)
		{
			TRecBuf rec = Rec(Buffer);
			if (rec != null)
			{
				rec.Calc.Clear();
			}
		}

		internal int IndexOfId(int Id)
		{
			return FRows.FindIndex(r => r.Id == Id);
		}

		internal void GotoId(int Id)
		{
			int index = IndexOfId(Id);
			if (index >= 0)
			{
				FCursor = index;
			}
		}

		internal bool BookmarkValid(IntPtr Bookmark)
		{
			return Bookmark != IntPtr.Zero && IndexOfId(Marshal.ReadInt32(Bookmark)) >= 0;
		}

		internal int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2)
		{
			int a = Bookmark1 == IntPtr.Zero ? -1 : IndexOfId(Marshal.ReadInt32(Bookmark1));
			int b = Bookmark2 == IntPtr.Zero ? -1 : IndexOfId(Marshal.ReadInt32(Bookmark2));
			return a.CompareTo(b);
		}

		internal int GetRecNo(TRecBuf KeyBuffer)
		{
			TRecBuf rec = ActiveRec(KeyBuffer);
			return rec == null ? -1 : IndexOfId(rec.Id) + 1;
		}

		internal void SetRecNo(int Value)
		{
			if (Value > 0 && Value <= FRows.Count)
			{
				FDataSet.CheckBrowseMode();
				FDataSet.DoBeforeScroll();
				FCursor = Value - 1;
				FDataSet.Resync(TResyncMode.rmCenter);
				FDataSet.DoAfterScroll();
			}
		}

		/// <summary>The record buffer that field reads and writes use in the current state (KeyBuffer in dsSetKey).</summary>
		internal TRecBuf ActiveRec(TRecBuf KeyBuffer)
		{
			switch (FDataSet.State)
			{
				case TDataSetState.dsBrowse:
					return FDataSet.IsEmpty() ? null : Rec(FDataSet.ActiveBuffer());
				case TDataSetState.dsEdit:
				case TDataSetState.dsInsert:
					return Rec(FDataSet.ActiveBuffer());
				case TDataSetState.dsCalcFields:
					return Rec(FDataSet.CalcBuffer);
				case TDataSetState.dsSetKey:
					return KeyBuffer;
				case TDataSetState.dsOldValue:
					TRecBuf active = Rec(FDataSet.ActiveBuffer());
					int index = active == null ? -1 : IndexOfId(active.Id);
					return index < 0 ? null : new TRecBuf { Values = FRows[index].Values, Id = active.Id };
				default:
					return null;
			}
		}

		internal bool GetFieldData(TField Field, ref object Data, TRecBuf KeyBuffer)
		{
			TRecBuf rec = ActiveRec(KeyBuffer);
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

		/// <summary>Writes a field's value in the edited record; SetKey says whether dsSetKey edits (KeyBuffer) too.</summary>
		internal void SetFieldData(TField Field, object Data, bool SetKey, TRecBuf KeyBuffer)
		{
			TDataSetState state = FDataSet.State;
			if (state != TDataSetState.dsEdit && state != TDataSetState.dsInsert && !(SetKey && state == TDataSetState.dsSetKey) && state != TDataSetState.dsCalcFields)
			{
				Db.DatabaseError(TDataSet.ResStr(DBConsts.SNotEditing), FDataSet);
			}
			TRecBuf rec = ActiveRec(KeyBuffer);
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
				FDataSet.DataEvent(TDataEvent.deFieldChange, Field);
			}
		}
	}

	/// <summary>The connection code TDatabase and TIBDatabase (both over an FbConnection) share.</summary>
	internal static class TFbConnecting
	{
		/// <summary>The value of the Params line Name, or Default where Params has none.</summary>
		internal static string ParamOr(TStrings Params, string Name, string Default)
		{
			string value = Params.get_Values(Name);
			return string.IsNullOrEmpty(value) ? Default : value;
		}

		/// <summary>Setting Connected: while the component is read from a form file the value waits for Loaded (Streamed).</summary>
		internal static void SetConnected(Component Database, bool Value, ref bool Streamed, Action Open, Action Close)
		{
			if ((TComponentHelper.get_ComponentState(Database) & TComponentState.csLoading) != 0)
			{
				Streamed = Value;
			}
			else if (Value)
			{
				Open();
			}
			else
			{
				Close();
			}
		}
	}
}
