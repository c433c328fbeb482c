/*
 * Binds a focusable control to two data links: one to the record being edited (the data source)
 * and one to a list dataset whose rows supply the choices (the list source). When the data field
 * is a lookup field, the list side is wired to that field's lookup dataset through an internal
 * data source, and the key field name comes from the field definition instead of the KeyField
 * property. The links call back into UpdateDataFields and UpdateListFields to resolve field
 * objects. Record changes flow through DataLinkRecordChanged into SetKeyValue, which fires the
 * overridable KeyValueChanged hook. Typed characters run an incremental search on the list field,
 * and SelectKeyValue writes the found key back to the record.
 */
using System;

namespace Elrevia.Vcl
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;

    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public  class TDBLookupControl : TCustomControl, IDataControl
    {
        /// <summary>
        /// Internal data source used only in lookup mode; its DataSet is set to the data field's
        /// lookup dataset so the list link can attach to it.
        /// </summary>
        internal TDataSource FLookupSource;
        internal TDataSourceLink FDataLink;
        internal TListSourceLink FListLink;
        internal string FDataFieldName;
        internal string FKeyFieldName;
        internal string FListFieldName;
        /// <summary>
        /// Chooses which entry of FListFields becomes FListField outside lookup mode; an
        /// out-of-range value falls back to entry 0.
        /// </summary>
        internal int FListFieldIndex;
        internal TField FDataField;
        /// <summary>
        /// Field that receives the chosen key: the lookup field's KeyFields field for a lookup data
        /// field, otherwise the data field itself; null when no data field is bound.
        /// </summary>
        internal TField FMasterField;
        internal TField FKeyField;
        internal TField FListField;
        /// <summary>
        /// Created as TObjectList(false), so clearing it in UpdateListFields drops references
        /// without freeing the dataset's fields.
        /// </summary>
        internal TObjectList FListFields;
        /// <summary>
        /// Current key as a variant; it starts as Null, and LocateKey treats Null as "nothing to
        /// find".
        /// </summary>
        internal object FKeyValue;
        internal string FSearchText;
        internal bool FLookupMode;
        internal bool FListActive;
        internal bool FHasFocus;
        /// <summary>
        /// Nesting counter held above zero while LocateKey moves the list dataset, and restored in
        /// a finally block even when the move fails.
        /// </summary>
        internal int FListDataChanging;
        /// <summary>
        /// Shortcut that clears the bound field; the default (zero) value switches the feature off.
        /// </summary>
        internal TShortCut FNullValueKey;
        /// <summary>
        /// Rejects a list dataset that is linked to this control's own data source. The check runs
        /// only while the list link is active.
        /// </summary>
        internal void  CheckNotCircular()
        {
            if (FListLink.Active
                && FListLink.DataSet.IsLinkedTo(DataSource))
            {
                Db.DatabaseError(SysUtils.LoadStr(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SCircularDataLink"), null);
            }
        }

        /// <summary>
        /// Guards the KeyField and ListSource setters. In lookup mode both values come from the
        /// lookup field, and a fixed data source is also refused.
        /// </summary>
        internal void  CheckNotLookup()
        {
            if (FLookupMode)
            {
                Db.DatabaseError(SysUtils.LoadStr(typeof(VDBConsts), "Elrevia.Vcl.VDBConsts:SPropDefByLookup"), null);
            }
            if (FDataLink.DataSourceFixed)
            {
                Db.DatabaseError(SysUtils.LoadStr(typeof(VDBConsts), "Elrevia.Vcl.VDBConsts:SDataSourceFixed"), null);
            }
        }

        /// <summary>
        /// A null Field means the whole record changed. A specific field is reacted to only when it
        /// is the master field, so edits to unrelated columns leave the key alone. Without a master
        /// field the key becomes Null.
        /// </summary>
        internal void  DataLinkRecordChanged(TField Field)
        {
            if ((Field == null)
                || System.Object.ReferenceEquals(Field, FMasterField))
            {
                if (FMasterField != null)
                {
                    SetKeyValue(FMasterField.Value);
                }
                else
                {
                    SetKeyValue(Variants.Null());
                }
            }
        }

        internal TDataSource GetDataSource()
        {
            TDataSource result;
            result = FDataLink.DataSource;
            return result;
        }

        /// <summary>
        /// In lookup mode the key field comes from the lookup field definition, so the property
        /// reports an empty name rather than the internal value.
        /// </summary>
        internal string GetKeyFieldName()
        {
            string result;
            if (FLookupMode)
                result = "";
            else
                result = FKeyFieldName;
            return result;
        }

        internal TDataSource GetListSource()
        {
            TDataSource result;
            if (FLookupMode)
                result = null;
            else
                result = FListLink.DataSource;
            return result;
        }

        internal bool GetReadOnly()
        {
            bool result;
            result = FDataLink.ReadOnly;
            return result;
        }

        /// <summary>
        /// Ordinal comparison that treats null as empty, so switching between null and "" does not
        /// re-resolve the fields.
        /// </summary>
        internal void  SetDataFieldName([In] string Value)
        {
            if (String.CompareOrdinal(FDataFieldName ?? "", Value ?? "") != 0)
            {
                FDataFieldName = Value;
                UpdateDataFields();
            }
        }

        /// <summary>
        /// The data source is assigned unless the link's source is fixed while the component is
        /// loading. FreeNotification lets Notification clear the reference when that data source is
        /// freed.
        /// </summary>
        internal void  SetDataSource(TDataSource Value)
        {
            if ((FDataLink.DataSourceFixed == false) || (((int)TComponentHelper.get_ComponentState(this) & ((int)TComponentState.csLoading)) == 0))
            {
                FDataLink.DataSource = Value;
            }
            if (Value != null)
                Value.FreeNotification(this);
        }

        internal void  SetKeyFieldName([In] string Value)
        {
            CheckNotLookup();
            if (String.CompareOrdinal(FKeyFieldName ?? "", Value ?? "") != 0)
            {
                FKeyFieldName = Value;
                UpdateListFields();
            }
        }

        /// <summary>
        /// VarEquals keeps KeyValueChanged from firing when the same key is assigned again.
        /// </summary>
        internal void  SetKeyValue([In][Variant] object Value)
        {
            if (!DBCtrls.VarEquals(FKeyValue, Value))
            {
                FKeyValue = Value;
                KeyValueChanged();
            }
        }

        internal void  SetListFieldName([In] string Value)
        {
            if (String.CompareOrdinal(FListFieldName ?? "", Value ?? "") != 0)
            {
                FListFieldName = Value;
                UpdateListFields();
            }
        }

        internal void  SetListSource(TDataSource Value)
        {
            CheckNotLookup();
            FListLink.DataSource = Value;
            if (Value != null)
            {
                Value.FreeNotification(this);
            }
        }

        /// <summary>
        /// Entering lookup mode reads FDataField, so it needs a resolved lookup data field;
        /// UpdateDataFields passes true only in that case. FLookupMode and FKeyFieldName are set
        /// before the list link gets FLookupSource, so a list refresh started by that assignment
        /// sees lookup settings. Leaving lookup mode detaches the list link first, then clears the
        /// key name and the lookup dataset, and falls back to the data field as master.
        /// </summary>
        internal void  SetLookupMode(bool Value)
        {
            if (FLookupMode != Value)
            {
                if (Value)
                {
                    FMasterField = Db.GetFieldProperty(FDataField.DataSet, this, FDataField.KeyFields);
                    FLookupSource.DataSet = FDataField.LookupDataSet;
                    FKeyFieldName = FDataField.LookupKeyFields;
                    FLookupMode = true;
                    FListLink.DataSource = FLookupSource;
                }
                else
                {
                    FListLink.DataSource = null;
                    FLookupMode = false;
                    FKeyFieldName = "";
                    FLookupSource.DataSet = null;
                    FMasterField = FDataField;
                }
            }
        }

        internal void  SetReadOnly(bool Value)
        {
            FDataLink.ReadOnly = Value;
        }
        /// <summary>
        /// Asks the dialog manager to pass arrow keys and characters to the control instead of
        /// using them for dialog navigation.
        /// </summary>
        [MessageMethod(Messages.WM_GETDLGCODE)]        
        public virtual void  WMGetDlgCode(ref TWMNoParams Message)
        {
            Message.Result = (IntPtr)(Windows.DLGC_WANTARROWS | Windows.DLGC_WANTCHARS);
        }

        /// <summary>
        /// When the key plus the current shift state matches NullValueKey and the control can
        /// modify, the record is put in edit mode and the field is cleared. CharCode is then zeroed
        /// so the base handler sees no key.
        /// </summary>
        [MessageMethod(Messages.WM_KEYDOWN)]        
        public virtual void  WMKeyDown(ref TWMKey Message)
        {
            if (FNullValueKey != default(TShortCut)
                && CanModify()
                && FNullValueKey == Menus.ShortCut(Message.CharCode, Forms.KeyDataToShiftState((int)Message.KeyData)))
            {
                FDataLink.Edit();
                Field.Clear();
                Message.CharCode = (ushort)('\u0000');
            }
            base.WMKeyDown(ref Message);
        }

        [MessageMethod(Messages.WM_KILLFOCUS)]        
        public virtual void  WMKillFocus(ref TWMKillFocus Message)
        {
            // Focus state is read through HasFocus; Invalidate repaints so focus-dependent drawing
            // updates.
            FHasFocus = false;
            base.WMKillFocus(ref Message);
            Invalidate();
        }

        [MessageMethod(Messages.WM_SETFOCUS)]        
        public virtual void  WMSetFocus(ref TWMSetFocus Message)
        {
            // Each focus session starts a fresh incremental search.
            SearchText = "";
            FHasFocus = true;
            base.WMSetFocus(ref Message);
            Invalidate();
        }

        [MessageMethod(Units.Controls.CM_ENABLEDCHANGED)]        
        public virtual void  CMEnabledChanged(ref TMessage Message)
        {
            base.CMEnabledChanged(ref Message);
            Invalidate();
        }

        protected internal TDataLink GetDataLink()
        {
            TDataLink result;
            result = FDataLink;
            return result;
        }

        TDataLink IDataControl.GetDataLink()
        {
            return (TDataLink)GetDataLink();
        }

        /// <summary>
        /// Requires an active list and no ReadOnly flag. With no data source assigned that is
        /// enough; otherwise a master field must exist and accept changes. Example: a DataSource is
        /// set but the data field name is empty, so FMasterField is null and the result is false.
        /// </summary>
        protected internal virtual bool CanModify()
        {
            bool result;
            result = FListActive
                && !(ReadOnly)
                && ((FDataLink.DataSource == null)
                || ((FMasterField != null) && FMasterField.CanModify));
            return result;
        }

        /// <summary>
        /// Adjusts an empty rectangle by the control's window styles; the resulting height is the
        /// total top plus bottom border thickness. For example, a 2-pixel frame gives R =
        /// (-2,-2,2,2), so the result is 4.
        /// </summary>
        protected internal virtual int GetBorderSize()
        {
            int result;
            TCreateParams Params = default(TCreateParams);
            TRect R = default(TRect);
            CreateParams(ref Params);
            Windows.SetRect(out R, 0, 0, 0, 0);
            Windows.AdjustWindowRectEx(ref R, Params.Style, false, Params.ExStyle);
            result = R.Bottom - R.Top;
            return result;
        }

        /// <summary>
        /// Selects the control's font into a screen device context, reads its text metrics, then
        /// restores the previous font and releases the context before returning tmHeight.
        /// </summary>
        protected internal virtual int GetTextHeight()
        {
            int result;
            IntPtr DC = Windows.GetDC(IntPtr.Zero);
            IntPtr SaveFont = Windows.SelectObject(DC, Font.Handle.ToHfont());
            tagTEXTMETRIC TextMetricSys;
            Windows.GetTextMetrics(DC, out TextMetricSys);
            Windows.SelectObject(DC, SaveFont);
            Windows.ReleaseDC(IntPtr.Zero, DC);
            result = TextMetricSys.tmHeight;
            return result;
        }

        /// <summary>
        /// Empty hook for descendants; SetKeyValue calls it only after the key actually changed.
        /// </summary>
        protected internal virtual void  KeyValueChanged()
        {
        }

        /// <summary>
        /// Empty hook for descendants; TListSourceLink calls it when the list dataset reports a
        /// data-set change.
        /// </summary>
        protected internal virtual void  ListLinkDataChanged()
        {
        }

        /// <summary>
        /// Moves the list dataset to the row whose key field equals FKeyValue and returns true on
        /// success. It returns false for a Null key, an inactive list dataset, a key that is not
        /// found, or any exception, which is swallowed here.
        /// </summary>
        protected internal virtual bool LocateKey()
        {
            bool result = false;
            try
            {
                FListDataChanging ++;
                try
                {
                    object SaveValue = FKeyValue;
                    if (!Variants.VarIsNull(FKeyValue) && FListLink.DataSet.Active && FListLink.DataSet.Locate(FKeyFieldName, FKeyValue, 0))
                    {
                        result = true;
                        // Restores the key captured before Locate once the row is found.
                        FKeyValue = SaveValue;
                    }
                }
                catch (Exception)
                {
                }
            }

            finally
            {
                FListDataChanging --;
            }

            return result;
        }

        /// <summary>
        /// When a component is being removed and it is the current data or list source, the
        /// matching property is reset to null. The link null checks keep the handler from touching
        /// links that do not exist.
        /// </summary>
        protected internal override void  Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if ((FDataLink != null) && System.Object.ReferenceEquals(AComponent, DataSource))
                    DataSource = null;
                if ((FListLink != null) && System.Object.ReferenceEquals(AComponent, ListSource))
                    ListSource = null;
            }
        }

        /// <summary>
        /// Runs only for data or internal-calc list fields of string or wide-string type. Backspace
        /// (8) and Escape (27) reset the search. Characters 32..255 extend it when the control can
        /// modify, up to 32 characters. A gap over 2000 ms since the previous key, using the tick
        /// count shared in DBCtrls.SearchTickCount, restarts the text. Example: "a" then "b" within
        /// 2 s searches "ab" as a case-insensitive prefix; a 3 s pause before "c" searches just
        /// "c".
        /// </summary>
        protected internal virtual void  ProcessSearchKey(char Key)
        {
            if (FListField != null)
                switch ((TFieldKind)FListField.FieldKind)
                {
                    case TFieldKind.fkData: case TFieldKind.fkInternalCalc:
                        switch (FListField.DataType)
                        {
                            case TFieldType.ftString: case TFieldType.ftWideString:
                                switch (Key)
                                {
                                    case ((char)(8)):
                                    case ((char)(27)):
                                        SearchText = "";
                                        break;
                                    default:
                                        if ((Key >= ((char)(32)))
                                            && (Key <= ((char)(255))))
                                        {
                                            if (CanModify())
                                            {
                                                int TickCount = (int)Windows.GetTickCount();
                                                if ((TickCount - DBCtrls.SearchTickCount > 2000))
                                                {
                                                    SearchText = "";
                                                }
                                                DBCtrls.SearchTickCount = TickCount;
                                                int TempVar = SearchText == null ? 0 : SearchText.Length;
                                                if (TempVar < 32)
                                                {
                                                    // The candidate text is kept only when Locate finds
                                                    // a row, or when Locate throws.
                                                    string Temp = SearchText + new System.String(Key, 1);
                                                    try
                                                    {
                                                        if (FListLink.DataSet.Locate(FListField.FieldName, Temp, TLocateOptions.loCaseInsensitive | TLocateOptions.loPartialKey))
                                                        {
                                                            // The list dataset now sits on the matching row, so
                                                            // its key field's value becomes the selection.
                                                            SelectKeyValue(FKeyField.Value);
                                                            SearchText = Temp;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        SearchText = Temp;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                }
        }

        /// <summary>
        /// With a master field, the value is written into the record only if the data link enters
        /// edit mode. Otherwise the key is stored locally. Either way the control repaints and
        /// raises Click.
        /// </summary>
        protected internal virtual void  SelectKeyValue([In][Variant] object Value)
        {
            if (FMasterField != null)
            {
                if (FDataLink.Edit())
                {
                    FMasterField.Value = Value;
                }
            }
            else
            {
                SetKeyValue(Value);
            }
            Repaint();
            Click();
        }

        /// <summary>
        /// Clears both field references, then resolves the data field by name while the data link
        /// is active and the name is non-empty. For a lookup field the master is resolved from the
        /// field's KeyFields; otherwise the data field is the master. An unknown name raises from
        /// GetFieldProperty and leaves the fields cleared.
        /// </summary>
        protected internal virtual void  UpdateDataFields()
        {
            FDataField = null;
            FMasterField = null;
            if (FDataLink.Active && String.CompareOrdinal(FDataFieldName ?? "", "") != 0)
            {
                CheckNotCircular();
                FDataField = Db.GetFieldProperty(FDataLink.DataSet, this, FDataFieldName);
                if ((TFieldKind)FDataField.FieldKind == TFieldKind.fkLookup)
                {
                    FMasterField = Db.GetFieldProperty(FDataLink.DataSet, this, FDataField.KeyFields);
                }
                else
                {
                    FMasterField = FDataField;
                }
            }
            // Syncs lookup mode with the resolved field, which rewires the list link when the mode
            // changes.
            SetLookupMode((FDataField != null) && ((TFieldKind)FDataField.FieldKind == TFieldKind.fkLookup));
            // A null field forces the key to reload from the master field, or Null when there is
            // none.
            DataLinkRecordChanged(null);
        }

        /// <summary>
        /// Rebuilds the key field, the list fields and the displayed list field from the list
        /// dataset. FListActive is set only at the end, so any error leaves the list inactive and
        /// CanModify false. In lookup mode the lookup result field is displayed and placed first if
        /// missing. Otherwise an empty ListField shows the key field, and ListFieldIndex picks the
        /// entry. Example: ListField "Name;City" with index 1 shows City; index 5 falls back to
        /// Name.
        /// </summary>
        protected internal virtual void  UpdateListFields()
        {
            FListActive = false;
            FKeyField = null;
            FListField = null;
            FListFields.Clear();
            if (FListLink.Active && String.CompareOrdinal(FKeyFieldName ?? "", "") != 0)
            {
                CheckNotCircular();
                TField TempField;
                 TDataSet DataSet = FListLink.DataSet;
                FKeyField = Db.GetFieldProperty(DataSet, this, FKeyFieldName);
                try
                {
                    // Any error while resolving the ListField names is replaced by a
                    // field-not-found error that cites the control name and the whole ListField
                    // string.
                    DataSet.GetFieldList(FListFields, FListFieldName);
                }
                catch (Exception)
                {
                    Db.DatabaseErrorFmt(SysUtils.LoadStr(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SFieldNotFound"), new object[] {Name, FListFieldName}, null);
                }
                if (FLookupMode)
                {
                    TempField = Db.GetFieldProperty(DataSet, this, FDataField.LookupResultField);
                    if (FListFields.IndexOf(TempField) < 0)
                    {
                        FListFields.Insert(0, TempField);
                    }
                    FListField = TempField;
                }
                else
                {
                    if (FListFields.Count == 0)
                    {
                        FListFields.Add(FKeyField);
                    }
                    if (FListFieldIndex >= 0 && FListFieldIndex < FListFields.Count)
                    {
                        FListField = FListFields[FListFieldIndex] as TField;
                    }
                    else
                    {
                        FListField = FListFields[0] as TField;
                    }
                }
                FListActive = true;
            }
        }

        protected internal string DataField
        {
            get { string result = FDataFieldName; return result; }
            [param: In]
            set 	        { SetDataFieldName(value); }
        }

        protected internal TDataSourceLink DataLink
        {
            get { TDataSourceLink result = FDataLink; return result; }
        }

        protected internal TDataSource DataSource
        {
            get { TDataSource result = GetDataSource(); return result; }
            set 	        { SetDataSource(value); }
        }

        protected internal bool HasFocus
        {
            get { bool result = FHasFocus; return result; }
        }

        protected internal string KeyField
        {
            get { string result = GetKeyFieldName(); return result; }
            [param: In]
            set 	        { SetKeyFieldName(value); }
        }

        [Variant()]        
        protected internal object KeyValue
        {
            [return: Variant()]
            get { object result = FKeyValue; return result; }
            [param: In][param: Variant()]
            set 	        { SetKeyValue(value); }
        }

        protected internal bool ListActive
        {
            get { bool result = FListActive; return result; }
        }

        protected internal string ListField
        {
            get { string result = FListFieldName; return result; }
            [param: In]
            set 	        { SetListFieldName(value); }
        }

        /// <summary>
        /// Assigning the index does not rebuild the list fields; it takes effect at the next
        /// UpdateListFields.
        /// </summary>
        protected internal int ListFieldIndex
        {
            get { int result = FListFieldIndex; return result; }
            set 	        { FListFieldIndex = value; }
        }

        protected internal TObjectList ListFields
        {
            get { TObjectList result = FListFields; return result; }
        }

        protected internal TListSourceLink ListLink
        {
            get { TListSourceLink result = FListLink; return result; }
        }

        protected internal TDataSource ListSource
        {
            get { TDataSource result = GetListSource(); return result; }
            set 	        { SetListSource(value); }
        }

        protected internal TShortCut NullValueKey
        {
            get { TShortCut result = FNullValueKey; return result; }
            set { FNullValueKey = value; }
        }

        protected internal bool ParentColor
        {
            get { bool result = base.ParentColor; return result; }
            set { base.ParentColor = value; }
        }

        protected internal bool ReadOnly
        {
            get { bool result = GetReadOnly(); return result; }
            set 	        { SetReadOnly(value); }
        }

        protected internal string SearchText
        {
            get { string result = FSearchText; return result; }
            set  { FSearchText = value; }
        }

        protected internal bool TabStop
        {
            get { bool result = base.TabStop; return result; }
            set { base.TabStop = value; }
        }

        /// <summary>
        /// Older-style controls also get csFramed. Each link receives a back-reference to this
        /// control so its callbacks reach UpdateDataFields and UpdateListFields. The key starts as
        /// Null.
        /// </summary>
        public TDBLookupControl(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            if (Units.Controls.NewStyleControls)
            {
                ControlStyle = (TControlStyle.csOpaque
                    | TControlStyle.csNeedsBorderPaint);
            }
            else
            {
                ControlStyle = (TControlStyle.csOpaque
                    | TControlStyle.csFramed 
                    | TControlStyle.csNeedsBorderPaint);
            }
            ParentColor = false;
            TabStop = true;
            FLookupSource = new TDataSource(this);
            FDataLink = new TDataSourceLink();
            FDataLink.FDBLookupControl = this;
            FListLink = new TListSourceLink();
            FListLink.FDBLookupControl = this;
            FListFields = new TObjectList(false);
            FKeyValue = Variants.Null();
        }

        /// <summary>
        /// The Disposed_ flag limits teardown to one run. After base teardown the list is freed,
        /// and each link's back-reference is cleared before the link is freed, so callbacks raised
        /// while a link is freed skip this control.
        /// </summary>
        public override void  Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                System.Object TempFields = FListFields;
                {
                    SysUtils.FreeAndNil(ref TempFields);
                    FListFields = (TObjectList)TempFields;
                }

                if (FListLink != null)
                    FListLink.FDBLookupControl = null;
                System.Object TempListLink = FListLink;
                {
                    SysUtils.FreeAndNil(ref TempListLink);
                    FListLink = (TListSourceLink)TempListLink;
                }

                if (FDataLink != null)
                    FDataLink.FDBLookupControl = null;
                System.Object TempDataLink = FDataLink;
                {
                    SysUtils.FreeAndNil(ref TempDataLink);
                    FDataLink = (TDataSourceLink)TempDataLink;
                }

                Disposed_ = true;
            }
        }

        /// <summary>
        /// The base class gets the action first; the data link is asked only if the base declines
        /// and the link still exists.
        /// </summary>
        public override bool ExecuteAction(TBasicAction Action)
        {
            bool result;
            result = (base.ExecuteAction(Action)
                || (FDataLink != null && FDataLink.ExecuteAction(Action)));
            return result;
        }

        /// <summary>
        /// Same order as ExecuteAction: the base class first, then the data link for enabling and
        /// updating the action.
        /// </summary>
        public override bool UpdateAction(TBasicAction Action)
        {
            bool result;
            result = (base.UpdateAction(Action)
                || (FDataLink != null && FDataLink.UpdateAction(Action)));
            return result;
        }
        [Browsable(false)]        
        public  TField Field
        {
            get { TField result = FDataField; return result; }
        }
    }
}
