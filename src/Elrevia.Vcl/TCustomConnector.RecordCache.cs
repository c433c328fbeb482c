using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The TDataSet base of the ADO.NET and list connectors. Each record buffer is a slot of
	/// FRecordCache (the buffer pointer is the slot number plus one); FCursorPos is the position of
	/// the current row in the view, -1 before the first and the record count after the last. A
	/// descendant hands out the row at a position through GetRow.
	/// </summary>
	public abstract partial class TCustomConnector : TDataSet
	{
		internal TDataRowInfo[] FRecordCache = new TDataRowInfo[0];
		internal int FCursorPos = -1;
		private bool FPosting;

		protected TCustomConnector(Component AOwner) : base(AOwner)
		{
			BookmarkSize = sizeof(int);
		}

		public partial class TCustomConnectorClass
		{
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return CreateInstance(AOwner);
			}
		}

		/// <summary>The row at a view position: a DataRow, or an object[] of a list item's values.</summary>
		protected internal abstract object GetRow(int RecordNumber);

		/// <summary>The number of rows in the view, read without the active check (records are fetched while opening).</summary>
		protected internal abstract int RowCount();

		internal int BufferToIndex(IntPtr Buffer)
		{
			int index = Buffer.ToInt32() - 1;
			if (index >= FRecordCache.Length)
			{
				Array.Resize(ref FRecordCache, index + 1);
			}
			return index;
		}

		internal void SetRecordBufferToRow(int Index, object Row)
		{
			FRecordCache[Index].DataRow = Row;
			if (Index + 1 == TempBuffer().ToInt32())
			{
				FCalcBuffer = TempBuffer();
			}
		}

		internal void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		/// <summary>The connector's own field class for each field type; other types keep the TDataSet classes.</summary>
		public override TField.FieldClass GetFieldClass(TFieldType FieldType)
		{
			switch (FieldType)
			{
				case TFieldType.ftString:
				case TFieldType.ftWideString:
				case TFieldType.ftFixedChar:
				case TFieldType.ftMemo:
				case TFieldType.ftWideMemo:
					return TADONETStringField.TADONETStringFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftSmallint:
				case TFieldType.ftInteger:
				case TFieldType.ftWord:
				case TFieldType.ftAutoInc:
				case TFieldType.ftLargeint:
					return TADONETIntegerField.TADONETIntegerFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftBoolean:
					return TADONETBooleanField.TADONETBooleanFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftFloat:
				case TFieldType.ftCurrency:
				case TFieldType.ftBCD:
				case TFieldType.ftFMTBcd:
					return TADONETFloatField.TADONETFloatFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftDate:
				case TFieldType.ftTime:
				case TFieldType.ftDateTime:
				case TFieldType.ftTimeStamp:
					return TADONETDateTimeField.TADONETDateTimeFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftBytes:
				case TFieldType.ftVarBytes:
					return TADONETBinaryField.TADONETBinaryFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftGuid:
					return TADONETGuidField.TADONETGuidFieldClass.FLazyAllocatedSingleton;
				case TFieldType.ftVariant:
					return TADONETObjectField.TADONETObjectFieldClass.FLazyAllocatedSingleton;
				default:
					return base.GetFieldClass(FieldType);
			}
		}

		protected internal override IntPtr AllocRecordBuffer()
		{
			Array.Resize(ref FRecordCache, FRecordCache.Length + 1);
			return new IntPtr(FRecordCache.Length);
		}

		protected internal override void FreeRecordBuffer(ref IntPtr Buffer)
		{
			Buffer = IntPtr.Zero;
		}

		protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			return InternalGetRecord(Buffer, GetMode, DoCheck);
		}

		internal TGetResult InternalGetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			TGetResult Result = TGetResult.grOK;
			int count = RowCount();
			switch (GetMode)
			{
				case TGetMode.gmNext:
					if (FCursorPos >= count - 1)
					{
						FCursorPos = count;
						Result = TGetResult.grEOF;
					}
					else
						FCursorPos++;
					break;
				case TGetMode.gmPrior:
					if (FCursorPos <= 0)
					{
						FCursorPos = -1;
						Result = TGetResult.grBOF;
					}
					else
						FCursorPos--;
					break;
				default:
					if (FCursorPos < 0 || FCursorPos >= count)
						Result = TGetResult.grError;
					break;
			}
			if (Result == TGetResult.grOK)
			{
				int index = BufferToIndex(Buffer);
				FRecordCache[index].RecordNumber = FCursorPos;
				FRecordCache[index].BookmarkFlag = TBookmarkFlag.bfCurrent;
				FRecordCache[index].FieldBuffer = null;
				SetRecordBufferToRow(index, GetRow(FCursorPos));
				GetCalcFields(Buffer);
			}
			else if (Result == TGetResult.grError && DoCheck)
			{
				Db.DatabaseError(NetDataConst.SInvalidRecordBuffer, this);
			}
			return Result;
		}

		/// <summary>Gives each calculated and lookup field of the record an empty slot.</summary>
		protected internal override void ClearCalcFields(IntPtr Buffer)
		{
			int index = BufferToIndex(Buffer);
			System.Collections.Generic.List<TCalcFieldValue> calc = new System.Collections.Generic.List<TCalcFieldValue>();
			for (int i = 0; i < Fields.Count; i++)
			{
				TField field = Fields[i];
				if (field.FieldKind == TFieldKind.fkCalculated || field.FieldKind == TFieldKind.fkLookup)
				{
					calc.Add(new TCalcFieldValue { Field = field });
				}
			}
			FRecordCache[index].CalcBuffer = calc.ToArray();
		}

		protected internal override void InternalFirst()
		{
			FCursorPos = -1;
		}

		protected internal override void InternalLast()
		{
			FCursorPos = RowCount();
		}

		protected internal override void InternalSetToRecord(IntPtr Buffer)
		{
			FCursorPos = FRecordCache[BufferToIndex(Buffer)].RecordNumber;
		}

		protected internal override TBookmarkFlag GetBookmarkFlag(IntPtr Buffer)
		{
			return FRecordCache[BufferToIndex(Buffer)].BookmarkFlag;
		}

		protected internal override void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value)
		{
			FRecordCache[BufferToIndex(Buffer)].BookmarkFlag = Value;
		}

		protected internal override void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark)
		{
			Marshal.WriteInt32(Bookmark, FRecordCache[BufferToIndex(Buffer)].RecordNumber);
		}

		protected internal override void SetBookmarkData(IntPtr Buffer, IntPtr Bookmark)
		{
			FRecordCache[BufferToIndex(Buffer)].RecordNumber = Marshal.ReadInt32(Bookmark);
		}

		protected internal override void InternalGotoBookmark(IntPtr Bookmark)
		{
			FCursorPos = Marshal.ReadInt32(Bookmark);
		}

		public override bool BookmarkValid(IntPtr Bookmark)
		{
			if (Bookmark == IntPtr.Zero)
				return false;
			int pos = Marshal.ReadInt32(Bookmark);
			return pos >= 0 && pos < RowCount();
		}

		public override int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2)
		{
			if (Bookmark1 == IntPtr.Zero || Bookmark2 == IntPtr.Zero)
				return (Bookmark1 == IntPtr.Zero ? 0 : 1) - (Bookmark2 == IntPtr.Zero ? 0 : 1);
			return Math.Sign(Marshal.ReadInt32(Bookmark1) - Marshal.ReadInt32(Bookmark2));
		}

		/// <summary>The view position of the active record (zero-based, as SetRecNo takes it).</summary>
		public override int GetRecNo()
		{
			if (!Active || IsEmpty())
				return -1;
			IntPtr buffer = State == TDataSetState.dsCalcFields ? CalcBuffer : ActiveBuffer();
			return FRecordCache[BufferToIndex(buffer)].RecordNumber;
		}

		/// <summary>
		/// Writes the staged record: an insert is placed by InternalAddRecord (which posts first, so
		/// the nested call does nothing more); an edit copies the staged values into the row.
		/// </summary>
		protected internal override void InternalPost()
		{
			base.InternalPost();
			if (FPosting)
				return;
			FPosting = true;
			try
			{
				int index = BufferToIndex(ActiveBuffer());
				if (State == TDataSetState.dsInsert)
				{
					InternalAddRecord(ActiveBuffer(), FRecordCache[index].BookmarkFlag == TBookmarkFlag.bfEOF);
				}
				else if (State == TDataSetState.dsEdit && FRecordCache[index].FieldBuffer != null)
				{
					PostFieldBuffer(index);
					FRecordCache[index].FieldBuffer = null;
				}
			}
			finally
			{
				FPosting = false;
			}
		}

		/// <summary>Copies the staged values of an edited record into its row.</summary>
		protected internal virtual void PostFieldBuffer(int Index)
		{
			DataRow row = FRecordCache[Index].DataRow as DataRow;
			DataRow staged = FRecordCache[Index].FieldBuffer as DataRow;
			if (row != null && staged != null)
			{
				row.ItemArray = staged.ItemArray;
			}
		}

		protected internal override void InternalCancel()
		{
			FRecordCache[BufferToIndex(ActiveBuffer())].FieldBuffer = null;
		}

		/// <summary>The value of column Ord of a row, a DataRow or an object[].</summary>
		internal static object RowValue(object Row, int Ord)
		{
			DataRow dataRow = Row as DataRow;
			if (dataRow != null)
				return dataRow.RowState == DataRowState.Deleted ? null : dataRow[Ord];
			object[] values = Row as object[];
			return values != null && Ord < values.Length ? values[Ord] : null;
		}

		/// <summary>The view position of the first row whose key fields hold KeyValues, or -1.</summary>
		internal int LocateRecordPosition(string KeyFields, object KeyValues, TLocateOptions Options)
		{
			return LocateRecordPosition(KeyFields, KeyValues, Options, RowCount(), GetRow);
		}

		/// <summary>The position of the first of Count rows (null rows skipped) whose key fields hold KeyValues, or -1.</summary>
		internal int LocateRecordPosition(string KeyFields, object KeyValues, TLocateOptions Options, int Count, Func<int, object> Rows)
		{
			TList fields = new TList();
			GetFieldList(fields, KeyFields);
			object[] values = fields.Count == 1 && !(KeyValues is object[]) ? new object[] { KeyValues } : (object[])KeyValues;
			for (int pos = 0; pos < Count; pos++)
			{
				object row = Rows(pos);
				bool match = row != null;
				for (int i = 0; i < fields.Count && match; i++)
				{
					TField field = (TField)fields[i];
					match = KeyMatches(RowValue(row, field.FieldNo - 1), values[i], Options);
				}
				if (match)
					return pos;
			}
			return -1;
		}

		internal static bool KeyMatches(object Value, object Key, TLocateOptions Options)
		{
			bool valueNull = Value == null || Value is DBNull;
			bool keyNull = Key == null || Key is DBNull || Variants.VarIsNull(Key);
			if (valueNull || keyNull)
				return valueNull && keyNull;
			if (Value is string || Key is string)
			{
				string s = Convert.ToString(Value), v = Convert.ToString(Key);
				StringComparison comparison = (Options & TLocateOptions.loCaseInsensitive) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
				return (Options & TLocateOptions.loPartialKey) != 0 ? s.StartsWith(v, comparison) : string.Equals(s, v, comparison);
			}
			if (Value is IConvertible && Key is IConvertible && !(Value is DateTime) && !(Key is DateTime))
				return Convert.ToDouble(Value) == Convert.ToDouble(Key);
			return object.Equals(Value, Key);
		}

		internal bool LocateRecord(string KeyFields, object KeyValues, TLocateOptions Options, ref int RecordNumber)
		{
			RecordNumber = LocateRecordPosition(KeyFields, KeyValues, Options);
			return RecordNumber >= 0;
		}
	}
}
