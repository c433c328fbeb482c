/*
 * Presents an IList of objects as a dataset. Column layout comes from the list's ITypedList
 * property descriptors, and each record is a FRecordCache slot whose DataRow holds property
 * values, whose FieldBuffer holds pending edits and whose CalcBuffer holds calculated values. The
 * descriptor collection and the IBindingList view are read lazily into FPdc and FBindList, and
 * both are dropped when DataObject changes. InternalOpen subscribes ViewChanged to ListChanged and
 * InternalClose unsubscribes it, so that while the dataset is open each slot's RecordNumber keeps
 * naming the same list item as items are added, deleted or moved. GetFieldData and SetFieldData
 * read and write the slot arrays by FieldNo - 1.
 */
using System;
using System.Collections.Generic;

namespace Elrevia.Vcl
{
    using System.ComponentModel;

    [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.ADONETDb")]
    public partial class TCustomListConnector : TCustomConnector
    {
        /// <summary>
        /// Holds the list whose items are the rows, read through the DataObject property.
        /// SetDataObject assigns it only after closing the dataset, so an open dataset keeps
        /// working on the list it was opened with.
        /// </summary>
        internal System.Collections.IList FDataObject;

        /// <summary>
        /// Lazily filled descriptor collection; null means it has not been read yet. SetDataObject
        /// and Destroy clear it so the next read goes to the current list.
        /// </summary>
        internal System.ComponentModel.PropertyDescriptorCollection FPdc;

        /// <summary>
        /// Lazily filled IBindingList view of DataObject. It stays null for a list that is not an
        /// IBindingList, and callers then fall back to plain IList behaviour.
        /// </summary>
        internal System.ComponentModel.IBindingList FBindList;

        /// <summary>
        /// Handles ListChanged while the dataset is open by renumbering cached records, so each
        /// RecordNumber still names the same item. It also moves FCursorPos to the affected index.
        /// Change types not handled here, such as ItemChanged, pass through the switch with no
        /// effect.
        /// </summary>
        internal void ViewChanged(object Sender, System.ComponentModel.ListChangedEventArgs Args)
        {
            int i;
            int i_1;

            object[] Buf = default(object[]);

            bool Same;
            int DataIndex;
            int I;
            int J;

            ListChangedType ListChangedType1 = Args.ListChangedType;

            switch (ListChangedType1)
            {
            case global::System.ComponentModel.ListChangedType.Reset:
                // A closed dataset has no cache to refresh, so a Reset is ignored. When open, a
                // full refresh reloads the record buffers from the list as it is now.
                if (this.State != TDataSetState.dsInactive)
                {
                    this.DoBeforeRefresh();
                    this.CheckBrowseMode();
                    this.UpdateCursorPos();
                    this.Resync(default(TResyncMode));
                    this.DoAfterRefresh();
                }


                break;

            case global::System.ComponentModel.ListChangedType.ItemAdded:

                // For every cached record, the new item's property values are read into Buf and
                // compared with the cached row, to tell whether that cache slot is the dataset's
                // own new record holding the added item.
                I = 0;
                // A null cache counts as zero records, which makes the loop run no times.
                int TMP_2 = (FRecordCache != null ? FRecordCache.Length : 0) - 1;

                for (J = I; J <= TMP_2; ++J)
                {
                    {
                        // Reads the value of each descriptor from the item now at Args.NewIndex,
                        // in descriptor order, so Buf lines up with the DataRow layout.
                        Buf = new object[this.Pdc.Count];

                        int TMP_1 = 0;
                        int TMP_0 = this.Pdc.Count - 1;

                        for (i = TMP_1; i <= TMP_0; ++i)
                        {
                            Buf[i] = this.Pdc[i].GetValue(this.DataObject[Args.NewIndex]);
                        }
                    }
                    Same = true;

                    // A record with no DataRow, such as one just set up for insert, can never
                    // match, and a record read from the list (bfCurrent) is a pre-existing item
                    // even when its values equal the added item's, so both are shifted like any
                    // other row.
                    if ((FRecordCache[J].DataRow == null) || (FRecordCache[J].BookmarkFlag == Elrevia.Vcl.TBookmarkFlag.bfCurrent))
                    {
                        Same = false;
                    }

                    if (Same)
                    {
                        I = 0;
                        int TMP_3 = (Buf != null ? Buf.Length : 0) - 1;

                        for (i_1 = I; i_1 <= TMP_3; ++i_1)
                        {
                            // The comparison goes field by field with object.Equals.
                            if (!object.Equals((FRecordCache[J].DataRow as object[])[i_1], Buf[i_1]))
                            {
                                Same = false;
                                break;
                            }
                        }
                    }

                    if (Same)
                    {
                        // The matched slot is the record that was just inserted, so it takes the
                        // item's list index.
                        FRecordCache[J].RecordNumber = Args.NewIndex;
                    }
                    else
                    {
                        // Items at or past the insert point moved up one. For example, with
                        // NewIndex 3, records at 3 and 4 become 4 and 5, and a record at 2 stays
                        // where it is.
                        DataIndex = FRecordCache[J].RecordNumber;

                        if (DataIndex >= Args.NewIndex)
                        {
                            FRecordCache[J].RecordNumber = DataIndex + 1;
                        }
                    }
                }

                // Leaves the cursor on the added item.
                this.FCursorPos = Args.NewIndex;

                break;

            case global::System.ComponentModel.ListChangedType.ItemDeleted:
                {
                    // Items after the removed index slide down one. For example, with NewIndex 2,
                    // records at 3 and 5 become 2 and 4. A slot that held index 2 keeps it and now
                    // shows the item that slid into that place.
                    I = 0;
                    int TMP_5 = (FRecordCache != null ? FRecordCache.Length : 0) - 1;

                    for (J = I; J <= TMP_5; ++J)
                    {
                        DataIndex = FRecordCache[J].RecordNumber;

                        if (DataIndex > Args.NewIndex)
                        {
                            FRecordCache[J].RecordNumber = DataIndex - 1;
                        }
                    }

                    // GetRecordCount reads the list after the removal. Deleting the last of 5
                    // items leaves a count of 4 and a cursor of 4, which steps back to 3. Emptying
                    // the list leaves the cursor at -1.
                    this.FCursorPos = Args.NewIndex;

                    if (this.FCursorPos == this.GetRecordCount())
                    {
                        this.FCursorPos--;
                    }


                    break;
                }

            case global::System.ComponentModel.ListChangedType.ItemMoved:
                {
                    // Moving forward, from OldIndex 1 to NewIndex 4, sends record 1 to 4 and
                    // shifts records 2 to 4 down to 1 to 3. Moving back, from 4 to 1, sends record
                    // 4 to 1 and shifts records 1 to 3 up to 2 to 4. Records outside the span keep
                    // their numbers.
                    I = 0;
                    int TMP_6 = (FRecordCache != null ? FRecordCache.Length : 0) - 1;

                    for (J = I; J <= TMP_6; ++J)
                    {
                        DataIndex = FRecordCache[J].RecordNumber;

                        if (DataIndex == Args.OldIndex)
                        {
                            FRecordCache[J].RecordNumber = Args.NewIndex;
                        }
                        else
                        {
                            if ((DataIndex >= Args.NewIndex) && (DataIndex < Args.OldIndex))
                            {
                                FRecordCache[J].RecordNumber = DataIndex + 1;
                            }
                            else
                            {
                                if ((DataIndex > Args.OldIndex) && (DataIndex <= Args.NewIndex))
                                {
                                    FRecordCache[J].RecordNumber = DataIndex - 1;
                                }
                            }
                        }
                    }

                    this.FCursorPos = Args.NewIndex;

                    break;
                }

            }
        }

        /// <summary>
        /// Returns the cached descriptors. On first use it calls DatabaseError with SNoITypedList
        /// when the list is not an ITypedList; otherwise it asks the list for its top-level item
        /// properties, since a null accessor array names no nested list, and caches the result.
        /// </summary>
        internal System.ComponentModel.PropertyDescriptorCollection GetPropertyDescCollection()
        {
            System.ComponentModel.PropertyDescriptorCollection Result = FPdc;

            if (Result == null)
            {
                if ((DataObject != null) && !(DataObject is System.ComponentModel.ITypedList))
                {
                    Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SNoITypedList, this);
                }
                else
                {
                    FPdc = (DataObject as System.ComponentModel.ITypedList).GetItemProperties(null);
                    Result = FPdc;
                }
            }

            return Result;
        }

        internal System.ComponentModel.IBindingList GetBindingList()
        {
            // For a list that is not an IBindingList the cache stays null, and the type test is
            // repeated on each call.
            System.ComponentModel.IBindingList Result = FBindList;

            if ((Result == null) && (DataObject != null) && (DataObject is System.ComponentModel.IBindingList))
            {
                FBindList = DataObject as System.ComponentModel.IBindingList;
                Result = FBindList;
            }

            return Result;
        }

        internal System.ComponentModel.PropertyDescriptorCollection Pdc
        {
            get
            {
                System.ComponentModel.PropertyDescriptorCollection Result = GetPropertyDescCollection();

                return Result;
            }
        }

        internal System.ComponentModel.IBindingList BindingList
        {
            get
            {
                // Every capability check in the class reads through this property, so a null
                // result selects the plain IList fallback.
                System.ComponentModel.IBindingList Result = GetBindingList();

                return Result;
            }
        }

        static TCustomListConnector()
        {
            // Forces the type initializer of the ADONETDb unit class to run before this class is
            // used. Its static helpers, CoerceDataType and SystemTypeToFieldType, are called from
            // here.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.ADONETDb).TypeHandle);
        }


        /// <summary>
        /// Guard that Find calls before touching BindingList; it reports SNoIBindingList when the
        /// list has no binding support.
        /// </summary>
        protected internal void CheckBindingList()
        {
            if (BindingList == null)
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SNoIBindingList, this);
            }
        }

        /// <summary>
        /// Steps exactly one list item from the current record, or from an end when Restart is set.
        /// Forward with Restart starts at -1 and lands on 0; backward with Restart starts at the
        /// count and lands on count - 1. Without Restart, with the current record at 4 in a 10-item
        /// list, forward lands on 5. The loop sets Found on its first pass, so it runs at most
        /// once. It returns false only when the step leaves the range 0 to count - 1, and in that
        /// case DoBeforeScroll has run but DoAfterScroll does not.
        /// </summary>
        protected internal override bool FindRecord(bool Restart, bool GoForward)
        {
            int I;
            int Increment;
            bool Result;
            IntPtr Buffer = default(IntPtr);

            int TempBookmark;
            this.CheckBrowseMode();
            // Found is cleared first so that the result reflects only this call.
            SetFound(false);
            this.UpdateCursorPos();
            this.CursorPosChanged();

            if (!GetActiveRecBuf(ref Buffer))
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SInvalidRecordBuffer, null);
            }

            this.DoBeforeScroll();
            // The current record's cache slot is needed when Restart is false, because its
            // RecordNumber is the starting index.
            TempBookmark = this.BufferToIndex(Buffer);

            if (GoForward)
            {
                I = -1;
                Increment = 1;
            }
            else
            {
                Increment = -1;
                I = this.GetRecordCount();
            }

            if (!Restart)
            {
                I = FRecordCache[TempBookmark].RecordNumber;
            }

            I += Increment;

            while ((I >= 0) && (I < this.GetRecordCount()) && !this.Found)
            {
                this.FCursorPos = I;
                this.Resync(TResyncMode.rmExact | TResyncMode.rmCenter);

                this.SetFound(true);
            }

            Result = this.Found;

            if (Result)
            {
                this.DoAfterScroll();
            }

            return Result;
        }

        // Tries to get the active record buffer from the state machine

        protected internal bool GetActiveRecBuf(ref IntPtr RecBuf)
        {
            // An empty dataset in browse mode has no active record, so it yields a zero buffer
            // rather than a stale one.
            switch (this.State)
            {

            case TDataSetState.dsBrowse:

            case TDataSetState.dsBlockRead:
                if (this.IsEmpty())
                {
                    RecBuf = IntPtr.Zero;
                }
                else
                {
                    RecBuf = this.ActiveBuffer();
                }
                break;

            case TDataSetState.dsEdit:

            case TDataSetState.dsInsert:

            case TDataSetState.dsNewValue:

            case TDataSetState.dsOldValue:

            case TDataSetState.dsCurValue:
                RecBuf = this.ActiveBuffer();
                break;

            case TDataSetState.dsCalcFields:

            case TDataSetState.dsInternalCalc:
                // The calculated-field states work on CalcBuffer, which lets lookups and
                // calculations fill a buffer that is not on screen.
                RecBuf = this.CalcBuffer;
                break;

            case TDataSetState.dsInactive:
            default:
                RecBuf = IntPtr.Zero;
                break;

            }

            // The caller learns success from a non-zero buffer only, so every state that falls to
            // the default case counts as failure.
            bool Result = RecBuf != IntPtr.Zero;

            return Result;
        }

        /// <summary>
        /// With a binding list, its AllowEdit decides. Otherwise the list is editable whenever
        /// IList.IsReadOnly is false. The AllowRemove and AllowNew getters below follow the same
        /// pattern.
        /// </summary>
        public override bool GetCanModify()
        {
            bool Result;

            if (BindingList != null)
            {
                Result = BindingList.AllowEdit;
            }
            else
            {
                Result = !DataObject.IsReadOnly;
            }

            return Result;
        }

        protected internal bool GetAllowRemove()
        {
            bool Result;

            if (BindingList != null)
            {
                Result = BindingList.AllowRemove;
            }
            else
            {
                Result = !DataObject.IsReadOnly;
            }

            return Result;
        }

        protected internal bool GetAllowNew()
        {
            bool Result;

            if (BindingList != null)
            {
                Result = BindingList.AllowNew;
            }
            else
            {
                Result = !DataObject.IsReadOnly;
            }

            return Result;
        }

        protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
        {
            // Fetching and moving through records is handled by InternalGetRecord.
            TGetResult Result = this.InternalGetRecord(Buffer, GetMode, DoCheck);

            return Result;
        }

        public override int GetRecordCount()
        {
            // The count is read live from the list on each call rather than cached, and
            // ViewChanged depends on this after a delete.
            this.CheckActive();
            int Result = this.DataObject.Count;

            return Result;
        }

        protected internal bool GetSupportSearch()
        {
            // Reports false when the list has no binding support. The next three getters behave
            // the same way.
            bool Result = false;

            if (BindingList != null)
            {
                Result = BindingList.SupportsSearching;
            }
            return Result;
        }

        protected internal bool GetSupportsChangeNotification()
        {
            bool Result = false;

            if (BindingList != null)
            {
                Result = BindingList.SupportsChangeNotification;
            }

            return Result;
        }

        protected internal bool GetSupportSort()
        {
            bool Result = false;

            if (BindingList != null)
            {
                Result = BindingList.SupportsSorting;
            }

            return Result;
        }

        protected internal bool GetIsSorted()
        {
            bool Result = false;

            if (BindingList != null)
            {
                Result = BindingList.IsSorted;
            }

            return Result;
        }

        /// <summary>
        /// Undoes InternalOpen in reverse order: unbinds fields, destroys fields that were created
        /// by default, and unsubscribes ViewChanged so a closed dataset ignores list changes. The
        /// cache is then replaced with an empty array.
        /// </summary>
        protected internal override void InternalClose()
        {
            this.BindFields(false);

            if (this.DefaultFields)
            {
                this.DestroyFields();
            }

            if (BindingList != null)
            {
                BindingList.ListChanged -= ViewChanged;
            }

            this.FRecordCache = new TDataRowInfo[0];
        }

        /// <summary>
        /// Removes the item under the cursor. A binding list raises ItemDeleted from this call, and
        /// ViewChanged then renumbers the cache and adjusts FCursorPos.
        /// </summary>
        protected internal override void InternalDelete()
        {

            if ((BindingList != null) && BindingList.AllowRemove)
            {
                BindingList.RemoveAt(FCursorPos);
            }
            else
            {
                this.DataObject.RemoveAt(FCursorPos);
            }
        }

        /// <summary>
        /// Prepares the current record for editing. It gives the slot a FieldBuffer as wide as the
        /// descriptor count and copies DataRow into it. Edits then go to FieldBuffer while DataRow
        /// keeps the values last read from the list, and GetFieldData reads FieldBuffer in edit
        /// state.
        /// </summary>
        protected internal override void InternalEdit()
        {
            this.CheckActive();
            int I;
            int I_1;
            int TempBookmark = this.BufferToIndex(this.ActiveBuffer());
            object[] Buf = default(object[]);

            object Current = this.DataObject[FRecordCache[TempBookmark].RecordNumber];

            if (FRecordCache[TempBookmark].FieldBuffer == null)
            {
                Buf = new object[this.Pdc.Count];

                int TMP_11 = 0;
                int TMP_10 = this.Pdc.Count - 1;

                for (I = TMP_11; I <= TMP_10; ++I)
                {
                    Buf[I] = null;
                }

                FRecordCache[TempBookmark].FieldBuffer = Buf;
            }

            I = 0;
            int TMP_9 = ((DataObject as System.ComponentModel.ITypedList).GetItemProperties(null)).Count - 1;

            for (I_1 = I; I_1 <= TMP_9; ++I_1)
            {
                (FRecordCache[TempBookmark].FieldBuffer as object[])[I_1] = (FRecordCache[TempBookmark].DataRow as object[])[I_1];
            }
        }

        /// <summary>
        /// Rebuilds FieldDefs from the descriptors, passing each descriptor's index so that the
        /// FieldNo values follow descriptor positions.
        /// </summary>
        protected internal override void InternalInitFieldDefs()
        {
            int I;
            int TMP_15;

            if (this.DataObject == null)
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SNoList, null);
            }

            // Clearing first stops a second call from adding duplicate definitions.
            this.FieldDefs.Clear();
            I = 0;
            TMP_15 = this.Pdc.Count - 1;

            for (; I <= TMP_15; ++I)
            {
                InternalInitFieldDefs_Visit0(this, Pdc[I], I, FieldDefs);
            }
        }

        /// <summary>
        /// Sets up a blank record for insert with all values null. DataRow is null, so ViewChanged
        /// never takes the slot for a matching added item, and RecordNumber is the cursor position.
        /// </summary>
        protected internal override void InternalInitRecord(IntPtr Buffer)
        {
            int I;
            int TMP_19;
            int Index = this.BufferToIndex(Buffer);
            object[] Data = default(object[]);
            Data = new object[this.Pdc.Count];

            I = 0;
            TMP_19 = Pdc.Count - 1;

            for (; I <= TMP_19; ++I)
            {
                Data[I] = null;
            }

            FRecordCache[Index].FieldBuffer = Data;
            FRecordCache[Index].DataRow = null;
            FRecordCache[Index].BookmarkFlag = Elrevia.Vcl.TBookmarkFlag.bfInserted;
            FRecordCache[Index].RecordNumber = FCursorPos;
        }

        /// <summary>
        /// Setting Updated to false makes FieldDefs.Update rebuild the definitions through
        /// InternalInitFieldDefs instead of reusing old ones.
        /// </summary>
        protected internal override void InternalOpen()
        {
            this.FieldDefs.Updated = false;
            this.FieldDefs.Update();

            if (this.DefaultFields)
            {
                this.CreateFields();
            }

            this.BindFields(true);

            if (BindingList != null)
            {
                // Subscribed only after fields are bound, so list notifications never reach a
                // half-opened dataset.
                BindingList.ListChanged += ViewChanged;
            }

            // -1 puts the cursor before the first item.
            this.FCursorPos = -1;
        }

        protected internal override bool IsCursorOpen()
        {
            // The cursor counts as open whenever a list is assigned.
            bool Result = DataObject != null;

            return Result;
        }

        protected internal override void OpenCursor(bool InfoQuery)
        {
            // With no list assigned, a dataset that is nested through DataSetField is refused with
            // SNoNesting. Any other dataset still runs the field check in OpenCursor_Visit0 before
            // the base open.
            if (this.DataObject == null)
            {
                if (this.DataSetField != null)
                {
                    Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SNoNesting, this);
                }
                else
                {
                    OpenCursor_Visit0(this);
                }
            }

            base.OpenCursor(InfoQuery);
        }

        protected internal override void SetFieldData(TField Field, object Data)
        {
            IntPtr Buffer = default(IntPtr);
            int Index;
            int I;
            int I_1;
            TDataSetState temp_0 = this.State;

            // Refuses writes in any state ordered before dsEdit, or after dsCalcFields other than
            // dsNewValue, with SNotEditing.
            if ((temp_0 < TDataSetState.dsEdit) || ((temp_0 > TDataSetState.dsCalcFields) && (temp_0 != TDataSetState.dsNewValue)))
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.DBConsts.SNotEditing, this);
            }

            // Read-only fields can still be written in dsSetKey, where values serve as search
            // keys.
            if (Field.ReadOnly && (this.State != TDataSetState.dsSetKey))
            {
                Elrevia.Vcl.Units.Db.DatabaseErrorFmt(global::Elrevia.Vcl.Units.DBConsts.SFieldReadOnly, new object[] {
                    Field.DisplayName}, null);
            }

            if (!GetActiveRecBuf(ref Buffer))
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SInvalidRecordBuffer, null);
            }

            if (Field is TADONETField)
            {
                (Field as TADONETField).ValidateValue(Data);
            }

            // Fields with FieldNo 0 or below are neither stored nor announced with a change event.
            if (Field.FieldNo > 0)
            {
                if (Field.FieldKind == Elrevia.Vcl.TFieldKind.fkData)
                {
                    Index = this.BufferToIndex(Buffer);

                    // Converts the value to the descriptor's property type before storing it. The
                    // value goes into FieldBuffer, not DataRow, so the original row stays as it
                    // was while editing.
                    Data = Elrevia.Vcl.Units.ADONETDb.CoerceDataType(Data, Field.DataType,
                        (DataObject as System.ComponentModel.ITypedList).GetItemProperties(null)[Field.FieldNo - 1].PropertyType);
                    (FRecordCache[Index].FieldBuffer as object[])[Field.FieldNo - 1] = Data;
                }
                else
                {
                    // Calculated values go into the CalcBuffer entry whose Field is this field.
                    // When no entry matches, the value is dropped.
                    Index = this.BufferToIndex(Buffer);
                    I = 0;
                    int TMP_23 = (FRecordCache[Index].CalcBuffer != null ? FRecordCache[Index].CalcBuffer.Length : 0) - 1;

                    for (I_1 = I; I_1 <= TMP_23; ++I_1)
                    {
                        if (object.Equals(FRecordCache[Index].CalcBuffer[I_1].Field, Field))
                        {
                            FRecordCache[Index].CalcBuffer[I_1].Value = Data;
                            break;
                        }
                    }
                }

                // No change event is raised while calculated fields are computed or a new value is
                // being set.
                switch (this.State)
                {
                case TDataSetState.dsCalcFields: break;

                case TDataSetState.dsNewValue: break;

                default:
                    this.DataEvent(TDataEvent.deFieldChange, Field);
                    break;
                }
            }
        }

        /// <summary>
        /// Value is used directly as a zero-based list index. The current buffer's slot is pointed
        /// at that item and reloaded from its properties, the cursor is moved there, and the
        /// buffers are resynced around it. When RecNo already equals Value, no scroll events fire.
        /// </summary>
        public override void SetRecNo(int Value)
        {
            int I;
            int TMP_27;
            object[] Rec = default(object[]);

            if (this.RecNo != Value)
            {
                this.DoBeforeScroll();

                int TempBookmark;

                if (this.State == TDataSetState.dsCalcFields)
                {
                    // In dsCalcFields the slot of CalcBuffer is the one that gets retargeted, not
                    // the slot of the active buffer.
                    TempBookmark = this.BufferToIndex(this.CalcBuffer);
                }
                else
                {
                    TempBookmark = this.BufferToIndex(this.ActiveBuffer());
                }

                FRecordCache[TempBookmark].RecordNumber = Value;

                Rec = new object[this.Pdc.Count];

                I = 0;
                TMP_27 = Pdc.Count - 1;

                for (; I <= TMP_27; ++I)
                {
                    Rec[I] = Pdc[I].GetValue(DataObject[Value]);
                }
                

                this.SetRecordBufferToRow(TempBookmark, Rec);

                this.FCursorPos = Value;
                this.Resync(TResyncMode.rmCenter);
                this.DoAfterScroll();
            }
        }

        public TCustomListConnector(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Both lazy caches start empty and are filled on first read.
            FPdc = null;
            FBindList = null;
        }

        public override void Destroy()
        {
            // Disposed_ makes repeated calls do nothing. The caches are cleared before Close, so
            // InternalClose fetches the binding list again from DataObject and still unsubscribes
            // ViewChanged.
            if (!this.Disposed_)
            {
                this.FPdc = null;
                this.FBindList = null;

                this.Destroying();

                this.Close();

                base.Destroy();

                this.Disposed_ = true;
            }
        }

        public override bool GetFieldData(TField Field, ref object Data)
        {
            IntPtr Buffer = default(IntPtr);
            int Index;
            int I;
            int I_1;
            bool Result;

            // Fields with FieldNo 0 or below have no slot in the row arrays, so they report no
            // data.
            if (Field.FieldNo <= 0)
            {
                Result = false;
            }
            else
            {
                Result = GetActiveRecBuf(ref Buffer);
            }

            if (Result)
            {
                Index = BufferToIndex(Buffer);

                object[] RecBuf;

                // In edit or insert, values come from FieldBuffer so pending changes are visible.
                // A record that has not been edited yet has no FieldBuffer and falls back to
                // DataRow.
                switch (State)
                {
                case TDataSetState.dsEdit:

                case TDataSetState.dsInsert:
                    RecBuf = FRecordCache[Index].FieldBuffer as object[];
                    if (RecBuf == null)
                    {
                        RecBuf = FRecordCache[Index].DataRow as object[];
                    }
                    break;

                default:
                    RecBuf = FRecordCache[Index].DataRow as object[];
                    break;
                }

                switch (Field.FieldKind)
                {
                case TFieldKind.fkData:

                case TFieldKind.fkInternalCalc:

                case TFieldKind.fkAggregate:
                    if (RecBuf != null)
                    {
                        // An empty row array is skipped, so Data keeps its incoming value.
                        if ((RecBuf != null ? RecBuf.Length : 0) - 1 >= 0)
                        {
                            Data = RecBuf[Field.FieldNo - 1];
                        }
                    }
                    break;

                default:
                    // Other field kinds are looked up by field in the slot's CalcBuffer, and the
                    // first entry that matches wins.
                    I = 0;

                    int TMP_25 = (FRecordCache[Index].CalcBuffer != null ? FRecordCache[Index].CalcBuffer.Length : 0) - 1;

                    for (I_1 = I; I_1 <= TMP_25; ++I_1)
                    {
                        if (object.Equals(FRecordCache[Index].CalcBuffer[I_1].Field, Field))
                        {
                            Data = FRecordCache[Index].CalcBuffer[I_1].Value;
                            break;
                        }
                    }
                    break;

                }

                // True only when a value was found that is neither null nor a variant Null.
                Result = (Data != null) && !Elrevia.Vcl.Units.Variants.VarIsNull(Data);
            }

            return Result;
        }

        /// <summary>
        /// Changing the list closes the dataset first and drops the cached views of the old list.
        /// Reassigning the same list does nothing.
        /// </summary>
        public void SetDataObject([System.Runtime.InteropServices.In] System.Collections.IList Value)
        {
            if (FDataObject != Value)
            {
                // Close runs before FBindList is cleared and before the new list is stored, so
                // InternalClose unsubscribes ViewChanged from the old list.
                this.Close();
                FPdc = null;
                FBindList = null;
                FDataObject = Value;
            }
        }

        /// <summary>
        /// Returns the ResultFields values of the first record matching the keys, or a variant Null
        /// when there is none, and does not move the cursor.
        /// </summary>
        [return: Variant]
        public override object Lookup([System.Runtime.InteropServices.In] string KeyFields, [System.Runtime.InteropServices.In] [Variant] object KeyValues, [System.Runtime.InteropServices.In] string ResultFields)
        {
            int i;

            object Result = Elrevia.Vcl.Units.Variants.Null();

            this.CheckBrowseMode();
            int TempBookmark;
            int RecNo1 = default(int);

            object[] RecBuffer = default(object[]);

            // On success LocateRecord puts the matching item's list index into RecNo1.
            if (LocateRecord(KeyFields, KeyValues, default(TLocateOptions), ref RecNo1))
            {
                TempBookmark = this.BufferToIndex(this.TempBuffer());
                // In the temporary dsCalcFields state, GetActiveRecBuf returns CalcBuffer, so
                // get_FieldValues reads the loaded row rather than the record under the cursor.
                this.SetTempState(TDataSetState.dsCalcFields);

                try
                {
                    RecBuffer = new object[this.Pdc.Count];

                    int TMP_29 = 0;
                    int TMP_28 = this.Pdc.Count - 1;

                    for (i = TMP_29; i <= TMP_28; ++i)
                    {
                        RecBuffer[i] = this.Pdc[i].GetValue(this.DataObject[RecNo1]);
                    }

                    SetRecordBufferToRow(TempBookmark, RecBuffer);

                    Result = get_FieldValues(ResultFields);
                }
                finally
                {
                    // Runs even when reading the fields fails, so the dataset is never left in the
                    // temporary state.
                    this.RestoreState(TDataSetState.dsBrowse);
                }
            }

            return Result;
        }

        /// <summary>
        /// Moves the cursor with SetRecNo only when a record matched at a non-negative index, so
        /// the usual scroll events fire.
        /// </summary>
        public override bool Locate([System.Runtime.InteropServices.In] string KeyFields, [System.Runtime.InteropServices.In] [Variant] object KeyValues, Elrevia.Vcl.TLocateOptions Options)
        {
            bool Result;
            int NewCursorPos;

            this.CheckBrowseMode();
            int RecNo1 = default(int);
            Result = LocateRecord(KeyFields, KeyValues, Options, ref RecNo1);

            if (Result && (RecNo1 >= 0))
            {
                NewCursorPos = RecNo1;
                this.SetRecNo(NewCursorPos);
            }

            return Result;
        }

        /// <summary>
        /// Searches through the binding list with the descriptor behind KeyField and returns the
        /// item's list index, or -1. A field name that does not exist returns -1 without an error.
        /// A list with no binding support fails in CheckBindingList, and one that cannot search
        /// reports SNoSearching.
        /// </summary>
        public int Find([System.Runtime.InteropServices.In] string KeyField, object Value)
        {
            Elrevia.Vcl.TField Field;
            int Result = -1;

            this.CheckBindingList();

            if (BindingList.SupportsSearching)
            {
                Field = FindField(KeyField);

                if (Field != null)
                {
                    // FieldNo - 1 maps the one-based field number back to its descriptor position.
                    Result = BindingList.Find(Pdc[Field.FieldNo - 1], Value);
                }
            }
            else
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SNoSearching, this);
            }

            return Result;
        }

        /// <summary>
        /// Sorts the binding list by the descriptor behind FieldName. When sorting is not
        /// supported, the call does nothing.
        /// </summary>
        public void Sort([System.Runtime.InteropServices.In] string FieldName, System.ComponentModel.ListSortDirection SortDirection)
        {
            if (GetSupportSort())
            {
                Elrevia.Vcl.TField Field = FieldByName(FieldName);

                if (Field != null)
                {
                    BindingList.ApplySort(Pdc[Field.FieldNo - 1], SortDirection);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AllowEdit
        {
            get
            {
                bool Result = GetCanModify();

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AllowNew
        {
            get
            {
                bool Result = GetAllowNew();

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AllowRemove
        {
            get
            {
                bool Result = GetAllowRemove();

                return Result;
            }
        }

        /// <summary>
        /// Setting the list goes through SetDataObject, which closes the dataset and clears both
        /// caches.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.IList DataObject
        {
            get
            {
                System.Collections.IList Result = FDataObject;

                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetDataObject(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SupportsChangeNotification
        {
            get
            {
                bool Result = GetSupportsChangeNotification();

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SupportsSearching
        {
            get
            {
                bool Result = GetSupportSearch();

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SupportsSorting
        {
            get
            {
                bool Result = GetSupportSort();

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsSorted
        {
            get
            {
                bool Result = GetIsSorted();

                return Result;
            }
        }

        /// <summary>
        /// Creates fields when none exist yet. It reports SCannotCreateDataSet when there are still
        /// none afterwards, for example when no descriptor maps to a known field type.
        /// </summary>
        private static void OpenCursor_Visit0([System.Runtime.InteropServices.In] TCustomListConnector Self)
        {
            if (Self.Fields.Count == 0)
            {
                Self.CreateFields();
            }

            if (Self.Fields.Count == 0)
            {
                Elrevia.Vcl.Units.Db.DatabaseError(global::Elrevia.Vcl.Units.NetDataConst.SCannotCreateDataSet, null);
            }
        }

        /// <summary>
        /// Turns one descriptor into a FieldDef. Descriptors whose type maps to ftUnknown are
        /// skipped and get no definition.
        /// </summary>
        private static void InternalInitFieldDefs_Visit0([System.Runtime.InteropServices.In] TCustomListConnector Self,
            System.ComponentModel.PropertyDescriptor Pd, int Index, Elrevia.Vcl.TFieldDefs FieldDefs)
        {
            int I;
            Elrevia.Vcl.TFieldDef FieldDef;
            int Precision;

            global::Elrevia.Vcl.TFieldType FldType = Elrevia.Vcl.Units.ADONETDb.SystemTypeToFieldType(Pd.PropertyType);

            if (FldType != global::Elrevia.Vcl.TFieldType.ftUnknown)
            {
                int FldSize = 0;
                string FName;
                Precision = 0;
                FieldDef = FieldDefs.AddFieldDef();
                // FieldNo is one-based and names the descriptor, so it stays in step with the
                // descriptor index when a property is skipped as ftUnknown.
                FieldDef.FieldNo = Index + 1;
                I = 0;
                FName = Pd.DisplayName;

                // Keeps the field name unique within FieldDefs. If "Price" is already taken, the
                // loop tries "Price_1", then "Price_2". An empty display name yields "COLUMN1",
                // then "COLUMN2", and so on.
                while (string.IsNullOrEmpty(FName) || (FieldDefs.IndexOf(FName) >= 0))
                {
                    I++;

                    if (string.IsNullOrEmpty(Pd.DisplayName))
                    {
                        FName = Elrevia.Vcl.Units.SysUtils.Format("COLUMN%d", new object[] {I});
                    }
                    else
                    {
                        FName = Elrevia.Vcl.Units.SysUtils.Format("%s_%d", new object[] {Pd.DisplayName, I});
                    }
                }

                FieldDef.Name = FName;

                switch (FldType)
                {
                case global::Elrevia.Vcl.TFieldType.ftString:

                case global::Elrevia.Vcl.TFieldType.ftWideString:
                    // String and byte fields get a default size of 255 characters or bytes, since
                    // a property type carries no length.
                    FldSize = 255;
                    break;

                case global::Elrevia.Vcl.TFieldType.ftBytes:

                case global::Elrevia.Vcl.TFieldType.ftVarBytes:
                    FldSize = 255;
                    break;

                case global::Elrevia.Vcl.TFieldType.ftFixedChar:
                    FldSize = 40;
                    break;

                case global::Elrevia.Vcl.TFieldType.ftBCD:

                case global::Elrevia.Vcl.TFieldType.ftFMTBcd:
                    // Unsigned 64-bit properties get precision 19 and size 0. Other BCD types get
                    // precision 32 and size 4.
                    if (Type.GetTypeCode(Pd.PropertyType) == TypeCode.UInt64)
                    {
                        Precision = 19;
                    }
                    else
                    {
                        Precision = 32;
                        FldSize = 4;
                    }
                    break;

                case global::Elrevia.Vcl.TFieldType.ftGuid:
                    FldSize = 38;
                    break;

                }

                // A read-only descriptor marks the field read-only, which SetFieldData then
                // enforces.
                if (Pd.IsReadOnly)
                {
                    FieldDef.Attributes = FieldDef.Attributes | Elrevia.Vcl.TFieldAttributes.faReadonly;
                }

                FieldDef.DataType = FldType;
                FieldDef.Size = FldSize;
                FieldDef.Precision = Precision;

                // When a dataset-typed column is found before any field exists, the dataset
                // switches to ObjectView.
                if (((FieldDef.DataType == Elrevia.Vcl.TFieldType.ftDataSet) && (Self.Fields.Count == 0)))
                {
                    Self.ObjectView = true;
                }
            }
        }
    }
}
