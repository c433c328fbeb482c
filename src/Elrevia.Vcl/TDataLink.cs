#pragma warning disable 1587
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <remarks>
	/// Summary: TDataLink connects a data-aware object to a data source and
	/// receives notifications whenever the linked data set changes state,
	/// scrolls, changes its layout, or changes the current record.
	/// It keeps track of a window of BufferCount records around the active
	/// record of the data set. Active reflects whether the data set is open,
	/// Editing whether it is in an edit state and the link is not ReadOnly.
	/// </remarks>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDataLink : MarshalByRefObject, IDisposable, IPersistent
	{
		internal TDataSet GetDataSet() 
		{
			TDataSet p;
			if (DataSource != null) 
			{
				p = DataSource.DataSet;
			}
			else 
			{
				p = null;
			}
			return p;
		}
		internal void SetActive(bool Value) 
		{
			if (FActive != Value) 
			{
				// The field is set before UpdateRange and ActiveChanged run, so both see the new
				// value.
				FActive = Value;
				if (Value) 
				{
					UpdateRange();
				}
				else 
				{
					// An inactive link has no window, so the window is reset to start at record 0.
					FFirstRecord = 0;
				}
				ActiveChanged();
			}
		}
		internal void SetDataSource(TDataSource ADataSource) 
		{
			// Assigning the current source again does nothing and does not raise, even while
			// DataSourceFixed is set.
			if (!object.Equals(FDataSource, ADataSource)) 
			{
				// DatabaseError is expected to raise, so a fixed link keeps its source.
				if (FDataSourceFixed) 
				{
					Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SDataSourceChange"), FDataSource);
				}
				if (FDataSource != null) 
				{
					// FDataSource is never assigned here; the add and remove calls on the data
					// source are relied on to keep it current.
					FDataSource.RemoveDataLink(this);
				}
				if (ADataSource != null) 
				{
					ADataSource.AddDataLink(this);
				}
			}
		}
		internal void SetEditing(bool Value) 
		{
			if (FEditing != Value) 
			{
				FEditing = Value;
				EditingChanged();
			}
		}
		internal void SetReadOnly(bool Value) 
		{
			if (FReadOnly != Value) 
			{
				FReadOnly = Value;
				UpdateState();
			}
		}

		/// <remarks>
		/// Summary: UpdateRange updates the FirstRecord field so that ActiveRecord 
		/// falls within the range of the visible records (0 to BufferCount - 1).
		/// </remarks>
		internal void UpdateRange() 
		{
			int LastFirstRecord;

			// This is the lowest window start that still includes the active record. For example,
			// with ActiveRecord 7 and BufferCount 5 it is 3.
			int FirstFirstRecord = DataSet.FActiveRecord - FBufferCount + 1;
			if (FirstFirstRecord < 0) 
			{
				FirstFirstRecord = 0;
			}
			// This is the highest start that still fills the window from the records held, never
			// past the active record. With RecordCount 10 and BufferCount 5 it is 5.
			LastFirstRecord = DataSet.FRecordCount - FBufferCount;
			if (LastFirstRecord < 0) 
			{
				LastFirstRecord = 0;
			}
			if (LastFirstRecord > DataSet.FActiveRecord) 
			{
				LastFirstRecord = DataSet.FActiveRecord;
			}
			// Clamping raises the start first and then lowers it, so when the two bounds cross,
			// the upper bound wins.
			if (FFirstRecord < FirstFirstRecord) 
			{
				FFirstRecord = FirstFirstRecord;
			}
			if (FFirstRecord > LastFirstRecord) 
			{
				FFirstRecord = LastFirstRecord;
			}
			// When the window can shift, it moves back one record unless the active record is
			// already in the last slot. With ActiveRecord 7, FirstRecord 5 and BufferCount 5, 7-5
			// < 4, so the start becomes 4.
			if (FFirstRecord != 0) 
			{
				if (DataSet.FActiveRecord - FFirstRecord < FBufferCount - 1) 
				{
					FFirstRecord--;
				}
			}
		}

		/// <remarks>
		/// Summary: UpdateState is called when the state of the data set or data
		/// source have changed. It updates the Active and Editing properties
		/// accordingly, causing the corresponding event notification methods to be
		/// called.
		/// </remarks>
		internal void UpdateState() 
		{
			// Active is updated before Editing, so the ActiveChanged handlers run before the
			// EditingChanged handlers.
			SetActive((DataSource != null) && (DataSource.State != TDataSetState.dsInactive));
			bool CanModify;
			if (DataSource == null) 
			{
				CanModify = false;
			}
			else 
			{
				TDataSetState p = DataSource.State;
				// This relies on the enum order: every state from dsEdit through dsSetKey counts
				// as editable, and ReadOnly always forces this to false.
				CanModify = (!FReadOnly) && (p >= TDataSetState.dsEdit) && (p <= TDataSetState.dsSetKey);
			}
			SetEditing(CanModify);
		}
		/// <remarks>
		/// Summary: Override ActiveChanged to customize behavior when the data link 
		/// object's Active property changes. 
		/// </remarks>
		protected internal virtual void ActiveChanged() 
		{
		}
		/// <remarks>
		/// Summary: CheckBrowseMode is called when the data set asks its links to
		/// check browse mode, before it changes its state.
		/// </remarks>
		protected internal virtual void CheckBrowseMode() 
		{
		}
		/// <remarks>
		/// Summary: Override DataEvent to handle all other types of data events not
		/// handled by the specific methods of TDataLink. The nature of the event is 
		/// defined by the kind of TDataEvent passed as the value of Event. Info
		/// conveys additional information and its actual type depends upon the value
		/// of Event.
		/// </remarks>
		protected internal virtual void DataEvent(TDataEvent Event, object Info) 
		{
			// State updates are handled even while the link is inactive, because they are what
			// turns the link active.
			if (Event == TDataEvent.deUpdateState) 
			{
				UpdateState();
				return;
			}
			if (!FActive) 
				return;
			switch (Event) 
			{
			case TDataEvent.deFieldChange:
			case TDataEvent.deRecordChange:
				// Change notices are ignored while UpdateRecord is writing data back, so the
				// link's own write does not trigger a refresh of itself.
				if (!FUpdating) 
				{
					RecordChanged(Info as TField);
				}
				break;
			case TDataEvent.deDataSetChange:
			case TDataEvent.deDataSetScroll:
			case TDataEvent.deLayoutChange:
				// In dsSetKey the window is left as it is and the reported distance stays 0.
				int Distance = 0;
				if (DataSource.State != TDataSetState.dsSetKey) 
				{
					int LFirstRecord;
					int ActiveRecord = DataSource.DataSet.FActiveRecord;
					// Info is assumed to hold the dataset's own buffer shift as an int for these
					// three events; a null or non-int value throws.
					LFirstRecord = FFirstRecord + (int) Info;
					int LastRecord = LFirstRecord + FBufferCount - 1;
					// The window is moved just enough to bring the active record back in. For
					// example, with FirstRecord 0, BufferCount 5 and ActiveRecord 6, the distance
					// is 2 and the new start is 2.
					if (ActiveRecord > LastRecord) 
					{
						Distance = ActiveRecord - LastRecord;
					}
					else if (ActiveRecord < LFirstRecord) 
					{
						// When the active record lies above the window, the distance is negative
						// and the window moves up to start at that record.
						Distance = ActiveRecord - LFirstRecord;
					}
					FFirstRecord = LFirstRecord + Distance;
				}
				switch (Event) 
				{
				case TDataEvent.deDataSetChange: DataSetChanged(); break;
				case TDataEvent.deDataSetScroll: DataSetScrolled(Distance); break;
				case TDataEvent.deLayoutChange: LayoutChanged(); break;
				}
				break;
			case TDataEvent.deUpdateRecord: UpdateRecord(); break;
			case TDataEvent.deCheckBrowseMode: CheckBrowseMode(); break;
			case TDataEvent.deFocusControl: FocusControl((TField) Info); break;
			}
			return;
		}
		/// <remarks>
		/// Summary: DataSetChanged is called when the data set has undergone a 
		/// major change, such as when it is opened or closed. It calls
		/// RecordChanged with no field.
		/// </remarks>
		protected internal virtual void DataSetChanged() 
		{
			RecordChanged(null);
		}
		/// <remarks>
		/// Summary: DataSetScrolled is called when the data set is moved to a new 
		/// record. By default, DataSetChanged is called.
		/// </remarks>
		protected internal virtual void DataSetScrolled(int Distance) 
		{
			DataSetChanged();
		}
		/// <remarks>
		/// Summary: EditingChanged is called when the data link has entered 
		/// edit mode or has exited from edit mode.
		/// </remarks>
		protected internal virtual void EditingChanged() 
		{
		}
		/// <remarks>
		/// Summary: FocusControl is called when the currently selected field is 
		/// requested to receive focus, usually because the user is attempting 
		/// to edit it.
		/// </remarks>
		protected internal virtual void FocusControl([System.Runtime.InteropServices.In] TField Field) 
		{
		}
		/// <remarks>
		/// Summary: GetActiveRecord is used internally to return the zero-based 
		/// offset to the current record.
		/// </remarks>
		protected internal virtual int GetActiveRecord() 
		{
			int p;
			// In dsSetKey the link shows one key-entry record, so the offset is always 0.
			if (DataSource.State == TDataSetState.dsSetKey) 
			{
				p = 0;
			}
			else 
			{
				// This is not clamped, so it is only within 0..BufferCount-1 while the window is
				// kept up to date.
				p = DataSource.DataSet.FActiveRecord - FFirstRecord;
			}
			return p;
		}
		/// <remarks>
		/// Summary: GetBOF is used internally to handle calls to the BOF property.
		/// </remarks>
		protected internal virtual bool GetBOF() 
		{
			bool p = DataSet.Bof;
			return p;
		}
		/// <remarks>
		/// Summary: GetBufferCount is used internally to handle calls to BufferCount.
		/// </remarks>
		protected internal virtual int GetBufferCount() 
		{
			int p = FBufferCount;
			return p;
		}
		/// <remarks>
		/// Summary: GetEOF is used internally to handle calls to the Eof property.
		/// </remarks>
		protected internal virtual bool GetEOF() 
		{
			bool p = DataSet.Eof;
			return p;
		}
		/// <remarks>
		/// Summary: GetRecordCount is used internally to handle calls to the
		/// RecordCount property.
		/// </remarks>
		protected internal virtual int GetRecordCount() 
		{
			int p;
			// In dsSetKey a single key-entry record is shown, whatever the buffer size.
			if (DataSource.State == TDataSetState.dsSetKey) 
			{
				p = 1;
			}
			else 
			{
				p = DataSource.DataSet.FRecordCount;
				// The result is capped at BufferCount, so it never exceeds what the link can
				// display.
				if (p > FBufferCount) 
				{
					p = FBufferCount;
				}
			}
			return p;
		}

		/// <remarks>
		/// Summary: LayoutChanged is called when the data set changes field layout. 
		/// </remarks>
		protected internal virtual void LayoutChanged() 
		{
			DataSetChanged();
		}
		/// <remarks>
		/// Summary: MoveBy moves the data set by the given number of records.
		/// </remarks>
		protected internal virtual int MoveBy(int Distance) 
		{
			int p = DataSet.MoveBy(Distance);
			return p;
		}
		/// <remarks>
		/// Summary: RecordChanged is called when the underlying record has been 
		/// changed, the record has been refreshed, or the active record has been moved.
		/// </remarks>
		protected internal virtual void RecordChanged(TField Field) 
		{
		}
		/// <remarks>
		/// Summary: SetActiveRecord is used internally to handle setting the ActiveRecord
		/// property.
		/// </remarks>
		protected internal virtual void SetActiveRecord(int Value) 
		{
			// In dsSetKey the assignment is ignored so the key buffer is not disturbed.
			if (DataSource.State != TDataSetState.dsSetKey) 
			{
				// A window offset is turned back into a dataset buffer index. For example, offset
				// 2 with FirstRecord 3 gives 5.
				DataSource.DataSet.FActiveRecord = Value + FFirstRecord;
			}
		}
		/// <remarks>
		/// Summary: SetBufferCount is used internally to present a new buffer count.
		/// </remarks>
		protected internal virtual void SetBufferCount(int Value) 
		{
			if (FBufferCount != Value) 
			{
				FBufferCount = Value;
				if (Active) 
				{
					// The window is clamped both before and after the dataset resizes its buffers:
					// first to the new size, then to the record count that results.
					UpdateRange();
					DataSet.UpdateBufferCount();
					UpdateRange();
				}
			}
		}

		/// <remarks>
		/// Summary: UpdateData is called when the data link is asked to write
		/// its data back to the record.
		/// </remarks>
		protected internal virtual void UpdateData() 
		{
		}
		/// <remarks>
		/// Summary: VisualControl indicates whether a visual control is connected
		/// through this data link.
		/// </remarks>
		protected internal bool VisualControl 
		{
			get // getter declaration
			{
				bool p = FVisualControl;
				return p;
			}
			set // setter declaration
			{
				FVisualControl = value;
			}
		}
		/// <remarks>
		///     Constructor TDataLink.Create
		/// </remarks>
		public TDataLink()
		{
			TPersistentHelper.Create(this);
			// Every link starts with a one-record window.
			FBufferCount = 1;
		}
		/// <remarks>
		///     Destructor TDataLink.Destroy
		/// </remarks>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The flags are cleared directly so that no change handlers run during disposal,
				// and DataSourceFixed is cleared so detaching cannot raise.
				FActive = false;
				FEditing = false;
				FDataSourceFixed = false;
				SetDataSource((TDataSource) null);
				Disposed_ = true;
			}
		}
		/// <remarks>
		/// Summary: Edit forces the associated data set into edit mode.
		/// </remarks>
		public bool Edit()
		{
			// The result is the Editing state after the attempt, which is false when ReadOnly is
			// set or there is no source.
			if (!(FReadOnly))
			{ 
				if (DataSource != null)
				{ 
					DataSource.Edit();
				}
			}
			bool __result_Edit = FEditing;
			return __result_Edit;
		}
		/// <remarks>
		/// Summary: ExecuteAction should be overridden to customize the ExecuteAction
		/// method when the TDataLink object serves as the action's target.
		/// </remarks>
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			bool p;
			// The action is sent to the DataSource rather than the link, so an action targets the
			// link's source.
			if (Action.HandlesTarget(DataSource))
			{
				Action.ExecuteTarget(DataSource);
				p = true;
			}
			else
			{
				p = false;
			}
			return p;
		}
		/// <remarks>
		/// Summary: UpdateAction should be overridden to customize the UpdateAction
		/// method when the TDataLink object serves as the action's target.
		/// </remarks>
		public virtual bool UpdateAction(TBasicAction Action)
		{
			bool p;
			if (Action.HandlesTarget(DataSource))
			{
				Action.UpdateTarget(DataSource);
				p = true;
			}
			else
			{
				p = false;
			}
			return p;
		}
		/// <remarks>
		/// Summary: UpdateRecord asks the data link to write its data back to
		/// the record by calling UpdateData.
		/// </remarks>
		public void UpdateRecord()
		{
			// The try/finally makes sure the flag is cleared even when UpdateData throws;
			// otherwise the link would keep ignoring later change notices.
			FUpdating = true;
			try
			{
				UpdateData();
			}
			finally
			{
				FUpdating = false;
			}
		}
		/// <remarks>
		/// Summary: Active indicates whether the data set is open and active.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool Active
		{
			get // getter declaration
			{
				bool p = FActive;
				return p;
			}
		}
		/// <remarks>
		/// Summary: ActiveRecord returns the 0-based offset to the current record.
		/// It will be in the range 0 to (BufferCount - 1).
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public int ActiveRecord
		{
			get // getter declaration
			{
				int p = GetActiveRecord();
				return p;
			}
			set // setter declaration
			{
				SetActiveRecord(value);
			}
		}
		/// <remarks>
		/// Summary: BOF returns the BOF state of the linked data set.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool BOF
		{
			get // getter declaration
			{
				bool p = GetBOF();
				return p;
			}
		}
		/// <remarks>
		/// Summary: Specifies the maximum number of records that data-aware
		/// controls can display. The actual number of records displayed may 
		/// be less than the buffer count.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public int BufferCount
		{
			get // getter declaration
			{
				int p = FBufferCount;
				return p;
			}
			set // setter declaration
			{
				SetBufferCount(value);
			}
		}
		/// <remarks>
		/// Summary: DataSet returns the data set to which the link is attached
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public TDataSet DataSet
		{
			get // getter declaration
			{
				TDataSet p = GetDataSet();
				return p;
			}
		}
		/// <remarks>
		/// Summary: DataSource represents a connection to a dataset for the
		/// TDataLink object.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public TDataSource DataSource
		{
			get // getter declaration
			{
				TDataSource p = FDataSource;
				return p;
			}
			set // setter declaration
			{
				SetDataSource(value);
			}
		}
		/// <remarks>
		/// Summary: DataSourceFixed specifies whether the DataSource may be
		/// changed. While it is True, assigning a different DataSource raises
		/// a database error.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool DataSourceFixed
		{
			get // getter declaration
			{
				bool p = FDataSourceFixed;
				return p;
			}
			set // setter declaration
			{
				FDataSourceFixed = value;
			}
		}
		/// <remarks>
		/// Summary: Editing specifies whether data link objects are in edit mode.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool Editing
		{
			get // getter declaration
			{
				bool p = FEditing;
				return p;
			}
		}
		/// <remarks>
		/// Summary: Eof returns the EOF state of the linked data set.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool Eof
		{
			get // getter declaration
			{
				bool p = GetEOF();
				return p;
			}
		}
		/// <remarks>
		/// Summary: ReadOnly specifies whether the data link may put the data set
		/// into edit mode. While it is True, Editing is always False.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool ReadOnly
		{
			get // getter declaration
			{
				bool p = FReadOnly;
				return p;
			}
			set // setter declaration
			{
				SetReadOnly(value);
			}
		}
		/// <remarks>
		/// Summary: RecordCount indicates the actual number of records that data-
		/// aware controls can display.
		/// It is equal to, or less than, the value of BufferCount.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public int RecordCount
		{
			get // getter declaration
			{
				int p = GetRecordCount();
				return p;
			}
		}

		// interface implementations
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{	
			TPersistentHelper.AssignTo(this, Dest);
		}
		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer)
		{	
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{	
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		#region ClassType utility methods
		[TMethod(0x00000004)]
		public static string ClassName(TDataLink.TDataLinkFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(0x00000004)]
		public static bool ClassNameIs(TDataLink.TDataLinkFactory Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(0x00000004)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(TDataLink.TDataLinkFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(0x00000004)]
		public static Type ClassInfo(TDataLink.TDataLinkFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(0x00000004)]
		public static bool InheritsFrom(TDataLink.TDataLinkFactory Self, ObjectClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(0x00000004)]
		public static System.Reflection.MemberInfo MethodAddress(TDataLink.TDataLinkFactory Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(0x00000004)]
		public static string MethodName(TDataLink.TDataLinkFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		#endregion // ClassType utility methods
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[CLSCompliant(false), ComVisible(false)]
		public class TDataLinkFactory : ObjectClassType
		{ 
			public TDataLinkFactory()
			{
				FInstanceTypeHandle = typeof(TDataLink).TypeHandle;
			}

			public static readonly TDataLinkFactory dataLinkFactory;
			public static TDataLinkFactory gf;
			static TDataLinkFactory()
			{
				dataLinkFactory = new TDataLinkFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataLink).TypeHandle);
			}

			public virtual object CreateDataLink()
			{					  
				return new TDataLink();
			}
		}

		static TDataLink()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}
	}
}
