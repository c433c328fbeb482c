/*
 * Provides the base dataset, which keeps a ring of unmanaged record buffers (FBuffers) that
 * descendants fill through virtual hooks such as GetRecord, InternalOpen and GetFieldData.
 * Navigation, editing, bookmarks and searching are built on those hooks. FRecordCount,
 * FActiveRecord and FCurrentRecord index into FBuffers, and the slot at FRecordCount is a spare
 * that GetRecord fills before MoveBuffer brings it into the ring. State and field changes reach
 * each TDataSource through DataEvent, unless DisableControls has raised FDisableCount, in which
 * case one event is queued for EnableControls. Opening runs OpenCursor, then DoInternalOpen and
 * UpdateBufferCount, then OpenCursorComplete; editing wraps the Internal* hooks in before/after
 * events, CheckOperation retries and a Resync.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TDataSetNotifyEvent(TDataSet DataSet);

	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TDataSetErrorEvent(TDataSet DataSet, EDatabaseError E, ref TDataAction Action);

	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TFilterRecordEvent(TDataSet DataSet, ref bool Accept);

	/// <summary>
	/// The dataset: states, the ring of record buffers its descendants fill through the virtual
	/// record-buffer methods (AllocRecordBuffer, GetRecord, InternalOpen, GetFieldData, ...),
	/// navigation, editing, events, calculated and lookup fields, bookmarks and data links.
	/// Record buffers and bookmarks are unmanaged blocks (IntPtr); a descendant that keeps its
	/// values as objects says so through IsManaged and the object forms of GetFieldData/SetFieldData.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDataSet : Component, IDisposable, IVclComponent
	{
		internal TFields FFields;
		internal TFields FAggFields;
		internal TFieldDefs FFieldDefs;
		internal TFieldList FFieldList;
		internal TList FDataSources;
		internal TDataLink FFirstDataLink;
		/// <summary>
		/// Number of ring slots used for records; once SetBufferCount has sized the list, FBuffers
		/// holds one more slot as the spare.
		/// </summary>
		internal int FBufferCount;
		/// <summary>
		/// How many leading slots hold fetched records, from 0 up to FBufferCount.
		/// </summary>
		internal int FRecordCount;
		/// <summary>
		/// Index in FBuffers of the record the fields show; IsEmpty is true when it is not below
		/// FRecordCount.
		/// </summary>
		internal int FActiveRecord;
		/// <summary>
		/// Slot the descendant's cursor sits on, or -1 when unknown; SetCurrentRecord repositions
		/// the cursor only when the index differs.
		/// </summary>
		internal int FCurrentRecord;
		/// <summary>
		/// Starts empty, so ActiveBuffer returns IntPtr.Zero until SetBufListSize first allocates
		/// slots.
		/// </summary>
		internal IntPtr[] FBuffers = new IntPtr[0];
		/// <summary>
		/// Buffer that CalculateFields is working on; it is set before lookup values and
		/// OnCalcFields run.
		/// </summary>
		internal IntPtr FCalcBuffer;
		/// <summary>
		/// Bytes of calculated and lookup data per record, laid out by BindFields.
		/// </summary>
		internal int FCalcFieldsSize;
		internal int FBookmarkSize;
		internal bool FBOF;
		internal bool FEOF;
		internal bool FModified;
		/// <summary>
		/// Active value read while FLoading is set; Loaded applies it.
		/// </summary>
		internal bool FStreamedActive;
		internal bool FInternalCalcFields;
		internal TDataSetState FState;
		/// <summary>
		/// State at the moment of the outermost DisableControls call; EnableControls compares
		/// against it.
		/// </summary>
		internal TDataSetState FDisableState;
		/// <summary>
		/// Event sent when the last EnableControls runs; DataEvent can replace it with
		/// deLayoutChange while controls are disabled.
		/// </summary>
		internal TDataEvent FEnableEvent;
		/// <summary>
		/// Nesting depth shared by DisableControls and SetTempState; any non-zero value counts as
		/// controls disabled.
		/// </summary>
		internal int FDisableCount;
		internal bool FDefaultFields;
		internal bool FAutoCalcFields = true;
		internal bool FFiltered;
		internal bool FFound;
		internal string FFilterText = "";
		internal TFilterOptions FFilterOptions;
		/// <summary>
		/// Set once InternalOpen has returned; OpenCursorComplete uses it to choose between
		/// browsing and closing again.
		/// </summary>
		internal bool FInternalOpenComplete;
		internal bool FIsUniDirectional;
		internal bool FObjectView;
		internal bool FSparseArrays;
		internal bool FLoading;
		internal int FBlockReadSize;
		internal int FFieldNoOfs = 1;
		internal TDataSetDesigner FDesigner;
		internal TDataSetField FDataSetField;
		internal TDataSet FParentDataSet;
		internal TList FNestedDataSets;
		internal TCheckConstraints FConstraints;
		/// <summary>
		/// Lets Dispose run its body once; later calls return at once.
		/// </summary>
		protected internal bool Disposed_;

		internal TDataSetNotifyEvent FBeforeOpen, FAfterOpen, FBeforeClose, FAfterClose,
			FBeforeInsert, FAfterInsert, FBeforeEdit, FAfterEdit, FBeforePost, FAfterPost,
			FBeforeCancel, FAfterCancel, FBeforeDelete, FAfterDelete, FBeforeScroll, FAfterScroll,
			FBeforeRefresh, FAfterRefresh, FOnCalcFields, FOnNewRecord;
		internal TDataSetErrorEvent FOnDeleteError, FOnEditError, FOnPostError;
		internal TFilterRecordEvent FOnFilterRecord;

		/// <summary>
		/// Runs the Db unit's class constructor before TDataSet is first used, so that unit's
		/// static state is initialised first.
		/// </summary>
		static TDataSet()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		/// <summary>
		/// Registers with the owner first, then builds the field, definition, data source, nested
		/// dataset and constraint collections, and leaves the buffers cleared with no current
		/// record. A null AOwner gives an unowned dataset.
		/// </summary>
		public TDataSet(Component AOwner)
		{
			if (AOwner != null)
			{
				TComponentHelper.InsertComponent(AOwner, this);
			}
			FFieldDefs = new TFieldDefs(this);
			FFields = new TFields(this);
			FAggFields = new TFields(this);
			FFieldList = new TFieldList(this);
			FDataSources = new TList();
			FConstraints = new TCheckConstraints(this);
			FNestedDataSets = new TList();
			FCurrentRecord = -1;
			ClearBuffers();
		}

		public TDataSet() : this(null)
		{
		}

		internal static string ResStr(string Key)
		{
			return Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), Key);
		}

		/// <summary>
		/// Sets the disposed flag before closing, so re-entry returns at once. Errors from leaving
		/// the state and closing the cursor are swallowed so that detaching the nested field, the
		/// data sources and the fields still runs.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				Disposed_ = true;
				try
				{
					SetState(TDataSetState.dsInactive);
					CloseCursor();
				}
				catch (Exception)
				{
				}
				if (FDataSetField != null)
				{
					FDataSetField.AssignNestedDataSet(null);
				}
				// Data sources are detached starting from the last one in the list.
				while (FDataSources.Count > 0)
				{
					((TDataSource)FDataSources[FDataSources.Count - 1]).SetDataSet(null);
				}
				FFields.Clear();
				base.Dispose();
			}
		}

		public void Free()
		{
			Dispose();
		}

		public virtual void Destroy()
		{
			Dispose();
		}

		#region Record buffers, overridden by descendants

		/// <summary>
		/// The base returns IntPtr.Zero, so a dataset that does not override it has a ring of zero
		/// pointers; SetBufListSize calls this once for each slot it adds.
		/// </summary>
		protected internal virtual IntPtr AllocRecordBuffer()
		{
			return IntPtr.Zero;
		}

		protected internal virtual void FreeRecordBuffer(ref IntPtr Buffer)
		{
		}

		protected internal virtual void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark)
		{
		}

		protected internal virtual TBookmarkFlag GetBookmarkFlag(IntPtr Buffer)
		{
			return TBookmarkFlag.bfCurrent;
		}

		/// <summary>
		/// Fills Buffer with the record that GetMode picks relative to the descendant's cursor. The
		/// base always answers grError, so GetNextRecord and GetPriorRecord find nothing and the
		/// dataset stays empty.
		/// </summary>
		protected internal virtual TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			return TGetResult.grError;
		}

		protected internal virtual int GetRecordSize()
		{
			return 0;
		}

		protected internal virtual void InternalAddRecord(IntPtr Buffer, bool Append)
		{
		}

		protected internal virtual void InternalClose()
		{
		}

		protected internal virtual void InternalDelete()
		{
		}

		protected internal virtual void InternalFirst()
		{
		}

		protected internal virtual void InternalGotoBookmark(IntPtr Bookmark)
		{
		}

		protected internal virtual void InternalHandleException()
		{
		}

		protected internal virtual void InternalInitFieldDefs()
		{
		}

		protected internal virtual void InternalInitRecord(IntPtr Buffer)
		{
		}

		protected internal virtual void InternalLast()
		{
		}

		protected internal virtual void InternalOpen()
		{
		}

		/// <summary>
		/// The base post only checks required fields; an override that calls the base keeps that
		/// check.
		/// </summary>
		protected internal virtual void InternalPost()
		{
			CheckRequiredFields();
		}

		protected internal virtual void InternalSetToRecord(IntPtr Buffer)
		{
		}

		protected internal virtual void InternalEdit()
		{
		}

		protected internal virtual void InternalInsert()
		{
		}

		protected internal virtual void InternalCancel()
		{
		}

		protected internal virtual void InternalRefresh()
		{
		}

		/// <summary>
		/// Consulted by CloseCursor, InitFieldDefs and UpdateBufferCount; while this stays false,
		/// UpdateBufferCount leaves the ring unsized.
		/// </summary>
		protected internal virtual bool IsCursorOpen()
		{
			return false;
		}

		protected internal virtual void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value)
		{
		}

		protected internal virtual void SetBookmarkData(IntPtr Buffer, IntPtr Bookmark)
		{
		}

		/// <summary>Reads a field of the active record into Buffer; false when it is blank.</summary>
		/// <summary>
		/// Reads a field of the active record into Buffer; false when it is blank. A dataset that keeps
		/// its values as objects (IsManaged) writes them here in the native form of the field's type.
		/// </summary>
		public virtual bool GetFieldData(TField Field, IntPtr Buffer)
		{
			// Filled by the managed overload. When the dataset is not managed, or that overload
			// reports a blank value, nothing is written to Buffer and false is returned.
			object data = null;
			if (!IsManaged || !GetFieldData(Field, ref data, false))
			{
				return false;
			}
			switch (Field.DataType)
			{
				case TFieldType.ftString:
				case TFieldType.ftFixedChar:
					// Text is encoded with the system default code page, cut to Field.Size bytes
					// and followed by a zero byte, so Buffer needs Size + 1 bytes. For example,
					// "abcdef" in a field of Size 4 writes "abcd" and then 0 at offset 4.
					byte[] bytes = System.Text.Encoding.Default.GetBytes(Convert.ToString(data));
					int count = Math.Min(bytes.Length, Field.Size);
					Marshal.Copy(bytes, 0, Buffer, count);
					Marshal.WriteByte(Buffer, count, 0);
					return true;
				case TFieldType.ftSmallint:
				case TFieldType.ftWord:
					Marshal.WriteInt16(Buffer, Convert.ToInt16(data));
					return true;
				case TFieldType.ftBoolean:
					// A boolean takes two bytes, 1 for true and 0 for false.
					Marshal.WriteInt16(Buffer, (short)(Convert.ToBoolean(data) ? 1 : 0));
					return true;
				case TFieldType.ftInteger:
				case TFieldType.ftAutoInc:
					Marshal.WriteInt32(Buffer, Convert.ToInt32(data));
					return true;
				case TFieldType.ftLargeint:
					Marshal.WriteInt64(Buffer, Convert.ToInt64(data));
					return true;
				case TFieldType.ftFloat:
				case TFieldType.ftCurrency:
					// Float and currency values are stored as the 8 raw bytes of an IEEE double.
					Marshal.WriteInt64(Buffer, BitConverter.DoubleToInt64Bits(Convert.ToDouble(data)));
					return true;
				case TFieldType.ftTimeStamp:
					// A value that is already a TSQLTimeStamp is marshalled as it is; any other
					// value is first converted to DateTime and then to TSQLTimeStamp.
					Marshal.StructureToPtr(data is TSQLTimeStamp ? data : (TSQLTimeStamp)Convert.ToDateTime(data), Buffer, false);
					return true;
				default:
					// Any other type, blobs included, is reported as an unknown field type for the
					// field's name.
					Db.DatabaseErrorFmt(ResStr(DBConsts.SUnknownFieldType), new object[] { Field.FieldName }, this);
					return false;
			}
		}

		/// <summary>
		/// The base ignores NativeFormat and uses the plain overload.
		/// </summary>
		public virtual bool GetFieldData(TField Field, IntPtr Buffer, bool NativeFormat)
		{
			return GetFieldData(Field, Buffer);
		}

		/// <summary>
		/// Maps a field number to the field through FieldByNumber, then reads it like any other
		/// field.
		/// </summary>
		public virtual bool GetFieldData(int FieldNo, IntPtr Buffer)
		{
			return GetFieldData(FieldByNumber(FieldNo), Buffer);
		}

		/// <summary>The managed form: datasets that keep values as objects answer here.</summary>
		public virtual bool GetFieldData(TField Field, ref object Data)
		{
			// The base has no managed values, so the native overload above writes nothing for it.
			return false;
		}

		public virtual bool GetFieldData(TField Field, ref object Data, bool NativeFormat)
		{
			return GetFieldData(Field, ref Data);
		}

		protected internal virtual void SetFieldData(TField Field, IntPtr Buffer)
		{
		}

		protected internal virtual void SetFieldData(TField Field, IntPtr Buffer, bool NativeFormat)
		{
			SetFieldData(Field, Buffer);
		}

		protected internal virtual void SetFieldData(TField Field, object Data)
		{
		}

		protected internal virtual void SetFieldData(TField Field, object Data, bool NativeFormat)
		{
			SetFieldData(Field, Data);
		}

		public virtual TStream CreateBlobStream(TField Field, TBlobStreamMode Mode)
		{
			return null;
		}

		public virtual bool BookmarkValid(IntPtr Bookmark)
		{
			return false;
		}

		public virtual int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2)
		{
			return 0;
		}

		/// <summary>True when the dataset keeps field values as objects rather than in native buffers.</summary>
		public virtual bool IsManaged
		{
			get { return false; }
		}

		public virtual int GetRecordCount()
		{
			return -1;
		}

		public virtual int GetRecNo()
		{
			return -1;
		}

		public virtual void SetRecNo(int Value)
		{
		}

		public virtual bool IsSequenced()
		{
			return true;
		}

		public virtual bool GetCanModify()
		{
			return true;
		}

		public virtual TField.FieldClass GetFieldClass(TFieldType FieldType)
		{
			// The table is indexed by the numeric value of the field type.
			return Db.DefaultFieldClasses[(int)FieldType];
		}

		protected internal virtual void ClearCalcFields(IntPtr Buffer)
		{
		}

		protected internal virtual void CloseBlob(TField Field)
		{
		}

		/// <summary>
		/// The base conversion copies Field.DataSize bytes unchanged in either direction, so
		/// ToNative has no effect.
		/// </summary>
		protected internal virtual void DataConvert(TField Field, IntPtr Source, IntPtr Dest, bool ToNative)
		{
			int size = Field.DataSize;
			for (int i = 0; i < size; i++)
			{
				Marshal.WriteByte(Dest, i, Marshal.ReadByte(Source, i));
			}
		}

		#endregion

		#region Open and close

		/// <summary>
		/// Whether the fields will be default ones (no fields existed before opening) is recorded
		/// before InternalOpen, which may create them. Afterwards the open is marked complete, the
		/// ring is sized for the data links and the position is set before the first record.
		/// </summary>
		protected internal virtual void DoInternalOpen()
		{
			FDefaultFields = FieldCount == 0;
			InternalOpen();
			FInternalOpenComplete = true;
			UpdateBufferCount();
			FBOF = true;
		}

		/// <summary>
		/// With InfoQuery only the field definitions are read, as InitFieldDefs needs. Otherwise
		/// the open runs now, unless the state is already dsOpening, in which case
		/// OpenCursorComplete runs it.
		/// </summary>
		protected internal virtual void OpenCursor(bool InfoQuery)
		{
			if (InfoQuery)
			{
				InternalInitFieldDefs();
			}
			else if (FState != TDataSetState.dsOpening)
			{
				DoInternalOpen();
			}
		}

		protected internal virtual void OpenCursorComplete()
		{
			try
			{
				// A descendant that entered dsOpening gets its InternalOpen here instead of in
				// OpenCursor.
				if (FState == TDataSetState.dsOpening)
				{
					DoInternalOpen();
				}
			}
			finally
			{
				// Runs even when the open threw. A completed open moves to browse, fires AfterOpen
				// and, when a record is there, AfterScroll; an incomplete one goes back to
				// inactive and closes.
				if (FInternalOpenComplete)
				{
					SetState(TDataSetState.dsBrowse);
					DoAfterOpen();
					if (!IsEmpty())
					{
						DoAfterScroll();
					}
				}
				else
				{
					SetState(TDataSetState.dsInactive);
					CloseCursor();
				}
			}
		}

		/// <summary>
		/// Field buffers are freed and positions cleared before the list is cut to zero slots,
		/// which frees every record buffer through FreeRecordBuffer. Only then does the descendant
		/// close. FBufferCount is reset afterwards so the next SetBufferCount sees a change and
		/// allocates again.
		/// </summary>
		protected internal virtual void CloseCursor()
		{
			FBlockReadSize = 0;
			FInternalOpenComplete = false;
			FreeFieldBuffers();
			ClearBuffers();
			SetBufListSize(0);
			if (IsCursorOpen())
			{
				InternalClose();
			}
			FBufferCount = 0;
			FDefaultFields = false;
		}

		protected internal virtual void SetActive(bool Value)
		{
			// While a form file is being read, the value is only remembered; Loaded applies it.
			if (FLoading)
			{
				FStreamedActive = Value;
				return;
			}
			if (Active != Value)
			{
				if (Value)
				{
					DoBeforeOpen();
					try
					{
						OpenCursor(false);
					}
					catch
					{
						// A failed open clears the completion flag and closes. Errors from that
						// close are dropped so the original exception is the one rethrown.
						FInternalOpenComplete = false;
						try { CloseCursor(); } catch (Exception) { }
						throw;
					}
					// When OpenCursor left the state at dsOpening, completion is left to a later
					// OpenCursorComplete call.
					if (FState != TDataSetState.dsOpening)
					{
						OpenCursorComplete();
					}
				}
				else
				{
					DoBeforeClose();
					// The state changes to inactive, which notifies the links, before the
					// descendant's cursor is closed.
					SetState(TDataSetState.dsInactive);
					CloseCursor();
					DoAfterClose();
				}
			}
		}

		public void Open()
		{
			Active = true;
		}

		public void Close()
		{
			Active = false;
		}

		/// <summary>Called once the form reader has set every property: an Active read from the form file opens now.</summary>
		protected internal virtual void Loaded()
		{
			FLoading = false;
			if (FStreamedActive)
			{
				Active = true;
			}
		}

		/// <summary>Marks the dataset as being read from a form file: Active is remembered until Loaded.</summary>
		public void BeginLoading()
		{
			FLoading = true;
		}

		[DefaultValue(false)]
		public bool Active
		{
			// dsOpening reads as not active, as does dsInactive.
			get { return FState != TDataSetState.dsInactive && FState != TDataSetState.dsOpening; }
			set { SetActive(value); }
		}

		#endregion

		#region Loading from a form file

		void IVclComponent.Loaded()
		{
			// The component helper's loaded step runs before the dataset's own Loaded, which may
			// open it.
			TComponentHelper.Loaded(this);
			Loaded();
		}

		/// <summary>
		/// Reads the dataset and its persistent fields; a field object written inside the dataset's
		/// object in the form file belongs to this dataset.
		/// </summary>
		void IVclComponent.ReadState(TReader Reader)
		{
			// Loading starts before the stream is read, so an Active value in it is held back
			// until Loaded. After reading, each TField owned by the same owner that has no dataset
			// and whose parent component is this dataset is attached here.
			BeginLoading();
			TComponentHelper.ReadState(this, Reader);
			Component owner = TComponentHelper.get_Owner(this);
			if (owner != null)
			{
				for (int i = 0; i < TComponentHelper.get_ComponentCount(owner); i++)
				{
					TField field = TComponentHelper.get_Components(owner, i) as TField;
					if (field != null && field.DataSet == null && TComponentHelper.GetParentComponent(field) == this)
					{
						field.DataSet = this;
					}
				}
			}
		}

		void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { }
		Component IVclComponent.GetChildOwner() { return null; }
		Component IVclComponent.GetChildParent() { return this; }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
		void IVclComponent.PaletteCreated() { }
		void IVclComponent.SetChildOrder(Component Child, int Order) { }
		void IVclComponent.Updated() { TComponentHelper.Updated(this); }
		void IVclComponent.Updating() { TComponentHelper.Updating(this); }
		void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		void IVclComponent.ValidateInsert(Component AComponent) { }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }

		#endregion

		#region Fields and field definitions

		/// <summary>Creates a persistent-less field for each field definition (default fields).</summary>
		protected internal virtual void CreateFields()
		{
			// Each path creates one field per definition, skipping ftUnknown types and hidden
			// columns; outside object view the definitions are first refreshed with Update.
			if (FObjectView)
			{
				for (int i = 0; i < FFieldDefs.Count; i++)
				{
					TFieldDef def = FFieldDefs[i];
					if (def.DataType != TFieldType.ftUnknown && (def.Attributes & TFieldAttributes.faHiddenCol) == 0)
					{
						def.CreateField(this, null, "", false);
					}
				}
			}
			else
			{
				FFieldDefs.Update();
				for (int i = 0; i < FFieldDefs.Count; i++)
				{
					TFieldDef def = FFieldDefs[i];
					if (def.DataType != TFieldType.ftUnknown && (def.Attributes & TFieldAttributes.faHiddenCol) == 0)
					{
						def.CreateField(this, null, "", false);
					}
				}
			}
		}

		protected internal virtual void DestroyFields()
		{
			FFields.Clear();
		}

		/// <summary>Binds each field to its definition (field number, data type) and lays out calculated fields.</summary>
		protected internal virtual void BindFields(bool Binding)
		{
			// The counters are reset on each call, so binding again does not add to totals from an
			// earlier binding.
			FCalcFieldsSize = 0;
			FBlobFieldCountValue = 0;
			FInternalCalcFields = false;
			for (int i = 0; i < FFields.Count; i++)
			{
				TField field = FFields[i];
				if (Binding)
				{
					// Calculated and lookup fields get FieldNo -1 and consecutive offsets in the
					// calculated area, each taking DataSize + 1 bytes. For example, two such
					// fields with DataSize 4 and 8 get offsets 0 and 5, and FCalcFieldsSize ends
					// at 14.
					if (field.FieldKind == TFieldKind.fkCalculated || field.FieldKind == TFieldKind.fkLookup)
					{
						field.FFieldNo = -1;
						field.FOffset = FCalcFieldsSize;
						FCalcFieldsSize += field.DataSize + 1;
					}
					else
					{
						// Data and internal-calc fields take the FieldNo of the definition with
						// the same name, count toward BlobFieldCount when they are blobs, and must
						// have a data type compatible with the definition.
						TFieldDef def = FFieldDefs.Find(field.FieldName);
						if (def == null)
						{
							Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldNotFound), new object[] { field.DisplayName }, this);
						}
						field.FFieldNo = def.FieldNo;
						if (field.FieldKind == TFieldKind.fkInternalCalc)
						{
							FInternalCalcFields = true;
						}
						if (field.IsBlob())
						{
							FBlobFieldCountValue++;
						}
						if (!field.IsDataTypeCompatible(def.DataType))
						{
							Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldTypeMismatch), new object[] { field.DisplayName, Db.FieldTypeNames[(int)field.DataType], Db.FieldTypeNames[(int)def.DataType] }, this);
						}
					}
					field.Bind(true);
				}
				else
				{
					// Unbinding resets the field number to 0 only for data and internal-calc
					// fields; calculated and lookup fields keep -1.
					field.Bind(false);
					if (field.FieldKind == TFieldKind.fkData || field.FieldKind == TFieldKind.fkInternalCalc)
					{
						field.FFieldNo = 0;
					}
				}
			}
		}

		internal int FBlobFieldCountValue;

		public int BlobFieldCount
		{
			get { return FBlobFieldCountValue; }
		}

		protected internal virtual void InitFieldDefs()
		{
			if (IsCursorOpen())
			{
				InternalInitFieldDefs();
			}
			else
			{
				// When the cursor is closed, it is opened in info mode only to read the
				// definitions and is always closed again, even on failure.
				try
				{
					OpenCursor(true);
				}
				finally
				{
					CloseCursor();
				}
			}
		}

		protected internal virtual void InitFieldDefsFromFields()
		{
			// Definitions are built from the fields only when there are none. Each data or
			// internal-calc field contributes its name, type and size, and its required and
			// read-only flags as attributes.
			if (FFieldDefs.Count == 0)
			{
				FFieldDefs.BeginUpdate();
				try
				{
					for (int i = 0; i < FFields.Count; i++)
					{
						TField field = FFields[i];
						if (field.FieldKind == TFieldKind.fkData || field.FieldKind == TFieldKind.fkInternalCalc)
						{
							TFieldDef def = FFieldDefs.AddFieldDef();
							def.Name = field.FieldName;
							def.DataType = field.DataType;
							def.Size = field.Size;
							if (field.Required)
							{
								def.Attributes = def.Attributes | TFieldAttributes.faRequired;
							}
							if (field.ReadOnly)
							{
								def.Attributes = def.Attributes | TFieldAttributes.faReadonly;
							}
							if (field.FieldKind == TFieldKind.fkInternalCalc)
							{
								def.InternalCalcField = true;
							}
						}
					}
				}
				finally
				{
					FFieldDefs.EndUpdate();
				}
			}
		}

		public TField FieldByName(string FieldName)
		{
			// FindField searches the regular fields and then the aggregate fields; a miss is
			// reported as a field-not-found database error naming FieldName.
			TField result = FindField(FieldName);
			if (result == null)
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldNotFound), new object[] { FieldName }, this);
			}
			return result;
		}

		public TField FindField(string FieldName)
		{
			TField result = FFields.FindField(FieldName);
			if (result == null && FAggFields != null)
			{
				result = FAggFields.FindField(FieldName);
			}
			return result;
		}

		public TField FieldByNumber(int FieldNo)
		{
			return FFields.FieldByNumber(FieldNo);
		}

		/// <summary>Fills List with the fields named in FieldNames (separated by ';'); raises for a missing name.</summary>
		public virtual void GetFieldList(IList List, string FieldNames)
		{
			// The position is 1-based, so the loop runs while it lies within the string. For
			// example, "A;B" adds A and then B, and an empty FieldNames adds nothing.
			int pos = 1;
			while (pos <= FieldNames.Length)
			{
				string name = Db.ExtractFieldName(FieldNames, ref pos);
				List.Add(FieldByName(name));
			}
		}

		public void GetFieldList(TList List, string FieldNames)
		{
			int pos = 1;
			while (pos <= FieldNames.Length)
			{
				string name = Db.ExtractFieldName(FieldNames, ref pos);
				List.Add(FieldByName(name));
			}
		}

		public List<TField> GetFieldList(string FieldNames)
		{
			List<TField> list = new List<TField>();
			GetFieldList(list, FieldNames);
			return list;
		}

		public void GetFieldNames(TStrings List)
		{
			List.BeginUpdate();
			try
			{
				List.Clear();
				for (int i = 0; i < FFields.Count; i++)
				{
					List.Add(FFields[i].FieldName);
				}
			}
			finally
			{
				List.EndUpdate();
			}
		}

		public TFields Fields
		{
			get { return FFields; }
		}

		public TFields AggFields
		{
			get { return FAggFields; }
		}

		public int FieldCount
		{
			get { return FFields.Count; }
		}

		public TFieldDefs FieldDefs
		{
			get { return FFieldDefs; }
			set { FFieldDefs.Assign(value); }
		}

		public TFieldList FieldList
		{
			get { return FFieldList; }
		}

		public TCheckConstraints Constraints
		{
			get { return FConstraints; }
			set { FConstraints.Assign(value); }
		}

		/// <summary>The values of the fields named in FieldName: one value, or an object[] for several names.</summary>
		public object this[string FieldName]
		{
			get { return get_FieldValues(FieldName); }
			set { set_FieldValues(FieldName, value); }
		}

		public object get_FieldValues(string FieldName)
		{
			// A ';' anywhere in the name switches to several fields. For example, "Id;Name"
			// returns an object[2] holding the two values in list order.
			if (FieldName.IndexOf(';') >= 0)
			{
				List<TField> fields = GetFieldList(FieldName);
				object[] values = new object[fields.Count];
				for (int i = 0; i < fields.Count; i++)
				{
					values[i] = fields[i].Value;
				}
				return values;
			}
			return FieldByName(FieldName).Value;
		}

		public void set_FieldValues(string FieldName, object Value)
		{
			if (FieldName.IndexOf(';') >= 0)
			{
				List<TField> fields = GetFieldList(FieldName);
				// For several names, Value must be an object[] with at least as many items as
				// fields named.
				object[] values = (object[])Value;
				for (int i = 0; i < fields.Count; i++)
				{
					fields[i].Value = values[i];
				}
			}
			else
			{
				FieldByName(FieldName).Value = Value;
			}
		}

		public TField.FieldClass GetFieldClassFor(TFieldType FieldType)
		{
			return GetFieldClass(FieldType);
		}

		public bool DefaultFields
		{
			get { return FDefaultFields; }
		}

		public bool ObjectView
		{
			get { return FObjectView; }
			// ObjectView and SparseArrays can change only while the dataset is closed.
			set { CheckInactive(); FObjectView = value; }
		}

		public bool SparseArrays
		{
			get { return FSparseArrays; }
			set { CheckInactive(); FSparseArrays = value; }
		}

		public TDataSetField DataSetField
		{
			get { return FDataSetField; }
			set { SetDataSetField(value); }
		}

		protected internal virtual void SetDataSetField(TDataSetField Value)
		{
			if (Value != FDataSetField)
			{
				// A field that belongs to this dataset is refused as a circular link. Otherwise
				// the dataset closes, leaves its old field, attaches to the new one, takes that
				// field's dataset as its parent, and opens when the parent is active.
				if (Value != null && Value.DataSet == this)
				{
					Db.DatabaseError(ResStr(DBConsts.SCircularDataLink), this);
				}
				if (Active)
				{
					Close();
				}
				if (FDataSetField != null)
				{
					FDataSetField.AssignNestedDataSet(null);
				}
				FDataSetField = Value;
				if (Value != null)
				{
					Value.AssignNestedDataSet(this);
					FParentDataSet = Value.DataSet;
					if (Value.DataSet.Active)
					{
						Open();
					}
				}
				else
				{
					FParentDataSet = null;
				}
			}
		}

		public virtual void UpdateIndexDefs()
		{
		}

		/// <summary>Raises the field's "required" error for a data field with no value.</summary>
		protected internal virtual void CheckRequiredFields()
		{
			for (int i = 0; i < FFields.Count; i++)
			{
				TField field = FFields[i];
				// Only data fields that are required, writable and null fail. Focus moves to the
				// field's control before the error for the first such field.
				if (field.Required && !field.ReadOnly && field.FieldKind == TFieldKind.fkData && field.IsNull)
				{
					field.FocusControl();
					Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldRequired), new object[] { field.DisplayName }, null);
				}
			}
		}

		#endregion

		#region States and events

		public TDataSetState State
		{
			get { return FState; }
		}

		protected internal virtual void SetState(TDataSetState Value)
		{
			// Setting the same state does nothing. Any real change clears Modified and broadcasts
			// deUpdateState.
			if (FState != Value)
			{
				FState = Value;
				FModified = false;
				DataEvent(TDataEvent.deUpdateState, 0);
			}
		}

		/// <summary>Switches to a temporary state (dsCalcFields, dsFilter, dsOldValue ...) without notifying; RestoreState undoes it.</summary>
		public TDataSetState SetTempState(TDataSetState Value)
		{
			// The state is switched directly with no event, and the disable count is raised so
			// data sources are not notified. Pass the returned state to RestoreState to undo both.
			TDataSetState result = FState;
			FState = Value;
			FDisableCount++;
			return result;
		}

		public void RestoreState(TDataSetState Value)
		{
			if (FState == TDataSetState.dsInsert || FState == TDataSetState.dsEdit)
			{
				// nothing to do: edit states are left by Post and Cancel
			}
			// Puts back the state saved by SetTempState and drops the count it added; no event is
			// sent.
			FState = Value;
			FDisableCount--;
		}

		public bool Modified
		{
			get { return FModified; }
		}

		protected internal void SetModified(bool Value)
		{
			FModified = Value;
		}

		/// <summary>Tells the data sources (and so every data link) of Event; while controls are disabled the event is kept for EnableControls.</summary>
		protected internal virtual void DataEvent(TDataEvent Event, object Info)
		{
			// Data sources hear nothing while controls are disabled or during block reads, except
			// for the state change handled below.
			bool notifyDataSources = !(ControlsDisabled() || FState == TDataSetState.dsBlockRead);
			switch (Event)
			{
				case TDataEvent.deFieldChange:
					{
						TField field = (TField)Info;
						if (field.FieldKind == TFieldKind.fkData || field.FieldKind == TFieldKind.fkInternalCalc)
						{
							SetModified(true);
						}
						// Only a change to a data field triggers recalculation, and never in
						// dsSetKey, so calculated fields set during OnCalcFields do not start
						// another calculation.
						if (FState != TDataSetState.dsSetKey && FAutoCalcFields && field.FieldKind == TFieldKind.fkData && (FCalcFieldsSize > 0 || FInternalCalcFields || HasCalcFields()))
						{
							GetCalcFields(ActiveBuffer());
						}
						break;
					}
				case TDataEvent.dePropertyChange:
					FFieldDefs.Updated = false;
					break;
				case TDataEvent.deDataSetChange:
				case TDataEvent.deDataSetScroll:
					// Scrolling or a change to the whole dataset is passed on to each active
					// nested dataset as deParentScroll.
					NotifyNestedDataSets();
					break;
				case TDataEvent.deLayoutChange:
					if (ControlsDisabled())
					{
						FEnableEvent = TDataEvent.deLayoutChange;
					}
					break;
				case TDataEvent.deUpdateState:
					if (ControlsDisabled())
					{
						// While controls are disabled, a state change still goes out as
						// deDisabledStateChange with 1 for open and 0 for inactive, and a layout
						// change is queued for EnableControls.
						Event = TDataEvent.deDisabledStateChange;
						Info = FState != TDataSetState.dsInactive ? 1 : 0;
						notifyDataSources = true;
						FEnableEvent = TDataEvent.deLayoutChange;
					}
					break;
			}
			if (notifyDataSources)
			{
				for (int i = 0; i < FDataSources.Count; i++)
				{
					((TDataSource)FDataSources[i]).DataEvent(Event, Info);
				}
			}
		}

		internal bool HasCalcFields()
		{
			for (int i = 0; i < FFields.Count; i++)
			{
				TFieldKind kind = FFields[i].FieldKind;
				if (kind == TFieldKind.fkCalculated || kind == TFieldKind.fkLookup)
				{
					return true;
				}
			}
			return false;
		}

		internal void NotifyNestedDataSets()
		{
			for (int i = 0; i < FNestedDataSets.Count; i++)
			{
				TDataSet nested = (TDataSet)FNestedDataSets[i];
				if (nested.Active)
				{
					nested.DataEvent(TDataEvent.deParentScroll, 0);
				}
			}
		}

		public void DisableControls()
		{
			// Only the outermost call records the state and queues deDataSetChange as the default
			// event.
			if (FDisableCount == 0)
			{
				FDisableState = FState;
				FEnableEvent = TDataEvent.deDataSetChange;
			}
			FDisableCount++;
		}

		public void EnableControls()
		{
			// Extra calls made when the count is already zero are ignored.
			if (FDisableCount != 0)
			{
				FDisableCount--;
				if (FDisableCount == 0)
				{
					// When the state changed while controls were disabled, deUpdateState is sent
					// first. The queued event follows only when neither the old state nor the new
					// one is inactive; for example, closing while disabled sends just the state
					// change.
					if (FDisableState != FState)
					{
						DataEvent(TDataEvent.deUpdateState, 0);
					}
					if (FDisableState != TDataSetState.dsInactive && FState != TDataSetState.dsInactive)
					{
						DataEvent(FEnableEvent, 0);
					}
				}
			}
		}

		public bool ControlsDisabled()
		{
			return FDisableCount != 0;
		}

		/// <summary>
		/// Each Do* method calls its handler only when one is assigned; descendants can override
		/// them to add work around the event.
		/// </summary>
		protected internal virtual void DoBeforeOpen() { if (FBeforeOpen != null) FBeforeOpen(this); }
		protected internal virtual void DoAfterOpen() { if (FAfterOpen != null) FAfterOpen(this); }
		protected internal virtual void DoBeforeClose() { if (FBeforeClose != null) FBeforeClose(this); }
		protected internal virtual void DoAfterClose() { if (FAfterClose != null) FAfterClose(this); }
		protected internal virtual void DoBeforeInsert() { if (FBeforeInsert != null) FBeforeInsert(this); }
		protected internal virtual void DoAfterInsert() { if (FAfterInsert != null) FAfterInsert(this); }
		protected internal virtual void DoBeforeEdit() { if (FBeforeEdit != null) FBeforeEdit(this); }
		protected internal virtual void DoAfterEdit() { if (FAfterEdit != null) FAfterEdit(this); }
		protected internal virtual void DoBeforePost() { if (FBeforePost != null) FBeforePost(this); }
		protected internal virtual void DoAfterPost() { if (FAfterPost != null) FAfterPost(this); }
		protected internal virtual void DoBeforeCancel() { if (FBeforeCancel != null) FBeforeCancel(this); }
		protected internal virtual void DoAfterCancel() { if (FAfterCancel != null) FAfterCancel(this); }
		protected internal virtual void DoBeforeDelete() { if (FBeforeDelete != null) FBeforeDelete(this); }
		protected internal virtual void DoAfterDelete() { if (FAfterDelete != null) FAfterDelete(this); }
		protected internal virtual void DoBeforeScroll() { if (FBeforeScroll != null) FBeforeScroll(this); }
		protected internal virtual void DoAfterScroll() { if (FAfterScroll != null) FAfterScroll(this); }
		protected internal virtual void DoBeforeRefresh() { if (FBeforeRefresh != null) FBeforeRefresh(this); }
		protected internal virtual void DoAfterRefresh() { if (FAfterRefresh != null) FAfterRefresh(this); }
		protected internal virtual void DoOnCalcFields() { if (FOnCalcFields != null) FOnCalcFields(this); }
		protected internal virtual void DoOnNewRecord() { if (FOnNewRecord != null) FOnNewRecord(this); }

		public TDataSetNotifyEvent BeforeOpen { get { return FBeforeOpen; } set { FBeforeOpen = value; } }
		public TDataSetNotifyEvent AfterOpen { get { return FAfterOpen; } set { FAfterOpen = value; } }
		public TDataSetNotifyEvent BeforeClose { get { return FBeforeClose; } set { FBeforeClose = value; } }
		public TDataSetNotifyEvent AfterClose { get { return FAfterClose; } set { FAfterClose = value; } }
		public TDataSetNotifyEvent BeforeInsert { get { return FBeforeInsert; } set { FBeforeInsert = value; } }
		public TDataSetNotifyEvent AfterInsert { get { return FAfterInsert; } set { FAfterInsert = value; } }
		public TDataSetNotifyEvent BeforeEdit { get { return FBeforeEdit; } set { FBeforeEdit = value; } }
		public TDataSetNotifyEvent AfterEdit { get { return FAfterEdit; } set { FAfterEdit = value; } }
		public TDataSetNotifyEvent BeforePost { get { return FBeforePost; } set { FBeforePost = value; } }
		public TDataSetNotifyEvent AfterPost { get { return FAfterPost; } set { FAfterPost = value; } }
		public TDataSetNotifyEvent BeforeCancel { get { return FBeforeCancel; } set { FBeforeCancel = value; } }
		public TDataSetNotifyEvent AfterCancel { get { return FAfterCancel; } set { FAfterCancel = value; } }
		public TDataSetNotifyEvent BeforeDelete { get { return FBeforeDelete; } set { FBeforeDelete = value; } }
		public TDataSetNotifyEvent AfterDelete { get { return FAfterDelete; } set { FAfterDelete = value; } }
		public TDataSetNotifyEvent BeforeScroll { get { return FBeforeScroll; } set { FBeforeScroll = value; } }
		public TDataSetNotifyEvent AfterScroll { get { return FAfterScroll; } set { FAfterScroll = value; } }
		public TDataSetNotifyEvent BeforeRefresh { get { return FBeforeRefresh; } set { FBeforeRefresh = value; } }
		public TDataSetNotifyEvent AfterRefresh { get { return FAfterRefresh; } set { FAfterRefresh = value; } }
		public TDataSetNotifyEvent OnCalcFields { get { return FOnCalcFields; } set { FOnCalcFields = value; } }
		public TDataSetNotifyEvent OnNewRecord { get { return FOnNewRecord; } set { FOnNewRecord = value; } }
		public TDataSetErrorEvent OnDeleteError { get { return FOnDeleteError; } set { FOnDeleteError = value; } }
		public TDataSetErrorEvent OnEditError { get { return FOnEditError; } set { FOnEditError = value; } }
		public TDataSetErrorEvent OnPostError { get { return FOnPostError; } set { FOnPostError = value; } }

		public TFilterRecordEvent OnFilterRecord
		{
			get { return FOnFilterRecord; }
			set { SetOnFilterRecord(value); }
		}

		#endregion

		#region Buffer management

		internal void SetBufListSize(int Value)
		{
			// When the list shrinks, the dropped slots are freed through FreeRecordBuffer; when it
			// grows, the new slots get AllocRecordBuffer. Slots that are kept retain their
			// buffers.
			if (FBuffers.Length != Value)
			{
				IntPtr[] newList = new IntPtr[Value];
				if (FBuffers.Length > Value)
				{
					Array.Copy(FBuffers, newList, Value);
					for (int i = Value; i < FBuffers.Length; i++)
					{
						FreeRecordBuffer(ref FBuffers[i]);
					}
				}
				else
				{
					Array.Copy(FBuffers, newList, FBuffers.Length);
					for (int i = FBuffers.Length; i < Value; i++)
					{
						newList[i] = AllocRecordBuffer();
					}
				}
				FBuffers = newList;
			}
		}

		/// <summary>
		/// Resizes the ring to Value buffers plus one spare (the slot GetRecord fills before a buffer
		/// joins the ring), keeping the active record and the data links' first records in view.
		/// </summary>
		protected internal virtual void SetBufferCount(int Value)
		{
			if (FIsUniDirectional)
			{
				Value = 1;
			}
			if (Value < 1)
			{
				Value = 1;
			}
			if (Value == FBufferCount)
			{
				return;
			}
			// When records must be dropped, the ones before the active record go first. For
			// example, FRecordCount 5, FActiveRecord 4 and Value 3 give delta 2: the first two
			// buffers rotate to the end, the active index becomes 2, the links' first records
			// shift by -2, and FRecordCount becomes 3.
			if (Value < FRecordCount)
			{
				int delta = FActiveRecord - (Value - 1);
				if (delta > 0)
				{
					for (int i = 0; i < delta; i++)
					{
						MoveBuffer(0, FRecordCount - 1);
					}
					FActiveRecord -= delta;
					if (FCurrentRecord != -1)
					{
						FCurrentRecord -= delta;
						if (FCurrentRecord < 0)
						{
							FCurrentRecord = -1;
						}
					}
					AdjustFirstRecord(-delta);
				}
				FRecordCount = Value;
				if (FCurrentRecord >= FRecordCount)
				{
					FCurrentRecord = -1;
				}
			}
			// The spare slot moves to the new end before the list is resized.
			IntPtr spare = FBuffers.Length > FBufferCount ? FBuffers[FBufferCount] : IntPtr.Zero;
			if (FBuffers.Length > FBufferCount && Value < FBufferCount)
			{
				FBuffers[FBufferCount] = FBuffers[Value];
				FBuffers[Value] = spare;
			}
			SetBufListSize(Value + 1);
			if (spare != IntPtr.Zero && Value > FBufferCount)
			{
				FBuffers[FBufferCount] = FBuffers[Value];
				FBuffers[Value] = spare;
			}
			FBufferCount = Value;
			// For an open dataset outside edit states, the new slots are filled forward and then
			// backward, and the links' first records shift by the number of records added in
			// front.
			if (Active || FState == TDataSetState.dsOpening || FInternalOpenComplete)
			{
				if (FState != TDataSetState.dsInsert && FState != TDataSetState.dsEdit)
				{
					GetNextRecords();
					int added = GetPriorRecords();
					AdjustFirstRecord(added);
				}
			}
		}

		internal void AdjustFirstRecord(int Delta)
		{
			// Each active data link's first record moves by Delta, so the link keeps showing the
			// same records after buffers shift.
			if (Delta != 0)
			{
				for (int i = 0; i < FDataSources.Count; i++)
				{
					TDataSource source = (TDataSource)FDataSources[i];
					for (int j = 0; j < source.FDataLinks.Count; j++)
					{
						TDataLink link = (TDataLink)source.FDataLinks[j];
						if (link.Active)
						{
							link.FFirstRecord += Delta;
						}
					}
				}
			}
		}

		/// <summary>Sizes the ring to the largest buffer count any data link asks for.</summary>
		public void UpdateBufferCount()
		{
			if (IsCursorOpen())
			{
				// Sources and links are walked backwards, so the FNext chain that starts at
				// FFirstDataLink runs in forward order. The ring always has at least one record
				// slot.
				int maxBufferCount = 1;
				FFirstDataLink = null;
				for (int i = FDataSources.Count - 1; i >= 0; i--)
				{
					TDataSource source = (TDataSource)FDataSources[i];
					for (int j = source.FDataLinks.Count - 1; j >= 0; j--)
					{
						TDataLink link = (TDataLink)source.FDataLinks[j];
						link.FNext = FFirstDataLink;
						FFirstDataLink = link;
						if (link.FBufferCount > maxBufferCount)
						{
							maxBufferCount = link.FBufferCount;
						}
					}
				}
				SetBufferCount(maxBufferCount);
			}
		}

		internal void MoveBuffer(int CurIndex, int NewIndex)
		{
			// The pointer at CurIndex is taken out, the ones in between shift by one and it lands
			// at NewIndex. For example, [a,b,c,d] with MoveBuffer(0, 3) becomes [b,c,d,a].
			if (CurIndex != NewIndex)
			{
				IntPtr buffer = FBuffers[CurIndex];
				if (CurIndex < NewIndex)
				{
					Array.Copy(FBuffers, CurIndex + 1, FBuffers, CurIndex, NewIndex - CurIndex);
				}
				else
				{
					Array.Copy(FBuffers, NewIndex, FBuffers, NewIndex + 1, CurIndex - NewIndex);
				}
				FBuffers[NewIndex] = buffer;
			}
		}

		protected internal void ActivateBuffers()
		{
			// Used when the first record arrives: one record, with the active and current index
			// both at 0 and neither edge reached.
			FRecordCount = 1;
			FCurrentRecord = 0;
			FActiveRecord = 0;
			FBOF = false;
			FEOF = false;
		}

		protected internal virtual void ClearBuffers()
		{
			FRecordCount = 0;
			FActiveRecord = 0;
			FCurrentRecord = -1;
			FBOF = true;
			FEOF = true;
		}

		public void CursorPosChanged()
		{
			FCurrentRecord = -1;
		}

		protected internal virtual void SetCurrentRecord(int Index)
		{
			if (FCurrentRecord != Index)
			{
				// The bookmark flag of the slot decides the move: real and inserted records use
				// InternalSetToRecord, BOF and EOF markers use InternalFirst or InternalLast. A
				// unidirectional dataset only updates the index.
				if (!FIsUniDirectional)
				{
					IntPtr buffer = FBuffers[Index];
					switch (GetBookmarkFlag(buffer))
					{
						case TBookmarkFlag.bfCurrent:
						case TBookmarkFlag.bfInserted:
							InternalSetToRecord(buffer);
							break;
						case TBookmarkFlag.bfBOF:
							InternalFirst();
							break;
						case TBookmarkFlag.bfEOF:
							InternalLast();
							break;
					}
				}
				FCurrentRecord = Index;
			}
		}

		public void UpdateCursorPos()
		{
			if (FRecordCount > 0)
			{
				SetCurrentRecord(FActiveRecord);
			}
		}

		protected internal virtual bool GetNextRecord()
		{
			TGetMode getMode = TGetMode.gmNext;
			if (FRecordCount > 0)
			{
				// The cursor is put on the last buffered record and the next record is fetched
				// into the spare slot FBuffers[FRecordCount].
				SetCurrentRecord(FRecordCount - 1);
				// In dsInsert, when the cursor sits on the active buffer and its flag is
				// bfCurrent, the record at the cursor is read again instead of the next one.
				if (FState == TDataSetState.dsInsert && FCurrentRecord == FActiveRecord && GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfCurrent)
				{
					getMode = TGetMode.gmCurrent;
				}
			}
			bool result = GetRecord(FBuffers[FRecordCount], getMode, true) == TGetResult.grOK;
			if (result)
			{
				// The first record activates the ring, and a record arriving while there is room
				// extends it. With a full ring, MoveBuffer(0, FRecordCount) rotates the oldest
				// buffer out to become the new spare, and the fetched record becomes the last one.
				// On failure the cursor position is marked unknown.
				if (FRecordCount == 0)
				{
					ActivateBuffers();
				}
				else if (FRecordCount < FBufferCount)
				{
					FRecordCount++;
				}
				else
				{
					MoveBuffer(0, FRecordCount);
				}
				FCurrentRecord = FRecordCount - 1;
			}
			else
			{
				CursorPosChanged();
			}
			return result;
		}

		protected internal virtual bool GetPriorRecord()
		{
			// The cursor is put on the first buffered record and the prior one is fetched into the
			// spare slot.
			CheckBiDirectional();
			if (FRecordCount > 0)
			{
				SetCurrentRecord(0);
			}
			bool result = GetRecord(FBuffers[FRecordCount], TGetMode.gmPrior, true) == TGetResult.grOK;
			if (result)
			{
				if (FRecordCount == 0)
				{
					ActivateBuffers();
				}
				else
				{
					// The fetched record moves to the front. When there is room, the count and the
					// active index both grow so the active record stays the same. With a full
					// ring, the last record is pushed into the spare slot and the active index is
					// left unchanged.
					MoveBuffer(FRecordCount, 0);
					if (FRecordCount < FBufferCount)
					{
						FRecordCount++;
						FActiveRecord++;
					}
				}
				FCurrentRecord = 0;
			}
			else
			{
				CursorPosChanged();
			}
			return result;
		}

		protected internal virtual int GetNextRecords()
		{
			int result = 0;
			// The ring fills until it is full or no record is left; the return value is the number
			// added.
			while (FRecordCount < FBufferCount && GetNextRecord())
			{
				result++;
			}
			return result;
		}

		protected internal virtual int GetPriorRecords()
		{
			int result = 0;
			while (FRecordCount < FBufferCount && GetPriorRecord())
			{
				result++;
			}
			return result;
		}

		public IntPtr ActiveBuffer()
		{
			// IntPtr.Zero before any buffers exist.
			return FBuffers.Length > FActiveRecord ? FBuffers[FActiveRecord] : IntPtr.Zero;
		}

		public IntPtr[] Buffers
		{
			get { return FBuffers; }
		}

		public int BufferCount
		{
			get { return FBufferCount; }
		}

		public int CurrentRecord
		{
			get { return FCurrentRecord; }
		}

		public int ActiveRecord
		{
			get { return FActiveRecord; }
		}

		public IntPtr CalcBuffer
		{
			get { return FCalcBuffer; }
		}

		public int CalcFieldsSize
		{
			get { return FCalcFieldsSize; }
		}

		public int RecordSize
		{
			get { return GetRecordSize(); }
		}

		public bool InternalCalcFields
		{
			get { return FInternalCalcFields; }
		}

		/// <summary>Runs calculated and lookup fields for Buffer in the dsCalcFields state.</summary>
		protected internal virtual void GetCalcFields(IntPtr Buffer)
		{
			// Runs only when calculated, lookup or internal-calc fields exist. The state is
			// switched directly to dsCalcFields, without an event, and put back even if a handler
			// throws.
			if (FCalcFieldsSize > 0 || FInternalCalcFields || HasCalcFields())
			{
				TDataSetState saveState = FState;
				FState = TDataSetState.dsCalcFields;
				try
				{
					CalculateFields(Buffer);
				}
				finally
				{
					FState = saveState;
				}
			}
		}

		protected internal virtual void CalculateFields(IntPtr Buffer)
		{
			FCalcBuffer = Buffer;
			// In dsInternalCalc only OnCalcFields runs. Otherwise the calculated area is cleared
			// and lookup fields compute their values first, so OnCalcFields can read them.
			if (FState != TDataSetState.dsInternalCalc)
			{
				ClearCalcFields(FCalcBuffer);
				for (int i = 0; i < FFields.Count; i++)
				{
					TField field = FFields[i];
					if (field.FieldKind == TFieldKind.fkLookup)
					{
						field.CalcLookupValue();
					}
				}
			}
			DoOnCalcFields();
		}

		protected internal virtual void RefreshInternalCalcFields(IntPtr Buffer)
		{
			CalculateFields(Buffer);
		}

		protected internal virtual void FreeFieldBuffers()
		{
			for (int i = 0; i < FFields.Count; i++)
			{
				FFields[i].FreeBuffers();
			}
		}

		#endregion

		#region Navigation

		public void First()
		{
			CheckBrowseMode();
			DoBeforeScroll();
			// The buffers are cleared before InternalFirst, and the ring is then filled forward
			// from the first record. The finally block sets BOF and sends the change and
			// AfterScroll even when fetching fails.
			ClearBuffers();
			try
			{
				InternalFirst();
				GetNextRecord();
				GetNextRecords();
			}
			finally
			{
				FBOF = true;
				DataEvent(TDataEvent.deDataSetChange, 0);
				DoAfterScroll();
			}
		}

		public void Last()
		{
			CheckBiDirectional();
			CheckBrowseMode();
			DoBeforeScroll();
			// This mirrors First from the other end: the ring is filled backward from the last
			// record, and EOF is set even on failure.
			ClearBuffers();
			try
			{
				InternalLast();
				GetPriorRecord();
				GetPriorRecords();
			}
			finally
			{
				FEOF = true;
				DataEvent(TDataEvent.deDataSetChange, 0);
				DoAfterScroll();
			}
		}

		public void Next()
		{
			MoveBy(1);
		}

		public void Prior()
		{
			MoveBy(-1);
		}

		public virtual int MoveBy(int Distance)
		{
			CheckBrowseMode();
			int result = 0;
			DoBeforeScroll();
			// Moving toward an edge that has already been reached does nothing more: BeforeScroll
			// has run, but no scroll event or AfterScroll follows and 0 is returned.
			if ((Distance > 0 && !FEOF) || (Distance < 0 && !FBOF))
			{
				FBOF = false;
				FEOF = false;
				int scrollCount = 0;
				try
				{
					while (Distance > 0)
					{
						if (FActiveRecord < FRecordCount - 1)
						{
							FActiveRecord++;
						}
						else
						{
							// A full ring loses a buffer at the front when a record is fetched,
							// which scrollCount reports. For example, with 3 of 3 records and
							// FActiveRecord 2, Next fetches, scrollCount becomes -1 and the index
							// stays at 2, now the new record. With 2 of 3 records, the count
							// grows, the index moves to 2 and scrollCount stays 0.
							int i = FRecordCount < FBufferCount ? 0 : 1;
							if (GetNextRecord())
							{
								scrollCount -= i;
								if (FActiveRecord < FRecordCount - 1)
								{
									FActiveRecord++;
								}
							}
							else
							{
								FEOF = true;
								break;
							}
						}
						Distance--;
						result++;
					}
					while (Distance < 0)
					{
						if (FActiveRecord > 0)
						{
							FActiveRecord--;
						}
						else
						{
							// This mirrors the forward case: a fetch into a full ring shifts
							// everything back one slot, so scrollCount rises by one and the active
							// index stays at 0 on the fetched record.
							int i = FRecordCount < FBufferCount ? 0 : 1;
							if (GetPriorRecord())
							{
								scrollCount += i;
								if (FActiveRecord > 0)
								{
									FActiveRecord--;
								}
							}
							else
							{
								FBOF = true;
								break;
							}
						}
						Distance++;
						result--;
					}
				}
				finally
				{
					// Links hear about the scroll, with how far the buffers shifted, even when a
					// fetch fails partway.
					DataEvent(TDataEvent.deDataSetScroll, scrollCount);
					DoAfterScroll();
				}
			}
			return result;
		}

		public bool Bof
		{
			get { return FBOF; }
		}

		public bool Eof
		{
			get { return FEOF; }
		}

		public bool BOF
		{
			get { return FBOF; }
		}

		public bool EOF
		{
			get { return FEOF; }
		}

		public bool IsEmpty()
		{
			// True when nothing is buffered, because FActiveRecord and FRecordCount are then both
			// 0.
			return FActiveRecord >= FRecordCount;
		}

		public virtual int RecordCount
		{
			get { CheckActive(); return GetRecordCount(); }
		}

		public virtual int RecNo
		{
			get { return GetRecNo(); }
			set { SetRecNo(value); }
		}

		public bool Found
		{
			get { return FFound; }
		}

		protected internal void SetFound(bool Value)
		{
			FFound = Value;
		}

		public bool IsUniDirectional
		{
			get { return FIsUniDirectional; }
		}

		protected internal void SetUniDirectional(bool Value)
		{
			FIsUniDirectional = Value;
		}

		public virtual bool CanModify
		{
			get { return GetCanModify(); }
		}

		/// <summary>Rereads the records around the cursor; rmExact raises when the current record has gone.</summary>
		public virtual void Resync(TResyncMode Mode)
		{
			// In exact mode the current record must be re-readable, or a record-not-found error is
			// raised. Otherwise the current, then the next, then the prior record is tried, and
			// when none is found the dataset is treated as empty.
			if ((Mode & TResyncMode.rmExact) != 0)
			{
				CursorPosChanged();
				if (GetRecord(FBuffers[FRecordCount], TGetMode.gmCurrent, true) != TGetResult.grOK)
				{
					Db.DatabaseError(ResStr(DBConsts.SRecordNotFound), this);
				}
			}
			else if (GetRecord(FBuffers[FRecordCount], TGetMode.gmCurrent, false) != TGetResult.grOK &&
				GetRecord(FBuffers[FRecordCount], TGetMode.gmNext, false) != TGetResult.grOK &&
				GetRecord(FBuffers[FRecordCount], TGetMode.gmPrior, false) != TGetResult.grOK)
			{
				ClearBuffers();
				DataEvent(TDataEvent.deDataSetChange, 0);
				return;
			}
			// The found record moves from the spare slot to slot 0 and up to count records are
			// fetched before it. Centring uses (FBufferCount - 1) / 2, so 7 buffers give 3 records
			// before it; otherwise it keeps its old row index. The rest of the ring is then
			// filled.
			int count = (Mode & TResyncMode.rmCenter) != 0 ? (FBufferCount - 1) / 2 : FActiveRecord;
			MoveBuffer(FRecordCount, 0);
			ActivateBuffers();
			try
			{
				while (count > 0 && GetPriorRecord())
				{
					count--;
				}
				GetNextRecords();
				GetPriorRecords();
			}
			finally
			{
				DataEvent(TDataEvent.deDataSetChange, 0);
			}
		}

		public void Refresh()
		{
			CheckBrowseMode();
			DoBeforeRefresh();
			// The cursor is put on the active record before InternalRefresh, and Resync(0) then
			// rebuilds the ring around it.
			UpdateCursorPos();
			InternalRefresh();
			Resync(0);
			DoAfterRefresh();
		}

		#endregion

		#region Editing

		public void CheckActive()
		{
			if (FState == TDataSetState.dsInactive)
			{
				Db.DatabaseError(ResStr(DBConsts.SDataSetClosed), this);
			}
		}

		public void CheckInactive()
		{
			if (Active)
			{
				Db.DatabaseError(ResStr(DBConsts.SDataSetOpen), this);
			}
		}

		public void CheckBiDirectional()
		{
			if (FIsUniDirectional)
			{
				Db.DatabaseError(ResStr(DBConsts.SDataSetUnidirectional), this);
			}
		}

		protected internal virtual void CheckCanModify()
		{
			if (!CanModify)
			{
				Db.DatabaseError(ResStr(DBConsts.SDataSetReadOnly), this);
			}
		}

		protected internal virtual void CheckParentState()
		{
			// A nested dataset puts its parent into edit before it changes itself.
			if (FDataSetField != null)
			{
				FDataSetField.DataSet.Edit();
			}
		}

		/// <summary>Posts or leaves an edit so the dataset is in browse mode before it moves.</summary>
		public void CheckBrowseMode()
		{
			CheckActive();
			// Links hear deCheckBrowseMode first. UpdateRecord then gathers pending values, a
			// modified record is posted, an unchanged one is cancelled, and dsSetKey is ended with
			// Post.
			DataEvent(TDataEvent.deCheckBrowseMode, 0);
			switch (FState)
			{
				case TDataSetState.dsEdit:
				case TDataSetState.dsInsert:
					UpdateRecord();
					if (Modified)
					{
						Post();
					}
					else
					{
						Cancel();
					}
					break;
				case TDataSetState.dsSetKey:
					Post();
					break;
			}
		}

		/// <summary>Runs Operation; an EDatabaseError goes to ErrorEvent, which may fail, abort or retry it.</summary>
		protected internal void CheckOperation(TDataOperation Operation, TDataSetErrorEvent ErrorEvent)
		{
			// The cursor is placed on the active record before each attempt. Without a handler,
			// the action stays daFail and the error is rethrown. daAbort ends through
			// SysUtils.Abort, and any other action retries. Exceptions other than EDatabaseError
			// pass straight through.
			bool done = false;
			do
			{
				try
				{
					UpdateCursorPos();
					Operation();
					done = true;
				}
				catch (EDatabaseError E)
				{
					TDataAction action = TDataAction.daFail;
					if (ErrorEvent != null)
					{
						ErrorEvent(this, E, ref action);
					}
					if (action == TDataAction.daFail)
					{
						throw;
					}
					if (action == TDataAction.daAbort)
					{
						SysUtils.Abort();
					}
				}
			}
			while (!done);
		}

		public void UpdateRecord()
		{
			// The edit and key states, plus the calculation, filter and new-value states, are
			// allowed. In any of them, deUpdateRecord lets the links write pending values into the
			// fields.
			if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert && FState != TDataSetState.dsSetKey &&
				FState != TDataSetState.dsCalcFields && FState != TDataSetState.dsFilter && FState != TDataSetState.dsNewValue &&
				FState != TDataSetState.dsInternalCalc)
			{
				Db.DatabaseError(ResStr(DBConsts.SNotEditing), this);
			}
			DataEvent(TDataEvent.deUpdateRecord, 0);
		}

		public virtual void Edit()
		{
			// Edit does nothing when the dataset is already editing or inserting, and an empty
			// dataset inserts instead.
			if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert)
			{
				if (FRecordCount == 0)
				{
					Insert();
				}
				else
				{
					// The previous edit is left first, then the dataset is checked as modifiable,
					// BeforeEdit runs, the parent is put into edit and InternalEdit runs under
					// OnEditError. Calculated fields are refreshed before the state change, which
					// clears Modified.
					CheckBrowseMode();
					CheckCanModify();
					DoBeforeEdit();
					CheckParentState();
					CheckOperation(InternalEdit, FOnEditError);
					GetCalcFields(ActiveBuffer());
					SetState(TDataSetState.dsEdit);
					DataEvent(TDataEvent.deRecordChange, 0);
					DoAfterEdit();
				}
			}
		}

		protected internal virtual void InitRecord(IntPtr Buffer)
		{
			// A new record is initialised by the descendant, its calculated area is cleared and it
			// is flagged bfInserted.
			InternalInitRecord(Buffer);
			ClearCalcFields(Buffer);
			SetBookmarkFlag(Buffer, TBookmarkFlag.bfInserted);
		}

		protected internal void BeginInsertAppend()
		{
			CheckBrowseMode();
			CheckCanModify();
			DoBeforeInsert();
			CheckParentState();
		}

		protected internal void EndInsertAppend()
		{
			SetState(TDataSetState.dsInsert);
			try
			{
				// If OnNewRecord throws, the insert is undone (cursor placed, field buffers freed,
				// back to browse, ring reread) and the exception is rethrown.
				DoOnNewRecord();
			}
			catch
			{
				UpdateCursorPos();
				FreeFieldBuffers();
				SetState(TDataSetState.dsBrowse);
				Resync(0);
				throw;
			}
			// Modified is cleared after OnNewRecord, so values set there do not count as edits,
			// and CheckBrowseMode cancels a new record that nobody changed.
			FModified = false;
			DataEvent(TDataEvent.deDataSetChange, 0);
			DoAfterInsert();
		}

		public virtual void Insert()
		{
			BeginInsertAppend();
			IntPtr oldCurrent = IntPtr.Zero;
			if (FRecordCount > 0)
			{
				// The current record's bookmark is copied to a block of at least one byte before
				// any buffer moves.
				oldCurrent = Marshal.AllocHGlobal(Math.Max(BookmarkSize, 1));
				GetBookmarkData(ActiveBuffer(), ref oldCurrent);
			}
			try
			{
				// The spare buffer moves into the active slot, shifting the active record and
				// those after it down one. The new record carries the old record's bookmark, or
				// bfBOF when the dataset is empty. With a full ring, the count stays the same and
				// the last record drops into the spare slot.
				MoveBuffer(FRecordCount, FActiveRecord);
				IntPtr buffer = ActiveBuffer();
				InitRecord(buffer);
				if (FRecordCount == 0)
				{
					SetBookmarkFlag(buffer, TBookmarkFlag.bfBOF);
				}
				else
				{
					SetBookmarkData(buffer, oldCurrent);
				}
				if (FRecordCount < FBufferCount)
				{
					FRecordCount++;
				}
			}
			finally
			{
				// The temporary bookmark copy is freed whether or not the buffer work succeeds.
				if (oldCurrent != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(oldCurrent);
				}
			}
			InternalInsert();
			EndInsertAppend();
		}

		public virtual void Append()
		{
			BeginInsertAppend();
			// The ring is cleared and the new record goes into slot 0 marked bfEOF. GetPriorRecord
			// then finds that flag and calls InternalLast, so the records fetched in front are the
			// dataset's last ones, and the active index grows with them so the new record stays
			// active.
			ClearBuffers();
			IntPtr buffer = FBuffers[0];
			InitRecord(buffer);
			SetBookmarkFlag(buffer, TBookmarkFlag.bfEOF);
			FRecordCount = 1;
			FBOF = false;
			GetPriorRecords();
			InternalInsert();
			EndInsertAppend();
		}

		public void AppendRecord(object[] Values)
		{
			InsertOrAppendRecord(Values, true);
		}

		public void InsertRecord(object[] Values)
		{
			InsertOrAppendRecord(Values, false);
		}

		internal void InsertOrAppendRecord(object[] Values, bool Append)
		{
			if (Append)
			{
				this.Append();
			}
			else
			{
				Insert();
			}
			// Values are assigned and posted straight after the new record is created, so
			// OnNewRecord defaults are overwritten only where Values has an item that is not null.
			SetFields(Values);
			Post();
		}

		public void SetFields(object[] Values)
		{
			// Values match Fields by position. A null item leaves that field as it is, and items
			// or fields beyond the shorter list are ignored.
			for (int i = 0; i < Values.Length && i < FFields.Count; i++)
			{
				if (Values[i] != null)
				{
					FFields[i].Value = Values[i];
				}
			}
		}

		public virtual void Post()
		{
			// Outside the allowed states UpdateRecord reports not-editing. In edit or insert,
			// InternalPost runs under OnPostError, then the dataset returns to browse, the ring is
			// reread and AfterPost runs.
			UpdateRecord();
			switch (FState)
			{
				case TDataSetState.dsEdit:
				case TDataSetState.dsInsert:
					DataEvent(TDataEvent.deCheckBrowseMode, 0);
					DoBeforePost();
					CheckOperation(InternalPost, FOnPostError);
					FreeFieldBuffers();
					SetState(TDataSetState.dsBrowse);
					Resync(0);
					DoAfterPost();
					break;
			}
		}

		public virtual void Cancel()
		{
			switch (FState)
			{
				case TDataSetState.dsEdit:
				case TDataSetState.dsInsert:
					DataEvent(TDataEvent.deCheckBrowseMode, 0);
					DoBeforeCancel();
					// Cancelling an insert removes a visible row, so it also fires BeforeScroll
					// and AfterScroll. Cancel does nothing outside edit and insert.
					bool doScrollEvents = FState == TDataSetState.dsInsert;
					if (doScrollEvents)
					{
						DoBeforeScroll();
					}
					UpdateCursorPos();
					InternalCancel();
					FreeFieldBuffers();
					SetState(TDataSetState.dsBrowse);
					Resync(0);
					DoAfterCancel();
					if (doScrollEvents)
					{
						DoAfterScroll();
					}
					break;
			}
		}

		public virtual void Delete()
		{
			CheckActive();
			// Deleting while inserting or in dsSetKey cancels instead. Otherwise an empty dataset
			// is reported, and InternalDelete runs under OnDeleteError between the delete and
			// scroll events.
			if (FState == TDataSetState.dsInsert || FState == TDataSetState.dsSetKey)
			{
				Cancel();
			}
			else
			{
				if (FRecordCount == 0)
				{
					Db.DatabaseError(ResStr(DBConsts.SDataSetEmpty), this);
				}
				DataEvent(TDataEvent.deCheckBrowseMode, 0);
				DoBeforeDelete();
				DoBeforeScroll();
				CheckOperation(InternalDelete, FOnDeleteError);
				FreeFieldBuffers();
				SetState(TDataSetState.dsBrowse);
				Resync(0);
				DoAfterDelete();
				DoAfterScroll();
			}
		}

		public void ClearFields()
		{
			if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert)
			{
				Db.DatabaseError(ResStr(DBConsts.SNotEditing), this);
			}
			DataEvent(TDataEvent.deCheckBrowseMode, 0);
			// The descendant re-initialises the active buffer, then calculated fields are
			// recomputed and the links are told the record changed.
			InternalInitRecord(ActiveBuffer());
			if (FState != TDataSetState.dsSetKey)
			{
				GetCalcFields(ActiveBuffer());
			}
			DataEvent(TDataEvent.deRecordChange, 0);
		}

		#endregion

		#region Bookmarks

		public int BookmarkSize
		{
			get { return FBookmarkSize; }
			set { FBookmarkSize = value; }
		}

		/// <summary>The current record's bookmark as a string of bytes (one char a byte); setting it moves there.</summary>
		public string Bookmark
		{
			get
			{
				// Returns "" when no bookmark is available. Otherwise each byte becomes one char
				// from 0 to 255, so the string length equals BookmarkSize.
				if (!BookmarkAvailable())
				{
					return "";
				}
				IntPtr bookmark = Marshal.AllocHGlobal(Math.Max(BookmarkSize, 1));
				try
				{
					GetBookmarkData(ActiveBuffer(), ref bookmark);
					char[] chars = new char[BookmarkSize];
					for (int i = 0; i < chars.Length; i++)
					{
						chars[i] = (char)Marshal.ReadByte(bookmark, i);
					}
					return new string(chars);
				}
				finally
				{
					Marshal.FreeHGlobal(bookmark);
				}
			}
			set
			{
				// The string is turned back into bytes in an unmanaged block, which is freed after
				// the move even if the move fails.
				IntPtr bookmark = BookmarkStrToPtr(value);
				try
				{
					GotoBookmark(bookmark);
				}
				finally
				{
					Marshal.FreeHGlobal(bookmark);
				}
			}
		}

		internal static IntPtr BookmarkStrToPtr(string Value)
		{
			// The (byte) cast keeps only the low 8 bits of each char, matching the getter's one
			// byte per char. The caller frees the block with FreeHGlobal, and at least one byte is
			// always allocated.
			IntPtr bookmark = Marshal.AllocHGlobal(Math.Max(Value.Length, 1));
			for (int i = 0; i < Value.Length; i++)
			{
				Marshal.WriteByte(bookmark, i, (byte)Value[i]);
			}
			return bookmark;
		}

		protected internal bool BookmarkAvailable()
		{
			// A bookmark exists only in the listed states, when a record is buffered and the
			// active buffer is a real record (bfCurrent); inserted, BOF and EOF buffers have none.
			return FState == TDataSetState.dsBrowse || FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert ||
				FState == TDataSetState.dsCalcFields || FState == TDataSetState.dsFilter || FState == TDataSetState.dsNewValue
				? !IsEmpty() && GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfCurrent : false;
		}

		public virtual IntPtr GetBookmark()
		{
			// Returns IntPtr.Zero when no bookmark is available; the caller releases any other
			// result with FreeBookmark.
			IntPtr result = IntPtr.Zero;
			if (BookmarkAvailable())
			{
				result = Marshal.AllocHGlobal(Math.Max(BookmarkSize, 1));
				GetBookmarkData(ActiveBuffer(), ref result);
			}
			return result;
		}

		public virtual void FreeBookmark(IntPtr Bookmark)
		{
			if (Bookmark != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(Bookmark);
			}
		}

		public void GotoBookmark(IntPtr Bookmark)
		{
			// A zero bookmark is ignored. After the move, Resync with exact and centre modes
			// places the record in the middle of the ring and reports it when it is gone.
			if (Bookmark != IntPtr.Zero)
			{
				CheckBrowseMode();
				DoBeforeScroll();
				InternalGotoBookmark(Bookmark);
				Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
				DoAfterScroll();
			}
		}

		#endregion

		#region Filters, search and lookup

		public virtual bool Filtered
		{
			get { return FFiltered; }
			set { SetFiltered(value); }
		}

		public virtual string Filter
		{
			get { return FFilterText; }
			set { SetFilterText(value); }
		}

		public virtual TFilterOptions FilterOptions
		{
			get { return FFilterOptions; }
			set { SetFilterOptions(value); }
		}

		protected internal virtual void SetFiltered(bool Value)
		{
			FFiltered = Value;
		}

		protected internal virtual void SetFilterText(string Value)
		{
			FFilterText = Value ?? "";
		}

		protected internal virtual void SetFilterOptions(TFilterOptions Value)
		{
			FFilterOptions = Value;
		}

		protected internal virtual void SetOnFilterRecord(TFilterRecordEvent Value)
		{
			FOnFilterRecord = Value;
		}

		/// <summary>
		/// Moves to the first record whose KeyFields equal KeyValues (an object[] for several keys);
		/// a descendant with its own search overrides it. The cursor stays put when nothing matches.
		/// </summary>
		public virtual bool Locate(string KeyFields, object KeyValues, TLocateOptions Options)
		{
			// The search is a linear scan from First with controls disabled. On a miss, the saved
			// position is restored when there was one, and Found records the outcome.
			CheckBrowseMode();
			List<TField> fields = GetFieldList(KeyFields);
			object[] values = KeyValuesArray(KeyValues, fields.Count);
			string saved = Bookmark;
			bool found = false;
			DisableControls();
			try
			{
				First();
				while (!Eof)
				{
					if (RecordMatches(fields, values, Options))
					{
						found = true;
						break;
					}
					Next();
				}
				if (!found && saved.Length > 0)
				{
					Bookmark = saved;
				}
			}
			finally
			{
				EnableControls();
			}
			SetFound(found);
			return found;
		}

		/// <summary>The ResultFields of the first record whose KeyFields equal KeyValues, or null; the cursor does not move.</summary>
		public virtual object Lookup(string KeyFields, object KeyValues, string ResultFields)
		{
			// The keys are matched exactly and case-sensitively (Options 0), and the saved
			// position is restored whether or not a match was found.
			CheckBrowseMode();
			List<TField> fields = GetFieldList(KeyFields);
			object[] values = KeyValuesArray(KeyValues, fields.Count);
			string saved = Bookmark;
			object result = null;
			DisableControls();
			try
			{
				First();
				while (!Eof)
				{
					if (RecordMatches(fields, values, 0))
					{
						result = get_FieldValues(ResultFields);
						break;
					}
					Next();
				}
				if (saved.Length > 0)
				{
					Bookmark = saved;
				}
			}
			finally
			{
				EnableControls();
			}
			return result;
		}

		internal static object[] KeyValuesArray(object KeyValues, int Count)
		{
			object[] values = KeyValues as object[];
			// A lone value is wrapped, as is an object[] passed for a single key field unless it
			// has exactly one item. For example, with one field {1,2} becomes {{1,2}} and {5}
			// stays {5}; with two fields {1,"a"} stays as it is.
			if (values == null || Count == 1 && !(KeyValues is object[] && ((object[])KeyValues).Length == 1))
			{
				values = new object[] { KeyValues };
			}
			return values;
		}

		/// <summary>True when the active record's Fields hold Values under Options (case, partial key).</summary>
		protected internal static bool RecordMatches(IList<TField> Fields, object[] Values, TLocateOptions Options)
		{
			for (int i = 0; i < Fields.Count; i++)
			{
				TField field = Fields[i];
				// A key with no matching value counts as null. A null or DBNull key matches only a
				// null field, and a null field matches nothing else.
				object value = i < Values.Length ? Values[i] : null;
				if (value == null || value is DBNull)
				{
					if (!field.IsNull)
					{
						return false;
					}
					continue;
				}
				if (field.IsNull)
				{
					return false;
				}
				// Text-like types compare as strings, with case folding under loCaseInsensitive
				// and a prefix test under loPartialKey. For example, "smi" with both options
				// matches "Smith".
				if (field.DataType == TFieldType.ftString || field.DataType == TFieldType.ftWideString || field.DataType == TFieldType.ftFixedChar || field.DataType == TFieldType.ftMemo || field.DataType == TFieldType.ftGuid)
				{
					string s = field.AsString;
					string v = Convert.ToString(value);
					StringComparison comparison = (Options & TLocateOptions.loCaseInsensitive) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
					if ((Options & TLocateOptions.loPartialKey) != 0)
					{
						if (!s.StartsWith(v, comparison))
						{
							return false;
						}
					}
					else if (!string.Equals(s, v, comparison))
					{
						return false;
					}
				}
				else if (!ValuesEqual(field.Value, value))
				{
					return false;
				}
			}
			return true;
		}

		internal static bool ValuesEqual(object A, object B)
		{
			// Two nulls are equal, while one null never equals a value.
			if (A == null || B == null)
			{
				return A == B;
			}
			// Convertible values that are not strings compare as DateTime, then bool, then
			// decimal, so an int 1 equals a double 1.0. A failed conversion falls through to
			// comparing both values as strings.
			if (A is IConvertible && B is IConvertible && !(A is string) && !(B is string))
			{
				try
				{
					if (A is DateTime || B is DateTime)
					{
						return Convert.ToDateTime(A) == Convert.ToDateTime(B);
					}
					if (A is bool || B is bool)
					{
						return Convert.ToBoolean(A) == Convert.ToBoolean(B);
					}
					return Convert.ToDecimal(A) == Convert.ToDecimal(B);
				}
				catch (Exception)
				{
				}
			}
			return string.Equals(Convert.ToString(A), Convert.ToString(B));
		}

		public virtual bool FindFirst()
		{
			return FindRecord(true, true);
		}

		public virtual bool FindLast()
		{
			return FindRecord(true, false);
		}

		public virtual bool FindNext()
		{
			return FindRecord(false, true);
		}

		public virtual bool FindPrior()
		{
			return FindRecord(false, false);
		}

		protected internal virtual bool FindRecord(bool Restart, bool GoForward)
		{
			// The base search finds nothing.
			return false;
		}

		#endregion

		#region Data sources and designer

		internal void AddDataSource(TDataSource DataSource)
		{
			// The source is listed and points here before the ring is resized, so its links are
			// counted; only then does it get the state change.
			FDataSources.Add(DataSource);
			DataSource.FDataSet = this;
			UpdateBufferCount();
			DataSource.DataEvent(TDataEvent.deUpdateState, 0);
		}

		internal void RemoveDataSource(TDataSource DataSource)
		{
			// The source is detached before the ring is resized, so its links no longer count.
			DataSource.FDataSet = null;
			FDataSources.Remove(DataSource);
			DataSource.DataEvent(TDataEvent.deUpdateState, 0);
			UpdateBufferCount();
		}

		public bool IsLinkedTo(TDataSource DataSource)
		{
			// Follows the chain of sources through each dataset's GetDataSource, also checking a
			// nested dataset's parent, and returns true when this dataset occurs. A source without
			// a dataset, or the base GetDataSource returning null, ends the walk.
			while (DataSource != null)
			{
				TDataSet dataSet = DataSource.DataSet;
				if (dataSet == null)
				{
					break;
				}
				if (dataSet == this)
				{
					return true;
				}
				if (dataSet.DataSetField != null)
				{
					dataSet = dataSet.DataSetField.DataSet;
					if (dataSet == this)
					{
						return true;
					}
				}
				DataSource = dataSet.GetDataSource();
			}
			return false;
		}

		public virtual TDataSource GetDataSource()
		{
			return null;
		}

		public TDataSetDesigner Designer
		{
			get { return FDesigner; }
		}

		public int BlockReadSize
		{
			get { return FBlockReadSize; }
			set
			{
				// A positive size needs an active dataset and enters dsBlockRead, during which
				// DataEvent does not notify data sources. Zero or less returns to browse only when
				// the dataset is in block read; CloseCursor also resets the size to 0.
				if (value > 0)
				{
					CheckActive();
					SetState(TDataSetState.dsBlockRead);
				}
				else if (FState == TDataSetState.dsBlockRead)
				{
					SetState(TDataSetState.dsBrowse);
				}
				FBlockReadSize = value;
			}
		}

		public bool AutoCalcFields
		{
			get { return FAutoCalcFields; }
			set { FAutoCalcFields = value; }
		}

		public TDataSet ParentDataSet
		{
			get { return FParentDataSet; }
		}

		public TList NestedDataSets
		{
			get { return FNestedDataSets; }
		}

		public int FieldNoOfs
		{
			get { return FFieldNoOfs; }
		}

		public int GetFieldNoOfs()
		{
			return FFieldNoOfs;
		}

		#endregion

		#region Class reference

		[CLSCompliant(false), ComVisible(false)]
		public class TDataSetClass : ObjectClassType
		{
			public static TDataSetClass DataSetClassRef;

			/// <summary>
			/// Creates the shared class reference and makes sure TDataSet's own static constructor
			/// has run.
			/// </summary>
			static TDataSetClass()
			{
				DataSetClassRef = new TDataSetClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDataSet).TypeHandle);
			}

			public TDataSetClass()
			{
				FInstanceTypeHandle = typeof(TDataSet).TypeHandle;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				// Creates an instance of InstanceType through its one-argument constructor,
				// passing AOwner.
				return Activator.CreateInstance(InstanceType, new object[] { AOwner });
			}
		}

		#endregion
	}
}
