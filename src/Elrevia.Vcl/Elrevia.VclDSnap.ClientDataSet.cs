/*
 * Client-side, in-memory dataset behavior: key and range searches, locating and looking up
 * records, loading and saving data packets, fetching further packets, posting, undoing and
 * reconciling changes, and reading per-record update status. Most public methods follow one
 * pattern. They check browse mode or activity, sync the native cursor with UpdateCursorPos, and
 * call the DSCursor or DSBase native interfaces. Each return code goes to Check or is compared
 * with zero. Resync then realigns the buffered records with the cursor. Key searches read
 * FKeyBuffers[0], while SetKey and the range setters prepare key buffers through SetKeyBuffer. The
 * static helpers take the dataset as Self and handle recursive field encoding, native buffer
 * allocation, aggregate layout and field-name resolution.
 */
namespace Elrevia.Vcl
{
  using System;
  using System.IO;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using Elrevia.Delphi;

  /// <summary>
  /// Per-key-kind search state: Data points to native key memory, FieldCount limits how many key
  /// fields a search compares, and Exclusive makes GotoNearest use a strict greater-than search.
  /// </summary>
  [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto),Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBClient")]
  public struct TCDSKeyBuffer
  {
    public System.Boolean Modified;
    public System.Boolean Exclusive;
    public System.Int32 FieldCount;
    public System.IntPtr Data;
    /// <summary>
    /// Forces the DBClient unit's class constructor to run before this struct is first used, so
    /// unit-level initialization is in place.
    /// </summary>
    static TCDSKeyBuffer()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
    }
  }

  public partial class TCustomClientDataSet : TDataSet
  {
    /// <summary>
    /// Caches the active index's field count, first 16 key field numbers and key length from the
    /// cursor. It also caches the grouping level of the IndexDefs entry named IndexName, or 0 when
    /// no such entry exists.
    /// </summary>
    public void GetIndexInfo(System.String IndexName)
    {
      System.Int32 I = (System.Int32)0;
      DSIDXDesc IndexDesc = new DSIDXDesc();
      IndexDesc.__Initialize__();
      // The index fields are refreshed only when the native call reports success (0); otherwise
      // the previous cached values stay.
      if (DSCursor.GetIndexDescs(unchecked((LongBool)(-1)), ref IndexDesc) == 0)
      {
        FIndexFieldCount = IndexDesc.iFields;
        Array.Copy((System.Array)IndexDesc.iKeyFields, (System.Array)FIndexFieldMap, 16);
        FKeySize = (System.UInt16)IndexDesc.iKeyLen;
      }
      I = ((TDefCollection)IndexDefs).IndexOf(IndexName);
      if (I != -1)
        FIndexGroupingLevel = IndexDefs.get_Items(I).GroupingLevel;
      else
        FIndexGroupingLevel = 0;
    }
    /// <summary>
    /// Refreshes IndexDefs first so the names written into List reflect the indexes the dataset
    /// currently has.
    /// </summary>
    public void GetIndexNames(TStrings List)
    {
      IndexDefs.Update();
      ((TDefCollection)IndexDefs).GetItemNames(List);
    }
    /// <summary>
    /// Fetches one more packet of FPacketRecords records and returns how many arrived; once
    /// ProviderEOF is set it returns 0 without contacting the provider.
    /// </summary>
    public virtual System.Int32 GetNextPacket()
    {
      CheckActive();
      System.Int32 RecsOut = (System.Int32)0;
      if (ProviderEOF)
        RecsOut = 0;
      else
      {
        base.UpdateCursorPos();
        // With a packet size of 0 and an active master link that has fields, detail records are
        // checked instead of fetched, and RecsOut stays 0.
        if (FPacketRecords == 0 && FMasterLink.Active && FMasterLink.Fields.Count > 0)
          CheckDetailRecords();
        else
        {
          AddDataPacket(DoGetRecords(FPacketRecords, out RecsOut, 0, "", Elrevia.Vcl.Units.Variants.Unassigned()), RecsOut != FPacketRecords);
          // A short packet marks the end: asking for 20 and getting 7 makes 7 != 20, so
          // ProviderEOF becomes true and later calls return 0.
          ProviderEOF = RecsOut != FPacketRecords;
        }
        Resync(0);
      }
      return RecsOut;
    }
    [return: Variant]
    public System.Object GetOptionalParam([In] System.String ParamName)
    {
      return InternalGetOptionalParam(ParamName, 0);
    }
    /// <summary>
    /// Moves this dataset to the record named by the other dataset's bookmark; remaining provider
    /// records are fetched first by CheckProviderEOF.
    /// </summary>
    public void GotoCurrent(TCustomClientDataSet DataSet)
    {
      base.CheckBrowseMode();
      CheckProviderEOF();
      DataSet.CheckActive();
      base.Bookmark = DataSet.Bookmark;
    }
    /// <summary>
    /// Searches for the exact key in FKeyBuffers[0] using its FieldCount. BeforeScroll always
    /// fires, but AfterScroll and the resync happen only when the record is found.
    /// </summary>
    public System.Boolean GotoKey()
    {
      System.Boolean Result = default(System.Boolean);
      base.CheckBrowseMode();
      DoBeforeScroll();
      base.CursorPosChanged();
      CheckProviderEOF();
      System.IntPtr KBuffer = FKeyBuffers[0].Data;
      Result = DSCursor.GetRecordForKey((System.UInt32)FKeyBuffers[0].FieldCount, 0u, KBuffer, System.IntPtr.Zero) == 0;
      if (Result)
      {
        Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
        DoAfterScroll();
      }
      return Result;
    }
    /// <summary>
    /// Positions on the first key equal to or greater than the search key, or strictly greater when
    /// Exclusive is set; a failed move raises through Check.
    /// </summary>
    public void GotoNearest()
    {
      DBSearchCond Cond;
      base.CheckBrowseMode();
      DoBeforeScroll();
      CheckProviderEOF();
      System.IntPtr KBuffer = FKeyBuffers[0].Data;
      if (FKeyBuffers[0].Exclusive)
        Cond = DBSearchCond.keySEARCHGT;
      else
        Cond = DBSearchCond.keySEARCHGEQ;
      Check(DSCursor.MoveToKey(Cond, (System.UInt32)FKeyBuffers[0].FieldCount, 0u, KBuffer));
      Resync(TResyncMode.rmCenter);
      DoAfterScroll();
    }
    [Browsable(false)]
    public System.Boolean HasAppServer
    {
      get
      {
        return this.GetHasAppServer();
      }
    }

    /// <summary>
    /// Moves to the first record matching KeyValues; scroll events and resync follow only on a
    /// match, and the result reports whether one was found.
    /// </summary>
    public override System.Boolean Locate([In] System.String KeyFields, [In, Variant] System.Object KeyValues, TLocateOptions Options)
    {
      System.Boolean Result = default(System.Boolean);
      DoBeforeScroll();
      Result = LocateRecord(KeyFields, KeyValues, Options, true);
      if (Result)
      {
        Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
        DoAfterScroll();
      }
      return Result;
    }

    /// <summary>
    /// Reads ResultFields from a matching record without moving the cursor. LocateRecord is called
    /// with its final flag false, and the values are taken in a temporary calc-fields state. Browse
    /// state is restored in the finally block even if field calculation fails.
    /// </summary>
    [return: Variant]
    public override System.Object Lookup([In] System.String KeyFields, [In, Variant] System.Object KeyValues, [In] System.String ResultFields)
    {
      System.Object Result = Elrevia.Vcl.Units.Variants.Null();
      if (LocateRecord(KeyFields, KeyValues, 0, false))
      {
        base.SetTempState(TDataSetState.dsCalcFields);
        try
        {
          CalculateFields(base.TempBuffer());
          Result = base.get_FieldValues(ResultFields);
        }
        finally
        {
          base.RestoreState(TDataSetState.dsBrowse);
        }
      }
      else
        Result = Elrevia.Vcl.Units.Variants.Null();
      return Result;
    }
    /// <summary>
    /// An empty FileName falls back to the FileName property. FOpeningFile is true only while
    /// LoadFromStream runs, and the stream is freed in every case.
    /// </summary>
    public void LoadFromFile([In] System.String FileName = "")
    {
      TStream Stream;
      base.Close();
      if (string.IsNullOrEmpty(FileName))
        Stream = new TFileStream(this.FileName, (System.UInt16)0);
      else
        Stream = new TFileStream(FileName, (System.UInt16)0);
      try
      {
        FOpeningFile = true;
        try
        {
          LoadFromStream(Stream);
        }
        finally
        {
          FOpeningFile = false;
        }
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>
    /// Replaces the current data with the packet read from Stream, closing first so the dataset
    /// reopens on the new data.
    /// </summary>
    public void LoadFromStream(TStream Stream)
    {
      Close();
      ReadDataPacket(Stream, false);
      Open();
    }

    /// <summary>
    /// Accepts all logged changes into the base data so ChangeCount drops to zero, then refreshes
    /// the cursor view.
    /// </summary>
    public void MergeChangeLog()
    {
      base.CheckBrowseMode();
      DSBase.AcceptChanges();
      base.UpdateCursorPos();
      Resync(0);
    }

    /// <summary>
    /// When the base properties report delta data, edits and inserts are posted directly, skipping
    /// the inherited Post. Otherwise the inherited Post runs, and a dataset still in dsSetKey posts
    /// its key buffer.
    /// </summary>
    public override void Post()
    {
      DSProps Props = new DSProps();
      Props.__Initialize__();
      Check(DSBase.GetProps(ref Props));
      if (Props.bDelta != (LongBool)0 && (State == TDataSetState.dsEdit || State == TDataSetState.dsInsert))
      {
        UpdateRecord();
        InternalPost();
        SetState(TDataSetState.dsBrowse);
      }
      else
      {
        base.Post();
        if (State == TDataSetState.dsSetKey)
          PostKeyBuffer(true);
      }
    }
    /// <summary>
    /// A null Results only merges the change log. Otherwise a temporary dataset over a clone of the
    /// base data gets read-only fields, and SetReconcileCallback processes Results against it. The
    /// temporary dataset is freed in every case. Returns true when no changes remain logged.
    /// </summary>
    public System.Boolean Reconcile([In, OleVariant] System.Object Results)
    {
      if (Elrevia.Vcl.Units.Variants.VarIsNull(Results))
        MergeChangeLog();
      else
      {
        base.UpdateCursorPos();
        FReconcileDataSet = new TCustomClientDataSet(this);
        try
        {
          FReconcileDataSet.FDSBase = new TDSBaseWrapper();
          Check(DSBase.Clone(0u, unchecked((LongBool)(-1)), (LongBool)0, ref FReconcileDataSet.FDSBase.FDSBase));
          FReconcileDataSet.ObjectView = true;
          SetFieldsReadOnly(FReconcileDataSet, this);
          SetReconcileCallback(Results);
        }
        finally
        {
          FReconcileDataSet.Free();
          FReconcileDataSet = null;
        }
        Resync(0);
      }
      return ChangeCount == 0;
    }
    /// <summary>
    /// Cancels any pending edit first, so the native revert acts on the stored record rather than
    /// an unposted buffer.
    /// </summary>
    public void RevertRecord()
    {
      Cancel();
      base.CheckBrowseMode();
      base.UpdateCursorPos();
      Check(DSCursor.RevertRecord());
      Resync(0);
    }
    /// <summary>
    /// Does nothing unless the dataset is active, or has a base and is not a nested dataset field.
    /// The Format is switched from dfBinary to dfXML when the file extension is .xml in any case;
    /// for example, Orders.XML gives .xml.
    /// </summary>
    public void SaveToFile([In] System.String FileName = "", TDataPacketFormat Format = TDataPacketFormat.dfBinary)
    {
      System.String FName = "", Ext = "";
      TStream Stream = null;
      if ((Active) || (!(DSBase == null) && (DataSetField == null)))
      {
        if (string.IsNullOrEmpty(FileName))
          FName = this.FileName;
        else
          FName = FileName;
        Stream = new TFileStream(FName, (System.UInt16)65535);
        try
        {
          if (Format == TDataPacketFormat.dfBinary)
          {
            Ext = Path.GetExtension(FName);
            if (Ext != null)
              Ext = Ext.ToLower();
            else
              Ext = "";
            if (Ext == ".xml")
              Format = TDataPacketFormat.dfXML;
          }
          SaveToStream(Stream, Format);
        }
        finally
        {
          Stream.Free();
        }
      }
    }
    public void SaveToStream(TStream Stream, TDataPacketFormat Format = TDataPacketFormat.dfBinary)
    {
      WriteDataPacket(Stream, false, Format);
    }
    /// <summary>
    /// Stores the native buffers used to read old, new and current field values; the caller owns
    /// these pointers.
    /// </summary>
    public void SetAltRecBuffers(System.IntPtr Old, System.IntPtr New, System.IntPtr Cur)
    {
      FOldValueBuffer = Old;
      FNewValueBuffer = New;
      FCurValueBuffer = Cur;
    }
    public void SetKey()
    {
      SetKeyBuffer(TKeyIndex.kiLookup, true);
    }
    public virtual void SetOptionalParam([In] System.String ParamName, [In, Variant] System.Object Value, System.Boolean IncludeInDelta = false)
    {
      InternalSetOptionalParam(ParamName, Value, IncludeInDelta, 0);
    }

    /// <summary>
    /// Wraps a provider component or a plain dataset in a local app server; any other component, or
    /// null, clears AppServer.
    /// </summary>
    public void SetProvider(Component Provider)
    {
      if (Provider is TCustomProvider)
        AppServer = new TLocalAppServer(Provider as TCustomProvider);
      else if (Provider is TDataSet)
        AppServer = new TLocalAppServer(Provider as TDataSet);
      else
        AppServer = null;
    }
    /// <summary>
    /// Fills the range start and end key buffers from the value arrays, then applies the range at
    /// once, unlike SetRangeStart and SetRangeEnd.
    /// </summary>
    public void SetRange([In] System.Object[] StartValues, [In] System.Object[] EndValues)
    {
      base.CheckBrowseMode();
      SetKeyFields(TKeyIndex.kiRangeStart, StartValues);
      SetKeyFields(TKeyIndex.kiRangeEnd, EndValues);
      ApplyRange();
    }
    public void SetRangeEnd()
    {
      SetKeyBuffer(TKeyIndex.kiRangeEnd, true);
    }
    public void SetRangeStart()
    {
      SetKeyBuffer(TKeyIndex.kiRangeStart, true);
    }
    /// <summary>
    /// Undoes the most recent logged change and reports success. With FollowChange the cursor moves
    /// to the affected record, which is why CursorPosChanged runs before the resync.
    /// </summary>
    public System.Boolean UndoLastChange(System.Boolean FollowChange)
    {
      System.Boolean Result = default(System.Boolean);
      Cancel();
      base.CheckBrowseMode();
      base.UpdateCursorPos();
      // FollowChange maps to LongBool -1 for true and 0 for false.
      Result = DSCursor.UndoLastChange((LongBool)(-(FollowChange ? 1 : 0))) == 0;
      if (Result)
      {
        if (FollowChange)
          base.CursorPosChanged();
        Resync(0);
      }
      return Result;
    }
    /// <summary>
    /// Internal-calc state always reports unmodified. Otherwise the record-info attribute is read
    /// from the calc or active buffer at FRecInfoOfs.
    /// </summary>
    public override TUpdateStatus UpdateStatus()
    {
      TUpdateStatus Result = default(TUpdateStatus);
      System.Byte Attr = (System.Byte)0;
      System.IntPtr KBuffer = default(System.IntPtr);
      CheckActive();
      if (State == TDataSetState.dsInternalCalc)
        Result = TUpdateStatus.usUnmodified;
      else
      {
        if (State == TDataSetState.dsCalcFields)
          KBuffer = base.CalcBuffer;
        else
          KBuffer = base.ActiveBuffer();
        Attr = ((TCDSRecInfo)Marshal.PtrToStructure((System.IntPtr)(KBuffer.ToInt64() + FRecInfoOfs), typeof(TCDSRecInfo))).Attribute;
        // Bits are tested in order 8, 2, 4, so an attribute of 12 (8 and 4 set) reports usModified
        // rather than usInserted.
        if ((Attr & 8) != 0)
          Result = TUpdateStatus.usModified;
        else if ((Attr & 2) != 0)
          Result = TUpdateStatus.usDeleted;
        else if ((Attr & 4) != 0)
          Result = TUpdateStatus.usInserted;
        else
          Result = TUpdateStatus.usUnmodified;
      }
      return Result;
    }
    [IndexerName("ActiveAggs")]
    [Browsable(false)]
    public TList this[System.Int32 Index]
    {
      get
      {
        return this.GetActiveAggs(Index);
      }
    }

    [Browsable(false)]
    public System.Int32 ChangeCount
    {
      get
      {
        return this.GetChangeCount();
      }
    }

    [Browsable(false)]
    public TCustomClientDataSet CloneSource
    {
      get
      {
        return FCloneSource;
      }
    }

    [Browsable(false)]
    [OleVariant]
    public System.Object Data
    {
      [return: OleVariant]
      get
      {
        return this.GetData();
      }
      [param: In]
      [param: OleVariant]
      set
      {
        this.SetData(value);
      }
    }
    [Browsable(false)]
    public System.String XMLData
    {
      get
      {
        return this.GetXMLData();
      }
      [param: In]
      set
      {
        this.SetXMLData(value);
      }
    }

    [Browsable(false)]
    public IAppServer AppServer
    {
      get
      {
        return this.GetAppServer();
      }
      set
      {
        this.SetAppServer(value);
      }
    }

    [Browsable(false)]
    public System.Int32 DataSize
    {
      get
      {
        return this.GetDataSize();
      }
    }

    [Browsable(false)]
    [OleVariant]
    public System.Object Delta
    {
      [return: OleVariant]
      get
      {
        return this.GetDelta();
      }
    }

    [Browsable(false)]
    public System.Int32 GroupingLevel
    {
      get
      {
        return FGroupingLevel;
      }
    }

    [Browsable(false)]
    public System.Int32 IndexFieldCount
    {
      get
      {
        return this.GetIndexFieldCount();
      }
    }

    [SpecialName]
    public TField get_IndexFields(System.Int32 Index)
    {
      return this.GetIndexField(Index);
    }
    [SpecialName]
    public void set_IndexFields(System.Int32 Index, TField Value)
    {
      this.SetIndexField(Index, Value);
    }
    [Browsable(false)]
    public System.Boolean KeyExclusive
    {
      get
      {
        return this.GetKeyExclusive();
      }
      set
      {
        this.SetKeyExclusive(value);
      }
    }

    [Browsable(false)]
    public System.Int32 KeyFieldCount
    {
      get
      {
        return this.GetKeyFieldCount();
      }
      set
      {
        this.SetKeyFieldCount(value);
      }
    }

    [Browsable(false)]
    public System.UInt16 KeySize
    {
      get
      {
        return FKeySize;
      }
    }

    [Browsable(false)]
    public System.Boolean LogChanges
    {
      get
      {
        return this.GetLogChanges();
      }
      set
      {
        this.SetLogChanges(value);
      }
    }
    [Browsable(false)]
    public System.Int32 SavePoint
    {
      get
      {
        return this.GetSavePoint();
      }
      set
      {
        this.SetSavePoint(value);
      }
    }
    [Browsable(false)]
    public TUpdateStatusSet StatusFilter
    {
      get
      {
        return FStatusFilter;
      }
      [param: In]
      set
      {
        this.SetStatusFilter(value);
      }
    }
    /// <summary>
    /// Runs the DBClient unit's class constructor before any use of this class.
    /// </summary>
    static TCustomClientDataSet()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
    }

    /// <summary>
    /// Raises SCircularDataLink for an owned dataset that has a master source but no RemoteServer
    /// or ConnectionBroker. The error occurs when the owner's component named ProviderName is a
    /// TDataSetProvider over the master's own dataset.
    /// </summary>
    private static void CheckCircularDataLink([In]TCustomClientDataSet Self)
    {
      Component Provider = default(Component);
      if ((Self.MasterSource != null) && (TComponentHelper.get_Owner((Component)Self) != null) && (Self.RemoteServer == null) && !string.IsNullOrEmpty(Self.ProviderName) && (Self.ConnectionBroker == null))
      {
        Provider = TComponentHelper.FindComponent(TComponentHelper.get_Owner((Component)Self), Self.ProviderName);
        if (Provider != null && Provider is TDataSetProvider && (System.Object)Self.MasterSource.DataSet != null && (System.Object)(Provider as TDataSetProvider).DataSet != null && System.Object.Equals((Provider as TDataSetProvider).DataSet, Self.MasterSource.DataSet))
          Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SCircularDataLink"), (Component)Self.MasterSource.DataSet);
      }
    }

    /// <summary>
    /// Sets ObjectType from the TYPENAME optional parameter stored under the field's number, then
    /// recurses into object subfields of ADT and array fields.
    /// </summary>
    private static void LoadObjectFieldTypes([In]TCustomClientDataSet Self, TObjectField Field)
    {
      System.Object Name = Self.InternalGetOptionalParam("TYPENAME", Field.FieldNo);
      if (!Elrevia.Vcl.Units.Variants.VarIsNull(Name) && !Elrevia.Vcl.Units.Variants.VarIsClear(Name))
        Field.ObjectType = Convert.ToString(Name);
      switch (Field.DataType)
      {
        case TFieldType.ftADT:
        case TFieldType.ftArray:
          {
            for (System.Int32 I = 0; I <= Field.FieldCount - 1; I++)
            {
              if (Field.Fields.get_Fields(I) is TObjectField)
                LoadObjectFieldTypes(Self, Field.Fields.get_Fields(I) as TObjectField);
            }
            break;
          }
      }
    }

    /// <summary>
    /// Returns false for a missing parameter or any variant whose VarType code is not 11; otherwise
    /// converts the value.
    /// </summary>
    private static System.Boolean GetOptionalBool([In]TCustomClientDataSet Self, [In]System.String ParamName)
    {
      System.Boolean Result = default(System.Boolean);
      System.Object Value = Self.GetOptionalParam(ParamName);
      Result = !(Elrevia.Vcl.Units.Variants.VarIsNull(Value) || Elrevia.Vcl.Units.Variants.VarIsClear(Value) || Elrevia.Vcl.Units.Variants.VarType(Value) != 11);
      if (Result)
        Result = Convert.ToBoolean(Value);
      return Result;
    }

    /// <summary>
    /// Adds the number of all definitions in the tree to Count: three top-level defs, one with two
    /// children, adds 5.
    /// </summary>
    private static void CountFieldDefs(TFieldDefs FieldDefs, ref System.Int32 Count)
    {
      TFieldDef Def = default(TFieldDef);
      Count += FieldDefs.Count;
      for (System.Int32 I = 0; I <= FieldDefs.Count - 1; I++)
      {
        Def = FieldDefs.get_Items(I);
        if (Def.HasChildDefs())
          CountFieldDefs(Def.ChildDefs, ref Count);
      }
    }

    /// <summary>
    /// Flattens the definitions depth-first into FieldDescs, advancing DescNo; the array must hold
    /// the total from CountFieldDefs.
    /// </summary>
    private static void EncodeFieldDescs([In]TCustomClientDataSet Self, TFieldDefs FieldDefs, DSFLDDesc[] FieldDescs, ref System.Int32 DescNo)
    {
      TFieldDef Def = default(TFieldDef);
      for (System.Int32 I = 0; I <= FieldDefs.Count - 1; I++)
      {
        Def = FieldDefs.get_Items(I);
        Self.EncodeFieldDesc(ref FieldDescs[DescNo], Def.Name, Def.DataType, Def.Size, Def.Precision, false, Def.Attributes);
        DescNo++;
        if (Def.HasChildDefs())
        {
          if (Def.DataType == TFieldType.ftDataSet)
            CountFieldDefs(Def.ChildDefs, ref FieldDescs[DescNo - 1].iUnits2);
          EncodeFieldDescs(Self, Def.ChildDefs, FieldDescs, ref DescNo);
        }
      }
    }

    /// <summary>
    /// Records each top-level field name of 32 or more characters as a FIELDNAME parameter keyed by
    /// field number and included in the delta.
    /// </summary>
    private static void SetFieldNameParams([In]TCustomClientDataSet Self)
    {
      TFieldDef Def = default(TFieldDef);
      for (System.Int32 I = 0; I <= Self.FieldDefs.Count - 1; I++)
      {
        Def = Self.FieldDefs.get_Items(I);
        if (Def.Name != null && Def.Name.Length >= 32)
          Self.InternalSetOptionalParam("FIELDNAME", Def.Name, true, Def.FieldNo);
      }
    }

    /// <summary>
    /// Creates one native index per IndexDefs entry, reusing a single descriptor; the first failure
    /// raises through Check.
    /// </summary>
    private static void CreateIndexes([In]TCustomClientDataSet Self)
    {
      TIndexDef Def = default(TIndexDef);
      DSIDXDesc IndexDesc = new DSIDXDesc();
      IndexDesc.__Initialize__();
      for (System.Int32 I = 0; I <= Self.IndexDefs.Count - 1; I++)
      {
        Def = Self.IndexDefs.get_Items(I);
        Self.EncodeIndexDesc(ref IndexDesc, Def.Name, Def.Fields, Def.DescFields, Def.CaseInsFields, Def.Options);
        Self.Check(Self.DSBase.CreateIndex(ref IndexDesc));
      }
    }

    /// <summary>
    /// Returns the temp buffer filled by the cursor's original-record property; if that call
    /// reports nonzero, the current record is read into it instead.
    /// </summary>
    private static System.IntPtr GetCurrentRecordBuffer([In]TCustomClientDataSet Self)
    {
      System.IntPtr Result = default(System.IntPtr);
      Self.UpdateCursorPos();
      Result = Self.TempBuffer();
      if (Self.DSCursor.GetProp(CURProp.curpropGETORG_RECBUF, Result) != 0)
        Self.GetCurrentRecord(Result);
      return Result;
    }

    /// <summary>
    /// A zero Buffer counts as blank code 2. Code 2 yields Unassigned, code 1 yields Null, and any
    /// other code defers to the inherited field-value read.
    /// </summary>
    [return: Variant]
    private static System.Object ReadFieldValue([In]ref FieldState Request, [In]TCustomClientDataSet Self, System.IntPtr Buffer)
    {
      System.Object Result = default(System.Object);
      System.Int32 IsBlank = 0;
      if (Buffer == System.IntPtr.Zero)
        IsBlank = 2;
      else
        Self.Check(Self.DSCursor.GetField(Buffer, (System.UInt32)Request.Field.FieldNo, System.IntPtr.Zero, ref IsBlank));
      if (IsBlank == 2)
        Result = Elrevia.Vcl.Units.Variants.Unassigned();
      else if (IsBlank == 1)
        Result = Elrevia.Vcl.Units.Variants.Null();
      else
        Result = Self.InheritedGetStateFieldValue(Request.State, Request.Field);
      return Result;
    }

    /// <summary>
    /// Builds a semicolon-separated list: an empty list plus ID gives ID, then ID plus Name gives
    /// ID;Name.
    /// </summary>
    private static void AppendFieldName(ref System.String FieldList, [In]System.String FieldName)
    {
      if (string.IsNullOrEmpty(FieldList))
        FieldList = FieldName;
      else
        FieldList = Elrevia.Vcl.Units.SysUtils.Format("%s;%s", new System.Object[] { FieldList, FieldName });
    }

    /// <summary>
    /// Tries the FieldDefList entry at FieldId - 1. With internal calc fields and a parent dataset
    /// it then tries FieldId - 2; for example, FieldId 5 checks index 4, then index 3. Succeeds
    /// only when a non-empty name was found.
    /// </summary>
    private static System.Boolean TryGetFieldName([In]TCustomClientDataSet Self, [In]System.Int32 FieldId, ref System.String FieldName)
    {
      System.Boolean Result = default(System.Boolean);
      if (FieldId <= Self.FieldDefList.Count && Self.FieldDefList.get_FieldDefs(FieldId - 1).FieldNo == FieldId)
        FieldName = Self.FieldDefList.get_Strings(FieldId - 1);
      else if (Self.InternalCalcFields && Self.FParentDataSet != null && FieldId - 2 < Self.FieldDefList.Count && Self.FieldDefList.get_FieldDefs(FieldId - 2).FieldNo == FieldId)
        FieldName = Self.FieldDefList.get_Strings(FieldId - 2);
      else
        FieldName = "";
      Result = !string.IsNullOrEmpty(FieldName);
      return Result;
    }

    /// <summary>
    /// Returns the position of FieldName's field number among the index's key fields, reporting
    /// SIndexFieldMissing when it is absent.
    /// </summary>
    private static System.Int32 CheckIndexField([In]ref DSIDXDesc IndexDesc, [In]TCustomClientDataSet Self, [In]System.String FieldName)
    {
      System.Int32 FieldNo = Self.FieldDefs.Find(FieldName).FieldNo;
      for (System.Int32 I = 0; I <= IndexDesc.iFields - 1; I++)
      {
        if (IndexDesc.iKeyFields[I] == FieldNo)
          return I;
      }
      Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SIndexFieldMissing"), new System.Object[] { FieldName }, (Component)Self);
      return -1;
    }

    /// <summary>
    /// A zero Flag gives a zero pointer. Otherwise 4 bytes per field are allocated, so 3 fields
    /// take 12 bytes, and every entry is set to 1 in FlagArray and native memory. The caller owns
    /// the memory, which is freed here only if filling throws.
    /// </summary>
    private static System.IntPtr AllocFlagBuffer([In]ref FieldListHolder Holder, LongBool Flag, ref System.Int32[] FlagArray)
    {
      System.IntPtr Result = default(System.IntPtr);
      if (Flag == (LongBool)0)
        Result = System.IntPtr.Zero;
      else
      {
        Result = Marshal.AllocHGlobal(Holder.FieldList.Count << 2);
        try
        {
          for (System.Int32 I = 0; I <= Holder.FieldList.Count - 1; I++)
          {
            FlagArray[I] = 1;
            Marshal.WriteInt32(Result, I << 2, 1);
          }
        }
        catch
        {
          Marshal.FreeHGlobal(Result);
          throw;
        }
      }
      return Result;
    }

    /// <summary>
    /// Only an active, standalone dataset with no app server, provider name or clone source
    /// qualifies. When the filer has an ancestor, the result becomes false if that ancestor is an
    /// active local dataset with the same DataSize.
    /// </summary>
    private static System.Boolean IsDeltaSource([In]ref FilerHolder Context, [In]TCustomClientDataSet Self)
    {
      System.Boolean Result = default(System.Boolean);
      TCustomClientDataSet ASiblingDataSet = default(TCustomClientDataSet);
      Result = Self.Active && (Self.DataSetField == null) && !(Self.HasAppServer) && string.IsNullOrEmpty(Self.ProviderName) && Self.FCloneSource == null;
      if (Result && Context.Filer.Ancestor != null)
      {
        ASiblingDataSet = Context.Filer.Ancestor as TCustomClientDataSet;
        Result = !(ASiblingDataSet.Active && !(ASiblingDataSet.HasAppServer) && string.IsNullOrEmpty(ASiblingDataSet.ProviderName) && ASiblingDataSet.DataSize == Self.DataSize);
      }
      return Result;
    }

    private static System.Boolean HasAggregateAtLevel([In]TCustomClientDataSet Self, System.Int32 Level)
    {
      System.Boolean Result = false;
      for (System.Int32 I = 0; I <= Self.FAggregates.Count - 1; I++)
      {
        if (Self.FAggregates[I].GroupingLevel == Level)
        {
          Result = true;
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Lays out the aggregate values for level-0 aggregate fields and those bound to the current
    /// index. Each aggregate takes DataSize + 1 bytes at a running offset: sizes 8 and 4 give
    /// offsets 0 and 9 and a total of 14. The group-indicator size is the highest grouping level
    /// seen.
    /// </summary>
    private static void InitAggregateFields([In]TCustomClientDataSet Self)
    {
      TAggregateField AggField = default(TAggregateField);
      TAggregate Aggregate = default(TAggregate);
      System.Int32 MaxLevel = 0;
      Self.FAggFieldsSize = 0;
      for (System.Int32 I = 0; I <= Self.AggFields.Count - 1; I++)
      {
        AggField = (TAggregateField)Self.AggFields.get_Fields(I);
        if ((AggField.GroupingLevel == 0) || ((AggField.IndexName ?? "") == (Self.FIndexName ?? "")))
        {
          if (AggField.GroupingLevel > MaxLevel)
            MaxLevel = AggField.GroupingLevel;
          // A field without a handle gets a new aggregate copied from its settings; an inactive
          // one with an expression is switched on and back off before use.
          if (AggField.Handle == null)
          {
            Aggregate = new TAggregate((TAggregates)null, Self);
            Aggregate.Assign((MarshalByRefObject)AggField);
            if (!Aggregate.Active && !string.IsNullOrEmpty(Aggregate.Expression))
            {
              Aggregate.Active = true;
              Aggregate.Active = false;
            }
            AggField.Handle = Aggregate;
            AggField.ResultType = Aggregate.DataType;
          }
          else
          {
            Aggregate = AggField.Handle as TAggregate;
            AggField.ResultType = Aggregate.DataType;
          }
          Aggregate.RecBufOfs = Self.FAggFieldsSize;
          Self.FAggFieldsSize += Aggregate.DataSize + 1;
        }
      }
      Self.FAggGrpIndSize = MaxLevel << 0;
      Self.FAggFieldsInit = true;
    }

    /// <summary>
    /// Checks each bit position up to List1's size and returns true at the first position set in
    /// both lists.
    /// </summary>
    private static System.Boolean BitsOverlap(TBits List1, TBits List2)
    {
      for (System.Int32 I = 0; I <= List1.Size - 1; I++)
      {
        if (List1.get_Bits(I) && List2.get_Bits(I))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Does nothing for an empty expression. Otherwise it encodes the expression into a 4096-byte
    /// buffer, with Len updated to the bytes written. The buffer is added as an optional parameter
    /// named after the constraint type, and both native buffers are freed in every case.
    /// </summary>
    private static void AddConstraintExpr([In]TCustomClientDataSet Self, TExprParser ExprParser, [In]System.String ExprText, [In]System.String ExprErrMsg, [In]System.String FieldName, System.Int32 FieldIndex, TConstraintType ConstraintType, System.Boolean Required)
    {
      System.Int32 Len = (System.Int32)0;
      System.IntPtr AttrBuf = default(System.IntPtr);
      if (!string.IsNullOrEmpty(ExprText))
      {
        Len = 4096;
        AttrBuf = Marshal.AllocHGlobal(Len);
        try
        {
          Elrevia.Vcl.Units.DBClient.AddSQLExprAttr(ExprParser, ExprText, ExprErrMsg, FieldName, FieldIndex, ConstraintType, Required, AttrBuf, ref Len);
          {
            System.IntPtr TypeNamePtr;
            // The constraint's type name gets a trailing null character before its bytes are
            // copied into native memory for the call.
            byte[] TypeName = Elrevia.Delphi.Units.System.BytesOf(System.String.Concat(ConstraintDescriptors.TypeStr[(System.Byte)ConstraintType], "\0"));
            TypeNamePtr = Marshal.AllocHGlobal(TypeName != null ? TypeName.Length : 0);
            try
            {
              Marshal.Copy(TypeName, 0, TypeNamePtr, TypeName != null ? TypeName.Length : 0);
              Self.Check(Self.DSBase.AddOptParameter(0u, TypeNamePtr, (System.UInt32)ConstraintDescriptors.Attr, (System.UInt32)Len, AttrBuf));
            }
            finally
            {
              Marshal.FreeHGlobal(TypeNamePtr);
            }
          }
        }
        finally
        {
          Marshal.FreeHGlobal(AttrBuf);
        }
      }
    }
  }
}
