/*
 * Ties one control to one field of its data source's dataset. FieldName is resolved to a TField on
 * activation, on layout change or when the name is set. Dataset notices are narrowed to that field
 * and passed on through four events. FModified carries a pending change from the control: Modified
 * sets it, UpdateData flushes it through OnUpdateData, and record or editing changes discard it.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The data link of a control showing one field: it finds the field by name and reports data, editing and update events.</summary>
	[TUnitName("Elrevia.Vcl.DBCtrls")]
	public class TFieldDataLink : TDataLink
	{
		internal TField FField;
		internal string FFieldName = "";
		internal Component FControl;
		internal bool FEditing;
		internal bool FModified;
		internal TNotifyEvent FOnDataChange;
		internal TNotifyEvent FOnEditingChange;
		internal TNotifyEvent FOnUpdateData;
		internal TNotifyEvent FOnActiveChange;

		public TFieldDataLink()
		{
			VisualControl = true;
		}

		public bool CanModify
		{
			// True only when the link is not read-only, a field is resolved and that field accepts
			// changes.
			get { return !ReadOnly && FField != null && FField.CanModify; }
		}

		public Component Control
		{
			get { return FControl; }
			set { FControl = value; }
		}

		public TField Field
		{
			get { return FField; }
		}

		public string FieldName
		{
			get { return FFieldName; }
			set
			{
				if (FFieldName != value)
				{
					FFieldName = value ?? "";
					UpdateField();
				}
			}
		}

		public new bool Editing
		{
			get { return FEditing; }
		}

		public TNotifyEvent OnDataChange { get { return FOnDataChange; } set { FOnDataChange = value; } }
		public TNotifyEvent OnEditingChange { get { return FOnEditingChange; } set { FOnEditingChange = value; } }
		public TNotifyEvent OnUpdateData { get { return FOnUpdateData; } set { FOnUpdateData = value; } }
		public TNotifyEvent OnActiveChange { get { return FOnActiveChange; } set { FOnActiveChange = value; } }

		/// <summary>Puts the dataset in edit mode when the field may be modified; true when editing.</summary>
		public new bool Edit()
		{
			// When CanModify is false the dataset is left alone and the current FEditing is
			// returned.
			if (CanModify)
			{
				base.Edit();
			}
			return FEditing;
		}

		public void Modified()
		{
			FModified = true;
		}

		public void Reset()
		{
			RecordChanged(null);
		}

		internal void SetField(TField Value)
		{
			if (FField != Value)
			{
				FField = Value;
				EditingChanged();
				RecordChanged(null);
			}
		}

		internal void UpdateField()
		{
			if (Active && FFieldName.Length != 0)
			{
				// Clearing first lets SetField see a change whenever a field is found, so
				// listeners hear of it even when the same field resolves again.
				FField = null;
				SetField(Db.GetFieldProperty(DataSource.DataSet, FControl, FFieldName));
			}
			else
			{
				SetField(null);
			}
		}

		protected internal override void ActiveChanged()
		{
			UpdateField();
			if (FOnActiveChange != null)
			{
				FOnActiveChange(this);
			}
		}

		protected internal override void EditingChanged()
		{
			// Editing is reported only while the dataset edits and this field can be changed; any
			// flip of that state discards an unsaved modification.
			bool editing = base.Editing && CanModify;
			if (FEditing != editing)
			{
				FEditing = editing;
				FModified = false;
				if (FOnEditingChange != null)
				{
					FOnEditingChange(this);
				}
			}
		}

		protected internal override void FocusControl(TField Field)
		{
		}

		protected internal override void LayoutChanged()
		{
			UpdateField();
		}

		protected internal override void RecordChanged(TField Field)
		{
			if (Field == null || Field == FField)
			{
				if (FOnDataChange != null)
				{
					FOnDataChange(this);
				}
				FModified = false;
			}
		}

		protected internal override void UpdateData()
		{
			if (FModified)
			{
				// The modified flag is cleared even when no field or handler is present, so the
				// pending change is dropped.
				if (FField != null && FOnUpdateData != null)
				{
					FOnUpdateData(this);
				}
				FModified = false;
			}
		}
	}
}
