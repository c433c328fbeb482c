/*
 * Connects a client-side in-memory dataset to a native dataset engine, which it reaches through
 * the IDSBase and IDSCursor interfaces. The methods here create those engine objects and turn
 * field and index definitions into the engine's descriptor structs. They also install expression
 * and callback filters, serve the callbacks the engine makes for calculated fields, filtering and
 * change notices, and move data packets to and from variants. InitBufferPointers lays out each
 * record buffer, and GetActiveRecBuf picks which buffer field access uses according to State.
 * Because of that, the temporary states set by the callbacks redirect field reads to the engine's
 * buffers. A detail dataset follows its master through MasterChanged, and a nested dataset sends
 * row requests up through its FParentDataSet chain.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using System;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl {
	[TUnitName("Elrevia.Vcl.DBClient")]
	public partial class TCustomClientDataSet : TDataSet {
		/// <summary>
		/// Holds one TList per slot, read by GetActiveAggs; ClearActiveAggs frees each inner list
		/// and empties this list.
		/// </summary>
		internal TList FActiveAggLists;  // size:4
		/// <summary>
		/// Holds one bit per changed field; DoAggUpdates compares these bits with each aggregate's
		/// DependentFields and then clears every bit.
		/// </summary>
		internal TBits FAggFieldsUpdated;  // size:4
		internal bool FAggFieldsInit;  // size:1
		/// <summary>
		/// The sizes and offsets of the aggregate areas at the tail of each record buffer;
		/// InitBufferPointers derives both offsets from the sizes.
		/// </summary>
		internal int FAggFieldsSize;  // size:4
		internal int FAggGrpIndOfs;  // size:4
		internal int FAggFieldsOfs;  // size:4
		internal int FAggGrpIndSize;  // size:4
		internal TAggregates FAggregates;  // size:4
		internal bool FAggregatesActive;  // size:1
		internal TDBBufferList FBufferManager;  // size:4
		internal string FCommandText;  // size:4
		internal bool FDisableStringTrim;  // size:1
		internal TDSBaseWrapper FDSBase;  // size:4
		internal TCursorWrapper FDSCursor;  // size:4
		internal TDataSetOptions FDSOptions;  // size:1
		internal IDSCursor FFindCursor;  // size:4
		/// <summary>
		/// When set, GetProviderEOF copies ProviderEOF from this dataset instead of keeping its own
		/// value.
		/// </summary>
		internal TCustomClientDataSet FCloneSource;  // size:4
		internal TCustomClientDataSet FReconcileDataSet;  // size:4
		/// <summary>
		/// Holds a packet while the dataset is inactive; GetData and GetDataSize read it, and
		/// ClearSavedPacket frees its contents but keeps the wrapper.
		/// </summary>
		internal TDataPacketWrapper FSavedPacket;  // size:4
		/// <summary>
		/// Reused by every GetDelta call; the previous delta packet is freed before a new one is
		/// streamed into it.
		/// </summary>
		internal TDataPacketWrapper FDeltaPacket;  // size:4
		internal TParams FParams;  // size:4
		internal TIndexDefs FIndexDefs;  // size:4
		internal string FIndexName;  // size:4
		internal string FFileName;  // size:4
		/// <summary>
		/// Points at the engine's candidate record only while FilterCallback runs, so that field
		/// reads in state dsFilter see that record.
		/// </summary>
		internal IntPtr FFilterBuffer;  // size:4
		internal int FGroupingLevel;  // size:4
		/// <summary>
		/// Holds the bookmark bytes of the parent record last seen by a nested dataset;
		/// MasterChanged compares them to spot a parent move.
		/// </summary>
		internal byte[] FLastParentBM;  // size:4
		internal TMasterDataLink FMasterLink;  // size:4
		internal int[] FIndexFieldMap;  // size:4
		/// <summary>
		/// Indexed by FKeyBuffer; in state dsSetKey the selected buffer's Data becomes the active
		/// record buffer.
		/// </summary>
		internal TCDSKeyBuffer[] FKeyBuffers;  // size:4
		internal TKeyIndex FKeyBuffer;  // size:1
		/// <summary>
		/// The buffers that field reads use in the states dsNewValue, dsOldValue and dsCurValue.
		/// </summary>
		internal IntPtr FNewValueBuffer;  // size:4
		internal IntPtr FOldValueBuffer;  // size:4
		internal IntPtr FCurValueBuffer;  // size:4
		internal int FIndexFieldCount;  // size:4
		internal int FIndexGroupingLevel;  // size:4
		internal IAppServer FAppServer;  // size:4
		internal string FProviderName;  // size:4
		internal TCustomRemoteServer FRemoteServer;  // size:4
		internal int FPacketRecords;  // size:4
		internal int FConstDisableCount;  // size:4
		internal int FMaxAggGroupingLevel;  // size:4
		/// <summary>
		/// The parent of a nested dataset; InternalFetch follows this chain up to the topmost
		/// dataset.
		/// </summary>
		internal TCustomClientDataSet FParentDataSet;  // size:4
		internal ushort FKeySize;  // size:2
		/// <summary>
		/// Record buffer layout, filled in by InitBufferPointers; FRecBufSize is the total length
		/// of a buffer.
		/// </summary>
		internal int FRecordSize;  // size:4
		internal int FBookmarkOfs;  // size:4
		internal int FRecInfoOfs;  // size:4
		internal int FRecBufSize;  // size:4
		internal bool FReadOnly;  // size:1
		/// <summary>
		/// Chooses whether FIndexName holds a list of field names (true) or an index name (false).
		/// </summary>
		internal bool FFieldsIndex;  // size:1
		internal bool FCanModify;  // size:1
		internal bool FInReconcileCallback;  // size:1
		internal bool FNotifyCallback;  // size:1
		internal pfCHANGECallBack FNotifyCallbackDelegate;  // size:4
		internal bool FOpeningFile;  // size:1
		internal bool FProviderEOF;  // size:1
		internal bool FFetchOnDemand;  // size:1
		internal bool FStoreDefs;  // size:1
		internal bool FSavePacketOnClose;  // size:1
		internal TReconcileErrorEvent FOnReconcileError;  // size:4
		internal TUpdateStatusSet FStatusFilter;  // size:1
		internal TRemoteEvent FBeforeApplyUpdates;  // size:4
		internal TRemoteEvent FAfterApplyUpdates;  // size:4
		internal TRemoteEvent FBeforeGetRecords;  // size:4
		internal TRemoteEvent FAfterGetRecords;  // size:4
		internal TRemoteEvent FBeforeRowRequest;  // size:4
		internal TRemoteEvent FAfterRowRequest;  // size:4
		internal TRemoteEvent FBeforeExecute;  // size:4
		internal TRemoteEvent FAfterExecute;  // size:4
		internal TRemoteEvent FBeforeGetParams;  // size:4
		internal TRemoteEvent FAfterGetParams;  // size:4
		internal TConnectionBroker FConnectionBroker;  // size:4
		internal pfDSCalcField FCalcFieldsCallbackDelegate;  // size:4
		internal pfDSFilter FFilterCallbackDelegate;  // size:4
		internal pfDSReconcile_MD FReconcileCallbackDelegate;  // size:4
		internal bool FRanged;  // size:1

		/// <summary>
		/// Replaces any existing expression filter; a null or empty Expr only removes the filter.
		/// The parser compiles the expression into a byte block, which is copied to unmanaged
		/// memory for AddFilter. AddFilter writes the new handle into FDSCursor.FExprFilter.
		/// </summary>
		internal void AddExprFilter(string Expr, TFilterOptions Options) {
			if (ExprFilter != IntPtr.Zero)
				DSCursor.DropFilter(ExprFilter);
			// The wrapper must exist before its FExprFilter field can be passed by ref further
			// down.
			if (FDSCursor == null)
				FDSCursor = new TCursorWrapper();
			if (!string.IsNullOrEmpty(Expr)) {
				TExprParser parser = new TExprParser(this, Expr, Options, TParserOptions.poExtSyntax, "", null, Elrevia.Vcl.Units.DSIntf.FieldTypeMap);
				try {
					CheckProviderEOF();
					IntPtr filterData = Marshal.AllocHGlobal(parser.DataSize);
					try {
						Marshal.Copy(parser.FilterData, 0, filterData, parser.DataSize);
						Check(DSCursor.AddFilter(filterData, (uint)parser.DataSize, ref FDSCursor.FExprFilter));
					} finally {
						// The unmanaged copy is freed whether or not AddFilter succeeds.
						Marshal.FreeHGlobal(filterData);
					}
				} finally {
					parser.Free();
				}
			}
		}

		/// <summary>
		/// Drops the current function filter, if any, before SetFilterCallback installs the
		/// callback filter again.
		/// </summary>
		internal void AddFuncFilter() {
			if (FuncFilter != IntPtr.Zero)
				DSCursor.DropFilter(FuncFilter);
			CheckProviderEOF();
			if (FDSCursor == null)
				FDSCursor = new TCursorWrapper();
			SetFilterCallback();
		}

		/// <summary>
		/// The engine calls this for each record whose calculated fields it needs. State
		/// dsInternalCalc makes field access use CalcBuffer. Any exception is caught and discarded,
		/// and the result is always 0.
		/// </summary>
		internal ushort CalcFieldsCallBack(int ClientData, IntPtr RecBuf) {
			try {
				TDataSetState saveState = SetTempState(TDataSetState.dsInternalCalc);
				try {
					CalculateFields(RecBuf);
				} finally {
					// The previous state is restored even when CalculateFields throws.
					RestoreState(saveState);
				}
			} catch (Exception) {
			}
			return 0;
		}

		/// <summary>
		/// Copies optional per-field parameters from the engine onto the Fields, looked up by
		/// FieldNo. ORIGIN sets Origin, PROVFLAGS sets ProviderFlags, and a FIELDPROPS byte array
		/// is read as a property list into the field. A null or clear value leaves that property
		/// unchanged.
		/// </summary>
		internal void CheckFieldProps() {
			object value;
			StreamReader reader;
			TMemoryStream stream = new TMemoryStream();
			try {
				for (int i = 0, count = FieldCount; i < count; i++) {
					TField field = Fields.get_Fields(i);
					if (field is TObjectField)
						LoadObjectFieldTypes(this, (TObjectField)field);
					value = InternalGetOptionalParam("ORIGIN", field.FieldNo);
					if (!Elrevia.Vcl.Units.Variants.VarIsNull(value) && !Elrevia.Vcl.Units.Variants.VarIsClear(value))
						field.Origin = Elrevia.Vcl.Units.Variants.VarToStr(value);
					value = InternalGetOptionalParam("PROVFLAGS", field.FieldNo);
					if (!Elrevia.Vcl.Units.Variants.VarIsNull(value) && !Elrevia.Vcl.Units.Variants.VarIsClear(value))
						field.ProviderFlags = (TProviderFlags)(byte)Convert.ToInt32(value);
					value = InternalGetOptionalParam("FIELDPROPS", field.FieldNo);
					// One memory stream is reused for every field; its contents are cleared after
					// each field's properties are read.
					if (!Elrevia.Vcl.Units.Variants.VarIsNull(value) && !Elrevia.Vcl.Units.Variants.VarIsClear(value) && Elrevia.Vcl.Units.Variants.VarIsArray(value)) {
						byte[] props = (byte[])value;
						stream.Size = props == null ? 0 : props.Length;
						stream.Position = 0;
						stream.Write(props, (int)stream.Size);
						stream.Position = 0;
						value = Elrevia.Vcl.Units.Variants.Null();
						reader = new StreamReader(stream, 1024);
						try {
							reader.ReadListBegin();
							while (!reader.EndOfList())
								reader.ReadProperty(field);
						} finally {
							stream.Clear();
							reader.Free();
						}
					}
				}
			} finally {
				stream.Free();
			}
		}

		/// <summary>
		/// Acts only when the master link is active and names at least one field; the cursor range
		/// is then limited to the master's current values.
		/// </summary>
		internal void CheckMasterRange() {
			if (FMasterLink.Active && FMasterLink.Fields.Count > 0) {
				SetLinkRanges(FMasterLink.Fields);
				SetCursorRange();
				if (FetchOnDemand)
					CheckDetailRecords();
			}
		}

		internal void ClearActiveAggs() {
			if (FActiveAggLists != null) {
				for (int i = 0, count = FActiveAggLists.Count; i < count; i++) {
					if (FActiveAggLists.get_Items(i) != null)
						(FActiveAggLists.get_Items(i) as TList).Free();
				}
				FActiveAggLists.Clear();
			}
		}

		internal void ClearSavedPacket() {
			if (FSavedPacket != null)
				Elrevia.Vcl.Units.DSIntf.FreeDataPacket(ref FSavedPacket.FPacket);
		}

		/// <summary>
		/// Drops each engine aggregate that has a nonzero handle, but only while a cursor exists.
		/// Every aggregate's handle and in-use flag are reset either way. Then it frees the
		/// TAggregate objects attached to aggregate fields and marks aggregate fields as not
		/// initialised.
		/// </summary>
		internal void CloseAggs() {
			for (int i = 0, count = FAggregates.Count; i < count; i++) {
				if (FAggregates[i].AggHandle != 0 && DSCursor != null)
					DSCursor.DropAggregate(FAggregates[i].AggHandle);
				FAggregates[i].AggHandle = 0;
				FAggregates[i].FInUse = false;
			}
			for (int i = 0, count = AggFields.Count; i < count; i++) {
				TAggregateField field = (TAggregateField)AggFields.get_Fields(i);
				if (field.Handle != null) {
					(field.Handle as TAggregate).Free();
					field.Handle = null;
				}
			}
			FAggFieldsInit = false;
		}

		/// <summary>
		/// Creates the engine object from its class id and interface id; the `as` cast yields null
		/// if the object does not implement IDSBase.
		/// </summary>
		internal IDSBase CreateDSBase() {
			object obj;
			Guid clsid = new Guid(Elrevia.Vcl.Units.DSIntf.CLSID_DSBase);
			Elrevia.Vcl.Units.DSIntf.CreateDbClientObject(clsid, new Guid("9E8D2FA2-591C-11D0-BF52-0020AF32BD64"), out obj);
			return obj as IDSBase;
		}

		/// <summary>
		/// A cursor either clones SourceCursor, sharing its position and settings, or starts fresh
		/// on DSBase; the status of that call goes through Check.
		/// </summary>
		internal IDSCursor CreateDSCursor(IDSCursor SourceCursor) {
			object obj;
			Guid clsid = new Guid(Elrevia.Vcl.Units.DSIntf.CLSID_DSCursor);
			Elrevia.Vcl.Units.DSIntf.CreateDbClientObject(clsid, new Guid("9E8D2FA4-591C-11D0-BF52-0020AF32BD64"), out obj);
			IDSCursor cursor = obj as IDSCursor;
			if (SourceCursor != null)
				Check(cursor.CloneCursor(SourceCursor));
			else
				Check(cursor.InitCursor(DSBase));
			return cursor;
		}

		/// <summary>
		/// Fills an engine field descriptor. ftWideString gets a fixed type code, and other types
		/// go through FieldTypeMap. Only the listed types set iUnits1 or iUnits2.
		/// </summary>
		internal void EncodeFieldDesc(ref DSFLDDesc FieldDesc, string Name, TFieldType DataType, int Size, int Precision, bool Calculated, TFieldAttributes Attributes) {
			FieldDesc.szName = Name;
			if (DataType == TFieldType.ftWideString)
				FieldDesc.iFldType = 0x1007;
			else
				FieldDesc.iFldType = Elrevia.Vcl.Units.DSIntf.FieldTypeMap[(int)DataType];
			FieldDesc.iFldSubType = Elrevia.Vcl.Units.DSIntf.FldSubTypeMap[(int)DataType];
			FieldDesc.bCalculated = (LongBool)(Calculated ? -1 : 0);
			FieldDesc.iFldAttr = (int)Attributes;
			switch (DataType) {
			case TFieldType.ftString:
			case TFieldType.ftBytes:
			case TFieldType.ftVarBytes:
			case TFieldType.ftBlob:
			case TFieldType.ftMemo:
			case TFieldType.ftGraphic:
			case TFieldType.ftFmtMemo:
			case TFieldType.ftParadoxOle:
			case TFieldType.ftDBaseOle:
			case TFieldType.ftTypedBinary:
			case TFieldType.ftFixedChar:
			case TFieldType.ftADT:
			case TFieldType.ftArray:
			case TFieldType.ftDataSet:
			case TFieldType.ftOraBlob:
			case TFieldType.ftOraClob:
			case TFieldType.ftGuid:
				FieldDesc.iUnits1 = Size;
				break;
			case TFieldType.ftWideString:
				// Wide strings give a byte length: Size 20 gives iUnits1 40.
				FieldDesc.iUnits1 = Size * 2;
				break;
			case TFieldType.ftBCD:
			case TFieldType.ftFMTBcd:
				// Precision outside 1..32 falls back to 32; for example, Precision 0 or 40 gives
				// 32, while 10 stays 10. Size goes to iUnits2.
				if (Precision > 0 && Precision <= 32)
					FieldDesc.iUnits1 = Precision;
				else
					FieldDesc.iUnits1 = 32;
				FieldDesc.iUnits2 = Size;
				break;
			}
		}

		/// <summary>
		/// Fills an engine index descriptor from a list of field names. The ixDescending and
		/// ixCaseInsensitive options apply to every key field only when no per-field list is given.
		/// A non-empty DescFields or CaseInsFields instead marks single entries.
		/// </summary>
		internal void EncodeIndexDesc(ref DSIDXDesc IndexDesc, string Name, string Fields, string DescFields, string CaseInsFields, TIndexOptions Options) {
			IndexDesc.szName = Name;
			IndexDesc.bUnique = (LongBool)((Options & TIndexOptions.ixUnique) != 0 ? -1 : 0);
			int descending = (Options & TIndexOptions.ixDescending) != 0 && string.IsNullOrEmpty(DescFields) ? -1 : 0;
			int caseInsensitive = (Options & TIndexOptions.ixCaseInsensitive) != 0 && string.IsNullOrEmpty(CaseInsFields) ? -1 : 0;
			int pos = 1;
			// ExtractFieldName moves the 1-based pos past each name. Key fields are appended from
			// the current iFields value, and any beyond 16 are ignored.
			while (pos <= (Fields == null ? 0 : Fields.Length) && IndexDesc.iFields < 16) {
				IndexDesc.iKeyFields[IndexDesc.iFields] = FieldDefList.FieldByName(Elrevia.Vcl.Units.Db.ExtractFieldName(Fields, ref pos)).FieldNo;
				IndexDesc.bDescending[IndexDesc.iFields] = descending;
				IndexDesc.bCaseInsensitive[IndexDesc.iFields] = caseInsensitive;
				IndexDesc.iFields++;
			}
			pos = 1;
			while (pos <= (DescFields == null ? 0 : DescFields.Length))
				IndexDesc.bDescending[CheckIndexField(ref IndexDesc, this, Elrevia.Vcl.Units.Db.ExtractFieldName(DescFields, ref pos))] = 1;
			pos = 1;
			while (pos <= (CaseInsFields == null ? 0 : CaseInsFields.Length))
				IndexDesc.bCaseInsensitive[CheckIndexField(ref IndexDesc, this, Elrevia.Vcl.Units.Db.ExtractFieldName(CaseInsFields, ref pos))] = 1;
		}

		/// <summary>
		/// The engine calls this for each candidate record. State dsFilter and FFilterBuffer make
		/// field reads in OnFilterRecord see that record. The record is accepted unless the handler
		/// clears accept.
		/// </summary>
		internal LongBool FilterCallback(int ClientData, IntPtr RecBuf) {
			TDataSetState saveState = SetTempState(TDataSetState.dsFilter);
			FFilterBuffer = RecBuf;
			bool accept = true;
			try {
				get_OnFilterRecord().Invoke(this, ref accept);
			} catch (Exception) {
				if (Elrevia.Vcl.Units.Classes.ApplicationHandleException != null)
					Elrevia.Vcl.Units.Classes.ApplicationHandleException.Invoke(this);
			}
			RestoreState(saveState);
			// Returns -1 for an accepted record and 0 for a rejected one.
			return (LongBool)(accept ? -1 : 0);
		}

		/// <summary>
		/// Fires OnUpdate on active, in-use aggregates. With IsUpdate false every such aggregate
		/// fires. With IsUpdate true only those whose DependentFields overlap the changed-field
		/// bits fire. All bits are cleared afterwards.
		/// </summary>
		internal void DoAggUpdates(bool IsUpdate) {
			for (int i = 0, count = FAggregates.Count; i < count; i++) {
				TAggregate aggregate = FAggregates[i];
				if (aggregate.get_OnUpdate() != null && aggregate.Active && aggregate.InUse) {
					if (!IsUpdate || BitsOverlap(FAggFieldsUpdated, aggregate.DependentFields))
						aggregate.get_OnUpdate().Invoke(aggregate);
				}
			}
			for (int i = 0, count = FAggFieldsUpdated.Size; i < count; i++)
				FAggFieldsUpdated.set_Bits(i, false);
		}

		internal TList GetActiveAggs(int Index) {
			// Returns null for an index at or past the end of the list.
			if (Index < FActiveAggLists.Count)
				return FActiveAggLists.get_Items(Index) as TList;
			return null;
		}

		/// <summary>
		/// Picks the buffer that field access uses in the current State, and returns false when
		/// there is none. Examples are an empty dataset in browse mode, or a state with no case
		/// here.
		/// </summary>
		internal bool GetActiveRecBuf(ref IntPtr RecBuf) {
			switch (State) {
			case TDataSetState.dsBrowse:
			case TDataSetState.dsBlockRead:
				if (IsEmpty())
					RecBuf = IntPtr.Zero;
				else
					RecBuf = ActiveBuffer();
				break;
			case TDataSetState.dsEdit:
			case TDataSetState.dsInsert:
				RecBuf = ActiveBuffer();
				break;
			case TDataSetState.dsSetKey:
				RecBuf = FKeyBuffers[(int)FKeyBuffer].Data;
				break;
			case TDataSetState.dsCalcFields:
			case TDataSetState.dsInternalCalc:
				RecBuf = CalcBuffer;
				break;
			case TDataSetState.dsFilter:
				RecBuf = FFilterBuffer;
				break;
			case TDataSetState.dsNewValue:
				RecBuf = FNewValueBuffer;
				break;
			case TDataSetState.dsOldValue:
				// With no separate old-value buffer, old values are read from the current record
				// buffer.
				if (FOldValueBuffer != IntPtr.Zero)
					RecBuf = FOldValueBuffer;
				else
					RecBuf = GetCurrentRecordBuffer(this);
				break;
			case TDataSetState.dsCurValue:
				RecBuf = FCurValueBuffer;
				break;
			default:
				RecBuf = IntPtr.Zero;
				break;
			}
			return RecBuf != IntPtr.Zero;
		}

		/// <summary>
		/// Each aggregate field in use takes a one-byte flag followed by its value, starting at
		/// FAggFieldsOfs + RecBufOfs. For example, offsets 100 and 8 put the flag at byte 108 and
		/// the value from byte 109. The flag is 0 when a value was read and is not blank, and 1
		/// otherwise.
		/// </summary>
		internal void GetAggFieldData(IntPtr Buffer) {
			LongBool blank = default(LongBool);
			for (int i = 0, count = AggFields.Count; i < count; i++) {
				TAggregate aggregate = (AggFields.get_Fields(i) as TAggregateField).Handle as TAggregate;
				if (aggregate != null && aggregate.InUse) {
					IntPtr aggBuf = new IntPtr(Buffer.ToInt64() + FAggFieldsOfs + aggregate.RecBufOfs);
					if (aggregate.InUse && aggregate.Active && DSCursor.GetAggregateValue(aggregate.AggHandle, new IntPtr(aggBuf.ToInt64() + 1), ref blank) == 0 && (int)blank == 0)
						Marshal.WriteByte(aggBuf, 0);
					else
						Marshal.WriteByte(aggBuf, 1);
				}
			}
		}

		/// <summary>
		/// Returns 0 while the dataset is inactive; the property is read through a 4-byte unmanaged
		/// buffer that is freed afterwards.
		/// </summary>
		internal int GetChangeCount() {
			if (!Active)
				return 0;
			IntPtr prop = Marshal.AllocHGlobal(4);
			try {
				Check(DSBase.GetProp(DSProp.dspropNOOFCHANGES, prop));
				return Marshal.ReadInt32(prop);
			} finally {
				Marshal.FreeHGlobal(prop);
			}
		}

		[return: OleVariant]
		internal object GetData() {
			object data = null;
			IntPtr packet;
			if (Active) {
				CheckBrowseMode();
				DSBase.SetProp(DSProp.dspropXML_STREAMMODE, 0u);
				Check(DSBase.StreamDS(out packet));
			} else if (FSavedPacket != null) {
				packet = FSavedPacket.FPacket;
			} else {
				packet = IntPtr.Zero;
			}
			Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(packet, ref data);
			return data;
		}

		/// <summary>
		/// A nested dataset (DataSetField set) reports -1. An active dataset saves a binary packet
		/// only to measure it and then frees it with ClearSavedPacket. An inactive one measures its
		/// saved packet, or reports 0 if there is none.
		/// </summary>
		internal int GetDataSize() {
			int size;
			if (DataSetField != null) {
				size = -1;
			} else if (Active) {
				SaveDataPacket(TDataPacketFormat.dfBinary);
				if (FSavedPacket != null && FSavedPacket.FPacket != IntPtr.Zero)
					size = Elrevia.Vcl.Units.DSIntf.DataPacketSize(FSavedPacket.FPacket);
				else
					size = 0;
				ClearSavedPacket();
			} else if (FSavedPacket != null && FSavedPacket.FPacket != IntPtr.Zero) {
				size = Elrevia.Vcl.Units.DSIntf.DataPacketSize(FSavedPacket.FPacket);
			} else {
				size = 0;
			}
			return size;
		}

		[return: OleVariant]
		internal object GetDelta() {
			CheckBrowseMode();
			object delta = null;
			IDSBase deltaBase;
			Check(DSBase.GetDelta(out deltaBase));
			if (FDeltaPacket != null)
				Elrevia.Vcl.Units.DSIntf.FreeDataPacket(ref FDeltaPacket.FPacket);
			else
				FDeltaPacket = new TDataPacketWrapper();
			Check(deltaBase.StreamDS(out FDeltaPacket.FPacket));
			Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(FDeltaPacket.FPacket, ref delta);
			return delta;
		}

		/// <summary>
		/// The four getters from here on return null or IntPtr.Zero while their wrapper is absent,
		/// so callers can test them before the cursor exists.
		/// </summary>
		internal IDSBase GetDSBase() {
			return FDSBase != null ? FDSBase.FDSBase : null;
		}

		internal IDSCursor GetDSCursor() {
			return FDSCursor != null ? FDSCursor.FCursor : null;
		}

		internal IntPtr GetExprFilter() {
			return FDSCursor != null ? FDSCursor.FExprFilter : IntPtr.Zero;
		}

		internal IntPtr GetFuncFilter() {
			return FDSCursor != null ? FDSCursor.FFuncFilter : IntPtr.Zero;
		}

		internal TIndexDefs GetIndexDefs() {
			if (FIndexDefs == null)
				FIndexDefs = new TIndexDefs(this);
			return FIndexDefs;
		}

		/// <summary>
		/// Together with GetIndexName, returns FIndexName from exactly one of the two getters; the
		/// other returns an empty string.
		/// </summary>
		internal string GetIndexFieldNames() {
			return FFieldsIndex ? FIndexName : "";
		}

		internal string GetIndexName() {
			return FFieldsIndex ? "" : FIndexName;
		}

		internal bool GetLogChanges() {
			CheckBrowseMode();
			IntPtr prop = Marshal.AllocHGlobal(4);
			try {
				Check(DSBase.GetProp(DSProp.dspropLOGCHANGES, prop));
				return Marshal.ReadInt32(prop) != 0;
			} finally {
				Marshal.FreeHGlobal(prop);
			}
		}

		internal string GetMasterFields() {
			return FMasterLink.FieldNames;
		}

		/// <summary>
		/// A clone refreshes its cached flag from its source on every call.
		/// </summary>
		internal bool GetProviderEOF() {
			if (FCloneSource != null)
				FProviderEOF = FCloneSource.ProviderEOF;
			return FProviderEOF;
		}

		internal int GetSavePoint() {
			CheckBrowseMode();
			IntPtr prop = Marshal.AllocHGlobal(4);
			try {
				DSBase.GetProp(DSProp.dspropGETSAVEPOINT, prop);
				return Marshal.ReadInt32(prop);
			} finally {
				Marshal.FreeHGlobal(prop);
			}
		}

		internal bool GetHasAppServer() {
			return FAppServer != null;
		}

		/// <summary>
		/// Lays out each record buffer in this order: engine record, calculated fields, record
		/// info, bookmark, aggregate group indicators, aggregate fields. For example, FRecordSize
		/// 100 and CalcFieldsSize 20 put the record info at 120. With GetProps false, the stored
		/// record and bookmark sizes are reused.
		/// </summary>
		internal unsafe void InitBufferPointers(bool GetProps) {
			DSProps props = default(DSProps);
			props.__Initialize__();
			if (GetProps) {
				Check(DSCursor.GetCursorProps(ref props));
				BookmarkSize = props.iBookMarkSize;
				// Resizes FLastParentBM to the new bookmark size and keeps as many old bytes as
				// fit.
				byte[] lastParentBM = new byte[BookmarkSize < 0 ? 0 : BookmarkSize];
				if (FLastParentBM != null)
					Array.Copy(FLastParentBM, lastParentBM, Math.Min(FLastParentBM.Length, lastParentBM.Length));
				FLastParentBM = lastParentBM;
				FRecordSize = props.iRecBufSize;
			}
			FRecInfoOfs = FRecordSize + CalcFieldsSize;
			FBookmarkOfs = FRecInfoOfs + sizeof(TCDSRecInfo);
			FAggGrpIndOfs = FBookmarkOfs + BookmarkSize;
			FAggFieldsOfs = FAggGrpIndOfs + FAggGrpIndSize;
			FRecBufSize = FAggFieldsOfs + FAggFieldsSize;
		}

		/// <summary>
		/// Turns the engine's group position into gbFirst, gbMiddle and gbLast flags. Any status
		/// other than the three accepted ones gives an empty set, as does an unlisted state.
		/// </summary>
		internal TGroupPosInds InternalGetGroupState(int Level) {
			TGroupPosInds result = default(TGroupPosInds);
			GROUPSTATE groupState = default(GROUPSTATE);
			ushort status = DSCursor.GetSubGroupState((uint)Level, ref groupState);
			if (status == 0 || status == 0x2201 || status == 0x2202) {
				switch (groupState) {
				case GROUPSTATE.grSTATEMIDDLE:
					result = TGroupPosInds.gbMiddle;
					break;
				case GROUPSTATE.grSTATEFIRST:
					result = TGroupPosInds.gbFirst;
					break;
				case GROUPSTATE.grSTATELAST:
					result = TGroupPosInds.gbLast;
					break;
				case GROUPSTATE.grSTATEFIRSTLAST:
					result = TGroupPosInds.gbFirst | TGroupPosInds.gbLast;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a row request packet for the current record from Options and sends it through the
		/// topmost parent's DoRowRequest. It then refreshes the record from the reply and rereads
		/// it into the active buffer.
		/// </summary>
		internal void InternalFetch(TFetchOptions Options) {
			if (DSCursor == null)
				CheckActive();
			UpdateCursorPos();
			TDataPacketWrapper packet = new TDataPacketWrapper();
			Check(DSCursor.GetRowRequestPacket(
				(LongBool)((Options & TFetchOptions.foRecord) != 0 ? -1 : 0),
				(LongBool)((Options & TFetchOptions.foBlobs) != 0 ? -1 : 0),
				(LongBool)((Options & TFetchOptions.foDetails) != 0 ? -1 : 0),
				(LongBool)(-1),
				out packet.FPacket));
			object data = null;
			Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(packet.FPacket, ref data);
			TCustomClientDataSet rootDataSet = this;
			while (rootDataSet.FParentDataSet != null)
				rootDataSet = rootDataSet.FParentDataSet;
			data = rootDataSet.DoRowRequest(data, (byte)Options);
			// The cursor position is synced again before the refresh is applied.
			UpdateCursorPos();
			Check(DSCursor.RefreshRecord(Elrevia.Vcl.Units.DSIntf.VarToDataPacket(data)));
			if (Active) {
				DSCursor.GetCurrentRecord(ActiveBuffer());
				// A full dataset-change event fires only when Options is exactly foDetails.
				if (Options == TFetchOptions.foDetails)
					DataEvent(TDataEvent.deDataSetChange, 0);
			}
		}

		/// <summary>
		/// A linked detail (no DataSetField) applies a range from the master fields. A nested
		/// dataset goes to First while its parent is inserting. Otherwise it compares the parent's
		/// bookmark with FLastParentBM: on a change it fetches details if needed, moves to First
		/// and stores the new bookmark; if unchanged it only resyncs.
		/// </summary>
		internal void MasterChanged(object Sender) {
			CheckBrowseMode();
			if (DataSetField == null) {
				SetLinkRanges(FMasterLink.Fields);
				ApplyRange();
				if (FetchOnDemand)
					CheckDetailRecords();
			} else if (FParentDataSet.State == TDataSetState.dsInsert) {
				First();
			} else {
				int parentBookmarkSize = FParentDataSet.BookmarkSize;
				byte[] bookmark = new byte[parentBookmarkSize < 0 ? 0 : parentBookmarkSize];
				IntPtr parentBuffer = FParentDataSet.ActiveBuffer();
				Marshal.Copy(new IntPtr(parentBuffer.ToInt64() + FParentDataSet.FBookmarkOfs), bookmark, 0, FParentDataSet.BookmarkSize);
				if (!Elrevia.Vcl.Units.DBClient.SameBookmarkBits(FLastParentBM, bookmark)) {
					if (FetchOnDemand)
						CheckDetailRecords();
					First();
					parentBookmarkSize = FParentDataSet.BookmarkSize;
					FLastParentBM = new byte[parentBookmarkSize < 0 ? 0 : parentBookmarkSize];
					parentBuffer = FParentDataSet.ActiveBuffer();
					Marshal.Copy(new IntPtr(parentBuffer.ToInt64() + FParentDataSet.FBookmarkOfs), FLastParentBM, 0, FParentDataSet.BookmarkSize);
				} else {
					UpdateCursorPos();
					Resync(default(TResyncMode));
				}
			}
		}

		/// <summary>
		/// When the master link is disabled, the range taken from it is cancelled.
		/// </summary>
		internal void MasterDisabled(object Sender) {
			CancelRange();
		}

		/// <summary>
		/// Change notice from the engine, acted on only in browse mode; the cursor is synced before
		/// and after the resync, and exceptions are discarded.
		/// </summary>
		internal void NotifyCallback(int ClientData) {
			try {
				if (State == TDataSetState.dsBrowse) {
					UpdateCursorPos();
					Resync(default(TResyncMode));
					UpdateCursorPos();
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Reads a data packet from Stream, passing true as the second argument of ReadDataPacket.
		/// </summary>
		internal void ReadData(TStream Stream) {
			ReadDataPacket(Stream, true);
		}
	}
}
#region Comments
//       packages/VCL/DBCLIENT.PAS
//  773:   TCustomClientDataSet = class(TDataSet)
//  777:     FActiveAggLists: TList;
//  778:     FAggFieldsUpdated: TBits;
//  779:     FAggFieldsInit: Boolean;
//  780:     FAggFieldsSize: Integer;
//  781:     FAggGrpIndOfs: Integer;
//  782:     FAggFieldsOfs: Integer;
//  783:     FAggGrpIndSize: Integer;
//  784:     FAggregates: TAggregates;
//  785:     FAggregatesActive: Boolean;
//  786:     FBufferManager: TDBBufferList;
//  787:     FCommandText: string;
//  788:     FDisableStringTrim: Boolean;
//  789:     FDSBase: TDSBaseWrapper;
//  790:     FDSCursor: TCursorWrapper;
//  791:     FDSOptions: TDataSetOptions;
//  792:     FFindCursor: IDSCursor;
//  793:     FCloneSource: TCustomClientDataSet;
//  794:     FReconcileDataSet: TCustomClientDataSet;
//  795:     FSavedPacket: TDataPacketWrapper;
//  796:     FDeltaPacket: TDataPacketWrapper;
//  797:     FParams: TParams;
//  798:     FIndexDefs: TIndexDefs;
//  799:     FIndexName: string;
//  800:     FFileName: string;
//  801:     FFilterBuffer: PChar;
//  802:     FGroupingLevel: Integer;
//  803:     FLastParentBM: TBytes;
//  804:     FMasterLink: TMasterDataLink;
//  805:     FIndexFieldMap: TIndexFieldMap;
//  806:     FKeyBuffers: TCDSKeyBuffers;
//  807:     FKeyBuffer: TKeyIndex;
//  808:     FNewValueBuffer: PChar;
//  809:     FOldValueBuffer: PChar;
//  810:     FCurValueBuffer: PChar;
//  811:     FIndexFieldCount: Integer;
//  812:     FIndexGroupingLevel: Integer;
//  813:     FAppServer: IAppServer;
//  814:     FProviderName: string;
//  815:     FRemoteServer: TCustomRemoteServer;
//  816:     FPacketRecords: Integer;
//  817:     FConstDisableCount: Integer;
//  818:     FMaxAggGroupingLevel: Integer;
//  819:     FParentDataSet: TCustomClientDataSet;
//  820:     FKeySize: Word;
//  821:     FRecordSize: Integer;
//  822:     FBookmarkOfs: Integer;
//  823:     FRecInfoOfs: Integer;
//  824:     FRecBufSize: Integer;
//  825:     FReadOnly: Boolean;
//  826:     FFieldsIndex: Boolean;
//  827:     FCanModify: Boolean;
//  828:     FInReconcileCallback: Boolean;
//  829:     FNotifyCallback: Boolean;
//  830:     FNotifyCallbackDelegate: pfCHANGECallBack;
//  831:     FOpeningFile: Boolean;
//  832:     FProviderEOF: Boolean;
//  833:     FFetchOnDemand: Boolean;
//  834:     FStoreDefs: Boolean;
//  835:     FSavePacketOnClose: Boolean;
//  836:     FOnReconcileError: TReconcileErrorEvent;
//  837:     FStatusFilter: TUpdateStatusSet;
//  838:     FBeforeApplyUpdates: TRemoteEvent;
//  839:     FAfterApplyUpdates: TRemoteEvent;
//  840:     FBeforeGetRecords: TRemoteEvent;
//  841:     FAfterGetRecords: TRemoteEvent;
//  842:     FBeforeRowRequest: TRemoteEvent;
//  843:     FAfterRowRequest: TRemoteEvent;
//  844:     FBeforeExecute: TRemoteEvent;
//  845:     FAfterExecute: TRemoteEvent;
//  846:     FBeforeGetParams: TRemoteEvent;
//  847:     FAfterGetParams: TRemoteEvent;
//  848:     FConnectionBroker: TConnectionBroker;
//  849:     FCalcFieldsCallbackDelegate: pfDSCalcField;
//  850:     FFilterCallbackDelegate: pfDSFilter;
//  851:     FReconcileCallbackDelegate: pfDSReconcile_MD;
//  852:     FRanged: Boolean;
#endregion
