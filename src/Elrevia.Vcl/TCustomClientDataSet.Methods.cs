/*
 * Part of a client dataset that keeps its rows in an in-memory data engine (DSBase) and reads them
 * through a cursor (DSCursor). This part holds locked accessors for event-handler slots,
 * single-handler wrappers for the remote provider events, construction and teardown, and the
 * public operations for indexes, ranges, key searches, constraints, appending packets, applying
 * updates, cloning cursors and reading field values. Most operations first call CheckBrowseMode or
 * UpdateCursorPos so the engine cursor matches the active record, then call the engine through
 * Check, then Resync or First to refresh the visible buffers. Shared state includes the key
 * buffers, the FRanged flag, the constraint-disable counter and the parent/clone links between
 * datasets.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Delphi;
    using Elrevia.Delphi.Types;
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Types;
    using Elrevia.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class TCustomClientDataSet : TDataSet
    {
        /// <summary>
        /// MethodImplOptions.Synchronized makes each of these accessors hold this instance's lock,
        /// so reads and writes of a handler slot made through them never overlap. The value is
        /// copied to a local and then returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetNotifyEvent get_BeforeRefresh()
        {
            TDataSetNotifyEvent i = BeforeRefresh;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeRefresh(TDataSetNotifyEvent Value)
        {
            BeforeRefresh = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetNotifyEvent get_AfterRefresh()
        {
            TDataSetNotifyEvent i = AfterRefresh;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterRefresh(TDataSetNotifyEvent Value)
        {
            AfterRefresh = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetNotifyEvent get_OnCalcFields()
        {
            TDataSetNotifyEvent i = OnCalcFields;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnCalcFields(TDataSetNotifyEvent Value)
        {
            OnCalcFields = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetErrorEvent get_OnDeleteError()
        {
            TDataSetErrorEvent i = OnDeleteError;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnDeleteError(TDataSetErrorEvent Value)
        {
            OnDeleteError = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetErrorEvent get_OnEditError()
        {
            TDataSetErrorEvent i = OnEditError;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnEditError(TDataSetErrorEvent Value)
        {
            OnEditError = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TFilterRecordEvent get_OnFilterRecord()
        {
            TFilterRecordEvent i = OnFilterRecord;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnFilterRecord([In] TFilterRecordEvent Value)
        {
            OnFilterRecord = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetNotifyEvent get_OnNewRecord()
        {
            TDataSetNotifyEvent i = OnNewRecord;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnNewRecord(TDataSetNotifyEvent Value)
        {
            OnNewRecord = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TDataSetErrorEvent get_OnPostError()
        {
            TDataSetErrorEvent i = OnPostError;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnPostError(TDataSetErrorEvent Value)
        {
            OnPostError = Value;
        }

        /// <summary>
        /// Unlike the accessor pairs above, which go through inherited members, this pair and the
        /// TRemoteEvent pairs below read and write fields declared in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TReconcileErrorEvent get_OnReconcileError()
        {
            TReconcileErrorEvent i = FOnReconcileError;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnReconcileError(TReconcileErrorEvent Value)
        {
            FOnReconcileError = Value;
        }

        /// <summary>
        /// The event holds at most one handler. Add replaces whatever is stored instead of
        /// combining delegates. Remove clears the slot only when the given delegate equals the
        /// stored one. Example: add A, then add B, and the slot holds B; removing A then leaves B
        /// in place.
        /// </summary>
        [Browsable(false)]
        protected internal event TReconcileErrorEvent OnReconcileError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnReconcileError(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnReconcileError() == value)
                {
                    set_OnReconcileError(null);
                }
            }
        }

        /// <summary>
        /// The provider events from here to the end of the event list follow the same pattern: a
        /// locked getter and setter over one field, plus a single-slot event whose remove clears
        /// the field only when the delegate matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeApplyUpdates()
        {
            TRemoteEvent i = FBeforeApplyUpdates;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeApplyUpdates(TRemoteEvent Value)
        {
            FBeforeApplyUpdates = Value;
        }

        /// <summary>
        /// Single-slot event over FBeforeApplyUpdates. A second add overwrites the first handler.
        /// </summary>
        [Browsable(false)]
        protected internal event TRemoteEvent BeforeApplyUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeApplyUpdates(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeApplyUpdates() == value)
                {
                    set_BeforeApplyUpdates(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterApplyUpdates()
        {
            TRemoteEvent i = FAfterApplyUpdates;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterApplyUpdates(TRemoteEvent Value)
        {
            FAfterApplyUpdates = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent AfterApplyUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterApplyUpdates(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterApplyUpdates() == value)
                {
                    set_AfterApplyUpdates(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeGetRecords()
        {
            TRemoteEvent i = FBeforeGetRecords;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeGetRecords(TRemoteEvent Value)
        {
            FBeforeGetRecords = Value;
        }

        /// <summary>
        /// Single-slot event over FBeforeGetRecords. Remove with a different delegate leaves the
        /// stored one untouched.
        /// </summary>
        [Browsable(false)]
        protected internal event TRemoteEvent BeforeGetRecords
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeGetRecords(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeGetRecords() == value)
                {
                    set_BeforeGetRecords(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterGetRecords()
        {
            TRemoteEvent i = FAfterGetRecords;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterGetRecords(TRemoteEvent Value)
        {
            FAfterGetRecords = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent AfterGetRecords
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterGetRecords(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterGetRecords() == value)
                {
                    set_AfterGetRecords(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeRowRequest()
        {
            TRemoteEvent i = FBeforeRowRequest;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeRowRequest(TRemoteEvent Value)
        {
            FBeforeRowRequest = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent BeforeRowRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeRowRequest(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeRowRequest() == value)
                {
                    set_BeforeRowRequest(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterRowRequest()
        {
            TRemoteEvent i = FAfterRowRequest;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterRowRequest(TRemoteEvent Value)
        {
            FAfterRowRequest = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent AfterRowRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterRowRequest(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterRowRequest() == value)
                {
                    set_AfterRowRequest(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeExecute()
        {
            TRemoteEvent i = FBeforeExecute;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeExecute(TRemoteEvent Value)
        {
            FBeforeExecute = Value;
        }

        /// <summary>
        /// Single-slot event over FBeforeExecute. It has the same add-replaces and remove-if-equal
        /// behaviour as the other provider events.
        /// </summary>
        [Browsable(false)]
        protected internal event TRemoteEvent BeforeExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeExecute(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeExecute() == value)
                {
                    set_BeforeExecute(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterExecute()
        {
            TRemoteEvent i = FAfterExecute;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterExecute(TRemoteEvent Value)
        {
            FAfterExecute = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent AfterExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterExecute(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterExecute() == value)
                {
                    set_AfterExecute(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_BeforeGetParams()
        {
            TRemoteEvent i = FBeforeGetParams;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_BeforeGetParams(TRemoteEvent Value)
        {
            FBeforeGetParams = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent BeforeGetParams
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeGetParams(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_BeforeGetParams() == value)
                {
                    set_BeforeGetParams(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TRemoteEvent get_AfterGetParams()
        {
            TRemoteEvent i = FAfterGetParams;
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_AfterGetParams(TRemoteEvent Value)
        {
            FAfterGetParams = Value;
        }

        [Browsable(false)]
        protected internal event TRemoteEvent AfterGetParams
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterGetParams(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_AfterGetParams() == value)
                {
                    set_AfterGetParams(null);
                }
            }
        }

        /// <summary>
        /// Sets up helper objects and defaults before the dataset is opened. The index field map
        /// gets 16 entries and the key-buffer array gets 6 slots. FPacketRecords starts at -1, and
        /// fetch-on-demand is on.
        /// </summary>
        public TCustomClientDataSet(Component AOwner) : base(AOwner)
        {
            FIndexFieldMap = new int[0x10];
            FKeyBuffers = new TCDSKeyBuffer[6];
            FRanged = false;
            FBufferManager = new TDBBufferList();
            FMasterLink = new TMasterDataLink(this);
            // Master-link notifications are routed to MasterChanged and MasterDisabled, so detail
            // behaviour follows the linked master.
            FMasterLink.OnMasterChange += new TNotifyEvent(MasterChanged);
            FMasterLink.OnMasterDisable += new TNotifyEvent(MasterDisabled);
            FPacketRecords = -1;
            FFetchOnDemand = true;
            FParams = new TParams(this);
            FAggregates = new TAggregates(this);
            FActiveAggLists = new TList();
            FOpeningFile = false;
            FDisableStringTrim = false;
            // ObjectView is enabled by default for this dataset.
            ObjectView = true;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls do nothing after the first one completes.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The save-on-close flag is turned off before base.Destroy runs, so any close
                // performed during base teardown sees it as false.
                FSavePacketOnClose = false;
                base.Destroy();
                ClearSavedPacket();
                // The delta packet's native buffer is released separately, and only when a delta
                // object exists.
                if (FDeltaPacket != null)
                {
                    DSIntf.FreeDataPacket(ref FDeltaPacket.FPacket);
                }
                SetRemoteServer(null);
                SetConnectionBroker(null);
                AppServer = null;
                // FreeAndNil takes an object by reference, so each field is copied into an object
                // local, freed, and whatever FreeAndNil leaves in the local is written back to the
                // typed field.
                object masterLinkObj = FMasterLink;
                SysUtils.FreeAndNil(ref masterLinkObj);
                FMasterLink = (TMasterDataLink)masterLinkObj;
                object indexDefsObj = FIndexDefs;
                SysUtils.FreeAndNil(ref indexDefsObj);
                FIndexDefs = (TIndexDefs)indexDefsObj;
                object paramsObj = FParams;
                SysUtils.FreeAndNil(ref paramsObj);
                FParams = (TParams)paramsObj;
                object aggregatesObj = FAggregates;
                SysUtils.FreeAndNil(ref aggregatesObj);
                FAggregates = (TAggregates)aggregatesObj;
                object bufferManagerObj = FBufferManager;
                SysUtils.FreeAndNil(ref bufferManagerObj);
                FBufferManager = (TDBBufferList)bufferManagerObj;
                // Active aggregates are cleared while FActiveAggLists still exists. The list
                // itself is freed only after that.
                ClearActiveAggs();
                object activeAggListsObj = FActiveAggLists;
                SysUtils.FreeAndNil(ref activeAggListsObj);
                FActiveAggLists = (TList)activeAggListsObj;
                object aggFieldsUpdatedObj = FAggFieldsUpdated;
                SysUtils.FreeAndNil(ref aggFieldsUpdatedObj);
                FAggFieldsUpdated = (TBits)aggFieldsUpdatedObj;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Hides the inherited property from designers but forwards both get and set unchanged to
        /// the base implementation.
        /// </summary>
        [Browsable(false)]
        public new bool Active
        {
            get
            {
                bool i = base.Active;
                return i;
            }
            set
            {
                base.Active = value;
            }
        }

        [Browsable(false)]
        public new TDataSetField DataSetField
        {
            get
            {
                TDataSetField i = base.DataSetField;
                return i;
            }
            set
            {
                base.DataSetField = value;
            }
        }

        /// <summary>
        /// The setter goes through SetProviderName rather than writing FProviderName directly. The
        /// getter returns the field as stored.
        /// </summary>
        [Browsable(false)]
        public string ProviderName
        {
            get
            {
                string i = FProviderName;
                return i;
            }
            set
            {
                SetProviderName(value);
            }
        }

        /// <summary>
        /// Assignment is routed through SetFileName, and reads return FFileName directly.
        /// </summary>
        [Browsable(false)]
        public string FileName
        {
            get
            {
                string i = FFileName;
                return i;
            }
            set
            {
                SetFileName(value);
            }
        }

        /// <summary>
        /// Setting goes through SetConnectionBroker, the same routine Destroy calls with null to
        /// detach the broker.
        /// </summary>
        [Browsable(false)]
        public TConnectionBroker ConnectionBroker
        {
            get
            {
                TConnectionBroker i = FConnectionBroker;
                return i;
            }
            set
            {
                SetConnectionBroker(value);
            }
        }

        [Browsable(false)]
        public string IndexFieldNames
        {
            get
            {
                string i = GetIndexFieldNames();
                return i;
            }
            set
            {
                SetIndexFieldNames(value);
            }
        }

        [Browsable(false)]
        public string MasterFields
        {
            get
            {
                string i = GetMasterFields();
                return i;
            }
            set
            {
                SetMasterFields(value);
            }
        }

        /// <summary>
        /// No validation is done on assignment. The constructor's default is -1.
        /// </summary>
        [Browsable(false)]
        public int PacketRecords
        {
            get
            {
                int i = FPacketRecords;
                return i;
            }
            set
            {
                FPacketRecords = value;
            }
        }

        /// <summary>
        /// Both directions go through helper methods, and Destroy detaches the server by calling
        /// SetRemoteServer(null).
        /// </summary>
        [Browsable(false)]
        public TCustomRemoteServer RemoteServer
        {
            get
            {
                TCustomRemoteServer i = GetRemoteServer();
                return i;
            }
            set
            {
                SetRemoteServer(value);
            }
        }

        /// <summary>
        /// Builds an index descriptor from the comma-style field lists and options, then asks the
        /// engine to create it. The dataset must be in browse mode, and field definitions are
        /// refreshed first so the descriptor is encoded against current fields.
        /// </summary>
        public void AddIndex([In] string Name, [In] string Fields, TIndexOptions Options, [In, DefaultParameterValue("")] string DescFields, [In, DefaultParameterValue("")] string CaseInsFields, [In, DefaultParameterValue(0)] int GroupingLevel)
        {
            TIndexDef IndexDef;
            DSIDXDesc Desc = default(DSIDXDesc);
            Desc.__Initialize__();
            CheckBrowseMode();
            FieldDefs.Update();
            EncodeIndexDesc(ref Desc, Name, Fields, DescFields, CaseInsFields, Options);
            // The cursor position is marked as changed before the engine call, so the next access
            // resynchronizes the position.
            CursorPosChanged();
            Check(DSBase.CreateIndex(ref Desc));
            // A positive grouping level needs a fresh IndexDefs list so the new definition can be
            // found and its level set. If Find returns null, the level is silently not applied.
            if (GroupingLevel > 0)
            {
                IndexDefs.Update();
                IndexDef = IndexDefs.Find(Name);
                if (IndexDef != null)
                {
                    IndexDef.GroupingLevel = GroupingLevel;
                }
            }
            else
            {
                // With no grouping level, the definitions are only marked out of date and are
                // reloaded on their next use.
                IndexDefs.Updated = false;
            }
        }

        /// <summary>
        /// When the dataset is closed, the packet becomes the whole data through the Data property.
        /// When it is open, the packet is appended to the existing rows.
        /// </summary>
        public void AppendData([In, OleVariant] object Data, bool HitEOF)
        {
            if (!Active)
            {
                this.Data = Data;
                // A load that did not hit EOF sets the engine's dspropDSISPARTIAL property to 0
                // after the data is assigned.
                if (!HitEOF)
                {
                    DSBase.SetProp(DSProp.dspropDSISPARTIAL, 0);
                }
            }
            else
            {
                AddDataPacket(DSIntf.VarToDataPacket(Data), HitEOF);
                // Visible buffers are refreshed only while browsing. If the dataset is still empty
                // it moves to the first record; otherwise the engine cursor is synced to the
                // active record and the buffers are resynced around it.
                if (base.State == TDataSetState.dsBrowse)
                {
                    if (IsEmpty())
                    {
                        First();
                    }
                    else
                    {
                        UpdateCursorPos();
                        Resync(default(TResyncMode));
                    }
                }
            }
        }

        /// <summary>
        /// FRanged becomes true even when SetCursorRange reports no change. In that case the cursor
        /// is not moved to the first record.
        /// </summary>
        public void ApplyRange()
        {
            CheckBrowseMode();
            if (SetCursorRange())
            {
                First();
            }
            FRanged = true;
        }

        /// <summary>
        /// Updates are sent from the topmost dataset, because nested datasets keep their changes in
        /// their parent's log. The empty loop climbs FParentDataSet until it reaches a dataset with
        /// no parent. For example, a detail nested two levels down resolves to its grandparent.
        /// </summary>
        public virtual int ApplyUpdates(int MaxErrors)
        {
            int ErrorCount;
            TCustomClientDataSet RootDataSet;
            CheckBrowseMode();
            for (RootDataSet = this; RootDataSet.FParentDataSet != null; RootDataSet = RootDataSet.FParentDataSet)
            {
            }
            // With no pending changes the server is not called and 0 errors are reported.
            if (RootDataSet.ChangeCount == 0)
            {
                ErrorCount = 0;
            }
            else
            {
                // DoApplyUpdates sends the root's Delta and sets ErrorCount through its out
                // parameter. Its returned data is then passed to Reconcile on the same root.
                RootDataSet.Reconcile(RootDataSet.DoApplyUpdates(RootDataSet.Delta, MaxErrors, out ErrorCount));
            }
            return ErrorCount;
        }

        /// <summary>
        /// Returns false when no cursor exists. Otherwise the bookmark counts as valid only if the
        /// engine can both move to it and read the record there, with both calls returning 0.
        /// </summary>
        public override bool BookmarkValid([In] nint Bookmark)
        {
            bool i = DSCursor != null;
            if (i)
            {
                // Moving the engine cursor changes its physical position, so the stored position
                // is marked as changed first.
                CursorPosChanged();
                int Result;
                if (DSCursor.MoveToBookMark(Bookmark) != 0 || DSCursor.GetCurrentRecord(IntPtr.Zero) != 0)
                {
                    Result = 0;
                }
                else
                {
                    Result = 1;
                }
                i = Result != 0;
            }
            return i;
        }

        /// <summary>
        /// If the dataset is still in dsSetKey after the base cancel, the key buffer is posted back
        /// with false, so the key edit is ended as well.
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();
            if (base.State == TDataSetState.dsSetKey)
            {
                PostKeyBuffer(false);
            }
        }

        /// <summary>
        /// The engine cursor is synced to the active record before the range is dropped, so the
        /// resync keeps the current row. Resync runs only when ResetCursorRange reports a change.
        /// </summary>
        public void CancelRange()
        {
            CheckBrowseMode();
            UpdateCursorPos();
            if (ResetCursorRange())
            {
                Resync(default(TResyncMode));
            }
            FRanged = false;
        }

        /// <summary>
        /// Discards logged changes by setting the change log's save point to 0.
        /// </summary>
        public void CancelUpdates()
        {
            SetSavePoint(0);
        }

        /// <summary>
        /// Creates a blob stream for the field. When fetch-on-demand is on, it first triggers a
        /// blob fetch if the engine reports a specific status.
        /// </summary>
        public override TStream CreateBlobStream(TField Field, TBlobStreamMode Mode)
        {
            ushort Result;
            TStream i;
            uint Size = default(uint);
            IntPtr OldBuffer = default(IntPtr);
            if (GetActiveRecBuf(ref OldBuffer))
            {
                Result = DSCursor.GetBlobLen(OldBuffer, (uint)Field.FieldNo, ref Size);
                // Only the status value 16393 from GetBlobLen, together with FetchOnDemand,
                // triggers FetchBlobs. Any other result goes straight to creating the stream.
                if (Result == 16393 && FetchOnDemand)
                {
                    FetchBlobs();
                }
            }
            // The stream is created even when there is no active record buffer, and the field is
            // cast to TBlobField, so a non-blob field fails the cast here.
            i = new TClientBlobStream((TBlobField)Field, Mode);
            return i;
        }

        /// <summary>
        /// Builds a new, empty in-memory dataset from the field definitions and opens it. The
        /// dataset must be closed. When no field definitions exist, they are derived from
        /// persistent fields.
        /// </summary>
        public void CreateDataSet()
        {
            CheckInactive();
            InitFieldDefsFromFields();
            int fc = 0;
            CountFieldDefs(FieldDefs, ref fc);
            // A count of zero raises a database error before any engine object is created.
            if (fc == 0)
            {
                Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(MidConst), "Elrevia.Vcl.MidConst:SCannotCreateDataSet"), null);
            }
            int d = 0;
            // The descriptor array is sized from the count, and the index d is advanced by
            // EncodeFieldDescs as it fills entries.
            DSFLDDesc[] PFieldDesc = new DSFLDDesc[fc];
            EncodeFieldDescs(this, FieldDefs, PFieldDesc, ref d);
            DSBase = CreateDSBase();
            try
            {
                // The managed descriptor array is copied into unmanaged memory for the engine. The
                // native buffer is freed in finally whether or not Create succeeds.
                IntPtr PBuffer = WinUtils.ArrayToNativeBuf(PFieldDesc, IntPtr.Zero);
                try
                {
                    Check(DSBase.Create((uint)fc, PBuffer, Name));
                }
                finally
                {
                    Marshal.FreeHGlobal(PBuffer);
                }
                SetFieldNameParams(this);
                CreateIndexes(this);
            }
            catch (Exception ex)
            {
                // Exceptions that are not System.Exception arrive wrapped in
                // RuntimeWrappedException. The inner object is unwrapped and stored in a shared
                // variable before the original exception is rethrown.
                object E = (ex is RuntimeWrappedException) ? ((RuntimeWrappedException)ex).WrappedException : ex;
                Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                DSBase = null;
                FCloneSource = null;
                throw;
            }
            Open();
        }

        /// <summary>
        /// Opens this dataset as a second cursor over Source's data by sharing its DSBase. Source
        /// must be active, and this dataset is closed first.
        /// </summary>
        public virtual void CloneCursor(TCustomClientDataSet Source, bool Reset, [DefaultParameterValue(false)] bool KeepSettings)
        {
            Source.CheckActive();
            Close();
            DSBase = Source.DSBase;
            // Source's engine cursor is synced to its active record before the new cursor is
            // opened over the shared base.
            Source.UpdateCursorPos();
            FCloneSource = Source;
            FParentDataSet = Source.FParentDataSet;
            // Reset clears filter, index, master, read-only and provider settings. KeepSettings
            // alone keeps this dataset's own settings. With neither flag, Source's settings are
            // copied.
            if (Reset)
            {
                Filtered = false;
                Filter = "";
                set_OnFilterRecord(null);
                IndexName = "";
                MasterSource = null;
                MasterFields = "";
                ReadOnly = false;
                RemoteServer = null;
                ProviderName = "";
                AppServer = null;
            }
            else if (!KeepSettings)
            {
                Filter = Source.Filter;
                set_OnFilterRecord(Source.get_OnFilterRecord());
                FilterOptions = Source.FilterOptions;
                Filtered = Source.Filtered;
                // When Source has an index name, that name is copied. Otherwise its field-name
                // list is copied instead, since only one of the two is used.
                if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Source.IndexName, "") != 0)
                {
                    IndexName = Source.IndexName;
                }
                else
                {
                    IndexFieldNames = Source.IndexFieldNames;
                }
                MasterSource = Source.MasterSource;
                MasterFields = Source.MasterFields;
                ReadOnly = Source.ReadOnly;
                RemoteServer = Source.RemoteServer;
                ProviderName = Source.ProviderName;
                // AppServer is copied only when Source already has one.
                if (Source.HasAppServer)
                {
                    AppServer = Source.AppServer;
                }
            }
            Open();
            // After a reset open, Source's expression and function filters are dropped from the
            // new cursor when they exist, and the rows are resynced unfiltered.
            if (Reset)
            {
                if (Source.ExprFilter != IntPtr.Zero)
                {
                    DSCursor.DropFilter(Source.ExprFilter);
                }
                if (Source.FuncFilter != IntPtr.Zero)
                {
                    DSCursor.DropFilter(Source.FuncFilter);
                }
                Resync(default(TResyncMode));
            }
            // Both datasets re-register their engine notification callbacks now that they share
            // one base.
            SetNotifyCallback();
            Source.SetNotifyCallback();
        }

        /// <summary>
        /// Looks up a result from CursorResultCodes.RetCodes, indexed by whether each bookmark is
        /// null. Any table value other than 2 is returned directly. A value of 2 defers to the
        /// engine's comparison, and an engine result of 2 is itself turned into 0.
        /// </summary>
        public override int CompareBookmarks([In] nint Bookmark1, [In] nint Bookmark2)
        {
            int i = CursorResultCodes.RetCodes[Bookmark1 == IntPtr.Zero ? 1 : 0, Bookmark2 == IntPtr.Zero ? 1 : 0];
            if (i == 2)
            {
                Check(DSCursor.CompareBookMarks(Bookmark1, Bookmark2, ref i));
                if (i == 2)
                {
                    i = 0;
                }
            }
            return i;
        }

        /// <summary>
        /// True while at least one DisableConstraints call has not been matched by
        /// EnableConstraints.
        /// </summary>
        public bool ConstraintsDisabled()
        {
            bool i = FConstDisableCount > 0;
            return i;
        }

        /// <summary>
        /// Forwards the variant to the application server under this dataset's ProviderName and
        /// returns its reply unchanged.
        /// </summary>
        [return: OleVariant]
        public virtual object DataRequest([OleVariant] object Data)
        {
            object i = AppServer.AS_DataRequest(ProviderName, Data);
            return i;
        }

        /// <summary>
        /// Deleting the index currently in use first switches IndexName to empty, using a
        /// case-insensitive comparison. The name is passed to the engine as a native ANSI string
        /// that is freed in finally.
        /// </summary>
        public void DeleteIndex([In] string Name)
        {
            CheckBrowseMode();
            int i;
            IntPtr PName;
            string CurName = IndexName;
            i = SysUtils.WideCompareText(Name, CurName);
            if (i == 0)
            {
                IndexName = "";
            }
            PName = Marshal.StringToHGlobalAnsi(Name);
            try
            {
                Check(DSBase.RemoveIndex(PName));
            }
            finally
            {
                Marshal.FreeHGlobal(PName);
            }
            // Index definitions are marked out of date so the next access reloads them without the
            // deleted index.
            IndexDefs.Updated = false;
        }

        /// <summary>
        /// Calls nest through a counter, and only the first call switches the engine property on.
        /// If that engine call raises, the counter is not incremented.
        /// </summary>
        public void DisableConstraints()
        {
            if (FConstDisableCount == 0)
            {
                Check(DSBase.SetProp(DSProp.dspropCONSTRAINTS_DISABLED, 1));
            }
            FConstDisableCount++;
        }

        /// <summary>
        /// Extra calls while the counter is 0 are ignored. Example: Disable, Disable, Enable leaves
        /// constraints off; a second Enable brings the count to 0 and turns them back on.
        /// </summary>
        public void EnableConstraints()
        {
            if (FConstDisableCount != 0)
            {
                FConstDisableCount--;
                if (FConstDisableCount == 0)
                {
                    Check(DSBase.SetProp(DSProp.dspropCONSTRAINTS_DISABLED, 0));
                }
            }
        }

        /// <summary>
        /// These three methods differ only in which TKeyIndex buffer they pass to SetKeyBuffer;
        /// each passes false as the second argument.
        /// </summary>
        public void EditKey()
        {
            SetKeyBuffer(TKeyIndex.kiLookup, false);
        }

        public void EditRangeEnd()
        {
            SetKeyBuffer(TKeyIndex.kiRangeEnd, false);
        }

        public void EditRangeStart()
        {
            SetKeyBuffer(TKeyIndex.kiRangeStart, false);
        }

        /// <summary>
        /// Resets the engine's data, marks it as changed, and sets ProviderEOF to true. It then
        /// resyncs and initializes the active buffer as a blank record.
        /// </summary>
        public virtual void EmptyDataSet()
        {
            CheckBrowseMode();
            Check(DSBase.Reset());
            DSBase.SetProp(DSProp.dspropDATAHASCHANGED, 1);
            ProviderEOF = true;
            Resync(default(TResyncMode));
            InitRecord(ActiveBuffer());
        }

        public virtual void Execute()
        {
            // Every parameter whose type is one of the listed kinds is packed and passed to
            // DoExecute.
            DoExecute(DBClient.PackageParams(Params, TParamTypes.ptUnknown | TParamTypes.ptInput | TParamTypes.ptInputOutput | TParamTypes.ptOutput | TParamTypes.ptResult));
        }

        public void FetchBlobs()
        {
            InternalFetch(TFetchOptions.foBlobs);
        }

        public void FetchDetails()
        {
            InternalFetch(TFetchOptions.foDetails);
        }

        /// <summary>
        /// Fetches the current record again and then resyncs, so the refreshed values appear in the
        /// visible buffers.
        /// </summary>
        public void RefreshRecord()
        {
            InternalFetch(TFetchOptions.foRecord);
            Resync(default(TResyncMode));
        }

        /// <summary>
        /// The same OwnerData value is passed by reference through the before-event, the server
        /// call and the after-event, so handlers and the server can exchange data through it.
        /// </summary>
        public void FetchParams()
        {
            object OwnerData = null;
            DoBeforeGetParams(ref OwnerData);
            // The server's reply is unpacked into Params.
            DBClient.UnpackParams(AppServer.AS_GetParams(ProviderName, ref OwnerData), Params);
            DoAfterGetParams(ref OwnerData);
        }

        /// <summary>
        /// Fills the lookup key buffer from KeyValues in index-field order and returns whether
        /// GotoKey found an exact match. FindNearest does the same but positions on the nearest
        /// match and reports nothing.
        /// </summary>
        public virtual bool FindKey([In] params object[] KeyValues)
        {
            bool i;
            CheckBrowseMode();
            SetKeyFields(TKeyIndex.kiLookup, KeyValues);
            i = GotoKey();
            return i;
        }

        public void FindNearest([In] params object[] KeyValues)
        {
            CheckBrowseMode();
            SetKeyFields(TKeyIndex.kiLookup, KeyValues);
            GotoNearest();
        }

        /// <summary>
        /// Returns false when the dataset is empty or the active buffer's bookmark flag is not
        /// bfCurrent. Otherwise the engine cursor is synced and the record is copied into Buffer,
        /// with engine status 0 meaning success.
        /// </summary>
        public override bool GetCurrentRecord(nint Buffer)
        {
            bool i;
            if (!IsEmpty() && GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfCurrent)
            {
                UpdateCursorPos();
                i = DSCursor.GetCurrentRecord(Buffer) == 0;
            }
            else
            {
                i = false;
            }
            return i;
        }

        /// <summary>
        /// Data and internal-calculated fields are read from the engine. The result is true only
        /// when the engine reports Len as 0.
        /// </summary>
        public override bool GetFieldData(TField Field, nint Buffer)
        {
            int Len = default(int);
            IntPtr RecBuf = default(IntPtr);
            bool i = false;
            if (GetActiveRecBuf(ref RecBuf))
            {
                int DataSize;
                TFieldKind Kind = Field.FieldKind;
                if (Kind == TFieldKind.fkData || Kind == TFieldKind.fkInternalCalc)
                {
                    Check(DSCursor.GetField(RecBuf, (uint)Field.FieldNo, Buffer, ref Len));
                    i = Len == 0;
                }
                else
                {
                    // Other field kinds are read only in the states from dsBrowse through
                    // dsInsert, or in dsCalcFields. In any other state the result is false.
                    TDataSetState CurState = base.State;
                    if (CurState >= TDataSetState.dsBrowse && CurState <= TDataSetState.dsInsert || CurState == TDataSetState.dsCalcFields)
                    {
                        // Values for these field kinds sit after the engine record at FRecordSize
                        // plus the field offset. The first byte there is a has-value flag, and the
                        // data starts at the next byte.
                        RecBuf = RecBuf + FRecordSize + Field.Offset;
                        i = Marshal.ReadByte(RecBuf) != 0;
                        // With a null Buffer, only the flag is reported. Otherwise DataSize bytes
                        // are copied: for DataSize 4, source bytes 1 to 4 go to Buffer bytes 0 to
                        // 3, and nothing is copied when DataSize is below 1.
                        if (i && Buffer != IntPtr.Zero)
                        {
                            int t = 1;
                            DataSize = Field.DataSize;
                            if (DataSize >= t)
                            {
                                do
                                {
                                    Marshal.WriteByte(Buffer, t - 1, Marshal.ReadByte(RecBuf, t));
                                    t++;
                                } while (t != DataSize + 1);
                            }
                        }
                    }
                }
            }
            return i;
        }

        /// <summary>
        /// Reads by field number from the engine with no field-kind handling. It returns false when
        /// there is no active record buffer.
        /// </summary>
        public override bool GetFieldData(int FieldNo, nint Buffer)
        {
            bool i;
            IntPtr RecBuf = default(IntPtr);
            i = GetActiveRecBuf(ref RecBuf);
            int Len = default(int);
            if (i)
            {
                Check(DSCursor.GetField(RecBuf, (uint)FieldNo, Buffer, ref Len));
                i = Len == 0;
            }
            return i;
        }

        /// <summary>
        /// Returns an empty set when the dataset is inactive, aggregates are off, or no named index
        /// is in use. A level above the index's grouping level raises a database error before the
        /// cursor is synced and queried.
        /// </summary>
        public TGroupPosInds GetGroupState(int Level)
        {
            TGroupPosInds i;
            if (!Active || !AggregatesActive || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FIndexName, "") == 0)
            {
                i = default(TGroupPosInds);
            }
            else
            {
                if (Level > FGroupingLevel)
                {
                    Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(MidConst), "Elrevia.Vcl.MidConst:SAggsNoSuchLevel"), this);
                }
                UpdateCursorPos();
                i = InternalGetGroupState(Level);
            }
            return i;
        }
    }
}
