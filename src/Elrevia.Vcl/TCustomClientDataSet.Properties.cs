/*
 * Setters and property accessors for a client dataset that keeps its records in a native cursor
 * (DSCursor) and base (DSBase) and addresses record buffers as raw memory through Marshal. Field
 * values go to the cursor or to a calculated area after the record data, and filter changes are
 * pushed to the cursor while the dataset is open. The array FKeyBuffers is shared state:
 * SetKeyBuffer, SetKeyFields and SetLinkRanges fill a slot selected by FKeyBuffer, and
 * SetCursorRange later compares the range slots with their kiCurRange copies to decide whether to
 * send a new range. Most properties at the end only forward to base members or to Get/Set methods.
 */
using System;
using Elrevia.Delphi;
using System.ComponentModel;
using Elrevia.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;

namespace Elrevia.Vcl {
  public partial class TCustomClientDataSet : TDataSet {
    /// <summary>
    /// Copies BookmarkSize bytes one at a time from Bookmark into Buffer at offset FBookmarkOfs, so
    /// Bookmark must point to at least BookmarkSize readable bytes.
    /// </summary>
    protected internal override void SetBookmarkData(nint Buffer, [In] nint Bookmark) {
      int I;
      for (I = 0; I < BookmarkSize; I++) {
        Marshal.WriteByte(Buffer, FBookmarkOfs+I, Marshal.ReadByte(Bookmark, I));
      }
    }

    /// <summary>
    /// The record info is a struct copied out of unmanaged memory, so the flag is changed on the
    /// copy and the whole struct is written back; the other fields keep their values.
    /// </summary>
    protected internal override void SetBookmarkFlag(System.IntPtr Buffer, TBookmarkFlag Value) {
      TCDSRecInfo RecInfo=default(TCDSRecInfo);
      IntPtr Addr = (IntPtr)( (long) Buffer+FRecInfoOfs);
      RecInfo = (TCDSRecInfo) Marshal.PtrToStructure(Addr, typeof(TCDSRecInfo));
      RecInfo.BookmarkFlag = Value;
      Marshal.StructureToPtr(RecInfo, Addr, false);
    }

    protected internal virtual void SetCommandText(string Value) {
      // Null and empty text compare as equal, so changing one to the other does nothing.
      if ((FCommandText ?? "") != (Value ?? "")) {
        // The text is stored before parsing, so if ParseSQL raises, the new text is kept while
        // FParams is left as it was.
        FCommandText = Value;
        if (!string.IsNullOrEmpty(Value)) {
          TParams NewParams = new TParams((System.MarshalByRefObject) this);
          try {
            string ParseSQLText = Value;
            NewParams.ParseSQL(ParseSQLText, true);
            // Values are taken from FParams before it is cleared; after the Clear on the next line
            // they would be gone.
            NewParams.AssignValues(FParams);
            ((TCollection) FParams).Clear();
            ((TCollection) FParams).Assign((System.MarshalByRefObject) NewParams);
          }
          finally {
            ((TCollection) NewParams).Free();
          }
        }
        else ((TCollection) FParams).Clear();
      }
    }

    /// <summary>
    /// Returns true only when the pending range (kiRangeStart/kiRangeEnd) differs byte-wise over
    /// FRecordSize from the range last applied (kiCurRangeStart/kiCurRangeEnd) and was therefore
    /// sent to the cursor; otherwise it returns false and touches nothing.
    /// </summary>
    protected internal bool SetCursorRange() {
      bool Result=false;
      if (!Elrevia.Vcl.Units.DBClient.KeyBuffersEqual(FKeyBuffers[(int) TKeyIndex.kiRangeStart], FKeyBuffers[(int) TKeyIndex.kiCurRangeStart], FRecordSize) || !Elrevia.Vcl.Units.DBClient.KeyBuffersEqual(FKeyBuffers[(int) TKeyIndex.kiRangeEnd], FKeyBuffers[(int) TKeyIndex.kiCurRangeEnd], FRecordSize)) {
        CheckProviderEOF();
        TCDSKeyBuffer StartKey = FKeyBuffers[(int) TKeyIndex.kiRangeStart];
        TCDSKeyBuffer EndKey = FKeyBuffers[(int) TKeyIndex.kiRangeEnd];
        nint KeyData;
        // A key that was never modified is passed as a zero pointer rather than as its data.
        if (StartKey.Modified) KeyData = StartKey.Data; else KeyData = IntPtr.Zero;
        nint KeyData2;
        if (EndKey.Modified) KeyData2 = EndKey.Data; else KeyData2 = IntPtr.Zero;
        // The cursor takes inclusive flags, so Exclusive is inverted: an exclusive start key
        // passes 0, an inclusive one passes -1.
        Check(DSCursor.SetRange((uint) StartKey.FieldCount, KeyData, StartKey.Exclusive ? (LongBool) 0 : (LongBool) (-1), KeyData2, EndKey.Exclusive ? (LongBool) 0 : (LongBool) (-1)));
        // Updating the kiCur copies only after the cursor accepted the range makes a second call
        // with the same keys return false.
        CopyKeyBuffer(FKeyBuffers[(int) TKeyIndex.kiRangeStart], ref FKeyBuffers[(int) TKeyIndex.kiCurRangeStart]);
        CopyKeyBuffer(FKeyBuffers[(int) TKeyIndex.kiRangeEnd], ref FKeyBuffers[(int) TKeyIndex.kiCurRangeEnd]);
        DestroyLookupCursor();
        Result = true;
      }
      return Result;
    }

    protected internal override void SetDataSetField([In] TDataSetField Value) {
      // Attaching a nested dataset field closes the dataset and clears the provider, remote server
      // and file name; passing null only detaches and leaves those settings alone.
      if ((object) (Value) != null) {
        base.Close();
        ProviderName = "";
        RemoteServer = null;
        FileName = "";
      }
      base.SetDataSetField(Value);
    }

    protected internal override void SetFieldData(TField Field, nint Buffer) {
      nint ActiveBuf = default(nint);
      int I;
      int Last;
      bool HasData;
      TDataSetState CurState = base.State;
      // Relies on the declared order of TDataSetState: only states from dsEdit through dsNewValue,
      // plus dsInternalCalc, allow writing.
      if ((CurState < TDataSetState.dsEdit || CurState > TDataSetState.dsNewValue) && CurState != TDataSetState.dsInternalCalc) {
        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNotEditing"), this);
      }
      if (base.State == TDataSetState.dsSetKey) {
        // In key mode a field with a negative FieldNo is always refused; other fields are refused
        // only when the index has fields and this field is not one of them.
        if (Field.FieldNo < 0 || FIndexFieldCount > 0 && !Field.IsIndexField) {
          Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNotIndexField"), new object[1]{Field.DisplayName}, null);
        }
      }
      GetActiveRecBuf(ref ActiveBuf);
      TFieldKind Kind = Field.FieldKind;
      if (Kind == TFieldKind.fkData || Kind == TFieldKind.fkInternalCalc) {
        // Read-only fields may still be written while building a search key or a filter.
        if (Field.ReadOnly && base.State != TDataSetState.dsSetKey && base.State != TDataSetState.dsFilter) {
          Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldReadOnly"), new object[1]{Field.DisplayName}, null);
        }
        Field.Validate(Buffer);
        // VerifyField runs only while editing or inserting; PutField stores the value in every
        // allowed state.
        if (base.State == TDataSetState.dsEdit || base.State == TDataSetState.dsInsert) {
          Check(DSCursor.VerifyField((uint) Field.FieldNo, Buffer));
        }
        Check(DSCursor.PutField(ActiveBuf, (uint) Field.FieldNo, Buffer));
        // FieldNo is 1-based, while the bit array is 0-based.
        if (FAggFieldsUpdated != null) FAggFieldsUpdated.set_Bits(Field.FieldNo-1, true);
      }
      else {
        // Fields that are neither data nor internal-calc are ignored in dsInternalCalc.
        if (base.State == TDataSetState.dsInternalCalc) return;
        // Other field kinds live past the record data: a flag byte followed by DataSize bytes. For
        // example, with Offset 10 and DataSize 4 the flag is at FRecordSize+10 and the data at
        // FRecordSize+11 through FRecordSize+14.
        ActiveBuf = ActiveBuf+FRecordSize+Field.Offset;
        // A null buffer is stored as no value. In that
        // case the flag is cleared and the data bytes are left unchanged.
        if (Buffer != IntPtr.Zero) HasData = true; else HasData = false;
        Marshal.WriteByte(ActiveBuf, (byte) (HasData ? 1 : 0));
        if (HasData) {
          Last = Field.DataSize;
          for (I = 1; I <= Last; I++) {
            Marshal.WriteByte(ActiveBuf, I, Marshal.ReadByte(Buffer, I-1));
          }
        }
      }
      CurState = base.State;
      // The field-change event fires for states before dsCalcFields or from dsOldValue on, except
      // dsInternalCalc, so calculation passes do not raise field-change notifications.
      if (CurState < TDataSetState.dsCalcFields || CurState >= TDataSetState.dsOldValue && CurState != TDataSetState.dsInternalCalc) DataEvent(TDataEvent.deFieldChange, Field);
    }

    /// <summary>
    /// Reads the current Filter and FilterOptions before storing the new ones; if the base setters
    /// ran first, no change would be detected.
    /// </summary>
    protected internal void SetFilterData([In] string Text, TFilterOptions Options) {
      if (Active && Filtered) {
        CheckBrowseMode();
        // The expression filter is rebuilt only when the text or options differ, but the lookup
        // cursor is dropped and the dataset moved to First whenever it is open and filtered.
        if ((Filter ?? "") != (Text ?? "") || FilterOptions != Options) AddExprFilter(Text, Options);
        DestroyLookupCursor();
        First();
      }
      // Always recorded, so a filter set while inactive or unfiltered takes effect later through
      // SetFiltered.
      base.SetFilterText(Text);
      base.SetFilterOptions(Options);
    }

    /// <summary>
    /// When open, the cursor moves to BOF before filters are switched and the dataset returns to
    /// First afterwards, even when Value is unchanged; when closed, only the flag is stored.
    /// </summary>
    protected internal override void SetFiltered(bool Value) {
      if (Active) {
        CheckBrowseMode();
        if (Filtered!=Value) {
          DestroyLookupCursor();
          DSCursor.MoveToBOF();
          if (Value) ActivateFilters();
          else DeactivateFilters();
          base.SetFiltered(Value);
        }
        First();
      }
      else base.SetFiltered(Value);
    }

    protected internal override void SetFilterOptions(TFilterOptions Value) {
      // Both filter setters go through SetFilterData, each passing the current value of the other
      // setting, so there is one re-filtering path.
      SetFilterData(Filter, Value);
    }

    protected internal override void SetFilterText([In] string Value) {
      SetFilterData(Value, FilterOptions);
    }

    protected internal void SetIndexField(int Index, TField Value) {
      // Index is the position within the current index fields, as used by GetIndexField.
      GetIndexField(Index).Assign((System.MarshalByRefObject) Value);
    }

    /// <summary>
    /// The selected key buffer is copied to kiSave before it may be cleared, then the dataset
    /// enters dsSetKey with Modified mirroring the buffer's own Modified flag.
    /// </summary>
    protected internal void SetKeyBuffer(TKeyIndex KeyIndex, bool Clear) {
      CheckBrowseMode();
      FKeyBuffer = KeyIndex;
      CopyKeyBuffer(FKeyBuffers[(int) FKeyBuffer], ref FKeyBuffers[(int) TKeyIndex.kiSave]);
      if (Clear) InitKeyBuffer(ref FKeyBuffers[(int) FKeyBuffer]);
      base.SetState(TDataSetState.dsSetKey);
      base.SetModified(FKeyBuffers[(int) FKeyBuffer].Modified);
      DataEvent(TDataEvent.deDataSetChange, 0);
    }

    protected internal void SetKeyExclusive(bool Value) {
      // Applies to the buffer chosen by the last SetKeyBuffer or SetKeyFields call and requires
      // set-key mode.
      CheckSetKeyMode();
      FKeyBuffers[(int) FKeyBuffer].Exclusive = Value;
    }

    protected internal void SetKeyFieldCount(int Value) {
      CheckSetKeyMode();
      FKeyBuffers[(int) FKeyBuffer].FieldCount = Value;
    }

    protected internal void SetKeyFields(TKeyIndex KeyIndex, [In] params object[] Values) {
      // Raises when the current index has no fields.
      if (FIndexFieldCount == 0) Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNoFieldIndexes"), this);
      int I;
      int Count;
      // The temporary dsSetKey state lets AssignValue write to key fields; the old state is
      // restored in finally even if an assignment raises.
      TDataSetState TempState = base.SetTempState(TDataSetState.dsSetKey);
      try {
        FKeyBuffer = KeyIndex;
        InitKeyBuffer(ref FKeyBuffers[(int) FKeyBuffer]);
        // A null array counts as zero values.
        Count = Values != null ? Values.Length : 0;
        if (FParentDataSet == null) {
          for (I = 0; I < Count; I++) {
            GetIndexField(I).AssignValue(Values[I]);
          }
          FKeyBuffers[(int) FKeyBuffer].FieldCount = Count;
        } else {
          for (I = 0; I < Count; I++) {
            GetIndexField(I+1).AssignValue(Values[I]);
          }
          FKeyBuffers[(int) FKeyBuffer].FieldCount = Count + 1;
        }
        // Copies the Modified flag the dataset reports after the assignments into the key buffer.
        FKeyBuffers[(int) FKeyBuffer].Modified = base.Modified;
      }
      finally {
        base.RestoreState(TempState);
      }
    }

    /// <summary>
    /// Fills kiRangeStart from the master fields in order, marks it modified, and sets its field
    /// count to the number of master fields.
    /// </summary>
    protected internal void SetLinkRanges(TList MasterFields) {
      int I;
      TDataSetState SaveState = base.SetTempState(TDataSetState.dsSetKey);
      try {
        FKeyBuffer = TKeyIndex.kiRangeStart;
        InitKeyBuffer(ref FKeyBuffers[(int) FKeyBuffer]);
        FKeyBuffers[(int) FKeyBuffer].Modified = true;
        for (I = 0; I < MasterFields.Count; I++) {
          GetIndexField(I).Assign((System.MarshalByRefObject) (MasterFields.get_Items(I) as TField));
        }
        FKeyBuffers[(int) FKeyBuffer].FieldCount = MasterFields.Count;
      }
      finally {
        base.RestoreState(SaveState);
      }
      // Copying start to end after the state is restored makes the range a single key value, so
      // only records matching the master values fall inside it.
      CopyKeyBuffer(FKeyBuffers[(int) TKeyIndex.kiRangeStart], ref FKeyBuffers[(int) TKeyIndex.kiRangeEnd]);
    }

    protected internal override void SetOnFilterRecord([In] TFilterRecordEvent Value) {
      if (Active && Filtered) {
        CheckBrowseMode();
        // The native filter changes only when a handler is added where none was, or removed;
        // replacing one handler with another leaves it in place.
        if ((OnFilterRecord != null) != (Value != null)) {
          if (Value != null) {
            // The handler is assigned before AddFuncFilter runs.
            base.SetOnFilterRecord(Value);
            AddFuncFilter();
          }
          else if (FDSCursor != null && FDSCursor.FFuncFilter != IntPtr.Zero) {
            DSCursor.DropFilter(FuncFilter);
            FDSCursor.FFuncFilter = IntPtr.Zero;
          }
        }
        DestroyLookupCursor();
        First();
      }
      // Always stores the handler, including when the dataset is closed or not filtered.
      base.SetOnFilterRecord(Value);
    }

    protected internal virtual void SetProviderEOF(bool Value) {
      FProviderEOF = Value;
      // Passes the flag on to the clone source as well.
      if (FCloneSource != null) FCloneSource.ProviderEOF = Value;
    }

    public override void SetRecNo(int Value) {
      CheckBrowseMode();
      // Setting the current number again does nothing and fires no scroll events.
      if (Value != RecNo) {
        DoBeforeScroll();
        Check(DSCursor.MoveToSeqNo((uint) Value));
        // rmCenter re-reads the buffers with the new record near the middle.
        Resync(TResyncMode.rmCenter);
        DoAfterScroll();
      }
    }

    protected internal virtual void SetRemoteServer(TCustomRemoteServer Value) {
      // Nothing happens when the same server is assigned again.
      if (!object.Equals(Value, FRemoteServer)) {
        // A non-null remote server and a connection broker are not kept together, so the broker is
        // cleared first.
        if (Value != null && ConnectionBroker != null) SetConnectionBroker(null);
        AppServer = null;
        if (FRemoteServer != null) FRemoteServer.UnRegisterClient(this);
        FRemoteServer = Value;
        if (Value != null) {
          // Registering with a new server requires the dataset to be inactive.
          CheckInactive();
          Value.RegisterClient(this, null);
          ClearSavedPacket();
          Value.FreeNotification(this);
        }
        FRemoteServer = Value;
      }
    }

    /// <summary>
    /// Clears any range first, then asks the cursor to use the named order; the ANSI copy of the
    /// name is freed even if the call raises.
    /// </summary>
    protected internal void SwitchToIndex([In] string IndexName) {
      ushort DSErrorCode;
      TIndexDef IndexDef;
      DSIDXDesc IndexDesc = default(DSIDXDesc);
      IndexDesc.__Initialize__();
      ResetCursorRange();
      nint NamePtr = Marshal.StringToHGlobalAnsi(IndexName);
      try {
        DSErrorCode = DSCursor.UseIndexOrder(NamePtr);
      }
      finally {
        Marshal.FreeHGlobal(NamePtr);
      }
      if (DSErrorCode != 0) {
        // For code 9997 the index is built from the IndexDefs entry with that name and the switch
        // is retried once; any other nonzero code goes to Check.
        if (DSErrorCode == 9997) {
          IndexDef = IndexDefs.Find(IndexName);
          EncodeIndexDesc(ref IndexDesc, IndexDef.Name, IndexDef.Fields, IndexDef.DescFields, IndexDef.CaseInsFields, IndexDef.Options);
          Check(DSBase.CreateIndex(ref IndexDesc));
          NamePtr = Marshal.StringToHGlobalAnsi(IndexName);
          try {
            Check(DSCursor.UseIndexOrder(NamePtr));
          }
          finally {
            Marshal.FreeHGlobal(NamePtr);
          }
        }
        else Check(DSErrorCode);
      }
      // Runs after any successful switch, including one that needed the index to be built.
      GetIndexInfo(IndexName);
    }

    /// <summary>
    /// Moves Cursor1 to the current record of Cursor2 through a temporary bookmark buffer sized to
    /// DSBOOKMRK and freed afterwards; the bookmark is read from Cursor2 before Cursor1 moves.
    /// </summary>
    protected internal void SyncCursors(IDSCursor Cursor1, IDSCursor Cursor2) {
      nint Bookmark = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DSBOOKMRK)));
      try {
        Cursor2.GetCurrentBookMark(Bookmark);
        Cursor1.MoveToBookMark(Bookmark);
      }
      finally {
        Marshal.FreeHGlobal(Bookmark);
      }
    }

    public override void UpdateIndexDefs() {
      DSProps Props = default(DSProps);
      Props.__Initialize__();
      TIndexDef IndexDef;
      int I;
      DSIDXDesc IndexDesc = default(DSIDXDesc);
      IndexDesc.__Initialize__();
      string IndexName=null;
      string Fields=null;
      string DescFields=null;
      string CaseInsFields=null;
      TIndexOptions IndexOptions = default(TIndexOptions);
      // At design time, index definitions that already exist are kept; otherwise they are rebuilt
      // only when open and not already marked Updated.
      if (((int) TComponentHelper.get_ComponentState(this) & (int) TComponentState.csDesigning) == 0 || ((TCollection) IndexDefs).Count <= 0) {
        if (Active && !((TDefCollection) IndexDefs).Updated) {
          FieldDefs.Update();
          Check(DSCursor.GetCursorProps(ref Props));
          ((TCollection) IndexDefs).Clear();
          // One buffer holds all descriptors back to back; with zero indexes the loop does not
          // run.
          nint Buffer = Marshal.AllocHGlobal(Props.iIndexes*Marshal.SizeOf(typeof(DSIDXDesc)));
          try {
            Check(DSBase.GetIndexDescs(Buffer));
            nint DescPtr = Buffer;
            for (I = 0; I < Props.iIndexes; I++) {
              IndexDesc = (DSIDXDesc) Marshal.PtrToStructure(DescPtr, typeof(DSIDXDesc));
              IndexDesc.AfterUnmarshal();
              DecodeIndexDesc(IndexDesc, ref IndexName, ref Fields, ref DescFields, ref CaseInsFields, ref IndexOptions);
              IndexDef = IndexDefs.AddIndexDef();
              IndexDef.Name = IndexName;
              IndexDef.Fields = Fields;
              IndexDef.DescFields = DescFields;
              IndexDef.CaseInsFields = CaseInsFields;
              IndexDef.Options = IndexOptions;
              // Steps to the next descriptor by the managed size of DSIDXDesc.
              DescPtr = DescPtr + Marshal.SizeOf(typeof(DSIDXDesc));
            }
          }
          finally {
            Marshal.FreeHGlobal(Buffer);
          }
          ((TDefCollection) IndexDefs).Updated = true;
        }
      }
    }

    protected internal void WriteDataPacket(TStream Stream, bool WriteSize, [DefaultParameterValue(TDataPacketFormat.dfBinary)] TDataPacketFormat Format) {
      int DataSize;
      object vTemp=null;
      if (Active) CheckBrowseMode();
      // An open cursor is first saved into FSavedPacket, so the written data reflects its current
      // contents.
      if (IsCursorOpen()) {
        CheckProviderEOF();
        SaveDataPacket(Format);
      }
      if (FSavedPacket != null && FSavedPacket.FPacket != IntPtr.Zero) {
        DataSize = Elrevia.Vcl.Units.DSIntf.DataPacketSize(FSavedPacket.FPacket);
        Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(FSavedPacket.FPacket, ref vTemp);
        // With WriteSize the packet is preceded by a 4-byte length, so a reader knows how many
        // bytes follow.
        if (WriteSize) Stream.Write(DataSize, 4);
        Stream.Write((byte[]) OleVariantHelper.op_Implicit(vTemp), DataSize);
        // The saved packet is released only when the dataset is active; a closed dataset keeps it.
        if (Active) ClearSavedPacket();
      }
    }

    protected internal bool ConstraintsStored() {
      // Constraints are stored only when there is at least one.
      bool Result = ((TCollection) Constraints).Count > 0;
      return Result;
    }

    /// <summary>
    /// Setters route through Set methods, while getters return the fields directly.
    /// </summary>
    protected internal TAggregates Aggregates {
      get {
        return FAggregates;
      }
      set {
        SetAggregates(value);
      }
    }
    protected internal bool AggregatesActive {
      get {
        return FAggregatesActive;
      }
      set {
        SetAggsActive(value);
      }
    }
    /// <summary>
    /// These new declarations re-expose base members at protected internal access without changing
    /// their behavior.
    /// </summary>
    protected internal new bool AutoCalcFields {
      get {
        return base.AutoCalcFields;
      }
      set {
        base.AutoCalcFields = value;
      }
    }
    protected internal string CommandText {
      get {
        return FCommandText;
      }
      set {
        SetCommandText(value);
      }
    }
    protected internal new TCheckConstraints Constraints {
      get {
        return base.Constraints;
      }
      set {
        base.Constraints = value;
      }
    }
    protected internal bool stored_Constraints() => ConstraintsStored();

    protected internal bool DisableStringTrim {
      get {
        return FDisableStringTrim;
      }
      set {
        SetDisableStringTrim(value);
      }
    }
    protected internal IDSBase DSBase {
      get {
        return GetDSBase();
      }
      set {
        SetDSBase(value);
      }
    }
    protected internal IDSCursor DSCursor {
      get {
        return GetDSCursor();
      }
      set {
        SetDSCursor(value);
      }
    }
    protected internal nint ExprFilter {
      get {
        return GetExprFilter();
      }
    }
    protected internal nint FuncFilter {
      get {
        return GetFuncFilter();
      }
    }
    protected internal new string Filter {
      get {
        return base.Filter;
      }
      [param: In]
      set {
        base.Filter = value;
      }
    }
    protected internal new bool Filtered {
      get {
        return base.Filtered;
      }
      set {
        base.Filtered = value;
      }
    }
    protected internal new TFilterOptions FilterOptions {
      get {
        return base.FilterOptions;
      }
      set {
        base.FilterOptions = value;
      }
    }
    protected internal new TFieldDefs FieldDefs {
      get {
        return base.FieldDefs;
      }
      set {
        base.FieldDefs = value;
      }
    }
    /// <summary>
    /// Field and index definitions are stored only when StoreDefs is set.
    /// </summary>
    protected internal bool stored_FieldDefs() => FStoreDefs;

    protected internal TIndexDefs IndexDefs {
      get {
        return GetIndexDefs();
      }
      set {
        SetIndexDefs(value);
      }
    }
    protected internal bool stored_IndexDefs() => FStoreDefs;

    protected internal string IndexName {
      get {
        return GetIndexName();
      }
      [param: In]
      set {
        SetIndexName(value);
      }
    }
    protected internal bool IsClone {
      get {
        return GetIsClone();
      }
    }
    protected internal bool FetchOnDemand {
      get {
        return FFetchOnDemand;
      }
      set {
        FFetchOnDemand = value;
      }
    }
    protected internal TDataSource MasterSource {
      get {
        return GetDataSource();
      }
      set {
        SetDataSource(value);
      }
    }
    protected internal new bool ObjectView {
      get {
        return base.ObjectView;
      }
      [param: In]
      set {
        base.ObjectView = value;
      }
    }
    protected internal TParams Params {
      get {
        return FParams;
      }
      set {
        SetParams(value);
      }
    }
    /// <summary>
    /// Reads go through GetProviderEOF, while writes also reach the clone source through
    /// SetProviderEOF.
    /// </summary>
    protected internal bool ProviderEOF {
      get {
        return GetProviderEOF();
      }
      set {
        SetProviderEOF(value);
      }
    }
    protected internal bool ReadOnly {
      get {
        return FReadOnly;
      }
      set {
        SetReadOnly(value);
      }
    }
    protected internal bool StoreDefs {
      get {
        return FStoreDefs;
      }
      set {
        FStoreDefs = value;
      }
    }
    /// <summary>
    /// Read-only; the value is held in FRanged.
    /// </summary>
    protected internal bool Ranged {
      get {
        return FRanged;
      }
    }
    /// <summary>
    /// Synchronized accessors on instance members lock the dataset instance, so event handlers are
    /// read and assigned one at a time across threads.
    /// </summary>
    protected internal new TDataSetNotifyEvent BeforeOpen {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeOpen;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeOpen = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterOpen {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterOpen;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterOpen = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeClose {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeClose;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeClose = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterClose {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterClose;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterClose = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeInsert {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeInsert;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeInsert = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterInsert {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterInsert;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterInsert = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeEdit {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeEdit;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeEdit = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterEdit {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterEdit;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterEdit = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforePost {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforePost;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforePost = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterPost {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterPost;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterPost = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeCancel {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeCancel;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeCancel = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterCancel {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterCancel;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterCancel = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeDelete {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeDelete;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeDelete = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterDelete {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterDelete;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterDelete = value;
      }
    }
    protected internal new TDataSetNotifyEvent BeforeScroll {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.BeforeScroll;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.BeforeScroll = value;
      }
    }
    protected internal new TDataSetNotifyEvent AfterScroll {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return base.AfterScroll;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        base.AfterScroll = value;
      }
    }
  }
}
