/*
 * Shows one field of the current dataset record in a rich edit control and writes the user's
 * changes back through a field data link. The link drives the control through three callbacks
 * wired in the constructor: DataChange refreshes the displayed text, EditingChange sets the
 * control's internal read-only state, and UpdateData copies the text back into the field. Blob
 * fields are loaded lazily through LoadMemo, and the FMemoLoaded flag records whether the control
 * holds real field content or only a "(label)" placeholder. Keyboard, clipboard and focus handlers
 * call BeginEditing before content changes, so the dataset enters edit mode first. Most of the
 * remaining members republish inherited properties and events unchanged.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>Rich Text Edit (RTF) editor linked to DataSource</summary>
    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TDBRichEdit : TCustomRichEdit, IDataControl
    {
        /// <summary>
        /// Link to the dataset field; created in the constructor and freed and set to null in
        /// Destroy, so code that can run after Destroy checks it for null.
        /// </summary>
        internal TFieldDataLink FDataLink;
        /// <summary>
        /// When true, blob fields are loaded as soon as the record changes; when false, a
        /// "(DisplayLabel)" placeholder is shown until the user asks for the content.
        /// </summary>
        internal bool FAutoDisplay;
        /// <summary>
        /// Tracks whether the control has focus; DataChange uses it to choose between the field's
        /// edit text and its display text.
        /// </summary>
        internal bool FFocused;
        /// <summary>
        /// True once the control holds the real field content rather than a placeholder; gates
        /// Modified notification, editing keys and the internal read-only state.
        /// </summary>
        internal bool FMemoLoaded;
        /// <summary>
        /// Holds the blob's text only while FDataLink.Edit runs, so a data change raised during
        /// that call can see that the content is unchanged and skip reloading.
        /// </summary>
        internal string FDataSave;

        /// <summary>
        /// Puts the dataset into edit mode if it is not already there. For blob fields the current
        /// content is saved first, so a data change raised inside Edit with identical content does
        /// not reload the control and discard its caret or formatting; the finally block clears the
        /// saved text whether Edit succeeds or throws.
        /// </summary>
        internal void BeginEditing()
        {
            if (!FDataLink.Editing)
                try
                {
                    if (FDataLink.Field.IsBlob()) FDataSave = FDataLink.Field.AsString;
                    FDataLink.Edit();
                }
                finally
                {
                    FDataSave = "";
                }
        }

        /// <summary>
        /// Callback for the link's data change event. It picks one of four displays: a blob is
        /// loaded when AutoDisplay is on or the record is being edited with content already loaded,
        /// and otherwise shows a placeholder; a non-blob field shows its text; no field shows the
        /// component name at design time and nothing at run time.
        /// </summary>
        internal void DataChange(object Sender)
        {
            if (FDataLink.Field != null)
            {
                if (FDataLink.Field.IsBlob())
                {
                    if (FAutoDisplay || (FDataLink.Editing && FMemoLoaded))
                    {
                        // Skips the reload when BeginEditing has saved the blob and the field
                        // still holds the same text, which keeps the user's edits during the
                        // switch into edit mode. An empty saved string never matches.
                        if (!string.IsNullOrEmpty(FDataSave) && FDataSave == FDataLink.Field.AsString) return;
                        // LoadMemo returns early when FMemoLoaded is true, so the flag is cleared
                        // first to force the reload.
                        FMemoLoaded = false;
                        LoadMemo();
                    }
                    else
                    {
                        // Placeholder for an unloaded blob. For a field whose DisplayLabel is
                        // Notes, the control shows "(Notes)". FMemoLoaded stays false, so the
                        // placeholder cannot be edited or written back.
                        Text = Elrevia.Vcl.Units.SysUtils.Format("(%s)", new object[] {  FDataLink.Field.DisplayLabel });
                        FMemoLoaded = false;
                    }
                }
                else
                {
                    // A focused, modifiable control shows the raw edit text, and otherwise the
                    // formatted display text. SetFocused resets the link when focus changes so
                    // that this choice is made again.
                    if (FFocused && FDataLink.CanModify)
                        Text = FDataLink.Field.Text;
                    else
                        Text = FDataLink.Field.DisplayText;
                    // Non-blob text counts as loaded at once, so it can be edited without a
                    // separate load step.
                    FMemoLoaded = true;
                }
            }
            else
            {
                // Design-time branch: shows the component's Name so the control can be identified
                // on the form.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                    Text = Name;
                else
                    Text = "";
                FMemoLoaded = false;
            }
            // Repaints the client area, background and frame after the text is replaced. This is
            // skipped when no window handle exists yet, so that no handle is created here.
            if (HandleAllocated()) Elrevia.Vcl.Units.Windows.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, (uint) (Elrevia.Vcl.Units.Windows.RDW_INVALIDATE | Elrevia.Vcl.Units.Windows.RDW_ERASE | Elrevia.Vcl.Units.Windows.RDW_FRAME));
        }

        /// <summary>
        /// Callback for the link's editing change event, and also called at the end of LoadMemo.
        /// The underlying control is writable only while the dataset is editing and real content is
        /// loaded. For example, a placeholder during edit mode stays read-only, and loaded content
        /// in browse mode also stays read-only.
        /// </summary>
        internal void EditingChange(object Sender)
        {
            base.ReadOnly = !(FDataLink.Editing && FMemoLoaded);
        }

        internal string GetDataField()
        {
            string result = FDataLink.FieldName;
            return result;
        }

        internal TDataSource GetDataSource()
        {
            TDataSource result = FDataLink.DataSource;
            return result;
        }

        internal TField GetField()
        {
            TField result = FDataLink.Field;
            return result;
        }

        internal bool GetReadOnly()
        {
            bool result = FDataLink.ReadOnly;
            return result;
        }

        /// <summary>
        /// Setting the field name makes the link rebind to the field; the display is refreshed by
        /// the link's own data change callback.
        /// </summary>
        internal void SetDataField([In] string Value)
        {
            FDataLink.FieldName = Value;
        }

        /// <summary>
        /// Registers for free notification so that Notification clears this reference if the data
        /// source is destroyed first. A null value skips the registration.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            FDataLink.DataSource = Value;
            Value?.FreeNotification(this);
        }

        /// <summary>
        /// Writes only the link's ReadOnly flag. The underlying control's read-only state is
        /// managed separately by EditingChange.
        /// </summary>
        internal void SetReadOnly(bool Value)
        {
            FDataLink.ReadOnly = Value;
        }

        /// <summary>
        /// Turning AutoDisplay on loads the blob at once. Turning it off keeps the current content
        /// until the next data change shows the placeholder.
        /// </summary>
        internal void SetAutoDisplay(bool Value)
        {
            if (FAutoDisplay != Value)
            {
                FAutoDisplay = Value;
                if (Value) LoadMemo();
            }
        }

        /// <summary>
        /// On a focus change, resets the link for non-blob fields or when there is no field, which
        /// makes DataChange run again and switch between edit text and display text. Blob fields
        /// are not reset, so content already loaded or edited is not replaced.
        /// </summary>
        internal void SetFocused(bool Value)
        {
            if (FFocused != Value)
            {
                FFocused = Value;
                if (FDataLink.Field == null || !FDataLink.Field.IsBlob()) FDataLink.Reset();
            }
        }

        /// <summary>
        /// Callback for the link's update data event, which writes the control's content into the
        /// field. It expects a field to be bound.
        /// </summary>
        internal void UpdateData(object Sender)
        {
            // A blob receives the content saved through Lines into a string stream, so the stored
            // text is whatever format the control writes, such as rich text. A non-blob field
            // receives the plain Text.
            if (FDataLink.Field.IsBlob())
            {
                TStringStream Stream = new TStringStream("");
                try
                {
                    Lines.SaveToStream((TStream)Stream);
                    FDataLink.Field.AsString = Stream.DataString;
                }
                finally
                {
                    // Frees the temporary stream even when saving or assigning to the field
                    // throws.
                    Stream.Free();
                }
            }
            else
            {
                FDataLink.Field.AsString = (Text);
            }
        }

        /// <summary>
        /// Cut changes the content, so the dataset is put into edit mode before the default handler
        /// runs.
        /// </summary>
        [MessageMethod(Elrevia.Vcl.Units.Messages.WM_CUT)]
        public virtual void WMCut(ref TMessage Message)
        {
            BeginEditing();
            // DefaultHandler takes its argument as a ref object, so the message struct is boxed,
            // handled, and then unboxed so that any result written by the handler reaches the
            // caller.
            object tempref_Message = Message;
            DefaultHandler(ref tempref_Message);
            Message = (TMessage)tempref_Message;
        }

        /// <summary>
        /// Paste is handled like cut: edit mode is entered first, and then the default handling
        /// inserts the clipboard content.
        /// </summary>
        [MessageMethod(Elrevia.Vcl.Units.Messages.WM_PASTE)]
        [UIPermission(SecurityAction.LinkDemand, Clipboard = UIPermissionClipboard.AllClipboard)]
        public virtual void WMPaste(ref TMessage Message)
        {
            BeginEditing();
            object tempref_Message = Message;
            DefaultHandler(ref tempref_Message);
            Message = (TMessage)tempref_Message;
        }

        /// <summary>
        /// Focus-enter handler: marks the control focused before base handling, which can reset the
        /// link and redisplay a non-blob field as editable text.
        /// </summary>
        [MessageMethod(45082)]
        public virtual void CMEnter(ref TWMNoParams Message)
        {
            SetFocused(true);
            base.CMEnter(ref Message);
            // In a Far East system locale, and when the link allows modification, the control is
            // made writable on entry without waiting for edit mode.
            if (Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast && FDataLink.CanModify) base.ReadOnly = false;
        }

        /// <summary>
        /// Focus-exit handler: writes pending changes to the record before giving up focus.
        /// </summary>
        [MessageMethod(45083)]
        public virtual void CMExit(ref TWMNoParams Message)
        {
            try
            {
                FDataLink.UpdateRecord();
            }
            catch
            {
                this.SetFocus();
                throw;
            }
            SetFocused(false);
            base.CMExit(ref Message);
        }

        /// <summary>
        /// While an unloaded blob shows its placeholder, a double click loads the content instead
        /// of doing the normal double-click handling.
        /// </summary>
        [MessageMethod(Elrevia.Vcl.Units.Messages.WM_LBUTTONDBLCLK)]
        public virtual void WMLButtonDblClk(ref TWMMouse Message)
        {
            if (!FMemoLoaded) LoadMemo();
            else base.WMLButtonDblClk(ref Message);
        }

        protected internal TDataLink GetDataLink()
        {
            TDataLink result = FDataLink;
            return result;
        }

        /// <summary>
        /// Explicit IDataControl implementation that hands out the same link as the protected
        /// accessor.
        /// </summary>
        TDataLink IDataControl.GetDataLink()
        {
            return GetDataLink();
        }

        /// <summary>
        /// Reports a modification to the link only when the content was already loaded. The first
        /// Change after a load only sets the flag. For example, a Change raised while LoadMemo
        /// fills the control finds FMemoLoaded false, so loading does not mark the record as
        /// modified, while later typing does.
        /// </summary>
        protected internal override void Change()
        {
            if (FMemoLoaded) FDataLink.Modified();
            FMemoLoaded = true;
            base.Change();
        }

        /// <summary>
        /// After base key handling, the keys that alter text start editing: Delete, Backspace,
        /// Shift+Insert (paste), and Ctrl+V or Ctrl+X, using Windows virtual-key codes and the
        /// shift-state bits for Shift and Ctrl. Other keys, such as arrows, do not enter edit mode.
        /// </summary>
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            base.KeyDown(ref Key, Shift);
            if (FMemoLoaded)
            {
                if ((Key == 0x2E) || (Key == 8) || ((Key == 0x2D) && (((int) Shift & 1) != 0)) ||
                    (((Key == 0x56) || (Key == 0x58)) && (((int) Shift & 4) != 0))) BeginEditing();
            }
        }

        /// <summary>
        /// Filters typed characters and starts editing for those that change text. While a
        /// placeholder is shown, every key is swallowed, and Enter loads the blob.
        /// </summary>
        protected internal override void KeyPress(ref char Key)
        {
            base.KeyPress(ref Key);
            if (FMemoLoaded)
            {
                // A printable character that the field rejects is replaced with NUL after a beep.
                // The switch below then sees NUL and does not start editing.
                if ((Key >= 32) && (FDataLink.Field != null) && !FDataLink.Field.IsValidChar(Key))
                {
                    Elrevia.Vcl.Units.Windows.MessageBeep(0);
                    Key = '\0';
                }
                switch (Key)
                {
                    // Backspace, Tab, line feed, carriage return, Ctrl+V (0x16) and Ctrl+X (0x18)
                    // arrive as control characters below 32, so they are listed explicitly to
                    // start editing.
                    case '\b':
                    case '\t':
                    case '\n':
                    case '\r':
                    case '\x16':
                    case '\x18':
                        BeginEditing();
                        break;
                    // Escape resets the link, which redisplays the field's stored value in place
                    // of unsaved edits.
                    case '\x001b':
                        FDataLink.Reset();
                        break;
                    default:
                        // Any other printable character starts editing; other control characters
                        // are ignored.
                        if (Key >= 32) BeginEditing();
                        break;
                }
            }
            else
            {
                // Placeholder state: Enter loads the blob, and the key is cleared in every case so
                // that typing cannot change the placeholder text.
                if (Key == '\r') LoadMemo();
                Key = '\0';
            }
        }

        /// <summary>
        /// At design time, runs DataChange once after streaming so the designer shows the field
        /// content or the component name.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) DataChange(this);
        }

        /// <summary>
        /// Clears the data source when the component being removed is the bound source. The null
        /// check on FDataLink is needed because the DataSource getter reads through the link, which
        /// Destroy sets to null.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if ((Operation == TOperation.opRemove) && (FDataLink != null)
                && object.Equals((object)(AComponent), (object)(DataSource))) DataSource = null;
        }

        /// <summary>
        /// Starts read-only with AutoDisplay on and wires the link callbacks, so the link controls
        /// the display and editing from then on.
        /// </summary>
        public TDBRichEdit(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            base.ReadOnly = true;
            FAutoDisplay = true;
            FDataLink = new TFieldDataLink();
            FDataLink.Control = this;
            FDataLink.OnDataChange = new TNotifyEvent(DataChange);
            FDataLink.OnEditingChange = new TNotifyEvent(EditingChange);
            FDataLink.OnUpdateData = new TNotifyEvent(UpdateData);
        }

        /// <summary>
        /// Disposed_ makes repeated calls do nothing. The link is freed through an object reference
        /// because FreeAndNil takes a ref object, and the result, which is null, is copied back
        /// into the typed field.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object DataLink = FDataLink;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref DataLink);
                FDataLink = DataLink as TFieldDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Tries the control's own action handling first and then the data link's, so data-aware
        /// actions work on this control. A freed link is skipped.
        /// </summary>
        public override bool ExecuteAction(TBasicAction Action)
        {
            bool result = base.ExecuteAction(Action) || ((FDataLink != null) && FDataLink.ExecuteAction(Action));
            return result;
        }

        /// <summary>
        /// Loads the blob into the control. It does nothing when content is already loaded, when no
        /// field is bound, or when the field is not a blob.
        /// </summary>
        public virtual void LoadMemo()
        {
            if (FMemoLoaded || FDataLink.Field == null || !FDataLink.Field.IsBlob()) return;
            try
            {
                string Strm = FDataLink.Field.AsString;
                // Text whose first five characters are "{\rtf" is parsed as rich text through a
                // stream so its formatting is applied. Anything else, including text shorter than
                // five characters, is assigned as plain text. Copy is 1-based, so this reads
                // characters 1 to 5.
                if (Elrevia.Delphi.Units.System.Copy(Strm, 1, 5) == "{\\rtf")
                {
                    TStringStream Stringstream1 = new TStringStream(
                    Strm);
                    try
                    {
                        Lines.LoadFromStream((TStream)Stringstream1);
                    }
                    finally
                    {
                        Stringstream1.Free();
                    }
                }
                else
                    Text = Strm;
                // Set only after a successful load. If loading throws, FMemoLoaded stays false and
                // the content remains uneditable.
                FMemoLoaded = true;
            }
            catch (EOutOfResources E)
            {
                // If the control runs out of resources, it shows the error message in parentheses,
                // for example "(message)", instead of the content. Other exceptions propagate.
                Lines.Text = Elrevia.Vcl.Units.SysUtils.Format("(%s)", new object[] { E.Message });
            }
            // Recomputes the internal read-only state after every load attempt, so successfully
            // loaded content becomes writable if the dataset is already editing.
            EditingChange(this);
        }

        /// <summary>
        /// Action enabling follows the same order as ExecuteAction: the base control first, then
        /// the data link.
        /// </summary>
        public override bool UpdateAction(TBasicAction Action)
        {
            bool result = base.UpdateAction(Action) || ((FDataLink != null) && FDataLink.UpdateAction(Action));
            return result;
        }

        /// <summary>
        /// The right-to-left decision also takes the bound field into account, which may be null.
        /// </summary>
        public override bool UseRightToLeftAlignment()
        {
            bool result = Elrevia.Vcl.Units.DBCtrls.DBUseRightToLeftAlignment(
                this, 
                this.Field);
            return result;
        }

        /// <summary>
        /// Read-only access to the bound field; it is hidden from the property browser because it
        /// is derived from DataSource and DataField.
        /// </summary>
        [Browsable(false)]
        public TField Field
        {
            get
            {
                TField result = GetField();
                return result;
            }
        }

        /// <summary>
        /// From here on, most inherited properties are republished with `new`, and their
        /// DefaultValue attributes tell the designer which values need not be stored. The
        /// get_/set_/stored_ method triples do the same for properties whose stored-ness is decided
        /// by a method.
        /// </summary>
        [DefaultValue(TAlign.alNone)]
        [Browsable(true)]
        public new TAlign Align
        {
            get
            {
                TAlign result = base.Align;
                return result;
            }
            set
            {
                base.Align = value;
            }
        }

        [DefaultValue(TAlignment.taLeftJustify)]
        [Browsable(true)]
        public new TAlignment Alignment
        {
            get
            {
                TAlignment result = base.Alignment;
                return result;
            }
            set
            {
                base.Alignment = value;
            }
        }

        public new TAnchors get_Anchors()
        {
            TAnchors result = base.Anchors;
            return result;
        }

        public new void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        public new bool stored_Anchors()
        {
            bool result = base.stored_Anchors();
            return result;
        }

        /// <summary>
        /// Setter goes through SetAutoDisplay, so switching the property on loads the blob
        /// immediately.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(true)]
        public bool AutoDisplay
        {
            get
            {
                bool result = FAutoDisplay;
                return result;
            }
            set
            {
                SetAutoDisplay(value);
            }
        }

        [DefaultValue(TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom)]
        [Browsable(true)]
        public new TBevelEdges BevelEdges
        {
            get
            {
                TBevelEdges result = base.BevelEdges;
                return result;
            }
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(TBevelCut.bvRaised)]
        public new TBevelCut BevelInner
        {
            get
            {
                TBevelCut result = base.BevelInner;
                return result;
            }
            [param: In]
            set
            {
                base.BevelInner = value;
            }
        }

        [DefaultValue(TBevelCut.bvLowered)]
        [Browsable(true)]
        public new TBevelCut BevelOuter
        {
            get
            {
                TBevelCut result = base.BevelOuter;
                return result;
            }
            [param: In]
            set
            {
                base.BevelOuter = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(TBevelKind.bkNone)]
        public new TBevelKind BevelKind
        {
            get
            {
                TBevelKind result = base.BevelKind;
                return result;
            }
            [param: In]
            set
            {
                base.BevelKind = value;
            }
        }

        [DefaultValue(1)]
        [Browsable(true)]
        public new TBevelWidth BevelWidth
        {
            get
            {
                TBevelWidth result = base.BevelWidth;
                return result;
            }
            [param: In]
            set
            {
                base.BevelWidth = value;
            }
        }

        public new TBiDiMode get_BiDiMode()
        {
            TBiDiMode result = base.BiDiMode;
            return result;
        }

        public new void set_BiDiMode(TBiDiMode Value)
        {
            base.BiDiMode = Value;
        }

        public new bool stored_BiDiMode()
        {
            bool result = base.stored_BiDiMode();
            return result;
        }

        [Browsable(true)]
        [DefaultValue(TBorderStyle.bsSingle)]
        public new TBorderStyle BorderStyle
        {
            get
            {
                TBorderStyle result = base.BorderStyle;
                return result;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        public new TColor get_Color()
        {
            TColor result = base.Color;
            return result;
        }

        public new void set_Color(TColor Value)
        {
            base.Color = Value;
        }

        public new bool stored_Color()
        {
            bool result = base.stored_Color();
            return result;
        }

        [Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                TSizeConstraints result = base.Constraints;
                return result;
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        public new bool get_Ctl3D()
        {
            bool result = base.Ctl3D;
            return result;
        }

        public new void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }

        public new bool stored_Ctl3D()
        {
            bool result = base.stored_Ctl3D();
            return result;
        }

        /// <summary>
        /// Name of the field to bind within DataSource; it is stored on the data link.
        /// </summary>
        [Browsable(true)]
        public string DataField
        {
            get
            {
                string result = GetDataField();
                return result;
            }
            [param: In]
            set
            {
                SetDataField(value);
            }
        }

        [Browsable(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource result = GetDataSource();
                return result;
            }
            set
            {
                SetDataSource(value);
            }
        }

        [DefaultValue(TCursor.crDrag)]
        [Browsable(true)]
        public new TCursor DragCursor
        {
            get
            {
                TCursor result = base.DragCursor;
                return result;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [DefaultValue(TDragKind.dkDrag)]
        [Browsable(true)]
        public new TDragKind DragKind
        {
            get
            {
                TDragKind result = base.DragKind;
                return result;
            }
            set
            {
                base.DragKind = value;
            }
        }

        [DefaultValue(TDragMode.dmManual)]
        [Browsable(true)]
        public new TDragMode DragMode
        {
            get
            {
                TDragMode result = base.DragMode;
                return result;
            }
            set
            {
                base.DragMode = value;
            }
        }

        public new bool get_Enabled()
        {
            bool result = base.Enabled;
            return result;
        }

        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        public new bool stored_Enabled()
        {
            bool result = base.stored_Enabled();
            return result;
        }

        public new TFont get_Font()
        {
            TFont result = base.Font;
            return result;
        }

        public new void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        public new bool stored_Font()
        {
            bool result = base.stored_Font();
            return result;
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool HideSelection
        {
            get
            {
                bool result = base.HideSelection;
                return result;
            }
            set
            {
                base.HideSelection = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool HideScrollBars
        {
            get
            {
                bool result = base.HideScrollBars;
                return result;
            }
            set
            {
                base.HideScrollBars = value;
            }
        }

        [DefaultValue(TImeMode.imDontCare)]
        [Browsable(true)]
        public new TImeMode ImeMode
        {
            get
            {
                TImeMode result = base.ImeMode;
                return result;
            }
            set
            {
                base.ImeMode = value;
            }
        }

        [TImeName]
        [Browsable(true)]
        public new string ImeName
        {
            [return: TImeName]
            get
            {
                string result = base.ImeName;
                return result;
            }
            [param: TImeName]
            set
            {
                base.ImeName = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int MaxLength
        {
            get
            {
                int result = base.MaxLength;
                return result;
            }
            set
            {
                base.MaxLength = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool ParentBiDiMode
        {
            get
            {
                bool result = base.ParentBiDiMode;
                return result;
            }
            set
            {
                base.ParentBiDiMode = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public new bool ParentColor
        {
            get
            {
                bool result = base.ParentColor;
                return result;
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool ParentCtl3D
        {
            get
            {
                bool result = base.ParentCtl3D;
                return result;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool ParentFont
        {
            get
            {
                bool result = base.ParentFont;
                return result;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool ParentShowHint
        {
            get
            {
                bool result = base.ParentShowHint;
                return result;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        public new bool PlainText
        {
            get
            {
                bool result = base.PlainText;
                return result;
            }
            set
            {
                base.PlainText = value;
            }
        }

        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu result = base.PopupMenu;
                return result;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        /// <summary>
        /// The public ReadOnly reads and writes the data link's flag, and it hides the inherited
        /// property that EditingChange uses for the control's internal writable state. The two can
        /// differ, for example when the link is writable but the dataset is not editing.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                bool result = GetReadOnly();
                return result;
            }
            set
            {
                SetReadOnly(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(TScrollStyle.ssNone)]
        public new TScrollStyle ScrollBars
        {
            get
            {
                TScrollStyle result = base.ScrollBars;
                return result;
            }
            set
            {
                base.ScrollBars = value;
            }
        }

        public new bool get_ShowHint()
        {
            bool result = base.ShowHint;
            return result;
        }

        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        public new bool stored_ShowHint()
        {
            bool result = base.stored_ShowHint();
            return result;
        }

        [Browsable(true)]
        [DefaultValue(-1)]
        public new TTabOrder TabOrder
        {
            get
            {
                TTabOrder result = base.TabOrder;
                return result;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool TabStop
        {
            get
            {
                bool result = base.TabStop;
                return result;
            }
            set
            {
                base.TabStop = value;
            }
        }

        public new bool get_Visible()
        {
            bool result = base.Visible;
            return result;
        }

        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public new bool stored_Visible()
        {
            bool result = base.stored_Visible();
            return result;
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public new bool WantReturns
        {
            get
            {
                bool result = base.WantReturns;
                return result;
            }
            set
            {
                base.WantReturns = value;
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        public new bool WantTabs
        {
            get
            {
                bool result = base.WantTabs;
                return result;
            }
            set
            {
                base.WantTabs = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public new bool WordWrap
        {
            get
            {
                bool result = base.WordWrap;
                return result;
            }
            set
            {
                base.WordWrap = value;
            }
        }

        /// <summary>
        /// Event accessors from here on forward to the inherited events. Synchronized makes each
        /// one lock the instance while it reads or replaces the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnChange()
        {
            TNotifyEvent result = base.OnChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnChange(TNotifyEvent Value)
        {
            base.OnChange = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent result = base.OnClick;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool result = base.stored_OnClick();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup()
        {
            TContextPopupEvent result = base.OnContextPopup;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent result = base.OnDblClick;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            TDragDropEvent result = base.OnDragDrop;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            TDragOverEvent result = base.OnDragOver;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            TEndDragEvent result = base.OnEndDock;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            TEndDragEvent result = base.OnEndDrag;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter()
        {
            TNotifyEvent result = base.OnEnter;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit()
        {
            TNotifyEvent result = base.OnExit;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyDown()
        {
            TKeyEvent result = base.OnKeyDown;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(TKeyEvent Value)
        {
            base.OnKeyDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyPressEvent get_OnKeyPress()
        {
            TKeyPressEvent result = base.OnKeyPress;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(TKeyPressEvent Value)
        {
            base.OnKeyPress = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyUp()
        {
            TKeyEvent result = base.OnKeyUp;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(TKeyEvent Value)
        {
            base.OnKeyUp = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseActivateEvent get_OnMouseActivate()
        {
            TMouseActivateEvent result = base.OnMouseActivate;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseActivate(TMouseActivateEvent Value)
        {
            base.OnMouseActivate = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown()
        {
            TMouseEvent result = base.OnMouseDown;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseEnter()
        {
            TNotifyEvent result = base.OnMouseEnter;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(TNotifyEvent Value)
        {
            base.OnMouseEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseLeave()
        {
            TNotifyEvent result = base.OnMouseLeave;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(TNotifyEvent Value)
        {
            base.OnMouseLeave = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseMoveEvent get_OnMouseMove()
        {
            TMouseMoveEvent result = base.OnMouseMove;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseUp()
        {
            TMouseEvent result = base.OnMouseUp;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TRichEditResizeEvent get_OnResizeRequest()
        {
            TRichEditResizeEvent result = base.OnResizeRequest;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnResizeRequest(TRichEditResizeEvent Value)
        {
            base.OnResizeRequest = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnSelectionChange()
        {
            TNotifyEvent result = base.OnSelectionChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnSelectionChange(TNotifyEvent Value)
        {
            base.OnSelectionChange = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TRichEditProtectChange get_OnProtectChange()
        {
            TRichEditProtectChange result = base.OnProtectChange;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnProtectChange(TRichEditProtectChange Value)
        {
            base.OnProtectChange = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TRichEditSaveClipboard get_OnSaveClipboard()
        {
            TRichEditSaveClipboard result = base.OnSaveClipboard;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnSaveClipboard(TRichEditSaveClipboard Value)
        {
            base.OnSaveClipboard = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            TStartDockEvent result = base.OnStartDock;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            TStartDragEvent result = base.OnStartDrag;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        /// <summary>
        /// Runs the DBCtrls unit's class constructor first, so its static initialization is
        /// complete before this control type is used.
        /// </summary>
        static TDBRichEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
        }
    }
}
