/*
 * Keeps an ordered list of fields for a dataset or parent object field and tells listeners about
 * each change of membership or order. Adding or removing a field sets or clears its back-reference
 * to the list. Each such change runs Changed, which sends deFieldListChange to the dataset and
 * then raises OnChange. Clear and Dispose free the fields the list holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The fields of a dataset (or the child fields of an object field), in order.</summary>
	public partial class TFields : IEnumerable
	{
		internal TList FList = new TList();
		internal TDataSet FDataSet;
		internal TObjectField FParentField;
		internal TNotifyEvent FOnChange;
		internal int FSparseFields;
		protected internal bool Disposed_;

		public TFields(TDataSet ADataSet)
		{
			FDataSet = ADataSet;
		}

		static TFields()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public virtual void Dispose()
		{
			// The Disposed_ flag makes a second call do nothing.
			if (!Disposed_)
			{
				Disposed_ = true;
				Clear();
			}
		}

		public void Free()
		{
			Dispose();
		}

		protected internal virtual void Changed()
		{
			if (FDataSet != null)
			{
				FDataSet.DataEvent(TDataEvent.deFieldListChange, 0);
			}
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		internal void CheckFieldName(string FieldName)
		{
			if (FieldName == null || FieldName.Length == 0)
			{
				Db.DatabaseError(TDataSet.ResStr(DBConsts.SFieldNameMissing), FDataSet);
			}
			// FindField matches names without regard to case, so 'Id' counts as a duplicate of
			// 'ID'.
			if (FindField(FieldName) != null)
			{
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SDuplicateFieldName), new object[] { FieldName }, FDataSet);
			}
		}

		public void Add(TField Field)
		{
			FList.Add(Field);
			Field.FFields = this;
			Changed();
		}

		public void Remove(TField Field)
		{
			if (FList.Remove(Field) >= 0)
			{
				// The back-reference is cleared only if it still points at this list.
				if (Field.FFields == this)
				{
					Field.FFields = null;
				}
				Changed();
			}
		}

		/// <summary>Frees every field of the list.</summary>
		public void Clear()
		{
			while (FList.Count > 0)
			{
				// Fields are taken from the end and detached from dataset and list before Dispose.
				// Changed runs once afterwards, even for an empty list.
				TField field = (TField)FList[FList.Count - 1];
				FList.Delete(FList.Count - 1);
				field.FDataSet = null;
				field.FFields = null;
				field.Dispose();
			}
			Changed();
		}

		public int Count
		{
			get { return FList.Count; }
		}

		public TField this[int Index]
		{
			get { return (TField)FList[Index]; }
			// Setting copies the value into the existing field with Assign; the stored field
			// object stays in place.
			set { ((TField)FList[Index]).Assign(value); }
		}

		public TField get_Fields(int Index)
		{
			return (TField)FList[Index];
		}

		/// <summary>The list itself, so Fields[i] reads as the indexed property it stands for.</summary>
		public TFields Fields
		{
			get { return this; }
		}

		public int IndexOf(TField Field)
		{
			return FList.IndexOf(Field);
		}

		public TField FindField(string FieldName)
		{
			for (int i = 0; i < FList.Count; i++)
			{
				TField field = (TField)FList[i];
				if (string.Equals(field.FieldName, FieldName, StringComparison.OrdinalIgnoreCase))
				{
					return field;
				}
			}
			// This second pass over FullName runs only when no FieldName matched, so a FieldName
			// match anywhere wins over an earlier FullName match.
			for (int i = 0; i < FList.Count; i++)
			{
				TField field = (TField)FList[i];
				if (string.Equals(field.FullName, FieldName, StringComparison.OrdinalIgnoreCase))
				{
					return field;
				}
			}
			return null;
		}

		public TField FieldByName(string FieldName)
		{
			TField result = FindField(FieldName);
			if (result == null)
			{
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SFieldNotFound), new object[] { FieldName }, FDataSet);
			}
			return result;
		}

		public TField FieldByNumber(int FieldNo)
		{
			for (int i = 0; i < FList.Count; i++)
			{
				if (((TField)FList[i]).FieldNo == FieldNo)
				{
					return (TField)FList[i];
				}
			}
			return null;
		}

		internal void SetFieldIndex(TField Field, int Value)
		{
			int current = FList.IndexOf(Field);
			if (current >= 0)
			{
				// The target is clamped to the list: with three fields, 7 becomes 2 and -1 becomes
				// 0. A field not in the list is ignored.
				if (Value < 0)
				{
					Value = 0;
				}
				if (Value >= FList.Count)
				{
					Value = FList.Count - 1;
				}
				if (Value != current)
				{
					FList.Move(current, Value);
					Changed();
				}
			}
		}

		public void GetFieldNames(TStrings List)
		{
			for (int i = 0; i < FList.Count; i++)
			{
				List.Add(((TField)FList[i]).FieldName);
			}
		}

		public TDataSet DataSet
		{
			get { return FDataSet; }
		}

		public IEnumerator GetEnumerator()
		{
			return FList.GetEnumerator();
		}

		public partial class TFieldsFactory
		{
			public static TFieldsFactory fa;
		}
	}
}
