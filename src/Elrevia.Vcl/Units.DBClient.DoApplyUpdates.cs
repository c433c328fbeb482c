/*
 * Implements how a client dataset talks to its provider and manages its native record buffers,
 * field definitions, filters and cursor movement. The DoApplyUpdates, DoGetRecords, DoRowRequest
 * and DoExecute calls each wrap one AppServer call between a before and an after event, and both
 * events share the same OwnerData value. Fetched packets are appended through AddDataPacket, which
 * GetRecord, FetchMoreData and CheckDetailRecords use to pull more rows on demand. Record buffers
 * are native memory laid out as record data, then calculated fields, then aggregate, record-info
 * and bookmark areas at stored offsets.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl;

public partial class TCustomClientDataSet : TDataSet
{
	[return: OleVariant]
	protected internal virtual object DoApplyUpdates([OleVariant] object Delta, int MaxErrors, out int ErrorCount)
	{
		// OwnerData starts null and is passed by reference to the before-event, the server call
		// and the after-event, so handlers can hand a value across the call. If the server call
		// throws, the after-event is not raised.
		object result;
		object OwnerData = default(object);
		DoBeforeApplyUpdates(ref OwnerData);
		result = AppServer.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
		DoAfterApplyUpdates(ref OwnerData);
		return result;
	}

	/// <summary>
	/// Each Do... event method raises its handler only when one is assigned and forwards OwnerData
	/// by reference, so any change the handler makes is seen by the next step.
	/// </summary>
	protected internal virtual void DoAfterGetParams([OleVariant] ref object OwnerData)
	{
		if (FAfterGetParams != null) {
			FAfterGetParams(this, ref OwnerData);
		}
	}

	protected internal virtual void DoBeforeGetParams([OleVariant] ref object OwnerData)
	{
		if (FBeforeGetParams != null) {
			FBeforeGetParams(this, ref OwnerData);
		}
	}

	protected internal virtual void DoAfterGetRecords([OleVariant] ref object OwnerData)
	{
		if (FAfterGetRecords != null) {
			FAfterGetRecords(this, ref OwnerData);
		}
	}

	protected internal virtual void DoBeforeGetRecords([OleVariant] ref object OwnerData)
	{
		if (FBeforeGetRecords != null) {
			FBeforeGetRecords(this, ref OwnerData);
		}
	}

	protected internal virtual nint DoGetRecords(int Count, out int RecsOut, int Options, [In] string CommandText, [OleVariant] object Params)
	{
		nint result;
		object OwnerData = default(object);
		DoBeforeGetRecords(ref OwnerData);
		// When the caller passes no params but the dataset has some, the dataset's own params are
		// packed and sent instead.
		if (Variants.VarIsEmpty(OleVariantHelper.op_Implicit(Params)) && this.Params.Count > 0) {
			Params = DBClient.PackageParams(this.Params, (TParamTypes)31);
		}
		// The server reply is converted into a native data packet handle that the caller appends
		// with AddDataPacket.
		result = DSIntf.VarArrayDataToDataPacket(AppServer.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params, ref OwnerData));
		// Params may be changed by the provider, so the returned values are copied back into the
		// dataset's Params.
		DBClient.UnpackParams(Params, this.Params);
		DoAfterGetRecords(ref OwnerData);
		return result;
	}

	protected internal virtual void DoAfterRowRequest([OleVariant] ref object OwnerData)
	{
		if (FAfterRowRequest != null) {
			FAfterRowRequest(this, ref OwnerData);
		}
	}

	protected internal virtual void DoBeforeRowRequest([OleVariant] ref object OwnerData)
	{
		if (FBeforeRowRequest != null) {
			FBeforeRowRequest(this, ref OwnerData);
		}
	}

	[return: OleVariant]
	protected internal virtual object DoRowRequest([OleVariant] object Row, int RequestType)
	{
		object result;
		object OwnerData = default(object);
		DoBeforeRowRequest(ref OwnerData);
		result = AppServer.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
		DoAfterRowRequest(ref OwnerData);
		return result;
	}

	protected internal virtual void DoAfterExecute([OleVariant] ref object OwnerData)
	{
		if (FAfterExecute != null) {
			FAfterExecute(this, ref OwnerData);
		}
	}

	protected internal virtual void DoBeforeExecute([OleVariant] ref object OwnerData)
	{
		if (FBeforeExecute != null) {
			FBeforeExecute(this, ref OwnerData);
		}
	}

	protected internal virtual void DoExecute([OleVariant] object Params)
	{
		object OwnerData = default(object);
		DoBeforeExecute(ref OwnerData);
		// Output params come back through Params by reference and are copied into the dataset's
		// Params before the after-event runs.
		AppServer.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
		DBClient.UnpackParams(Params, this.Params);
		DoAfterExecute(ref OwnerData);
	}

	protected internal void ActivateFilters()
	{
		if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Filter, "") != 0) {
			AddExprFilter(Filter, FilterOptions);
		}
		// A filter-record handler is installed as a separate callback filter, next to any
		// expression filter.
		if (get_OnFilterRecord() != null) {
			AddFuncFilter();
		}
	}

	protected internal virtual void AddDataPacket([In] nint Data, bool HitEOF)
	{
		// HitEOF is passed as LongBool -1 for true and 0 for false; a nonzero status from
		// AppendData is raised through Check.
		Check(DSBase.AppendData(Data, (Elrevia.Delphi.LongBool)((HitEOF)? (-1): ((int)0))));
	}

	/// <summary>
	/// Reads the descriptor at DescNo, advances DescNo, and adds a matching field definition to
	/// FieldDefs, recursing for nested ADT and array children. FieldID tracks the next field number
	/// and is shared by reference across the recursion.
	/// </summary>
	protected internal void AddFieldDesc(DSFLDDesc[] FieldDescs, ref int DescNo, ref int FieldID, TFieldDefs FieldDefs)
	{
		TFieldDef fieldDef;
		int nameLength;
		TFieldType dataType;
		string fieldName;
		int precision;
		int suffix;
		int size;
		DSFLDDesc fieldDesc = FieldDescs[DescNo];
		DescNo++;
		// Descriptors with attribute bit 8 set add no definition but still use up a field ID.
		if ((8 & fieldDesc.iFldAttr) != 0) {
			FieldID++;
			return;
		}
		fieldName = fieldDesc.szName;
		fieldName = SysUtils.TrimRight(fieldDesc.szName);
		object optionalName;
		// A trimmed name of exactly 31 characters is replaced by the FIELDNAME optional param for
		// this field ID when that param holds a value.
		if ((fieldName?.Length ?? 0) == 31) {
			optionalName = InternalGetOptionalParam("FIELDNAME", FieldID);
			if (!Variants.VarIsNull(optionalName) && !Variants.VarIsClear(optionalName)) {
				fieldName = Variants.VarToStr(optionalName);
			}
		}
		nameLength = fieldName?.Length ?? 0;
		suffix = 0;
		// Duplicate names get a numeric suffix on the original name. Example: with "Name" already
		// present, nameLength is 4, the first pass yields "Name_1"; if that exists too, the name
		// is cut back to "Name" and becomes "Name_2".
		while (((TDefCollection)FieldDefs).IndexOf(fieldName) >= 0) {
			suffix++;
			if (fieldName == null) {
				fieldName = string.Empty;
			}
			if (nameLength > fieldName.Length) {
				fieldName = fieldName.PadRight(nameLength);
			} else {
				fieldName = fieldName.Substring(0, nameLength);
			}
			fieldName = SysUtils.Format("%s_%d", new object[2] { fieldName, suffix });
		}
		// Type codes below 27 are mapped through DataTypeMap, code 4103 becomes ftWideString, and
		// any other code is unknown and later skipped.
		if (fieldDesc.iFldType < 27) {
			dataType = DSIntf.DataTypeMap[fieldDesc.iFldType];
		} else if (fieldDesc.iFldType == 4103) {
			dataType = TFieldType.ftWideString;
		} else {
			dataType = TFieldType.ftUnknown;
		}
		size = 0;
		precision = 0;
		switch (fieldDesc.iFldType) {
		case 1:
		case 9:
		case 15:
		case 20:
		case 21:
			size = fieldDesc.iUnits1;
			// A string-like field with subtype 38 is exposed as ftGuid instead.
			if (fieldDesc.iFldSubType == 38) {
				dataType = TFieldType.ftGuid;
			}
			break;
		case 4103:
			// For code 4103, iUnits1 is halved to give the size; for example 40 becomes 20.
			size = fieldDesc.iUnits1 / 2;
			break;
		case 5:
		case 12:
			// These integer codes are only accepted with a field length of 2; otherwise the field
			// is dropped.
			if (fieldDesc.iFldLen != 2) {
				dataType = TFieldType.ftUnknown;
			}
			break;
		case 6:
			if (fieldDesc.iFldSubType == 29) {
				dataType = TFieldType.ftAutoInc;
			}
			break;
		case 7:
			if (fieldDesc.iFldSubType == 21) {
				dataType = TFieldType.ftCurrency;
			}
			break;
		case 8:
		case 25:
			// For these two codes iUnits1 is the precision and the absolute value of iUnits2 the
			// size; code 25 is exposed as ftFMTBcd.
			size = System.Math.Abs(fieldDesc.iUnits2);
			precision = fieldDesc.iUnits1;
			if (fieldDesc.iFldType == 25) {
				dataType = TFieldType.ftFMTBcd;
			}
			break;
		case 3:
			size = fieldDesc.iUnits1;
			// Subtypes 22 to 28 and 32 to 34 index BlobTypeMap from 0, so subtype 32 reads entry
			// 10.
			if ((fieldDesc.iFldSubType >= 22 && fieldDesc.iFldSubType <= 28) || fieldDesc.iFldSubType == 32 || fieldDesc.iFldSubType == 33 || fieldDesc.iFldSubType == 34) {
				dataType = DSIntf.BlobTypeMap[fieldDesc.iFldSubType - 22];
			}
			break;
		case 23:
			if (fieldDesc.iFldSubType == 70) {
				dataType = TFieldType.ftReference;
			}
			break;
		}
		// An unknown type adds no definition and, unlike the attribute-8 case, leaves FieldID
		// unchanged, though DescNo has already moved on.
		if (dataType == TFieldType.ftUnknown) {
			return;
		}
		fieldDef = FieldDefs.AddFieldDef();
		fieldDef.FieldNo = FieldID;
		// FieldID is advanced before any children are read, so child definitions are numbered
		// after their parent.
		FieldID++;
		fieldDef.Name = fieldName;
		fieldDef.DataType = dataType;
		fieldDef.Size = size;
		fieldDef.Precision = precision;
		fieldDef.Attributes = (TFieldAttributes)(byte)Elrevia.Delphi.Units.System.__n6ffda8d2dab056e496fa4ef9((ulong)(byte)fieldDesc.iFldAttr, 1, 0, 1, 0);
		if (fieldDesc.iFldSubType == 31) {
			fieldDef.Attributes = fieldDef.Attributes | (TFieldAttributes)32;
		}
		fieldDef.InternalCalcField = fieldDesc.bCalculated != 0;
		switch (dataType) {
		case TFieldType.ftADT:
			{
				// An ADT has iUnits1 child descriptors, each read recursively into the child
				// definitions.
				int lastChild = fieldDesc.iUnits1 - 1;
				for (int i = 0; i <= lastChild; i++) {
					AddFieldDesc(FieldDescs, ref DescNo, ref FieldID, fieldDef.ChildDefs);
				}
				break;
			}
		case TFieldType.ftArray:
			// An array reads one child descriptor using a copy of FieldID, then reserves iUnits2
			// field numbers. Example: if the array is field 4, the child gets 5 and FieldID
			// becomes 8 when iUnits2 is 3.
			suffix = FieldID;
			AddFieldDesc(FieldDescs, ref DescNo, ref suffix, fieldDef.ChildDefs);
			FieldID += fieldDesc.iUnits2;
			break;
		}
	}

	protected internal void AllocKeyBuffers()
	{
		try {
			// All handles are cleared first so that, if an allocation fails, FreeKeyBuffers only
			// releases the buffers that were actually allocated.
			for (int keyIndex = 0; keyIndex < FKeyBuffers.Length; keyIndex++) {
				FKeyBuffers[keyIndex].Data = IntPtr.Zero;
			}
			for (int keyIndex = 0; keyIndex < FKeyBuffers.Length; keyIndex++) {
				FKeyBuffers[keyIndex].Data = FBufferManager.AllocHGlobal(FRecordSize);
			}
			// A clone copies the source dataset's key buffer contents into its own buffers.
			if (FCloneSource != null) {
				for (int keyIndex = 0; keyIndex < FKeyBuffers.Length; keyIndex++) {
					CopyKeyBuffer(FCloneSource.FKeyBuffers[keyIndex], ref FKeyBuffers[keyIndex]);
				}
			}
		} catch {
			FreeKeyBuffers();
			throw;
		}
	}

	/// <summary>
	/// Allocates FRecBufSize bytes, which covers the whole buffer layout rather than just the
	/// FRecordSize data part.
	/// </summary>
	protected internal override nint AllocRecordBuffer()
	{
		nint result = FBufferManager.AllocHGlobal(FRecBufSize);
		return result;
	}

	/// <summary>
	/// A status of 0 means success. Any other status is turned into a message read from a 2048-byte
	/// native buffer and raised as EDBClient carrying the status.
	/// </summary>
	protected internal void Check(ushort Status)
	{
		string strError;
		if (Status == 0) {
			return;
		}
		IntPtr errorBuffer = Marshal.AllocHGlobal(2048);
		DSBase.GetErrorString(Status, errorBuffer);
		try {
			strError = Marshal.PtrToStringAnsi(errorBuffer);
		} finally {
			Marshal.FreeHGlobal(errorBuffer);
		}
		throw new EDBClient(strError, Status);
	}

	protected internal virtual void CheckDetailRecords()
	{
		int Count = default(int);
		TField masterField;
		object masterValues;
		// The status is kept separately from the count because nested datasets react to one
		// specific status value.
		ushort recordCount = DSCursor.GetRecordCount(ref Count);
		if (DataSetField != null) {
			// For a nested dataset, status 16394 with FetchOnDemand asks the parent to fetch the
			// details.
			if (recordCount == 16394 && FetchOnDemand) {
				FParentDataSet.FetchDetails();
			}
		} else if (Count == 0 && HasAppServer && !ProviderEOF && FPacketRecords == 0 && !MasterSource.DataSet.IsEmpty() && MasterSource.DataSet.State != TDataSetState.dsInsert) {
			masterValues = OleVariantHelper.op_Implicit(Variants.VarArrayCreate(new int[2] { 0, FMasterLink.Fields.Count - 1 }, 12));
			int lastField = FMasterLink.Fields.Count - 1;
			for (int i = 0; i <= lastField; i++) {
				masterField = FMasterLink.Fields.get_Items(i) as TField;
				// Each element is a triple of index field name, master field value and index field
				// data type, sent as the request params.
				OleVariantHelper.set_Items(masterValues, new int[1] { i }, OleVariantHelper.op_Implicit(Variants.VarArrayOf(new object[3] { get_IndexFields(i).FieldName, masterField.Value, get_IndexFields(i).DataType })));
			}
			// Count -1 asks for all matching records. The packet is appended with HitEOF false and
			// the cursor is moved to the first record.
			AddDataPacket(DoGetRecords(-1, out Count, 0, "", masterValues), false);
			if (Active) {
				First();
			}
		}
	}

	protected internal virtual void CheckProviderEOF()
	{
		// Only datasets that fetch on demand in nonzero packets still need their remaining
		// records, and all of them are fetched at once.
		if (HasAppServer && !ProviderEOF && FFetchOnDemand && FPacketRecords != 0) {
			FetchMoreData(All: true);
		}
	}

	protected internal void CheckSetKeyMode()
	{
		if (State != TDataSetState.dsSetKey) {
			Db.DatabaseError((string)Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNotEditing"), (System.ComponentModel.Component)this);
		}
	}

	protected internal override void ClearCalcFields(nint Buffer)
	{
		// Zeroes the CalcFieldsSize bytes that follow the FRecordSize record data in the buffer.
		int lastByte = CalcFieldsSize - 1;
		for (int i = 0; i <= lastByte; i++) {
			Marshal.WriteByte((IntPtr)Buffer, FRecordSize + i, 0);
		}
	}

	protected internal override void CloseCursor()
	{
		bool saveFile;
		// Defaults to changed, so a dataset with no DSBase is treated as modified when deciding
		// whether to save.
		LongBool dataChanged = unchecked((LongBool)(-1));
		bool fileExists;
		TGetRecordOptions getRecordOptions;
		int RecsOut;
		if (DSBase != null) {
			IntPtr propBuffer = Marshal.AllocHGlobal(4);
			try {
				DSBase.GetProp(DSProp.dspropDATAHASCHANGED, propBuffer);
				// The data-changed property is read as a 4-byte integer, and any nonzero value
				// counts as changed.
				dataChanged = ((Marshal.ReadInt32(propBuffer) != 0) ? ((LongBool)(-1)) : ((LongBool)0));
			} finally {
				Marshal.FreeHGlobal(propBuffer);
			}
		}
		if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, "") != 0 && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
			// Outside design time the file is written in binary format when the data changed, or
			// when the file does not yet exist even if nothing changed.
			if (dataChanged != (LongBool)0) {
				saveFile = true;
			} else {
				string fileName = FileName;
				fileExists = System.IO.File.Exists(fileName);
				saveFile = !fileExists;
			}
			if (saveFile) {
				SaveToFile(FileName, TDataPacketFormat.dfBinary);
			}
		}
		base.CloseCursor();
		if (HasAppServer) {
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) {
				// Unless doNoResetCall is set, a zero-count get-records call with grReset is sent
				// to the provider. The provider reference is then dropped, except while the
				// component is being destroyed.
				if ((FDSOptions & TDataSetOptions.doNoResetCall) == 0) {
					getRecordOptions = TGetRecordOptions.grReset;
					DoGetRecords(0, out RecsOut, (byte)getRecordOptions, "", OleVariantHelper.op_Implicit(Variants.Unassigned()));
				}
				FAppServer = null;
			}
		} else if (FSavePacketOnClose && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, "") == 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ProviderName, "") == 0 && DataSetField == null) {
			SaveDataPacket(TDataPacketFormat.dfBinary);
		}
		// Native handles and links to the clone source and parent are released last, after any
		// saving or reset call that still needs them.
		DSBase = null;
		FCloneSource = null;
		FParentDataSet = null;
		SetAltRecBuffers(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
	}

	protected internal override void DataConvert(TField Field, nint Source, nint Dest, bool ToNative)
	{
		// Only wide strings are converted here; all other types are handled by the base class.
		if (Field.DataType == TFieldType.ftWideString) {
			if (ToNative) {
				// To native form, a 2-byte byte-length prefix is followed by the characters.
				// Example: "ab" writes 4 at offset 0, 'a' at 2 and 'b' at 4.
				string text = Marshal.PtrToStringUni((IntPtr)Source);
				Marshal.WriteInt16((IntPtr)Dest, (short)((text?.Length ?? 0) << 1));
				int length = text?.Length ?? 0;
				for (int i = 1; i <= length; i++) {
					Marshal.WriteInt16((IntPtr)Dest, i << 1, (short)text[i - 1]);
				}
			} else {
				// From native form, the prefix gives the byte count, which is halved to get
				// characters. These are copied from offset 2 to the start of Dest and followed by
				// a zero terminator.
				int charCount = Marshal.ReadInt16((IntPtr)Source) / 2;
				for (int i = 1; i <= charCount; i++) {
					Marshal.WriteInt16((IntPtr)Dest, 2 * (i - 1), Marshal.ReadInt16((IntPtr)Source, i << 1));
				}
				Marshal.WriteInt16((IntPtr)Dest, charCount << 1, 0);
			}
		} else {
			base.DataConvert(Field, Source, Dest, ToNative);
		}
	}

	protected internal override void DataEvent(TDataEvent Event, object Info)
	{
		switch (Event) {
		case TDataEvent.deDataSetChange:
		case TDataEvent.deDataSetScroll:
			// Changing or scrolling the data invalidates the alternate record buffers, so they are
			// cleared.
			SetAltRecBuffers(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			break;
		case TDataEvent.deFieldListChange:
			FAggFieldsInit = false;
			break;
		case TDataEvent.deConnectChange:
			// Info is a boolean here, and a disconnect drops the app server reference.
			if (!(bool)Info) {
				AppServer = null;
			}
			break;
		case TDataEvent.deParentScroll:
			MasterChanged(this);
			break;
		}
		base.DataEvent(Event, Info);
	}

	protected internal void DeactivateFilters()
	{
		// Each filter handle is dropped from the cursor and cleared. The callback delegate is
		// released only after its filter is gone.
		if (FuncFilter != IntPtr.Zero) {
			DSCursor.DropFilter(FuncFilter);
			FDSCursor.FFuncFilter = IntPtr.Zero;
			FFilterCallbackDelegate = null;
		}
		if (ExprFilter != IntPtr.Zero) {
			DSCursor.DropFilter(ExprFilter);
			FDSCursor.FExprFilter = IntPtr.Zero;
		}
	}

	protected internal override void DefChanged(object Sender)
	{
		FStoreDefs = true;
	}

	protected internal override void DefineProperties(TFiler Filer)
	{
		FilerHolder filerHolder = default(FilerHolder);
		filerHolder.Filer = Filer;
		base.DefineProperties(filerHolder.Filer);
		// The Data binary property is read and written through ReadData and WriteData, and whether
		// it is stored is decided by IsDeltaSource.
		filerHolder.Filer.DefineBinaryProperty("Data", ReadData, WriteData, IsDeltaSource(ref filerHolder, this));
	}

	protected internal virtual void DestroyLookupCursor()
	{
		FFindCursor = null;
	}

	protected internal override void DoBeforeInsert()
	{
		if ((FDSOptions & TDataSetOptions.doDisableInserts) != 0) {
			Db.DatabaseError((string)Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoInsertsAllowed"), (System.ComponentModel.Component)this);
		}
		base.DoBeforeInsert();
		// A nested dataset whose parent row is still being inserted posts the parent before
		// inserting its own row.
		if (DataSetField != null && ((TField)DataSetField).DataSet.State == TDataSetState.dsInsert) {
			((TField)DataSetField).DataSet.Post();
		}
	}

	protected internal override void DoOnNewRecord()
	{
		// In a linked master-detail, a new record has its index fields filled from the master link
		// fields in order.
		if (DataSetField == null && FMasterLink.Active && FMasterLink.Fields.Count > 0) {
			int lastField = FMasterLink.Fields.Count - 1;
			for (int i = 0; i <= lastField; i++) {
				set_IndexFields(i, FMasterLink.Fields.get_Items(i) as TField);
			}
		}
		if (AggFields.Count > 0 && AggregatesActive) {
			GetAggFieldData(ActiveBuffer());
		}
		base.DoOnNewRecord();
	}

	protected internal virtual void FetchMoreData(bool All)
	{
		int Count;
		// All requests every remaining record with count -1; otherwise one packet of
		// FPacketRecords is requested, and a count of 0 fetches nothing.
		if (All) {
			Count = -1;
		} else {
			Count = FPacketRecords;
		}
		if (Count != 0) {
			int RecsOut;
			// Fewer records than requested means the provider is exhausted. Example: asking for 50
			// and getting 20 sets HitEOF and ProviderEOF; with -1, any reply counts as the end.
			AddDataPacket(DoGetRecords(Count, out RecsOut, 0, "", OleVariantHelper.op_Implicit(Variants.Unassigned())), RecsOut != Count);
			ProviderEOF = RecsOut != Count;
		}
	}

	protected internal override bool FindRecord(bool Restart, bool GoForward)
	{
		bool result;
		ushort Status;
		IDSCursor cursor;
		CheckBrowseMode();
		SetFound(false);
		UpdateCursorPos();
		CursorPosChanged();
		// All remaining records are fetched first, so the search covers data not yet loaded.
		CheckProviderEOF();
		DoBeforeScroll();
		// When filters are not active on the main cursor, searching uses a separate find cursor
		// created while the filters are briefly applied. The filters are removed again even if
		// creating it fails.
		if (!Filtered) {
			if (Restart) {
				FFindCursor = null;
			}
			if (FFindCursor == null) {
				ActivateFilters();
				try {
					FFindCursor = CreateDSCursor(DSCursor);
				} finally {
					DeactivateFilters();
				}
			} else if (!Restart) {
				// A continued search first brings the find cursor in line with the main cursor.
				SyncCursors(FFindCursor, DSCursor);
			}
			cursor = FFindCursor;
		} else {
			cursor = DSCursor;
		}
		if (GoForward) {
			if (Restart) {
				// A restart begins from the beginning or the end, so the first relative move lands
				// on the first or last matching record.
				Check(cursor.MoveToBOF());
			}
			Status = cursor.MoveRelative(1);
		} else {
			if (Restart) {
				Check(cursor.MoveToEOF());
			}
			Status = cursor.MoveRelative(-1);
		}
		if (cursor != DSCursor) {
			// The main cursor is moved to where the find cursor stopped, and its status decides
			// whether a record was found.
			SyncCursors(DSCursor, FFindCursor);
			Status = DSCursor.GetCurrentRecord(IntPtr.Zero);
		}
		if (Status == 0) {
			Resync((TResyncMode)3);
			SetFound(true);
		}
		// DoBeforeScroll always runs, but DoAfterScroll runs only when a record was found.
		result = Found;
		if (result) {
			DoAfterScroll();
		}
		return result;
	}

	protected internal void FreeKeyBuffers()
	{
		for (int keyIndex = 0; keyIndex < FKeyBuffers.Length; keyIndex++) {
			// Handles that are already zero are skipped, and every handle is zeroed, so calling
			// this twice frees nothing twice.
			if (FKeyBuffers[keyIndex].Data != IntPtr.Zero) {
				FBufferManager.FreeHGlobal(FKeyBuffers[keyIndex].Data);
			}
			FKeyBuffers[keyIndex].Data = IntPtr.Zero;
		}
	}

	protected internal override void FreeRecordBuffer(ref nint Buffer)
	{
		FBufferManager.FreeHGlobal(Buffer);
		// The caller's reference is zeroed so it cannot be freed again.
		Buffer = IntPtr.Zero;
	}

	[return: Variant]
	protected internal override object GetAggregateValue(TField Field)
	{
		TAggregate aggregate;
		object result = Variants.Null();
		nint Buffer = default(nint);
		if (FAggregatesActive && GetActiveRecBuf(ref Buffer)) {
			aggregate = (Field as TAggregateField).Handle as TAggregate;
			if (aggregate != null) {
				if (aggregate.InUse) {
					// The first byte of an aggregate's slot is a null flag: 1 means null. The
					// value is read from the byte after it.
					if (Marshal.ReadByte((IntPtr)Buffer, FAggFieldsOfs + aggregate.RecBufOfs) == 1) {
						result = Variants.Null();
					} else {
						result = DBClient.AggValueAsVariant(aggregate, (IntPtr)((IntPtr)Buffer + FAggFieldsOfs + aggregate.RecBufOfs + 1));
					}
				} else {
					result = Variants.Null();
				}
			}
		}
		return result;
	}

	protected internal virtual IAppServer GetAppServer()
	{
		System.ComponentModel.Component component;
		object objectProperty;
		// A server is looked up only when none is held yet. A remote server is tried first, then a
		// connection broker, then a provider component with the name ProviderName on the owner.
		if (!HasAppServer) {
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ProviderName, "") != 0) {
				if (RemoteServer != null) {
					FAppServer = RemoteServer.GetServer();
				} else if (ConnectionBroker != null) {
					FAppServer = ConnectionBroker.GetServer();
				} else if (TComponentHelper.get_Owner(this) != null) {
					component = TComponentHelper.FindComponent(TComponentHelper.get_Owner(this), ProviderName);
					if (component != null && component is TCustomProvider) {
						objectProperty = Provider.GetObjectProperty(component, "DataSet");
						// A provider whose DataSet is this dataset would feed itself, so this is
						// raised as an error.
						if (objectProperty != null && object.Equals(objectProperty, this)) {
							Db.DatabaseError((string)Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoCircularReference"), (System.ComponentModel.Component)this);
						}
						FAppServer = new TLocalAppServer(component as TCustomProvider);
					}
				}
			}
			// If every lookup fails, a no-provider error is raised rather than returning null.
			if (!HasAppServer) {
				Db.DatabaseError((string)Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoDataProvider"), (System.ComponentModel.Component)this);
			}
		}
		return FAppServer;
	}

	protected internal override void GetBookmarkData(nint Buffer, ref nint Bookmark)
	{
		int lastByte = BookmarkSize - 1;
		for (int i = 0; i <= lastByte; i++) {
			// Copies BookmarkSize bytes from the bookmark area at FBookmarkOfs in the record
			// buffer.
			Marshal.WriteByte((IntPtr)Bookmark, i, Marshal.ReadByte((IntPtr)Buffer, FBookmarkOfs + i));
		}
	}

	protected internal override TBookmarkFlag GetBookmarkFlag(IntPtr Buffer)
	{
		return ((TCDSRecInfo)Marshal.PtrToStructure(new IntPtr(Buffer.ToInt64() + FRecInfoOfs), typeof(TCDSRecInfo))).BookmarkFlag;
	}

	public override bool GetCanModify()
	{
		int result = (FCanModify ? 1 : 0);
		// ReadOnly overrides FCanModify.
		if (ReadOnly) {
			result = 0;
		}
		return (byte)result != 0;
	}

	public override TDataSource GetDataSource()
	{
		TDataSource dataSource = FMasterLink.DataSource;
		return dataSource;
	}

	protected internal TField GetIndexField(int Index)
	{
		// Index must lie between 0 and FIndexFieldCount - 1.
		if (Index < 0 || Index >= FIndexFieldCount) {
			Db.DatabaseError((string)Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldIndexError"), (System.ComponentModel.Component)this);
		}
		int fieldNo = FIndexFieldMap[Index];
		TField field = FieldByNumber(fieldNo);
		if (field == null) {
			string fieldName;
			// When the mapped field has no TField, the error names its field definition at
			// position fieldNo - 1, or just the number when no such definition exists.
			if (fieldNo - 1 < FieldDefs.Count) {
				fieldName = FieldDefs.get_Items(fieldNo - 1).Name;
			} else {
				fieldName = System.Convert.ToString(fieldNo);
			}
			string format = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SIndexFieldMissing");
			object[] args = new object[1] { fieldName };
			Db.DatabaseErrorFmt(format, args, (System.ComponentModel.Component)this);
		}
		return field;
	}

	protected internal int GetIndexFieldCount()
	{
		int indexFieldCount = FIndexFieldCount;
		return indexFieldCount;
	}

	protected internal virtual bool GetIsClone()
	{
		TCustomClientDataSet dataSet = this;
		// A nested dataset is a clone when its top-level parent dataset has a clone source.
		while (dataSet.DataSetField != null) {
			dataSet = (TCustomClientDataSet)((TField)dataSet.DataSetField).DataSet;
		}
		bool result = dataSet.CloneSource != null;
		return result;
	}

	protected internal override bool GetIsIndexField(TField Field)
	{
		bool result = false;
		// Fields with no positive field number are never index fields; the others are matched by
		// searching the index map.
		if (Field.FieldNo > 0) {
			int lastIndex = FIndexFieldCount - 1;
			for (int i = 0; i <= lastIndex; i++) {
				if (FIndexFieldMap[i] == Field.FieldNo) {
					result = true;
					break;
				}
			}
		}
		return result;
	}

	protected internal bool GetKeyExclusive()
	{
		// Key properties can only be read while the dataset is in dsSetKey state.
		CheckSetKeyMode();
		bool exclusive = FKeyBuffers[(int)FKeyBuffer].Exclusive;
		return exclusive;
	}

	protected internal int GetKeyFieldCount()
	{
		CheckSetKeyMode();
		int fieldCount = FKeyBuffers[(int)FKeyBuffer].FieldCount;
		return fieldCount;
	}

	protected internal override TGetResult GetRecord(nint Buffer, TGetMode GetMode, bool DoCheck)
	{
		ushort status;
		TGetResult result;
		uint sequenceNumber = default(uint);
		TCDSRecInfo recInfo = default(TCDSRecInfo);
		IDSCursor cursor = DSCursor;
		switch (GetMode) {
		case TGetMode.gmNext:
			status = cursor.MoveRelative(1);
			// At the end of loaded data, with more available on demand, the cursor steps back, one
			// packet is fetched and the forward move is retried from the last loaded record.
			if (status == 8706 && !ProviderEOF && FFetchOnDemand) {
				cursor.MoveRelative(-1);
				FetchMoreData(All: false);
				status = cursor.MoveRelative(1);
			}
			break;
		case TGetMode.gmPrior:
			status = cursor.MoveRelative(-1);
			break;
		default:
			status = 0;
			break;
		}
		// gmCurrent and other modes skip the move and read the record under the cursor.
		if (status == 0) {
			status = cursor.GetCurrentRecord(Buffer);
		}
		switch (status) {
		case 0:
			if (AggFields.Count > 0 && AggregatesActive) {
				GetAggFieldData(Buffer);
			}
			// The record-info area receives the bookmark flag, the cursor's sequence number as
			// record number and the record attribute. Calculated fields and the bookmark are then
			// filled in.
			recInfo.BookmarkFlag = TBookmarkFlag.bfCurrent;
			cursor.GetSequenceNumber(ref sequenceNumber);
			recInfo.RecordNumber = (int)sequenceNumber;
			cursor.GetRecordAttribute(ref recInfo.Attribute);
			Marshal.StructureToPtr(recInfo, new IntPtr(((IntPtr)Buffer).ToInt64() + FRecInfoOfs), fDeleteOld: false);
			GetCalcFields(Buffer);
			Check(cursor.GetCurrentBookMark((IntPtr)((IntPtr)Buffer + FBookmarkOfs)));
			result = TGetResult.grOK;
			break;
		// These two statuses are returned as BOF and EOF results. Any other failure is raised only
		// when DoCheck is set.
		case 8705:
			result = TGetResult.grBOF;
			break;
		case 8706:
			result = TGetResult.grEOF;
			break;
		default:
			result = TGetResult.grError;
			if (DoCheck) {
				Check(status);
			}
			break;
		}
		return result;
	}

	public override int GetRecordCount()
	{
		int Count = default(int);
		ushort status;
		CheckActive();
		// The parent's cursor is first synchronised to its active record, unless the parent is
		// inserting.
		if (FParentDataSet != null && FParentDataSet.State != TDataSetState.dsInsert) {
			FParentDataSet.UpdateCursorPos();
		}
		status = DSCursor.GetRecordCount(ref Count);
		// Status 16394 is not raised, so the count is returned as read.
		if (status != 16394) {
			Check(status);
		}
		return Count;
	}

	public override int GetRecNo()
	{
		CheckActive();
		int result;
		// Internal calculation has no record number, so -1 is returned. Otherwise the number is
		// read from the record-info area of the calc buffer or the active buffer.
		if (State == TDataSetState.dsInternalCalc) {
			result = -1;
		} else {
			IntPtr ptr;
			if (State == TDataSetState.dsCalcFields) {
				ptr = CalcBuffer;
			} else {
				ptr = ActiveBuffer();
			}
			result = ((TCDSRecInfo)Marshal.PtrToStructure(new IntPtr(ptr.ToInt64() + FRecInfoOfs), typeof(TCDSRecInfo))).RecordNumber;
		}
		return result;
	}

	protected internal override int GetRecordSize()
	{
		// FRecordSize is returned as a 16-bit value.
		ushort result = (ushort)FRecordSize;
		return result;
	}

	protected internal virtual TCustomRemoteServer GetRemoteServer()
	{
		TCustomRemoteServer remoteServer = FRemoteServer;
		return remoteServer;
	}
}
