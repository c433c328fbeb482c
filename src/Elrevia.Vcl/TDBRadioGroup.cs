/*
 * Binds a radio group to one dataset field through a TFieldDataLink. Field text comes in through
 * DataChange into Value, whose setter selects the first button whose value the helper in SetValue
 * accepts. A user click goes back out by setting Value from the clicked button and marking the
 * link modified, and the link later calls UpdateData to write Value into the field. Each button's
 * value comes from Values, falling back to the Items caption, and FInSetValue keeps selection
 * changes made by SetValue from counting as user clicks. Leaving the control commits the record
 * first, and the remaining members forward inherited properties and events unchanged.
 */
namespace Elrevia.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;

    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TDBRadioGroup : TCustomRadioGroup, IDataControl
    {
        /// <summary>
        /// Owns the link to the data source and field. It is created in the constructor and freed
        /// in Destroy, and the field reads, field writes and edit-state calls in this class all go
        /// through it.
        /// </summary>
        internal TFieldDataLink FDataLink;
        /// <summary>
        /// Last value accepted by SetValue. Value returns it and UpdateData writes it into the
        /// field, so it can differ from the selected caption when Values supplies its own entries.
        /// </summary>
        internal string FValue;
        /// <summary>
        /// Optional per-button values, matched to Items by index. An entry is used only where
        /// GetButtonValue accepts it; otherwise the caption at the same index stands in.
        /// </summary>
        internal TStrings FValues;
        /// <summary>
        /// True only while SetValue is changing ItemIndex. Click checks it so that a selection
        /// change made from the field is not treated as a user edit.
        /// </summary>
        internal bool FInSetValue;
        /// <summary>
        /// Handler raised by Change after SetValue has stored a new value; null means no handler is
        /// attached.
        /// </summary>
        internal TNotifyEvent FOnChange;

        /// <summary>
        /// On exit, commits the pending record before focus may leave. If UpdateRecord throws, the
        /// exception object is stored in the System unit field, unwrapped from
        /// RuntimeWrappedException when a non-Exception object was thrown. Focus then goes back to
        /// the selected button, or to the first one when none is selected, and the exception is
        /// rethrown. base.CMExit is therefore skipped and the user stays on the control.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(45083)]
        public virtual void CMExit(ref TWMNoParams Message)
        {
            try
            {
                this.FDataLink.UpdateRecord();
            }
            catch (Exception caught)
            {
                object exceptionObject;
                if (!(caught is RuntimeWrappedException))
                {
                    exceptionObject = caught;
                }
                else
                {
                    exceptionObject = ((RuntimeWrappedException)caught).WrappedException;
                }
                Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = exceptionObject;
                if (this.ItemIndex >= 0)
                {
                    ((TWinControl)(base.get_Controls(this.ItemIndex) as TRadioButton)).SetFocus();
                }
                else
                {
                    ((TWinControl)(base.get_Controls(0) as TRadioButton)).SetFocus();
                }
                // Rethrows the original exception with its stack intact; the focus has already
                // been moved back by then.
                throw;
            }
            // Reached only when UpdateRecord succeeded, so the inherited exit handling runs after
            // the record is committed.
            base.CMExit(ref Message);
            return;
        }

        /// <summary>
        /// Returns the field link typed as its TDataLink base; the explicit IDataControl member
        /// below returns the same object.
        /// </summary>
        protected internal TDataLink GetDataLink()
        {
            return this.FDataLink;
        }

        TDataLink IDataControl.GetDataLink()
        {
            return this.GetDataLink();
        }

        /// <summary>
        /// Raises OnChange. SetValue calls it once per accepted change, after FValue is stored, so
        /// a handler already sees the new Value.
        /// </summary>
        protected internal virtual void Change()
        {
            if (this.FOnChange != null)
            {
                this.FOnChange(((object)(this)));
            }
            return;
        }

        /// <summary>
        /// A user click outside SetValue runs the inherited click first. It then copies the clicked
        /// button's value into Value and, if the link is already editing, reports the record as
        /// modified. With ItemIndex -1, Value is left as it was.
        /// </summary>
        protected internal override void Click()
        {
            if (!this.FInSetValue)
            {
                base.Click();
                if (this.ItemIndex >= 0)
                {
                    this.Value = this.GetButtonValue(this.ItemIndex);
                }
                // Modified is reported only while editing; KeyPress and CanModify are where the
                // link is asked to enter edit mode.
                if (this.FDataLink.Editing)
                {
                    this.FDataLink.Modified();
                }
            }
            return;
        }

        /// <summary>
        /// After the inherited handling, Backspace (8) and Space ask the link to start editing, and
        /// Escape (27) calls Reset on the link. All other keys pass through untouched.
        /// </summary>
        protected internal override void KeyPress(ref char Key)
        {
            base.KeyPress(ref Key);
            switch (Key)
            {
                case (char)8:
                case ' ':
                    this.FDataLink.Edit();
                    break;
                case (char)27:
                    this.FDataLink.Reset();
                    break;
            }
            return;
        }

        /// <summary>
        /// The answer is whatever FDataLink.Edit returns, so a modification goes ahead only when
        /// the link manages to enter edit mode.
        /// </summary>
        protected internal override bool CanModify()
        {
            return this.FDataLink.Edit();
        }

        /// <summary>
        /// Pairs with the FreeNotification call in SetDataSource. When the attached data source is
        /// being removed, DataSource is cleared so the link no longer refers to it. The null check
        /// on FDataLink covers notifications that arrive after Destroy has set it to null.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if ((this.FDataLink != null) && Object.Equals(((object)(AComponent)), ((object)(this.DataSource))))
                {
                    this.DataSource = null;
                }
            }
            return;
        }

        /// <summary>
        /// Called by the link when the data changes. It feeds the field's Text into Value, which
        /// reselects the button, or passes "" when no field is bound, which normally leaves no
        /// button selected.
        /// </summary>
        internal void DataChange(object Sender)
        {
            if (this.FDataLink.Field != null)
            {
                this.Value = this.FDataLink.Field.Text;
            }
            else
            {
                this.Value = "";
            }
            return;
        }

        /// <summary>
        /// Called by the link when it writes the record. It stores the current Value as the field's
        /// Text; with no bound field, nothing is written.
        /// </summary>
        internal void UpdateData(object Sender)
        {
            if (this.FDataLink.Field != null)
            {
                this.FDataLink.Field.Text = this.Value;
            }
            return;
        }

        internal string GetDataField()
        {
            return this.FDataLink.FieldName;
        }

        internal TDataSource GetDataSource()
        {
            return this.FDataLink.DataSource;
        }

        internal TField GetField()
        {
            return this.FDataLink.Field;
        }

        internal bool GetReadOnly()
        {
            return this.FDataLink.ReadOnly;
        }

        /// <summary>
        /// Resolves a button's value: the Values entry at Index if one exists and passes the check
        /// against "", else the Items caption, else "". Example with Items {"Yes","No"} and Values
        /// {"Y"}: index 0 yields "Y" when the check passes, and index 1 lies past Values.Count of
        /// 1, so it yields "No".
        /// </summary>
        internal string GetButtonValue(int Index)
        {
            if ((Index < this.FValues.Count) && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FValues.get_Strings(Index), "") != 0))
            {
                return this.FValues.get_Strings(Index);
            }
            // An index beyond both lists yields "".
            if (Index < this.Items.Count)
            {
                return this.Items.get_Strings(Index);
            }
            return "";
        }

        internal void SetDataField([In] string Value)
        {
            this.FDataLink.FieldName = Value;
            return;
        }

        /// <summary>
        /// Besides handing the source to the link, registers this control for free notification on
        /// it so Notification can clear the property when the source goes away. Null clears the
        /// link without registering anything.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            this.FDataLink.DataSource = Value;
            if (((object)(Value)) != null)
            {
                Value.FreeNotification(((Component)(this)));
            }
            return;
        }

        internal void SetReadOnly(bool Value)
        {
            this.FDataLink.ReadOnly = Value;
            return;
        }

        /// <summary>
        /// Acts only when the helper call on the stored FValue and the new value is nonzero. The
        /// flag is raised, the buttons are searched, ItemIndex is set, and focus is carried over.
        /// FValue and Change follow only after the flag is dropped.
        /// </summary>
        internal void SetValue([In] string Value)
        {
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FValue, Value) != 0)
            {
                this.FInSetValue = true;
                try
                {
                    // Focus is carried over only if the old selected button held it; with
                    // ItemIndex -1 the short-circuit skips the Buttons lookup.
                    bool wasFocused = ((this.ItemIndex > -1) && ((TWinControl)base.get_Buttons(this.ItemIndex)).Focused());
                    // Stays -1 when no button accepts Value, and assigning it clears the
                    // selection.
                    int i = -1;
                    for (int last = (this.Items.Count - 1), index = 0; index <= last; index++)
                    {
                        // First hit wins. Example: Value "No" with Items {"Yes","No"} and empty
                        // Values gives "Yes" at index 0, then "No" at index 1; if the call returns
                        // 0 there, i becomes 1.
                        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, this.GetButtonValue(index)) == 0)
                        {
                            i = index;
                            break;
                        }
                    }
                    this.ItemIndex = i;
                    if ((wasFocused && (this.ItemIndex != -1)))
                    {
                        ((TWinControl)base.get_Buttons(this.ItemIndex)).SetFocus();
                    }
                }
                finally
                {
                    // Cleared in finally so that a failure while selecting cannot leave Click
                    // ignoring later user clicks.
                    this.FInSetValue = false;
                }
                // Reached only if the selection code did not throw; otherwise FValue keeps the old
                // value and Change is not raised.
                this.FValue = Value;
                this.Change();
            }
            return;
        }

        /// <summary>
        /// Puts the new captions into the existing inherited list, then runs DataChange so the
        /// field text is fed through Value against the new buttons.
        /// </summary>
        internal void SetItems(TStrings Value)
        {
            this.Items.Assign(Value);
            this.DataChange(((object)(this)));
            return;
        }

        /// <summary>
        /// Hands the list to FValues.Assign rather than replacing the owned list, then runs
        /// DataChange so the selection is worked out again with the new values.
        /// </summary>
        internal void SetValues(TStrings Value)
        {
            this.FValues.Assign(Value);
            this.DataChange(((object)(this)));
            return;
        }

        /// <summary>
        /// Wires the link before anything can use it: the link's control is this one, and its
        /// data-change and update-data callbacks are the methods of this class. Values starts as an
        /// empty string list owned by this control.
        /// </summary>
        public TDBRadioGroup(Component AOwner) : base(AOwner)
        {
            this.FDataLink = new TFieldDataLink();
            this.FDataLink.Control = ((TWinControl)(this));
            this.FDataLink.OnDataChange = ((TNotifyEvent)(this.DataChange));
            this.FDataLink.OnUpdateData = ((TNotifyEvent)(this.UpdateData));
            this.FValues = ((TStrings)(new TStringList()));
            return;
        }

        /// <summary>
        /// The Disposed_ guard makes a repeated Destroy do nothing. The link and the Values list
        /// are freed before the inherited teardown runs.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                // FreeAndNil takes an object reference, so each field goes through an object local
                // and is cast back, leaving the field null.
                object dataLink = this.FDataLink;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref dataLink);
                this.FDataLink = dataLink as TFieldDataLink;
                object values = this.FValues;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref values);
                this.FValues = values as TStrings;
                base.Destroy();
                this.Disposed_ = true;
            }
            return;
        }

        /// <summary>
        /// True when the inherited control handles the action; otherwise true only when a data link
        /// exists and handles it. The link is consulted only after the base declines.
        /// </summary>
        public override bool ExecuteAction(TBasicAction Action)
        {
            return !(!base.ExecuteAction(Action) && ((this.DataLink == null) || !this.DataLink.ExecuteAction(Action)));
        }

        /// <summary>
        /// Same order as ExecuteAction: the base first, then the link if it exists.
        /// </summary>
        public override bool UpdateAction(TBasicAction Action)
        {
            return !(!base.UpdateAction(Action) && ((this.DataLink == null) || !this.DataLink.UpdateAction(Action)));
        }

        public override bool UseRightToLeftAlignment()
        {
            return base.UseRightToLeftAlignment();
        }

        /// <summary>
        /// From here through the Visible accessors, each get_, set_ and stored_ method forwards to
        /// the inherited member and adds no behavior.
        /// </summary>
        public TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
            return;
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        public new TBiDiMode get_BiDiMode()
        {
            return base.BiDiMode;
        }

        public new void set_BiDiMode(TBiDiMode Value)
        {
            base.BiDiMode = Value;
            return;
        }

        public new bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        [return: TCaption]
        public new string get_Caption()
        {
            return base.Caption;
        }

        public new void set_Caption([In] [TCaption] string Value)
        {
            base.Caption = Value;
            return;
        }

        public new bool stored_Caption()
        {
            return base.stored_Caption();
        }

        public new TColor get_Color()
        {
            return base.Color;
        }

        public new void set_Color(TColor Value)
        {
            base.Color = Value;
            return;
        }

        public new bool stored_Color()
        {
            return base.stored_Color();
        }

        public new bool get_Ctl3D()
        {
            return base.Ctl3D;
        }

        public new void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
            return;
        }

        public new bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        public new bool get_Enabled()
        {
            return base.Enabled;
        }

        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
            return;
        }

        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        public new TFont get_Font()
        {
            return base.Font;
        }

        public new void set_Font(TFont Value)
        {
            base.Font = Value;
            return;
        }

        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        public new bool get_ShowHint()
        {
            return base.ShowHint;
        }

        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
            return;
        }

        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        public new bool get_Visible()
        {
            return base.Visible;
        }

        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
            return;
        }

        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// The event accessors from here on lock on this instance through Synchronized, and
        /// otherwise read or write FOnChange or the inherited handler.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return this.FOnChange;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            this.FOnChange = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            return base.OnClick;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup()
        {
            return base.OnContextPopup;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            return base.OnDragDrop;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            return base.OnDragOver;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            return base.OnEndDock;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            return base.OnEndDrag;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter()
        {
            return base.OnEnter;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit()
        {
            return base.OnExit;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseEnter()
        {
            return base.OnMouseEnter;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(TNotifyEvent Value)
        {
            base.OnMouseEnter = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseLeave()
        {
            return base.OnMouseLeave;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(TNotifyEvent Value)
        {
            base.OnMouseLeave = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            return base.OnStartDock;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
            return;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            return base.OnStartDrag;
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
            return;
        }

        /// <summary>
        /// add stores the given handler as the single FOnChange, replacing any earlier one. remove
        /// takes it out with Delegate.Remove, which leaves null when it was the only handler.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.set_OnChange((TNotifyEvent)System.Delegate.Remove(this.get_OnChange(), value));
            }
        }

        /// <summary>
        /// Read-only; returns the link's current field, which may be null, a case that DataChange
        /// and UpdateData both allow for.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TField Field
        {
            get
            {
                return this.GetField();
            }
        }

        /// <summary>
        /// Re-declared and hidden from the property browser. Assigning it goes straight to the
        /// inherited selection and does not pass through SetValue.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new int ItemIndex
        {
            get
            {
                return base.ItemIndex;
            }
            set
            {
                base.ItemIndex = value;
            }
        }

        /// <summary>
        /// The getter returns the stored FValue rather than reading the selection. The setter goes
        /// through SetValue, which selects the button and raises OnChange.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Value
        {
            get
            {
                return this.FValue;
            }
            [param: In]
            set
            {
                this.SetValue(value);
            }
        }

        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public new TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        /// <summary>
        /// Kept on the link as its FieldName; this control holds no copy.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string DataField
        {
            get
            {
                return this.GetDataField();
            }
            [param: In]
            set
            {
                this.SetDataField(value);
            }
        }

        /// <summary>
        /// Routed through SetDataSource so the free-notification registration happens on every
        /// assignment.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TDataSource DataSource
        {
            get
            {
                return this.GetDataSource();
            }
            set
            {
                this.SetDataSource(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-12))]
        public new TCursor DragCursor
        {
            get
            {
                return base.DragCursor;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public new TDragKind DragKind
        {
            get
            {
                return base.DragKind;
            }
            set
            {
                base.DragKind = value;
            }
        }

        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public new TDragMode DragMode
        {
            get
            {
                return base.DragMode;
            }
            set
            {
                base.DragMode = value;
            }
        }

        /// <summary>
        /// The setter goes through SetItems, which keeps the inherited list object and refreshes
        /// the selection from the field.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TStrings Items
        {
            get
            {
                return base.Items;
            }
            set
            {
                this.SetItems(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public new bool ParentBiDiMode
        {
            get
            {
                return base.ParentBiDiMode;
            }
            set
            {
                base.ParentBiDiMode = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public new bool ParentCtl3D
        {
            get
            {
                return base.ParentCtl3D;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public new bool ParentShowHint
        {
            get
            {
                return base.ParentShowHint;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        /// <summary>
        /// Lives on the link, so reads and writes reflect the link's own ReadOnly.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool ReadOnly
        {
            get
            {
                return this.GetReadOnly();
            }
            set
            {
                this.SetReadOnly(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public new TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public new bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }

        /// <summary>
        /// The getter returns the owned list. The setter goes through SetValues, so the passed list
        /// is given to Assign and the owned list object stays in place.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TStrings Values
        {
            get
            {
                return this.FValues;
            }
            set
            {
                this.SetValues(value);
            }
        }

        /// <summary>
        /// Gives subclasses the link typed as TFieldDataLink; ExecuteAction and UpdateAction reach
        /// it through this property.
        /// </summary>
        protected internal TFieldDataLink DataLink
        {
            get
            {
                return this.FDataLink;
            }
        }

        /// <summary>
        /// Forwards to the inherited Columns. Like the other re-declared properties here, it
        /// changes only the attributes seen by property browsers.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        public new int Columns
        {
            get
            {
                return base.Columns;
            }
            set
            {
                base.Columns = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool ParentBackground
        {
            get
            {
                return base.ParentBackground;
            }
            set
            {
                base.ParentBackground = value;
            }
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool ParentColor
        {
            get
            {
                return base.ParentColor;
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public new bool ParentFont
        {
            get
            {
                return base.ParentFont;
            }
            set
            {
                base.ParentFont = value;
            }
        }
    }
}
