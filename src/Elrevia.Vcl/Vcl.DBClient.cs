/*
 * Part of a client dataset that sits on native dataset and cursor interfaces (DSBase, DSCursor).
 * It reconciles update errors reported through a native callback, keeps aggregates and grouping
 * levels in step with the current index, switches indexes and sort orders, registers native
 * callbacks, builds constraints and internal calculated fields, and loads or saves data packets.
 * Callback delegates handed to native code are stored in fields, which keeps them reachable by the
 * garbage collector while registered. SetIndex stores FIndexName before calling ResetAllAggs,
 * because ResetAllAggs, ResetAgg and ResetGrouping read FIndexName, FGroupingLevel,
 * FMaxAggGroupingLevel and FActiveAggLists to decide which aggregates are in use.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
  public partial class TCustomClientDataSet : TDataSet
  {
    /// <summary>
    /// Invoked by native code through the delegate registered in SetReconcileCallback, once per
    /// update error. It maps the native update kind and suggested action to enums, moves to the
    /// nested dataset that holds the failing record, and points that dataset's alternate record
    /// buffers at the native update, original and conflict records. It then raises deReconcileError
    /// and OnReconcileError, letting the handler change the action by ref. The return value is the
    /// action's ordinal plus one, so ordinal 0 returns 1. Exceptions are caught, so they are never
    /// passed back to native code.
    /// </summary>
    internal int ReconcileCallback(int iClientData, int iRslt, [DSAttr] byte iUpdateKind, int iResAction, int iErrCode, String pErrMessage, String pErrContext, IntPtr pRecUpd, IntPtr pRecOrg, IntPtr pRecConflict, int iLevels, IntPtr piFieldIDs)
    {
      int result = default(int);
      // Set before the try block and cleared only after the catch, so it stays true while the
      // event and handler run.
      FInReconcileCallback = true;
      TReconcileAction action;
      try
      {
        TCustomClientDataSet dsTemp = null;
        int i = 0;
        int iLastCount = 0;
        TUpdateKind updKind;
        // Native kind 2 maps to delete and 4 to insert. Every other value, including unexpected
        // ones, is treated as a modify.
        if (((int) iUpdateKind) == ((int) 2))
        {
          updKind = TUpdateKind.ukDelete;
        }
        else
        {
          if (((int) iUpdateKind) == ((int) 4))
          {
            updKind = TUpdateKind.ukInsert;
          }
          else
          {
            updKind = TUpdateKind.ukModify;
          }
        }

        // The native suggestion 1 becomes raSkip and anything else becomes raAbort. This is only
        // the default; the handler below may replace it.
        if (((int) iResAction) == ((int) 1))
        {
          action = TReconcileAction.raSkip;
        }
        else
        {
          action = TReconcileAction.raAbort;
        }

        // Puts the top-level reconcile dataset on its first record before the nested walk reads
        // fields from it.
        FReconcileDataSet.First();
        EReconcileError Error = new EReconcileError(pErrMessage, pErrContext, (ushort) iErrCode, (ushort) iRslt);
        try
        {
          dsTemp = FReconcileDataSet;
          // This loop idiom recurs throughout the file: the inclusive last index is computed and
          // checked, then raised by one, so the do-while stops at an exclusive bound. With iLevels
          // 0 or less the loop is skipped and dsTemp stays the top-level dataset.
          iLastCount = iLevels - 1;
          i = 0;
          if (i <= iLastCount)
          {
            iLastCount ++;
            do
            {
              // piFieldIDs is a native array of 32-bit field numbers, one per nesting level, read
              // at offset i*4. With iLevels = 2, IDs are read at offsets 0 and 4. Each field is
              // cast to TDataSetField and replaced by its nested dataset.
              TField Fld = dsTemp.Fields.FieldByNumber(Marshal.ReadInt32(piFieldIDs, (i) * 4));
              dsTemp = ((TDataSetField) Fld).NestedDataSet as TCustomClientDataSet;
              ++i;
            } while (!(i == iLastCount));
          }

          // For a delete, the update and original buffers are passed in the opposite order to the
          // insert and modify cases.
          if (updKind == TUpdateKind.ukDelete)
          {
            dsTemp.SetAltRecBuffers(pRecUpd, pRecOrg, pRecConflict);
          }
          else
          {
            dsTemp.SetAltRecBuffers(pRecOrg, pRecUpd, pRecConflict);
          }

          // The info record carries the default action to data-event listeners, which run before
          // OnReconcileError.
          TReconcileInfo evtRes = new TReconcileInfo();
          evtRes.DataSet = dsTemp;
          evtRes.UpdateKind = updKind;
          evtRes.ReconcileError = Error;
          evtRes.ActionRef = action;
          DataEvent(TDataEvent.deReconcileError, (object) evtRes);
          if (FOnReconcileError != null)
            FOnReconcileError(dsTemp, Error, updKind, ref action);
        }
        finally
        {
          // The error object is freed even when a listener or the handler throws.
          Error.Free();
        }

      }
      catch (Exception E)
      {
        // Non-Exception objects thrown from other languages arrive wrapped in
        // RuntimeWrappedException and are unwrapped here. The object is stored in a shared static
        // field while the application exception handler runs, then cleared.
        object __unwrappedE = (E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) E).WrappedException : E);
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __unwrappedE;
        if (Elrevia.Vcl.Units.Classes.ApplicationHandleException != null)
        {
          Elrevia.Vcl.Units.Classes.ApplicationHandleException(this);
        }

        // Any failure in the steps above or in the handlers forces an abort, whatever action had
        // been chosen.
        action = TReconcileAction.raAbort;
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }

      result = (byte) action + 1;
      FInReconcileCallback = false;
      return result;
    }

    /// <summary>
    /// Re-evaluates one aggregate against the current index. With DeleteFirst set, the aggregate is
    /// first removed from the first per-level list that holds it, and that list is packed and its
    /// capacity trimmed to its count. The aggregate is used only when it is Active and its
    /// IndexName matches FIndexName case-insensitively, or when it is at grouping level 0. A used
    /// aggregate is bound to this dataset if unbound, activated, counted in FMaxAggGroupingLevel
    /// and, depending on its Expression, listed at its level. Otherwise it is marked unused and its
    /// native aggregate is dropped.
    /// </summary>
    internal void ResetAgg(TAggregate Agg, bool DeleteFirst)
    {
      TList List;
      int i;
      int lastCount;
      int Index;
      if (DeleteFirst)
      {
        i = 0;
        lastCount = FActiveAggLists.Count - 1;
        if (i <= lastCount)
        {
          lastCount ++;
          do
          {
            Index = ((TList) FActiveAggLists[i]).IndexOf(Agg);
            if (Index != -1)
            {
              List = ((TList) FActiveAggLists[i]);
              List.Delete(Index);
              List.Pack();
              List.Capacity = List.Count;
              break;
            }

            ++i;
          } while (!(i == lastCount));
        }
      }

      if (Agg.Active && ((Elrevia.Vcl.Units.SysUtils.WideCompareText(Agg.IndexName, FIndexName) == 0) || (Agg.GroupingLevel == 0)))
      {
        if (Agg.DataSet == null)
          Agg.FDataSet = this;
        Agg.Activate();
        Agg.FInUse = true;
        if (Agg.GroupingLevel > FMaxAggGroupingLevel)
        {
          FMaxAggGroupingLevel = Agg.GroupingLevel;
        }

        // Grows FActiveAggLists so the aggregate's level is a valid index. With Count 1 and
        // GroupingLevel 2, two lists are added, giving Count 3.
        while (FActiveAggLists.Count <= Agg.GroupingLevel)
        {
          FActiveAggLists.Add(new TList());
        }

        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Agg.Expression, "") != 0) ((TList) FActiveAggLists[Agg.GroupingLevel]).Add(Agg);
      }
      else
      {
        Agg.FInUse = false;
        // A zero handle means no native aggregate exists, so nothing is dropped. The handle is
        // reset to 0 so a later reset does not drop it twice.
        if (Agg.AggHandle != (int) 0)
        {
          DSCursor.DropAggregate(Agg.AggHandle);
          Agg.AggHandle = 0;
        }
      }

      // Only raises the grouping level, never lowers it.
      if (FMaxAggGroupingLevel > GroupingLevel)
      {
        FGroupingLevel = FMaxAggGroupingLevel;
      }
    }

    /// <summary>
    /// Rebuilds the whole aggregate state for the current index. It does nothing while a parent
    /// dataset is loading. The per-aggregate and per-field work runs only when there are aggregates
    /// or aggregate fields, a cursor exists and aggregates are active. Value = false marks every
    /// aggregate unused instead of re-evaluating it.
    /// </summary>
    internal void ResetAllAggs(bool Value)
    {
      if ((FParentDataSet == null) || (!((TComponentHelper.get_ComponentState(FParentDataSet) & TComponentState.csLoading) == TComponentState.csLoading)))
      {
        ClearActiveAggs();
        if (FAggFieldsUpdated == null)
          FAggFieldsUpdated = new TBits();
        if (AggFields.Count + FAggregates.Count != 0)
        {
          // Both levels are zeroed so that the ResetAgg calls below rebuild FMaxAggGroupingLevel
          // from scratch rather than keep an older, higher value.
          FGroupingLevel = 0;
          FMaxAggGroupingLevel = 0;
          if (!FAggFieldsInit)
          {
            InitAggregateFields(this);
          }

          if (DSCursor != null)
          {
            if (FAggregatesActive)
            {
              int i = 0;
              int lastCount = FAggregates.Count - 1;
              if (i <= lastCount)
              {
                lastCount ++;
                do
                {
                  TAggregate Agg = FAggregates.GetItem(i);
                  if (Value)
                  {
                    // DeleteFirst is false here, so no list removal is attempted before
                    // re-evaluation.
                    ResetAgg(Agg, false);
                  }
                  else
                  {
                    Agg.FInUse = false;
                  }

                  ++i;
                } while (!(i == lastCount));
              }

              i = 0;
              lastCount = AggFields.Count - 1;
              if (i <= lastCount)
              {
                lastCount ++;
                do
                {
                  TAggregateField Fld = (TAggregateField) AggFields.Fields[i];
                  // Only fields with a Handle are touched. The Handle is treated as the field's
                  // TAggregate, and it is marked unused when its grouping level is nonzero and the
                  // helper comparison of its IndexName with FIndexName is nonzero.
                  if (Fld.Handle != null)
                  {
                    if ((Fld.GroupingLevel != 0) && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fld.IndexName, FIndexName) != 0))
                    {
                      (Fld.Handle as TAggregate).FInUse = false;
                    }
                    else
                    {
                      (Fld.Handle as TAggregate).FInUse = true;
                    }
                  }

                  ++i;
                } while (!(i == lastCount));
              }

              // Runs after every aggregate has been evaluated, so FMaxAggGroupingLevel is final
              // before grouping is settled.
              ResetGrouping();
              DoAggUpdates(false);
            }
          }
        }
      }
    }

    /// <summary>
    /// Sets FGroupingLevel to the larger of FMaxAggGroupingLevel and FIndexGroupingLevel. It then
    /// makes sure each level from 1 up to that value has an aggregate, adding an active one bound
    /// to FIndexName where none exists. With max 1 and index level 3, levels 1, 2 and 3 are
    /// checked. Level 0 is never filled, and a level of 0 skips the loop.
    /// </summary>
    internal void ResetGrouping()
    {
      FGroupingLevel = FMaxAggGroupingLevel;
      if (FIndexGroupingLevel > FGroupingLevel)
      {
        FGroupingLevel = FIndexGroupingLevel;
      }

      int i = 1;
      int lastCount = FGroupingLevel;
      if (i <= lastCount)
      {
        lastCount ++;
        do
        {
          TAggregate AggItem;
          if (!HasAggregateAtLevel(this, i))
          {
            AggItem = FAggregates.Add();
            AggItem.GroupingLevel = i;
            AggItem.IndexName = FIndexName;
            AggItem.Active = true;
            AggItem.Activate();
          }

          ++i;
        } while (!(i == lastCount));
      }
    }

    /// <summary>
    /// Acts only on a change of value. Turning aggregates on while the dataset is open rebuilds
    /// them, and when aggregate fields exist it resyncs the record buffers so they show the new
    /// values. Turning them off only stores the flag.
    /// </summary>
    internal void SetAggsActive(bool Value)
    {
      if (FAggregatesActive != Value)
      {
        FAggregatesActive = Value;
        if (FAggregatesActive)
        {
          if (Active)
          {
            ResetAllAggs(FAggregatesActive);
            if (AggFields.Count > 0)
            {
              UpdateCursorPos();
              Resync(0);
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers the native field-calculation callback on the first enable and unregisters it, by
    /// passing null, on disable. Repeated calls with the same value do nothing, because the stored
    /// delegate records the current state.
    /// </summary>
    internal void SetCalcFieldsCallback(bool Enable)
    {
      if ((FCalcFieldsCallbackDelegate == null) && Enable)
      {
        FCalcFieldsCallbackDelegate = new pfDSCalcField(CalcFieldsCallBack);
        Check(DSBase.SetFieldCalculation(0, FCalcFieldsCallbackDelegate));
      }
      else
      {
        if ((FCalcFieldsCallbackDelegate != null) && !Enable)
        {
          FCalcFieldsCallbackDelegate = null;
          Check(DSBase.SetFieldCalculation(0, null));
        }
      }
    }

    /// <summary>
    /// Unregisters this dataset from the previous broker before switching. A non-null broker is
    /// registered, asked for free notification, and the remote server is cleared. Assigning null
    /// only unregisters.
    /// </summary>
    internal void SetConnectionBroker([In] TConnectionBroker Value)
    {
      if (FConnectionBroker != null)
      {
        ((TCustomRemoteServer) FConnectionBroker).UnRegisterClient(this);
      }

      FConnectionBroker = Value;
      if (Value != null)
      {
        ((TCustomRemoteServer) Value).RegisterClient(this, null);
        Value.FreeNotification(this);
        SetRemoteServer(null);
      }
    }

    /// <summary>
    /// Runs only for a top-level dataset with a native base. The packet format's ordinal picks the
    /// native stream mode from PacketFormatMap. The streamed packet is written straight into the
    /// reused or new wrapper.
    /// </summary>
    internal void SaveDataPacket([DefaultParameterValue(TDataPacketFormat.dfBinary)] TDataPacketFormat Format)
    {
      if ((DSBase != null) && (DataSetField == null))
      {
        DSBase.SetProp(DSProp.dspropXML_STREAMMODE, PacketFormatMap.StreamMode[(byte) Format]);
        ClearSavedPacket();
        if (FSavedPacket == null) FSavedPacket = new TDataPacketWrapper();
        Check(DSBase.StreamDS(out FSavedPacket.FPacket));
      }
    }

    internal void SetData([In][OleVariant] object Value)
    {
      // Save-on-close is switched off and the saved packet cleared before and around Close, so the
      // incoming Value replaces the packet. A null variant leaves the dataset closed. Any other
      // value is converted to a native packet and the dataset is reopened on it.
      FSavePacketOnClose = false;
      base.Close();
      ClearSavedPacket();
      if (!Elrevia.Vcl.Units.Variants.VarIsNull(OleVariantHelper.op_Implicit(Value)))
      {
        if (FSavedPacket == null) FSavedPacket = new TDataPacketWrapper();
        FSavedPacket.FPacket = Elrevia.Vcl.Units.DSIntf.VarToDataPacket(Value);
        base.Open();
      }
    }

    /// <summary>
    /// Raises when a nested dataset (one with DataSetField) is given a master source, or when the
    /// link would be circular. At design time, outside loading, FPacketRecords is toggled: -1
    /// becomes 0 when a source is set, and 0 becomes -1 when it is cleared. Other values are kept.
    /// </summary>
    internal void SetDataSource(TDataSource Value)
    {
      if ((Value != null) && (DataSetField != null))
      {
        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SNoNestedMasterSource"), this);
      }

      if (IsLinkedTo(Value))
      {
        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SCircularDataLink"), this);
      }

      FMasterLink.DataSource = Value;
      if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == TComponentState.csDesigning) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != TComponentState.csLoading))
      {
        if (Value != null)
        {
          if (FPacketRecords == -1)
            FPacketRecords = 0;
        }
        else
        {
          if (FPacketRecords == 0)
            FPacketRecords = -1;
        }
      }
    }

    /// <summary>
    /// The wrapper is created lazily on the first non-null value. A null value before that is
    /// ignored, while a null after the wrapper exists is stored into it.
    /// </summary>
    internal void SetDSBase(IDSBase Value)
    {
      if (FDSBase == null)
      {
        if (Value == null)
          return;
        FDSBase = new TDSBaseWrapper();
      }

      FDSBase.FDSBase = Value;
    }

    /// <summary>
    /// Same lazy-wrapper rule as SetDSBase, applied to the cursor.
    /// </summary>
    internal void SetDSCursor(IDSCursor Value)
    {
      if (FDSCursor == null)
      {
        if (Value == null)
          return;
        FDSCursor = new TCursorWrapper();
      }

      FDSCursor.FCursor = Value;
    }

    internal void SetDisableStringTrim(bool Value)
    {
      // CheckInactive runs before the store, so the flag is changed only on a closed dataset.
      CheckInactive();
      FDisableStringTrim = Value;
    }

    /// <summary>
    /// When closed, only the index name and kind are recorded, by the final two assignments. When
    /// open, a change of name or kind re-sorts (field list) or switches to a named index. It then
    /// re-seats the parent cursor, rebuilds aggregates and record buffers, and resets ranges before
    /// resync.
    /// </summary>
    internal void SetIndex([In] String Value, bool FieldsIndex)
    {
      uint currSeqNo = default(uint);
      if (Active)
      {
        CheckBrowseMode();
        UpdateCursorPos();
        CheckProviderEOF();
        if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FIndexName, Value) != 0) || (FFieldsIndex != FieldsIndex))
        {
          if (FieldsIndex)
          {
            SortOnFields(DSCursor, Value, false, false);
          }
          else
          {
            SwitchToIndex(Value);
          }

          // Stored before ResetAllAggs, which compares aggregates against FIndexName.
          FIndexName = Value;
          FFieldsIndex = FieldsIndex;
          if (FParentDataSet != null)
          {
            // Reads the parent's current sequence number, rewinds to BOF, then moves back to the
            // same number, so the parent is re-positioned on its record after the child's order
            // changed.
            IDSCursor parentCursor = FParentDataSet.DSCursor;
            parentCursor.GetSequenceNumber(ref currSeqNo);
            parentCursor.MoveToBOF();
            parentCursor.MoveToSeqNo(currSeqNo);
          }

          if (FAggregatesActive)
          {
            FAggFieldsInit = false;
            ResetAllAggs(FAggregatesActive);
            // The buffer list is emptied and then rebuilt one larger than BufferCount. If that
            // fails, the dataset is forced inactive and its cursor closed before the exception is
            // rethrown.
            SetBufListSize(0);
            InitBufferPointers(true);
            try
            {
              SetBufListSize(BufferCount + 1);
            }
            catch (Exception e)
            {
              object __unwrappedE = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
              Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __unwrappedE;
              SetState(TDataSetState.dsInactive);
              CloseCursor();
              throw;
            }

          }

          ResetCursorRange();
          CheckMasterRange();
          Resync(0);
        }
      }

      FIndexName = Value;
      FFieldsIndex = FieldsIndex;
    }

    internal void SetIndexDefs(TIndexDefs Value)
    {
      IndexDefs.Assign(Value);
    }

    internal void SetFileName([In] String Value)
    {
      FFileName = Value;
    }

    /// <summary>
    /// The delegate is created once and reused. Registration happens on every call, and the native
    /// filter handle is written into FDSCursor.FFuncFilter by ref.
    /// </summary>
    internal void SetFilterCallback()
    {
      if (FFilterCallbackDelegate == null)
        FFilterCallbackDelegate = new pfDSFilter(FilterCallback);
      Check(DSCursor.AddFilterCallBack(0, FFilterCallbackDelegate, ref FDSCursor.FFuncFilter));
    }

    internal void SetIndexFieldNames([In] String Value)
    {
      // The field-list flag is derived from Value by the helper. The named-index path below always
      // passes false.
      SetIndex(Value, Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0);
    }

    internal void SetIndexName([In] String Value)
    {
      SetIndex(Value, false);
    }

    internal void SetLogChanges(bool Value)
    {
      CheckBrowseMode();
      // The bool is sent as 1 or 0.
      Check(DSBase.SetProp(DSProp.dspropLOGCHANGES, Convert.ToUInt32(Value)));
    }

    internal void SetMasterFields([In] String Value)
    {
      FMasterLink.FieldNames = Value;
    }

    internal void SetNotifyCallback()
    {
      // FNotifyCallback guards registration, so the change callback is set on the cursor only
      // once.
      if (!FNotifyCallback)
      {
        FNotifyCallbackDelegate = new pfCHANGECallBack(NotifyCallback);
        Check(DSCursor.SetNotifyCallBack(0, FNotifyCallbackDelegate));
        FNotifyCallback = true;
      }
    }

    internal void SetParams(TParams Value)
    {
      FParams.Assign(Value);
    }

    internal void SetProviderName([In] String Value)
    {
      // Acts only when the helper reports a change. In that case the cached app server is dropped.
      // When the helper check on Value is nonzero, the dataset must be inactive and the saved
      // packet is cleared.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, FProviderName) != 0)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0)
        {
          CheckInactive();
          ClearSavedPacket();
        }

        FAppServer = null;
        FProviderName = Value;
      }
    }

    internal void SetReadOnly(bool Value)
    {
      // FReadOnly is always stored. The native property and FCanModify change only when a native
      // base exists.
      FReadOnly = Value;
      if (DSBase != null)
      {
        Check(DSBase.SetProp(DSProp.dspropREADONLY, Convert.ToUInt32(Value)));
        FCanModify = !Value;
      }
    }

    /// <summary>
    /// Runs the native reconcile of FDeltaPacket against the Results packet into the reconcile
    /// dataset. The native side calls ReconcileCallback for each error. The delegate is created
    /// once and kept in a field.
    /// </summary>
    internal void SetReconcileCallback([OleVariant] object Results)
    {
      if (FReconcileCallbackDelegate == null)
        FReconcileCallbackDelegate = new pfDSReconcile_MD(ReconcileCallback);
      Check(DSBase.Reconcile_MD(FReconcileDataSet.DSBase, FDeltaPacket.FPacket, Elrevia.Vcl.Units.DSIntf.VarToDataPacket(Results), 0, FReconcileCallbackDelegate));
    }

    /// <summary>
    /// Cancels any pending edit, rolls the change log back to save point Value, then marks the
    /// cursor position changed and resyncs so the buffers show the rolled-back data.
    /// </summary>
    internal void SetSavePoint(int Value)
    {
      Cancel();
      CheckBrowseMode();
      UpdateCursorPos();
      Check(DSBase.RollBack(Value));
      CursorPosChanged();
      Resync(0);
    }

    /// <summary>
    /// Builds a native array of 32-bit field numbers: Count &lt;&lt; 2 bytes, so 3 fields take 12
    /// bytes at offsets 0, 4 and 8. This array, plus descending and case-insensitive flag buffers,
    /// is handed to the cursor's sort. A field with FieldNo of 0 or less raises. Buffers are freed
    /// in reverse order of allocation by nested finally blocks, and the field list, which does not
    /// own its items, is freed last.
    /// </summary>
    internal void SortOnFields(IDSCursor Cursor, [In] String Fields, bool CaseInsensitive, bool Descending)
    {
      FieldListHolder Info;
      int FieldCounter = default(int);
      int lastCount = default(int);
      int[] desFields = new int[16];
      int[] CaseInsFields = new int[16];
      Info.FieldList = new TObjectList(false);
      try
      {
        GetFieldList(Info.FieldList, Fields);
        IntPtr fieldsdescptrs;
        IntPtr fieldIDBuf = IntPtr.Zero;
        // With no fields the buffer stays IntPtr.Zero, the loop is skipped, and the sort is called
        // with a count of 0 and a zero pointer.
        if (((TList) Info.FieldList).Count > 0)
        {
          fieldIDBuf = Marshal.AllocHGlobal(((TList) Info.FieldList).Count << 2);
        }

        try
        {
          FieldCounter = 0;
          lastCount = ((TList) Info.FieldList).Count - 1;
          if (FieldCounter <= lastCount)
          {
            lastCount ++;
            do
            {
              if (((TField) ((TList) Info.FieldList)[FieldCounter]).FieldNo > 0)
              {
                Marshal.WriteInt32(fieldIDBuf, (FieldCounter) << 2, ((TField) ((TList) Info.FieldList)[FieldCounter]).FieldNo);
              }
              else
              {
                Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldIndexError"), this);
              }

              ++FieldCounter;
            } while (!(FieldCounter == lastCount));
          }

          // The bool is passed as a LongBool of -1 for true and 0 for false.
          fieldsdescptrs = AllocFlagBuffer(ref Info, (Elrevia.Delphi.LongBool) (-Convert.ToInt32(Descending)), ref desFields);
          try
          {
            System.IntPtr addStuff = AllocFlagBuffer(ref Info, (Elrevia.Delphi.LongBool) (-Convert.ToInt32(CaseInsensitive)), ref CaseInsFields);
            try
            {
              Check(Cursor.SortOnFields((uint) ((TList) Info.FieldList).Count, fieldIDBuf, fieldsdescptrs, addStuff));
            }
            finally
            {
              if (addStuff != IntPtr.Zero)
              {
                Marshal.FreeHGlobal(addStuff);
              }
            }

          }
          finally
          {
            if (fieldsdescptrs != IntPtr.Zero)
            {
              Marshal.FreeHGlobal(fieldsdescptrs);
            }
          }

        }
        finally
        {
          if (fieldIDBuf != IntPtr.Zero)
          {
            Marshal.FreeHGlobal(fieldIDBuf);
          }
        }

        GetIndexInfo("");
      }
      finally
      {
        ((TList) Info.FieldList).Free();
      }
    }

    /// <summary>
    /// Feeds every constraint into one expression parser. First come the dataset's record
    /// constraints (imported and then custom), then each field's default expression and its
    /// imported and custom constraints. Each failure is rethrown as a dataset-writer error. Its
    /// message is prefixed with the dataset or field name when the helper reports one; otherwise it
    /// uses "DataSet.FullName" or just FullName. The parser is freed in every case.
    /// </summary>
    internal void SetupConstraints()
    {
      TField Fld;
      TExprParser Parser = new TExprParser(this, "", 0, 0, "", null, Elrevia.Vcl.Units.DSIntf.FieldTypeMap);
      try
      {
        int i;
        TCheckConstraint Constraint;
        String s = default(String);
        int lastCount;
        if (Constraints.Count > 0)
        {
          try
          {
            lastCount = Constraints.Count - 1;
            i = 0;
            if (i <= lastCount)
            {
              lastCount ++;
              do
              {
                Constraint = Constraints[i];
                AddConstraintExpr(this, Parser, Constraint.ImportedConstraint, Constraint.ErrorMessage, "", 0, TConstraintType.ctRecord, false);
                AddConstraintExpr(this, Parser, Constraint.CustomConstraint, Constraint.ErrorMessage, "", 0, TConstraintType.ctRecord, false);
                ++i;
              } while (!(i == lastCount));
            }

          }
          catch (Exception e)
          {
            object __unwrappedE = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
            Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __unwrappedE;
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Name, "") != 0)
            {
              s = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] { this.Name, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SRecConstFail") });
            }
            else
            {
              s = Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SRecConstFail");
            }

            // The current exception's message fills the format slot; when it is not an Exception,
            // an empty string is used.
            if (Elrevia.Delphi.Units.System.ExceptObject() is Exception)
              throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { (Elrevia.Delphi.Units.System.ExceptObject() as Exception).Message });
            throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { "" });
          }
        }

        lastCount = FieldList.Count - 1;
        i = 0;
        if (i <= lastCount)
        {
          lastCount ++;
          do
          {
            Fld = FieldList.Fields[i];
            try
            {
              AddConstraintExpr(this, Parser, Fld.DefaultExpression, "", Fld.FullName, Fld.FieldNo, TConstraintType.ctDefault, false);
            }
            catch (Exception e)
            {
              object __unwrappedE = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
              Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __unwrappedE;
              if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fld.Name, "") != 0)
              {
                s = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] { Fld.Name, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail") });
              }
              else
              {
                if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fld.DataSet.Name, "") != 0)
                {
                  s = Elrevia.Vcl.Units.SysUtils.Format("%s.%s: %s", new object[] { Fld.DataSet.Name, Fld.FullName, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail") });
                }
                else
                {
                  s = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] { Fld.FullName, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail") });
                }
              }

              if (Elrevia.Delphi.Units.System.ExceptObject() is Exception)
                throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { (Elrevia.Delphi.Units.System.ExceptObject() as Exception).Message });
              throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { "" });
            }

            try
            {
              AddConstraintExpr(this, Parser, Fld.ImportedConstraint, Fld.ConstraintErrorMessage, Fld.FullName, Fld.FieldNo, TConstraintType.ctField, false);
              AddConstraintExpr(this, Parser, Fld.CustomConstraint, Fld.ConstraintErrorMessage, Fld.FullName, Fld.FieldNo, TConstraintType.ctField, false);
            }
            catch (Exception e)
            {
              object __unwrappedE = (e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e);
              Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __unwrappedE;
              if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fld.Name, "") != 0)
              {
                s = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] { Fld.Name, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail") });
              }
              else
              {
                if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fld.DataSet.Name, "") != 0)
                {
                  s = Elrevia.Vcl.Units.SysUtils.Format("%s.%s: %s", new object[] { Fld.DataSet.Name, Fld.FullName, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail") });
                }
                else
                {
                  s = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] { Fld.FullName, Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail") });
                }
              }

              if (Elrevia.Delphi.Units.System.ExceptObject() is Exception)
                throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { (Elrevia.Delphi.Units.System.ExceptObject() as Exception).Message });
              throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, s, new object[] { "" });
            }

            ++i;
          } while (!(i == lastCount));
        }

      }
      finally
      {
        Parser.Free();
      }
    }

    /// <summary>
    /// With Add set and persistent fields, each internal calculated field is described to the
    /// native base as a new field. BCD and FMTBcd fields carry their Precision; other types use 0.
    /// Each descriptor is marshaled into a temporary unmanaged block that is freed after AddField.
    /// Otherwise, when internal calc fields exist, the calc callback is turned off and AddField
    /// receives a zero pointer. The local RecordCount is the loop bound over fields, not a record
    /// count.
    /// </summary>
    internal void SetupInternalCalcFields(bool Add)
    {
      int i, RecordCount;
      TField fieldTmp;
      int decimalPrec;
      DSFLDDesc SourceDesc = default(DSFLDDesc);
      if (Add && !DefaultFields)
      {
        i = 0;
        RecordCount = FieldCount - 1;
        if (i <= RecordCount)
        {
          RecordCount ++;
          do
          {
            if (Fields[i].FieldKind == TFieldKind.fkInternalCalc)
            {
              fieldTmp = Fields[i];
              if ((fieldTmp.DataType == TFieldType.ftBCD) || (fieldTmp.DataType == TFieldType.ftFMTBcd))
              {
                decimalPrec = (Fields[i] as TBCDField).Precision;
              }
              else
              {
                decimalPrec = 0;
              }

              EncodeFieldDesc(ref SourceDesc, fieldTmp.FieldName, fieldTmp.DataType, fieldTmp.Size, decimalPrec, true, 0);
              IntPtr fieldsdescptrs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DSFLDDesc)));
              try
              {
                Marshal.StructureToPtr(SourceDesc, fieldsdescptrs, false);
                Check(DSBase.AddField(fieldsdescptrs));
              }
              finally
              {
                Marshal.FreeHGlobal(fieldsdescptrs);
              }

            }

            ++i;
          } while (!(i == RecordCount));
        }
      }
      else
      {
        if (InternalCalcFields)
        {
          SetCalcFieldsCallback(false);
          Check(DSBase.AddField(IntPtr.Zero));
        }
      }
    }

    internal void WriteData(TStream Stream)
    {
      WriteDataPacket(Stream, true, TDataPacketFormat.dfBinary);
    }

    /// <summary>
    /// Encodes the status set as native flags: modified 8, inserted 4, deleted 2, so modified plus
    /// deleted gives 10. A nonempty set switches to CHANGEINDEX before setting the view. An empty
    /// set restores DEFAULT_ORDER, but only when the helper comparison of IndexName with
    /// CHANGEINDEX returns 0, and clears the view. The filter is stored and the buffers resynced in
    /// both cases.
    /// </summary>
    internal void SetStatusFilter([In] TUpdateStatusSet Value)
    {
      CheckBrowseMode();
      if (Value != 0)
      {
        int i = 0;
        if ((Value & TUpdateStatusSet.usModified) != 0)
        {
          i = 8;
        }

        if ((Value & TUpdateStatusSet.usInserted) != 0)
        {
          i += 4;
        }

        if ((Value & TUpdateStatusSet.usDeleted) != 0)
        {
          i +=  2;
        }

        IndexName = "CHANGEINDEX";
        Check(DSBase.SetProp(DSProp.dspropCHANGEINDEX_VIEW, Convert.ToUInt32(i)));
      }
      else
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(IndexName, "CHANGEINDEX") == 0)
        {
          IndexName = "DEFAULT_ORDER";
        }

        Check(DSBase.SetProp(DSProp.dspropCHANGEINDEX_VIEW, 0));
      }

      FStatusFilter = Value;
      Resync(0);
    }

    /// <summary>
    /// Returns null when the dataset is closed. When open, it streams the whole dataset in the
    /// native mode 5 and converts the packet to a variant and then to a string.
    /// </summary>
    internal string GetXMLData()
    {
      string result = default(string);
      IntPtr pBuf;
      object V = default(object);
      if (Active)
      {
        CheckBrowseMode();
        DSBase.SetProp(DSProp.dspropXML_STREAMMODE, 5);
        Check(DSBase.StreamDS(out pBuf));
        Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(pBuf, ref V);
        result = Elrevia.Vcl.Units.DSIntf.VariantArrayToString(V);
      }

      return result;
    }

    internal void SetXMLData([In] String Value)
    {
      // Goes through SetData, so the dataset is closed and then reopened on the parsed packet.
      SetData(Elrevia.Vcl.Units.DSIntf.StringToVariantArray(Value));
    }

    /// <summary>
    /// Copies the flags and then FRecordSize bytes one at a time. Dest.Data must already point to
    /// at least FRecordSize writable bytes. A size of 0 copies no bytes.
    /// </summary>
    internal void CopyKeyBuffer(TCDSKeyBuffer Source, ref TCDSKeyBuffer Dest)
    {
      Dest.Modified = Source.Modified;
      Dest.Exclusive = Source.Exclusive;
      Dest.FieldCount = Source.FieldCount;
      int i = 0;
      int lastCount = FRecordSize - 1;
      if (i <= lastCount)
      {
        lastCount ++;
        do
        {
          Marshal.WriteByte(Dest.Data, i, Marshal.ReadByte(Source.Data, i));
          ++i;
        } while (!(i == lastCount));
      }
    }

    protected internal override String PSGetCommandText()
    {
      String result = default(String);
      result = CommandText;
      return result;
    }

    protected internal override TPSCommandType PSGetCommandType()
    {
      TPSCommandType result = default(TPSCommandType);
      // Always reports an unknown command type.
      result = TPSCommandType.ctUnknown;
      return result;
    }

    protected internal override TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes)
    {
      TIndexDefs result = default(TIndexDefs);
      // Returns index definitions filtered by the requested IndexTypes.
      result = GetIndexDefs(IndexDefs, IndexTypes);
      return result;
    }

    /// <summary>
    /// Calls the handler with OwnerData by ref, so the handler can replace it. This does nothing
    /// when no handler is assigned.
    /// </summary>
    protected internal virtual void DoAfterApplyUpdates([OleVariant] ref object OwnerData)
    {
      if (FAfterApplyUpdates != null)
        FAfterApplyUpdates(this, ref OwnerData);
    }

    /// <summary>
    /// Same as DoAfterApplyUpdates, but runs the before-apply handler.
    /// </summary>
    protected internal virtual void DoBeforeApplyUpdates([OleVariant] ref object OwnerData)
    {
      if (FBeforeApplyUpdates != null)
        FBeforeApplyUpdates(this, ref OwnerData);
    }
  }
}
