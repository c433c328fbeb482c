/*
 * Gives Rave reports a row cursor that can look ahead and come back. TRaveBaseDataView reads rows
 * into DataRow. While Saving, it records each row in a linked value list. After RestoreState it
 * replays that list and frees nodes as it goes, then goes back to the data source once the list
 * runs out. TRaveDataView fetches rows, filters, sorts and field definitions by filling the
 * RaveDataSystem buffer and calling numbered events on its owned DataCon. The security classes
 * check a password against a Name=Password list or a lookup in a data view. The event classes
 * expose one parameter each, and every class has a factory linked to its parent's prototype.
 */
namespace Taldara.Rave {
    using System;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using System.ComponentModel;
    using IntPtr = System.IntPtr;
    using SysUtils = Elrevia.Vcl.Units.SysUtils;
    using TypInfo = Elrevia.Vcl.Units.TypInfo;
    using _r = Taldara.Rave.Units.RpDefine;
    using _rd = Taldara.Rave.Units.RvDefine;
    using _c = Taldara.Rave.Units.RvClass;
    using _d = Taldara.Rave.Units.RvData;
    using _ddv = Taldara.Rave.Units.RvDirectDataView;
    using _s = Taldara.Rave.Units.RvSecurity;
    using _u = Taldara.Rave.Units.RvUtil;
    /// <summary>
    /// Base class for database views.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvData")]
    public abstract partial class TRaveBaseDataView : TRaveDataObject {
        /// <summary>
        /// Factory for the abstract view; like every factory here, it records the type it stands
        /// for and names its parent factory's prototype as FClassParent, so the factories form a
        /// chain that follows the class hierarchy.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class BaseDataViewFactory : TRaveDataObject.DataObjectFactory {
            /// <summary>
            /// Using the factory first forces TRaveBaseDataView's static constructor to run, so
            /// that class's static setup is done before the factory is used.
            /// </summary>
            static BaseDataViewFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveBaseDataView).TypeHandle);
            }
            public BaseDataViewFactory() {
                FInstanceTypeHandle = typeof(TRaveBaseDataView).TypeHandle;
                FClassParent = TRaveDataObject.DataObjectFactory.dataObjectPrototype;
            }
            
            /// <summary>
            /// Shared prototype that TRaveDataView's factory names as its parent.
            /// </summary>
            static public readonly BaseDataViewFactory baseDataViewPrototype = new BaseDataViewFactory();
            
            /// <summary>
            /// Always returns null, as TRaveBaseDataView is abstract and cannot be created; real
            /// views come from TRaveDataView's factory.
            /// </summary>
            public override object CreateInstance(Component AOwner) {
                object Result = null;
                return Result;
            }
        }
        
        /// <summary>
        /// Forces the static constructor of the class referenced here to run before this view type
        /// is first used.
        /// </summary>
        static TRaveBaseDataView() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_d).TypeHandle);
        }
        
        /// <summary>
        /// A new view starts at end of data with its own DataRow and an empty field name list, so
        /// Eof is true until First or GetCurrentRow reads a row.
        /// </summary>
        public TRaveBaseDataView(Component AOwner) : 
                base(AOwner) {
            DataRow = new TRaveDataRow();
            AtEOF = true;
            FieldNameList = new TStringList();
        }
        
        /// <summary>
        /// Disposed_ makes repeat calls do nothing. The owned list and row are freed through an
        /// object temporary because FreeAndNil takes an object by reference, and the typed fields
        /// are then set back from it.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                base.Dispose();
                object tempvar___data2 = FieldNameList;SysUtils.FreeAndNil(ref tempvar___data2);FieldNameList = tempvar___data2 as TStringList;
                object tempvar___data1 = DataRow;SysUtils.FreeAndNil(ref tempvar___data1);DataRow = tempvar___data1 as TRaveDataRow;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns currently-active TRaveDataRow.
        /// </summary>
        /// <returns>Currently-active TRaveDataRow.</returns>
        /// <remarks>
        /// If ValueListPtr is not null, returns that; otherwise, if Saving 
        /// is True, returns the ValueListTail; otherwise returns the DataRow.
        /// </remarks>
        public TRaveDataRow ActiveDataRow() {
            // The three cases match the view's modes: replaying recorded nodes after RestoreState,
            // recording while Saving (the tail holds the newest row read), and plain reading into
            // DataRow. Callers get the row the last read produced in whichever mode is active.
            TRaveDataRow Result;
            if (ValueListPtr!=null) {
                Result = ValueListPtr;
            } else {
                if (Saving) {
                    Result = ValueListTail;
                } else {
                    Result = DataRow;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Called after a report is done.
        /// </summary>
        /// <remarks>
        /// Closes the view if it is open.
        /// </remarks>
        protected internal override void AfterReport() {
            // The inherited step runs first; the view is then closed only if it was opened, so a
            // view never opened during the report is left alone.
            base.AfterReport();
            if (DataOpened) {
                Close();
            }
        }
        
        /// <summary>
        /// Closes the view.
        /// </summary>
        /// <remarks>
        /// Ends saving and frees the ValueList.</remarks>
        public override void Close() {
            base.Close();
            if (DataOpened) {
                // Saving ends here even when SaveState had no matching RestoreState, so a later
                // SaveState does not raise.
                FSaving = false;
                ValueListPtr = null;
                if (ValueListHead!=null) {
                    // Nodes are unlinked from the head and freed one at a time, with ValueListPtr
                    // as the cursor; it ends null because the last node's Next is null.
                    while (ValueListHead!=null) {
                        ValueListPtr = ValueListHead.Next;
                        ValueListHead.Free();
                        ValueListHead = ValueListPtr;
                    }
                }
                // Head and tail are both cleared so the next AddValueListItem starts a new list.
                ValueListHead = null;
                ValueListTail = null;
            }
        }
        
        /// <summary>
        /// Returns the field with the given name, or null if there is none.
        /// </summary>
        /// <remarks>
        /// The name may be prefixed with the view's name and a dot.
        /// </remarks>
        public TRaveDataField FieldByName(string FieldName) {
            TRaveDataField Result = default;
            int I;
            string DotFieldName;
            // Asking an unopened view for a field opens it and reads the current row first, so the
            // view sits on a row when the field is returned.
            if (!DataOpened) {
                Open();
                GetCurrentRow();
            }
            DotFieldName = Name + ".";
            // The length check guards the Substring call. Example: for a view named Orders,
            // "Orders.Total" becomes "Total", "Total" is left unchanged, and "Ord" is shorter than
            // "Orders." so no prefix test runs.
            if (FieldName != null && FieldName.Length >= DotFieldName.Length && _r.RaveCompareText(DotFieldName,FieldName.Substring(0, DotFieldName.Length))==0) {
                FieldName = FieldName.Remove(0, DotFieldName.Length);
            }
            // Each FieldNameList entry carries its field as the attached object; a name not in the
            // list gives null, not an error.
            I = FieldNameList.IndexOf(_u.StripJoinChars(FieldName));
            if (I>=0) {
                Result = FieldNameList.get_Objects(I) as TRaveDataField;
            } else {
                Result = null;
            }
            return Result;
        }
        
        /// <summary>
        /// Fetch first row from data source
        /// </summary>
        public virtual void First() {
            // Both flags are cleared so GetData sets them afresh from the first row read, or from
            // a recorded empty marker during replay.
            FEmpty = false;
            AtEOF = false;
            GetData(1);
        }

        /// <summary>
        /// Position cursor to next row
        /// </summary>
        /// <remarks>
        /// Does nothing when the end of the view has been reached.
        /// </remarks>
        public virtual void Next() {
            // At end of data Next does nothing, so repeated calls past the last row never reach
            // GetData.
            if (!Eof()) {
                GetData(2);
            }
        }

        /// <summary>
        /// Retrieves the data of the current row.
        /// </summary>
        public virtual void GetCurrentRow() {
            // AtEOF is cleared before the read so the flag reflects only what this read finds;
            // event code 5 takes the same replay-or-fetch path in GetData as First and Next.
            AtEOF = false;
            GetData(5);
        }
        
        /// <summary>
        /// Determines if the end of the view has been reached.
        /// </summary>
        /// <returns>True if there are no more records. False otherwise</returns>
        public virtual bool Eof() {
            bool Result;
            Result = AtEOF;
            return Result;
        }
        
        /// <summary>
        /// Determines whether there are a minimum number of records before the end of the data view.
        /// </summary>
        /// <param name="ReqRows">Minimum number of rows.</param>
        /// <returns>True if the view is not at its end after advancing the indicated number of records. False otherwise.</returns>
        public virtual bool CheckRowsLeft(int ReqRows) {
            bool Result;
            // Peek moves forward up to ReqRows rows and Unpeek returns. Example: on row 2 of 3,
            // ReqRows 1 reaches row 3 and gives true; ReqRows 2 reaches end of data on its second
            // step and gives false.
            Peek(ReqRows);
            Result = !Eof();
            Unpeek();
            return Result;
        }
        
        /// <summary>
        /// Saves the current row position for later recall using RestoreState.
        /// </summary>
        /// <remarks>
        /// Saves the cursor position into Value List.
        /// </remarks>
        public virtual void SaveState() {
            if (Saving) { _rd.RaveError(_r.Trans.Invoke("DataView.SaveState called while Saving.")); }
            FSaving = true;
            // The EOF flag is kept apart from the list so RestoreState can restore it exactly,
            // including when the save began at end of data.
            StateSaveEOF = AtEOF;
            // A first node is written only when not already replaying. During replay, consumed
            // nodes are freed and the head is the current node, so RestoreState going back to the
            // head lands where this save began.
            if (ValueListPtr==null) {
                // At end of data a lone rtLast node is recorded, so replay reports EOF at once.
                // Otherwise the current row is handed to an rtFirst node, which is the row
                // replayed first after RestoreState.
                if (Eof()) {
                    AddValueListItem();
                    ValueListTail.DataRowType = TDataRowType.rtLast;
                } else {
                    AddValueListItem();
                    ValueListTail.DataRowType = TDataRowType.rtFirst;
                    DataRow.MoveTo(ValueListTail);
                }
            }
        }
        
        /// <summary>
        /// Restores the current row position saved using SaveState.
        /// </summary>
        /// <remarks>
        /// Restores the cursor position from the Value List.
        /// </remarks>
        public virtual void RestoreState() {
            // RestoreState switches the view to replay. Example: SaveState on row A records node
            // A, Next reads B into a new node, and RestoreState makes A active again. The next
            // Next moves to B and frees A; the one after runs out of nodes and reads C from the
            // source into DataRow.
            if (!Saving) { _rd.RaveError(_r.Trans.Invoke("DataView.RestoreState called when not saving.")); }
            FSaving = false;
            ValueListPtr = ValueListHead;
            AtEOF = StateSaveEOF;
        }
        
        /// <summary>
        /// Checks whether another row follows the current one.
        /// </summary>
        /// <returns>True if the view is not at its end after advancing one row.
        /// The position of the view is left unchanged.</returns>
        /// <remarks>Useful for implementing a "lookahead."</remarks>
        public virtual bool CheckBeforeEOF() {
            bool Result;
            // When already Saving, only the pointer and the EOF flag are put back. Calling SaveState would raise
            // because saves do not nest.
            if (Saving) {
                SaveValueListPtr = ValueListPtr;
                bool SaveEOF = AtEOF;
                Next();
                Result = !Eof();
                ValueListPtr = SaveValueListPtr;
                AtEOF = SaveEOF;
            } else {
                // Outside a save, the save and restore wrap the one-row step, so the row read
                // ahead stays recorded and the next Next replays it instead of reading the source
                // again.
                SaveState();
                Next();
                Result = !Eof();
                RestoreState();
            }
            return Result;
        }
        
        /// <summary>
        /// Makes a view appear to advance a desired number of records.
        /// </summary>
        /// <param name="Amount">Number of records to advance.</param>
        /// <remarks>
        /// Used to implement a variable-length lookahead. 
        /// Call Unpeek to return the view to the previous position.
        /// </remarks>
        public virtual void Peek(int Amount) {
            // The prior mode, EOF flag and replay pointer go into fields shared with Unpeek, so
            // each Peek needs its one Unpeek before the next Peek.
            SaveSaving = Saving;
            SaveAtEOF = AtEOF;
            SaveValueListPtr = ValueListPtr;
            // A save is started only when none is running, since SaveState raises if one is; an
            // outer save stays in charge and Unpeek leaves it running.
            if (!SaveSaving) {
                SaveState();
            }
            int stop_21 = Amount;
            // The loop stops early at end of data, and an Amount of zero or less moves nothing.
            for (int x = 1; x <= stop_21; x++) {
                Next();
                if (Eof()) {
                    break;
                }
            }
        }
        
        /// <summary>
        /// Un-does all Next calls made since the most recent Peek call.
        /// </summary>
        public virtual void Unpeek() {
            // The pointer is put back first; when Peek started the save, RestoreState then resets
            // ValueListPtr to the list head and AtEOF to the flag SaveState stored, which is where
            // Peek began.
            AtEOF = SaveAtEOF;
            ValueListPtr = SaveValueListPtr;
            if (!SaveSaving) {
                RestoreState();
            }
        }
        
        /// <summary>
        /// Determines if the view holds no rows.
        /// </summary>
        /// <returns>True if the view was found to be empty. False otherwise</returns>
        [Browsable(false)]
        public bool Empty {
            get {
                bool Result;
                // Set true when the first read finds no row or a replayed node holds no row data;
                // First clears it again.
                Result = FEmpty;
                return Result;
            }
        }
        
        [Browsable(false)]
        public bool Saving {
            get {
                bool Result;
                // True from SaveState until RestoreState or Close; while true, rows read from the
                // source are appended to the list and replayed nodes are kept rather than freed.
                Result = FSaving;
                return Result;
            }
        }
        
        /// <summary>
        /// Adds a new item to the Value List.
        /// </summary>
        /// <remarks>
        /// Value List provides the performance advantage of allowing many 
        /// data-aware objects to share the same data view.
        /// </remarks>
        protected internal void AddValueListItem() {
            TRaveDataRow NewItem;
            NewItem = new TRaveDataRow();
            // New nodes are rtMiddle; callers relabel them rtFirst or rtLast.
            NewItem.DataRowType = TDataRowType.rtMiddle;
            NewItem.Next = null;
            // The head, not the tail, decides whether the list is empty, because replay clears the
            // head as it frees nodes but leaves the tail field as it was.
            if (ValueListHead!=null) {
                ValueListTail.Next = NewItem;
            } else {
                ValueListHead = NewItem;
            }
            ValueListTail = NewItem;
        }
        
        /// <summary>
        /// Returns True if the view can accept the given class as a field.
        /// </summary>
        protected internal override bool AcceptChild([TAliasTypeAttribute(typeof(ClassRef))] ClassRef NewChild) {
            bool Result;
            // Only classes inheriting from the class reference held in
            // TRaveDataField.DataFieldFactory.wg are accepted as children.
            Result = TObjectHelper.InheritsFrom(NewChild, TRaveDataField.DataFieldFactory.wg);
            return Result;
        }
        
        /// <summary>
        /// Replays from the list while ValueListPtr is set. Once it is null, including when a
        /// replay step has just used up the last node, it falls through to Open and GetRow.
        /// </summary>
        protected internal void GetData(int EventType) {
            if (ValueListPtr!=null) {
                // On event 1, a node with no row data is the recorded empty marker: it is consumed
                // and the view reports EOF and empty. A node with data stays put, since it already
                // holds the first row.
                if (EventType == 1) {
                    if (ValueListPtr.DataPtr == null) {
                        NextValueListItem();
                        AtEOF = true;
                        FEmpty = true;
                        return;
                    }
                } else {
                    // On event 2 the EOF flag comes from the node being left. Example: with nodes
                    // A (rtFirst) and B (rtLast), Next on A moves to B with AtEOF false, and Next
                    // on B sets AtEOF and leaves the list. Leaving a last node that is not rtLast
                    // leaves the pointer null, so the next row is fetched below.
                    if (EventType == 2) {
                        AtEOF = (ValueListPtr.DataRowType == TDataRowType.rtLast);
                        NextValueListItem();
                        if (AtEOF) {
                            return;
                        }
                    } else {
                        // Other events, such as 5 from GetCurrentRow, read the flags from the
                        // current node without moving.
                        AtEOF = (ValueListPtr.DataRowType == TDataRowType.rtLast);
                        FEmpty = (ValueListPtr.DataPtr == null);
                        if (AtEOF) {
                            return;
                        }
                    }
                }
            }
            // Fetching from the data source resumes only when no recorded node is pending.
            if (ValueListPtr == null) {
                Open();
                GetRow(EventType);
            }
        }
        
        /// <summary>
        /// Cause <c>ValueListPtr</c> to iterate to next row on value list. 
        /// </summary>
        /// <remarks>
        /// This method frees the old node if we are NOT in the Saving state.</remarks>
        protected internal void NextValueListItem() {
            TRaveDataRow OldPtr;
            // While saving, nodes stay linked so RestoreState can replay them again; otherwise the
            // node left must be the head, which is unlinked and freed, so replay uses up the list
            // from the front.
            OldPtr = ValueListPtr;
            ValueListPtr = OldPtr.Next;
            if (!Saving) {
                // A node other than the head here raises RaveError before the head changes or the
                // node is freed.
                if (!object.Equals(ValueListHead, OldPtr)) {
                    _rd.RaveError(_r.Trans.Invoke("ValueList mismatch."));
                }
                ValueListHead = ValueListPtr;
                OldPtr.Free();
            }
        }
    }
    /// <summary>
    /// Common base of the data views and security classes; unlike the abstract ones, its own
    /// factory creates real instances.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvClass")]
    public class TRaveDataObject : TRaveProjectItem {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DataObjectFactory : TRaveProjectItem.ProjectItemFactory {
            static DataObjectFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveDataObject).TypeHandle);
            }
            /// <summary>
            /// Records TRaveDataObject as the type built and the project item factory as its parent
            /// in the chain.
            /// </summary>
            public DataObjectFactory() {
                FInstanceTypeHandle = typeof(TRaveDataObject).TypeHandle;
                FClassParent = TRaveProjectItem.ProjectItemFactory.Instance;
            }
            
            /// <summary>
            /// Prototype that the view and security base factories name as their parent.
            /// </summary>
            static public readonly DataObjectFactory dataObjectPrototype = new DataObjectFactory();
            
            public override object CreateInstance(Component AOwner) {
                TRaveDataObject Result = default;
                Result = new TRaveDataObject(AOwner);
                return Result;
            }
        }
        
        /// <summary>
        /// Forces the static constructor of the class referenced here to run before TRaveDataObject
        /// is used.
        /// </summary>
        static TRaveDataObject() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_c).TypeHandle);
        }
        
        public TRaveDataObject(Component AOwner) : 
                base(AOwner) {
        }
    }
    /// <summary>
    /// Data view that retrieves its rows through a data connection.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvDirectDataView")]
    public partial class TRaveDataView : TRaveBaseDataView {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DataViewFactory : TRaveBaseDataView.BaseDataViewFactory {
            static DataViewFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveDataView).TypeHandle);
            }
            public DataViewFactory() {
                FInstanceTypeHandle = typeof(TRaveDataView).TypeHandle;
                FClassParent = TRaveBaseDataView.BaseDataViewFactory.baseDataViewPrototype;
            }
            
            static public readonly DataViewFactory dataViewPrototype = new DataViewFactory();
            
            public override object CreateInstance(Component AOwner) {
                TRaveDataView Result = default;
                Result = new TRaveDataView(AOwner);
                return Result;
            }
        }
        
        /// <summary>
        /// Forces the static constructor of the class referenced here to run before TRaveDataView
        /// is used.
        /// </summary>
        static TRaveDataView() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_ddv).TypeHandle);
        }
        
        /// <summary>
        /// Hands the view's name and tag over to another data view.
        /// </summary>
        protected internal override void AssignTo(MarshalByRefObject Dest) {
            TRaveDataView DataView;
            string SaveName;
            if (Dest is TRaveDataView) {
                DataView = Dest as TRaveDataView;
                // The name is cleared on this view before Dest gets it, so the two views never
                // hold it at once; only Name and Tag move, not the connection.
                SaveName = Name;
                Name = "";
                DataView.Name = SaveName;
                DataView.Tag = Tag;
            } else {
                // Any target that is not a TRaveDataView goes to the inherited AssignTo.
                base.AssignTo(Dest);
            }
        }
        
        /// <summary>
        /// Called to retrieve the next row from the data source.
        /// </summary>
        protected internal override void GetRow(int EventType) {
            int I;
            // A row is read only when the view is open and the event call succeeds. The reply
            // starts with an EOF flag, followed for a row by its byte length and its bytes.
            if (DataOpened && _ddv.RaveDataSystem.CallEvent(EventType, DataCon)) {
                AtEOF = _ddv.RaveDataSystem.ReadBool();
                if (AtEOF) {
                    // An EOF on the first read means the view is empty. While saving, an empty
                    // first read still appends a node with no row read into it, which is the
                    // marker GetData's event 1 replay looks for. In every saving EOF case the tail
                    // is marked rtLast so replay stops there.
                    if (EventType == 1) { FEmpty = true; }
                    if (Saving) {
                        if (EventType == 1) {
                            FEmpty = true;
                            AddValueListItem();
                        }
                        ValueListTail.DataRowType = TDataRowType.rtLast;
                    }
                } else {
                    TRaveDataRow Row;
                    // While saving, each row goes into a new tail node, marked rtFirst when it is
                    // the first row, and DataRow is left as it was; otherwise the row overwrites
                    // DataRow.
                    if (Saving) {
                        AddValueListItem();
                        if (EventType == 1) {
                            ValueListTail.DataRowType = TDataRowType.rtFirst;
                        }
                        Row = ValueListTail;
                    } else {
                        Row = DataRow;
                    }
                    // Init gets the length before ReadBuf fills DataPtr with that many bytes.
                    I = _ddv.RaveDataSystem.ReadInt();
                    Row.Init(I);
                    _ddv.RaveDataSystem.ReadBuf(ref Row.DataPtr, I);
                }
            } else {
                // A closed view or a failed event call ends the data and calls AbortReport.
                AtEOF = true;
                _u.AbortReport(this);
            }
        }
        
        /// <summary>
        /// Called after a report is done.
        /// </summary>
        /// <remarks>
        /// Closes the view and its data connection if the view is open. 
        /// </remarks>
        protected internal override void AfterReport() {
            // The view and its data event are closed and DataEvent cleared before the inherited
            // AfterReport runs. Close clears DataOpened when its close event succeeds, so the
            // inherited step does not close again.
            if (DataOpened) {
                Close();
                _ddv.RaveDataSystem.CloseDataEvent(DataCon);
                DataCon.DataEvent = IntPtr.Zero;
            }
            base.AfterReport();
        }
        
        public TRaveDataView(Component AOwner) : 
                base(AOwner) {
            // The view owns its connection and the connection points back to the view; Dispose
            // frees it.
            FDataCon = new TRaveDataConnection();
            FDataCon.DataView = this;
        }

        public override void Dispose() {
            if (!Disposed_) {
                // The owned connection is freed before the inherited Dispose runs.
                object tempvar___data3 = FDataCon;SysUtils.FreeAndNil(ref tempvar___data3);FDataCon = tempvar___data3 as TRaveDataConnection;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies a data connection.
        /// </summary>
        /// <param name="Value">Data connection.</param>
        protected internal void SetDataCon(TRaveDataConnection Value) {
            // Assign copies into the owned connection rather than replacing it, so the instance
            // made in the constructor stays the one Dispose frees.
            FDataCon.Assign(Value);
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        /// <remarks>
        /// Frees the ValueList and asks the data connection to close. 
        /// The report is aborted if the connection stays open.
        /// </remarks>
        public override void Close() {
            // The inherited Close frees the value list first. Event code 10 is then sent, and
            // DataOpened and FActive stay true only if that call fails, in which case AbortReport
            // is called.
            base.Close();
            if (DataOpened) {
                DataOpened = !_ddv.RaveDataSystem.CallEvent(10, DataCon);
                FActive = DataOpened;
                if (DataOpened) {
                    _u.AbortReport(this);
                }
            }
        }

        public override void SetFilter(TStringList FilterList) {
            int I;
            // Nothing is sent while ValueListPtr is set, so a filter never reaches the source
            // during replay.
            if (ValueListPtr==null) {
                Open();
                // The buffer is cleared, filled with code 6 and the filter strings, and then sent
                // with event 0.
                _ddv.RaveDataSystem.ClearBuffer();
                _ddv.RaveDataSystem.WriteInt(6);
                int stop_22 = FilterList.Count-1;
                for (I = 0; I <= stop_22; I++) {
                    _ddv.RaveDataSystem.WriteStr(FilterList.get_Strings(I));
                    // Strings come in groups of three. After every third one (indices 2, 5, 8 and
                    // so on) come its attached field's type code and typed value, or 0 when no
                    // field is attached. Example: with five strings, field data follows only index
                    // 2.
                    if (I % 3 == 2) {
                        TRaveDataField Field;
                        Field = FilterList.get_Objects(I) as TRaveDataField;
                        if (Field!=null) {
                            _ddv.RaveDataSystem.WriteInt((sbyte)Field.DataType
                            );
                            // String fields, and any type not listed, send the type code with no
                            // value.
                            switch (Field.DataType) {
                                case TRPDataType.dtInteger: {
                                    _ddv.RaveDataSystem.WriteInt(Field.AsInteger);
                                    break;
                                }
                                case TRPDataType.dtInt64: {
                                    _ddv.RaveDataSystem.WriteInt64(Field.AsInt64);
                                    break;
                                }
                                case TRPDataType.dtBoolean: {
                                    _ddv.RaveDataSystem.WriteBool(Field.AsBoolean);
                                    break;
                                }
                                case TRPDataType.dtFloat: {
                                    _ddv.RaveDataSystem.WriteFloat(Field.AsFloat);
                                    break;
                                }
                                // Currency and BCD both go as a currency value, and date, time and
                                // date-time all go as a date-time.
                                case TRPDataType.dtCurrency: 
                                case TRPDataType.dtBCD: {
                                    _ddv.RaveDataSystem.WriteCurr(Field.AsCurrency);
                                    break;
                                }
                                case TRPDataType.dtDate: 
                                case TRPDataType.dtTime: 
                                case TRPDataType.dtDateTime: {
                                    _ddv.RaveDataSystem.WriteDateTime(Field.AsDateTime);
                                    break;
                                }
                                case TRPDataType.dtString: {
                                    break;
                                }
                            }
                        } else {
                            _ddv.RaveDataSystem.WriteInt(0);
                        }
                    }
                }
                // Event 0 sends the whole buffer; a failed call leads to AbortReport.
                if (!_ddv.RaveDataSystem.CallEvent(0, DataCon)) {
                    _u.AbortReport(this);
                }
            }
        }

        public override void SetRemoteSort(TStringList SortList) {
            int I;
            // Works like SetFilter but writes code 8 and every sort string with no field data;
            // nothing is sent while ValueListPtr is set.
            if (ValueListPtr==null) {
                Open();
                _ddv.RaveDataSystem.ClearBuffer();
                _ddv.RaveDataSystem.WriteInt(8);
                int stop_23 = SortList.Count-1;
                for (I = 0; I <= stop_23; I++) {
                    _ddv.RaveDataSystem.WriteStr(SortList.get_Strings(I));
                }
                if (!_ddv.RaveDataSystem.CallEvent(0, DataCon)) {
                    _u.AbortReport(this);
                }
            }
        }

        public override void CreateFields(TList AFieldList) {
            int I;
            TRaveDataFieldInfo FieldInfo;
            string S;
            bool TriedToGainCtrl;
            TRPDataType FldDataType;
            int FldWidth;
            string FldFullName;
            string FldDescription;
            string FldName;
            string FldCompName;
            // TriedToGainCtrl turns true only after event 9 succeeds, so the closing event 10 in
            // the finally block is sent only then.
            TriedToGainCtrl = false;
            // If GainControl fails, nothing is read and AFieldList is left unchanged; once it
            // succeeds, ReleaseControl runs on every exit, including the early returns.
            if (_ddv.RaveDataSystem.GainControl()) {
                try {
                    // A failed OpenDataEvent returns without adding fields; CloseDataEvent still
                    // runs in the finally block.
                    if (!_ddv.RaveDataSystem.OpenDataEvent(ConnectionName, DataCon)) {
                        return;
                    }
                    if (!_ddv.RaveDataSystem.CallEvent(9, DataCon)) {
                        _u.AbortReport(this);
                        return;
                    }
                    TriedToGainCtrl = true;
                    // Event 4's reply is a field count, then for each field a run of tag and value
                    // strings ended by an empty string.
                    if (_ddv.RaveDataSystem.CallEvent(4, DataCon)) {
                        int stop_24 = _ddv.RaveDataSystem.ReadInt()-1;
                        for (I = 0; I <= stop_24; I++) {
                            S = _ddv.RaveDataSystem.ReadStr();
                            FldDataType = TRPDataType.dtString;
                            FldWidth = 0;
                            FldFullName = "";
                            FldDescription = "";
                            FldName = "";
                            FldCompName = "";
                            while (!string.IsNullOrEmpty(S)) {
                                // Only a tag's first character is checked. Example: N, City, T,
                                // dtString, W, 20 and then an empty string give a field named City
                                // of type dtString and width 20. No value is read for an unknown
                                // tag, so its value string is read as the next tag.
                                switch (S[0]) {
                                    case 'N': {
                                        FldName = _ddv.RaveDataSystem.ReadStr();
                                        FldCompName = _d.CreateFieldName(Name, FldName);
                                        break;
                                    }
                                    case 'T': {
                                        // The type arrives as the enum member's name and is turned
                                        // into its value.
                                        FldDataType = (TRPDataType)TypInfo.GetEnumValue(typeof(TRPDataType), _ddv.RaveDataSystem.ReadStr());
                                        break;
                                    }
                                    case 'W': {
                                        FldWidth = SysUtils.StrToInt(_ddv.RaveDataSystem.ReadStr());
                                        break;
                                    }
                                    case 'L': {
                                        FldFullName = _ddv.RaveDataSystem.ReadStr();
                                        break;
                                    }
                                    case 'D': {
                                        FldDescription = _ddv.RaveDataSystem.ReadStr();
                                        break;
                                    }
                                }
                                S = _ddv.RaveDataSystem.ReadStr();
                            }
                            // A field with no tags keeps the defaults: dtString, width 0 and empty
                            // strings.
                            FieldInfo = new TRaveDataFieldInfo();
                            FieldInfo.FieldName = FldName;
                            FieldInfo.DataType = FldDataType;
                            FieldInfo.Width = FldWidth;
                            FieldInfo.FullName = FldFullName;
                            FieldInfo.Description = FldDescription;
                            AFieldList.Add((Object)FieldInfo);
                        }
                    } else {
                        _u.AbortReport(this);
                    }
                } finally {
                    // Each cleanup step has its own finally, so CloseDataEvent and ReleaseControl
                    // still run if an earlier step throws.
                    try {
                        try {
                            if (TriedToGainCtrl && !_ddv.RaveDataSystem.CallEvent(10, DataCon)) {
                                _u.AbortReport(this);
                            }
                        } finally {
                            _ddv.RaveDataSystem.CloseDataEvent(DataCon);
                        }
                    } finally {
                        _ddv.RaveDataSystem.ReleaseControl();
                    }
                }
            }
        }

        [Browsable(false)]
        public TRaveDataConnection DataCon {
            // The getter always returns the owned instance; the setter copies the given
            // connection's content into it through SetDataCon.
            get {
                TRaveDataConnection Result;
                Result = FDataCon;
                return Result;
            }
            set {
                SetDataCon(value);
            }
        }

        [Browsable(true)]
        public string ConnectionName {
            // The name CreateFields passes to OpenDataEvent.
            get {
                string Result;
                Result = FConnectionName;
                return Result;
            }
            set {
                FConnectionName = value;
            }
        }
    }
    /// <summary>
    /// Base for events with simple parameters.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvClass")]
    public partial class TRaveSimpleEvent : TRaveEvent {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class SimpleEventFactory : TRaveEvent.TRaveEventClassInfo {
            /// <summary>
            /// Forces TRaveSimpleEvent's static constructor to run before its factory is used;
            /// events build through NewInstance, which takes no owner.
            /// </summary>
            static SimpleEventFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveSimpleEvent).TypeHandle);
            }
            public SimpleEventFactory() {
                FInstanceTypeHandle = typeof(TRaveSimpleEvent).TypeHandle;
                FClassParent = TRaveEvent.TRaveEventClassInfo.eventPrototype;
            }
            
            static public readonly SimpleEventFactory simpleEventPrototype = new SimpleEventFactory();
            
            /// <summary>
            /// Builds a TRaveSimpleEvent with no parameters set.
            /// </summary>
            public override object NewInstance() {
                TRaveSimpleEvent Result = default;
                Result = new TRaveSimpleEvent();
                return Result;
            }
        }
        
        static TRaveSimpleEvent() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_c).TypeHandle);
        }
        
        public TRaveSimpleEvent() {
        }
        
        [Browsable(true)]
        public TRaveComponent Sender {
            // Sender reads and writes FOwner directly, so setting it changes the event's owner.
            get {
                TRaveComponent Result;
                Result = FOwner;
                return Result;
            }
            set {
                FOwner = value;
            }
        }
    }
    /// <summary>
    /// Abstraction for security components.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvSecurity")]
    public abstract partial class TRaveBaseSecurity : TRaveDataObject {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class BaseSecurityFactory : TRaveDataObject.DataObjectFactory {
            static BaseSecurityFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveBaseSecurity).TypeHandle);
            }
            public BaseSecurityFactory() {
                FInstanceTypeHandle = typeof(TRaveBaseSecurity).TypeHandle;
                FClassParent = TRaveDataObject.DataObjectFactory.dataObjectPrototype;
            }
            
            static public readonly BaseSecurityFactory baseSecurityPrototype = new BaseSecurityFactory();
            
            /// <summary>
            /// Always returns null, as TRaveBaseSecurity is abstract; real instances come from the
            /// simple and lookup factories.
            /// </summary>
            public override object CreateInstance(Component AOwner) {
                object Result = null;
                return Result;
            }
        }
        
        /// <summary>
        /// Forces the static constructor of the class referenced here to run before the security
        /// base is used.
        /// </summary>
        static TRaveBaseSecurity() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_s).TypeHandle);
        }
        
        /// <summary>
        /// Constructs a TRaveBaseSecurity
        /// </summary>
        /// <param name="AOwner">Owning component.</param>
        public TRaveBaseSecurity(Component AOwner) : 
                base(AOwner) {
        }
    }
    /// <summary>
    /// Validates login against a list of user names 
    /// and passwords.
    /// </summary>
    /// <remarks>The list holds entries of the form Name=Password.
    /// </remarks>
    [TUnitNameAttribute("Taldara.Rave.RvSecurity")]
    public partial class TRaveSimpleSecurity : TRaveBaseSecurity {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SimpleSecurityFactory : TRaveBaseSecurity.BaseSecurityFactory {
            static SimpleSecurityFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveSimpleSecurity).TypeHandle);
            }
            public SimpleSecurityFactory() {
                FInstanceTypeHandle = typeof(TRaveSimpleSecurity).TypeHandle;
                FClassParent = TRaveBaseSecurity.BaseSecurityFactory.baseSecurityPrototype;
            }
            
            static public readonly SimpleSecurityFactory simpleSecurityPrototype = new SimpleSecurityFactory();
            
            /// <summary>
            /// Builds a TRaveSimpleSecurity owned by AOwner, with its own empty user list.
            /// </summary>
            public override object CreateInstance(Component AOwner) {
                TRaveSimpleSecurity Result = default;
                Result = new TRaveSimpleSecurity(AOwner);
                return Result;
            }
        }
        
        static TRaveSimpleSecurity() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_s).TypeHandle);
        }
        
        /// <summary>
        /// Constructs a TRaveSimpleSecurity
        /// </summary>
        /// <param name="AOwner">Owning component.</param>
        public TRaveSimpleSecurity(Component AOwner) : 
                base(AOwner) {
            // The user list is owned by the component and freed in Dispose.
            FUserList = new TStringList();
        }

        public override void Dispose() {
            if (!Disposed_) {
                // The owned list is freed before the inherited Dispose, through an object
                // temporary for FreeAndNil's reference parameter.
                object tempvar___data4 = FUserList;SysUtils.FreeAndNil(ref tempvar___data4);FUserList = tempvar___data4 as TStrings;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies a list of user names and passwords into UserList.
        /// </summary>
        /// <param name="Value">A list of user names and passwords</param>
        protected internal void SetUserList(TStrings Value) {
            // Assign copies the lines into the owned list, so the caller keeps its own list
            // object.
            FUserList.Assign(Value);
        }
        
        /// <summary>
        /// Checks user and password against the list.
        /// </summary>
        /// <param name="AUserName">The user name to validate.</param>
        /// <param name="APassword">The password for that user.</param>
        /// <returns>True if the password matches the one listed for the user. False otherwise.</returns>
        /// <remarks>
        /// An empty password is never accepted.
        /// </remarks>
        public override bool IsValidUser(string AUserName, string APassword) {
            bool Result;
            // A null or empty password fails before any lookup, whatever UserList holds.
            if (string.IsNullOrEmpty(APassword)) {
                Result = false;
            } else {
                // get_Values gives the text after Name= on the line for AUserName. CaseMatters
                // decides whether that text is compared with WideCompareStr or with
                // RaveCompareText; either way, a result of zero means the password matches.
                if (CaseMatters) {
                    Result = SysUtils.WideCompareStr(UserList.get_Values(AUserName), APassword)==0;
                } else {
                    Result = _r.RaveCompareText(UserList.get_Values(AUserName), APassword)==0;
                }
            }
            return Result;
        }

        /// <summary>
        /// Marks false as the property's default value.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool CaseMatters {
            get {
                bool Result;
                Result = FCaseMatters;
                return Result;
            }
            set {
                FCaseMatters = value;
            }
        }

        [Browsable(true)]
        public TStrings UserList {
            // Setting goes through SetUserList, so lines are copied and the owned list object
            // stays the same.
            get {
                TStrings Result;
                Result = FUserList;
                return Result;
            }
            set {
                SetUserList(value);
            }
        }
    }
    /// <summary>
    /// Validates login by looking up the password in a data view.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvSecurity")]
    public partial class TRaveLookupSecurity : TRaveBaseSecurity {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class LookupSecurityFactory : TRaveBaseSecurity.BaseSecurityFactory {
            static LookupSecurityFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveLookupSecurity).TypeHandle);
            }
            public LookupSecurityFactory() {
                FInstanceTypeHandle = typeof(TRaveLookupSecurity).TypeHandle;
                FClassParent = TRaveBaseSecurity.BaseSecurityFactory.baseSecurityPrototype;
            }
            
            static public readonly LookupSecurityFactory lookupSecurityPrototype = new LookupSecurityFactory();
            
            /// <summary>
            /// Builds a TRaveLookupSecurity owned by AOwner; DataView and both field names start
            /// unset, so IsValidUser gives false until they are set.
            /// </summary>
            public override object CreateInstance(Component AOwner) {
                TRaveLookupSecurity Result = default;
                Result = new TRaveLookupSecurity(AOwner);
                return Result;
            }
        }
        
        static TRaveLookupSecurity() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_s).TypeHandle);
        }
        
        public TRaveLookupSecurity(Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// Validates the user and password against the database view.
        /// </summary>
        /// <param name="AUserName">The user name to validate.</param>
        /// <param name="APassword">The password for that user.</param>
        /// <returns>True if the user is successfully logged in. False otherwise.</returns>
        /// <remarks>
        /// Executes a lookup against a database view to see if user name and
        /// password match.
        /// </remarks>
        public override bool IsValidUser(string AUserName, string APassword) {
            bool Result;
            // Every setting and both inputs must be present; any empty name, password or field
            // name, or a missing DataView, gives false without touching the view.
            if (string.IsNullOrEmpty(APassword) || string.IsNullOrEmpty(AUserName) || string.IsNullOrEmpty(UserField) || string.IsNullOrEmpty(PasswordField) || DataView==null) {
                Result = false;
            } else {
                // PerformLookup searches DataView for AUserName through the field FieldByName
                // finds for UserField, and its result is compared with the password by
                // WideCompareStr. FieldByName opens the view and reads its current row first if it
                // is not open.
                Result = SysUtils.WideCompareStr(_d.PerformLookup(DataView, AUserName, DataView.FieldByName(UserField), PasswordField, PasswordField, ""), APassword)==0;
            }
            return Result;
        }

        [Browsable(true)]
        public TRaveBaseDataView DataView {
            // IsValidUser reads this; it is stored as given, with no copy.
            get {
                TRaveBaseDataView Result;
                Result = FDataView;
                return Result;
            }
            set {
                FDataView = value;
            }
        }

        [Browsable(true)]
        public string UserField {
            // Resolved through FieldByName, so it may carry the view's name and a dot in front.
            get {
                string Result;
                Result = FUserField;
                return Result;
            }
            set {
                FUserField = value;
            }
        }

        [Browsable(true)]
        public string PasswordField {
            // Passed twice to PerformLookup in IsValidUser.
            get {
                string Result;
                Result = FPasswordField;
                return Result;
            }
            set {
                FPasswordField = value;
            }
        }
    }
    /// <summary>
    /// Event with a single string parameter.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvClass")]
    public partial class TRaveStringEvent : TRaveSimpleEvent {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class StringEventFactory : TRaveSimpleEvent.SimpleEventFactory {
            static StringEventFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveStringEvent).TypeHandle);
            }
            public StringEventFactory() {
                FInstanceTypeHandle = typeof(TRaveStringEvent).TypeHandle;
                FClassParent = TRaveSimpleEvent.SimpleEventFactory.simpleEventPrototype;
            }
            
            static public readonly StringEventFactory stringEventPrototype = new StringEventFactory();
            
            /// <summary>
            /// Builds a TRaveStringEvent whose Value starts unset.
            /// </summary>
            public override object NewInstance() {
                TRaveStringEvent Result = default;
                Result = new TRaveStringEvent();
                return Result;
            }
        }
        
        static TRaveStringEvent() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_c).TypeHandle);
        }
        
        public TRaveStringEvent() {
        }
        
        public override void DefineParams() {
            // FValue goes through an object temporary because DefineParam takes an object by
            // reference; what DefineParam leaves is read back with an as cast, so anything that is
            // not a string becomes null.
            object tempvar___data5 = FValue;DefineParam(ref tempvar___data5);FValue = tempvar___data5 as string;
        }

        public override string ParamSource() {
            string Result;
            // The returned text declares the one parameter, named Value like the property, as a
            // string.
            Result = "var Value: string";
            return Result;
        }

        [Browsable(true)]
        public string Value {
            get {
                string Result;
                Result = FValue;
                return Result;
            }
            set {
                FValue = value;
            }
        }
    }
    /// <summary>
    /// Event with a single floating-point parameter.
    /// </summary>
    [TUnitNameAttribute("Taldara.Rave.RvClass")]
    public partial class TRaveFloatEvent : TRaveSimpleEvent {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FloatEventFactory : TRaveSimpleEvent.SimpleEventFactory {
            static FloatEventFactory() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveFloatEvent).TypeHandle);
            }
            public FloatEventFactory() {
                FInstanceTypeHandle = typeof(TRaveFloatEvent).TypeHandle;
                FClassParent = TRaveSimpleEvent.SimpleEventFactory.simpleEventPrototype;
            }
            
            static public readonly FloatEventFactory floatEventPrototype = new FloatEventFactory();
            
            /// <summary>
            /// Builds a TRaveFloatEvent whose Value starts at 0.
            /// </summary>
            public override object NewInstance() {
                TRaveFloatEvent Result = default;
                Result = new TRaveFloatEvent();
                return Result;
            }
        }
        
        static TRaveFloatEvent() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_c).TypeHandle);
        }
        
        public TRaveFloatEvent() {
        }
        
        public override void DefineParams() {
            // The double is boxed for DefineParam and unboxed afterwards; the (double) cast throws
            // if DefineParam leaves null or a value of another type.
            object tempvar___data6 = (object)FValue;DefineParam(ref tempvar___data6);FValue = (double)tempvar___data6;
        }

        public override string ParamSource() {
            string Result;
            // Declares the one parameter, named Value like the property, as extended.
            Result = "var Value: extended";
            return Result;
        }

        [Browsable(true)]
        [Extended]
        public double Value {
            [return: Extended]
            get {
                double Result;
                Result = FValue;
                return Result;
            }
            [param: Extended]
            set {
                FValue = value;
            }
        }
    }
}
