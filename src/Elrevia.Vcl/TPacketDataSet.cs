using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The client dataset a provider works through (DBClient.TPacketDataSet): it holds a delta or
	/// an errors packet and shows, for the record being applied, its old, new and current values.
	/// In a delta a modified record stands as two rows, the original and then the modified one.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class TPacketDataSet : TCustomClientDataSet
	{
		internal IntPtr FOldRecBuf;
		internal readonly Dictionary<string, object> FCurValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		internal bool FUseCurValues;
		internal bool FNewValuesModified;
		internal bool FStreamMetaData = true;

		public TPacketDataSet(Component AOwner) : base(AOwner)
		{
		}

		public bool StreamMetaData { get { return FStreamMetaData; } set { FStreamMetaData = value; } }
		public bool NewValuesModified { get { return FNewValuesModified; } }

		/// <summary>While set, the current values assigned by AssignCurValues are what CurValue reads.</summary>
		public bool UseCurValues { get { return FUseCurValues; } set { FUseCurValues = value; } }

		protected internal override void InternalClose()
		{
			if (FOldRecBuf != IntPtr.Zero)
			{
				((TDataSet)this).FreeRecordBuffer(ref FOldRecBuf);
				FOldRecBuf = IntPtr.Zero;
			}
			FCurValues.Clear();
			base.InternalClose();
		}

		public TUpdateKind UpdateKind()
		{
			switch (UpdateStatus())
			{
				case TUpdateStatus.usInserted: return TUpdateKind.ukInsert;
				case TUpdateStatus.usDeleted: return TUpdateKind.ukDelete;
				default: return TUpdateKind.ukModify;
			}
		}

		/// <summary>
		/// Points the old-value buffer at the original row and the new-value buffer at the active
		/// one; with CheckModified an original row is followed to its modified row.
		/// </summary>
		public void InitAltRecBuffers(bool CheckModified)
		{
			if (FOldRecBuf == IntPtr.Zero) FOldRecBuf = AllocRecordBuffer();
			FCurValues.Clear();
			FUseCurValues = false;
			FNewValuesModified = false;
			TUpdateStatus status = UpdateStatus();
			if (status == TUpdateStatus.usUnmodified || status == TUpdateStatus.usDeleted)
				((TDataSet)this).GetCurrentRecord(FOldRecBuf);
			if (CheckModified && status == TUpdateStatus.usUnmodified)
			{
				int no = RecNo;
				Next();
				if (Eof || UpdateStatus() != TUpdateStatus.usModified)
					RecNo = no;
			}
			if (UpdateStatus() == TUpdateStatus.usInserted)
				SetAltRecBuffers(ActiveBuffer(), ActiveBuffer(), IntPtr.Zero);
			else
				SetAltRecBuffers(FOldRecBuf, ActiveBuffer(), IntPtr.Zero);
		}

		/// <summary>Keeps the values the source now holds for the delta's fields, as their current values.</summary>
		public void AssignCurValues(TDataSet Source)
		{
			FCurValues.Clear();
			for (int i = 0; i < FieldCount; i++)
			{
				TField field = Source.FindField(Fields[i].FieldName);
				if (field != null && !(field is TDataSetField)) FCurValues[Fields[i].FieldName] = field.Value;
			}
		}

		public bool HasCurValues()
		{
			return FCurValues.Count > 0;
		}

		/// <summary>True when a field the client changed was also changed on the server to another value.</summary>
		public bool HasMergeConflicts()
		{
			for (int i = 0; i < FieldCount; i++)
			{
				object cur;
				if (!FCurValues.TryGetValue(Fields[i].FieldName, out cur)) continue;
				object newValue = Fields[i].NewValue, oldValue = Fields[i].OldValue;
				if (newValue != null && !object.Equals(cur, oldValue) && !object.Equals(cur, newValue))
					return true;
			}
			return false;
		}

		protected internal override object GetStateFieldValue(TDataSetState State, TField Field)
		{
			object cur;
			if (State == TDataSetState.dsCurValue && FCurValues.TryGetValue(Field.FieldName, out cur))
				return cur;
			return base.GetStateFieldValue(State, Field);
		}

		/// <summary>Gives this (empty) dataset the structure of a delta, for the errors packet.</summary>
		public void CreateFromDelta(TPacketDataSet Source)
		{
			FieldDefs.Assign(Source.FieldDefs);
			CreateDataSet();
		}
	}
}
