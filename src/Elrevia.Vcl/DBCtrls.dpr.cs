/*
 * A multi-line memo control that shows and edits one field of a dataset through a TFieldDataLink.
 * The link calls back into DataChange, EditingChange and UpdateData. Keyboard, clipboard and undo
 * handlers call Edit on the link before the text changes. Blob fields load lazily: FMemoLoaded
 * records whether the memo text stands for the field value. Until a blob is loaded, the control
 * shows the field's label in parentheses and stays read-only, and a double-click or Enter loads
 * it. When painted in copy mode (csPaintCopy), the value is drawn through a separate "EDIT" paint
 * control. Most remaining members republish inherited properties and events unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Elrevia.Delphi;

namespace Elrevia.Vcl {

  /// <summary>
  /// Exposes its data link through IDataControl.GetDataLink.
  /// </summary>
  [TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
  public class TDBMemo : TCustomMemo, IDataControl {
    /// <summary>
    /// Created in the constructor and wired to DataChange, EditingChange and UpdateData. Destroy
    /// frees it and sets it to null, which is why Notification, ExecuteAction and UpdateAction test
    /// it for null.
    /// </summary>
    internal TFieldDataLink FDataLink;
    /// <summary>
    /// When true, blob contents are loaded on every data change instead of showing a placeholder.
    /// The constructor sets it to true.
    /// </summary>
    internal bool FAutoDisplay;
    /// <summary>
    /// Set only through SetFocused from CMEnter and CMExit. DataChange uses it to pick the field's
    /// Text (editable form) or DisplayText (formatted form) for non-blob fields.
    /// </summary>
    internal bool FFocused;
    /// <summary>
    /// True when the memo text reflects the field and user edits count as changes. Change uses it
    /// to tell loading from typing, and EditingChange keeps the control read-only while it is
    /// false.
    /// </summary>
    internal bool FMemoLoaded;
    /// <summary>
    /// Renders the value only in csPaintCopy mode. WndProc destroys its handle on WM_CREATE,
    /// WM_WINDOWPOSCHANGED and CM_FONTCHANGED.
    /// </summary>
    internal TPaintControl FPaintControl;
    /// <summary>
    /// Called by the data link when the record or field changes, and chooses the displayed text.
    /// Blob fields are reloaded when AutoDisplay is on or the dataset is editing an already loaded
    /// memo; otherwise the label is shown. Non-blob fields are always treated as loaded. With no
    /// field, the text is the component name at design time and empty at run time.
    /// </summary>
    internal void DataChange( object Sender ) {
      if ( FDataLink.Field != null ) {
        if ( FDataLink.Field.IsBlob() ) {
          if ( FAutoDisplay || FDataLink.Editing && FMemoLoaded ) {
            // LoadMemo does nothing while FMemoLoaded is true, so the flag is cleared first to
            // force a fresh load.
            FMemoLoaded = false;
            LoadMemo();
          }
          else {
            // For a field whose DisplayLabel is Notes, the memo shows "(Notes)".
            Text = Units.SysUtils.Format("(%s)", new object[]{FDataLink.Field.DisplayLabel});
            // Assigning Text may raise Change, which sets FMemoLoaded. Clearing the flag
            // afterwards keeps the placeholder marked as not loaded, and EditingChange then makes
            // the control read-only.
            FMemoLoaded = false;
            EditingChange(this);
          }
        }
        else {
          // While focused on a modifiable field, the raw Text is shown so the user edits the
          // unformatted value. Otherwise the formatted DisplayText is shown.
          if ( FFocused && FDataLink.CanModify )
            Text = FDataLink.Field.Text;
          else Text = FDataLink.Field.DisplayText;
          // Non-blob values count as loaded at once, so keys and Change reach the data link
          // immediately.
          FMemoLoaded = true;
        }
      }
      else {
        if ( (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 ) Text = Name;
        else Text = "";
        FMemoLoaded = false;
      }
      // Erase, invalidate and frame flags repaint the whole window including its border after the
      // text switch. This is skipped when no window handle exists yet.
      if ( HandleAllocated() ) Units.Windows.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, Units.Windows.RDW_ERASE | Units.Windows.RDW_INVALIDATE | Units.Windows.RDW_FRAME);
    }
    /// <summary>
    /// Drives the inherited edit-box read-only state, not this class's ReadOnly property, which
    /// maps to the data link. The box is writable only while the dataset is editing and the memo is
    /// loaded.
    /// </summary>
    internal void EditingChange( object Sender ) {
      base.ReadOnly = !(FDataLink.Editing && FMemoLoaded);
    }
    internal string GetDataField() {
      string Result = FDataLink.FieldName;

      return Result;
    }
    internal TDataSource GetDataSource() {
      TDataSource Result = null; Result = FDataLink.DataSource;
      return Result;
    }
    internal TField GetField() {
      TField Result = null; Result = FDataLink.Field;
      return Result;
    }
    internal bool GetReadOnly() {
      bool Result = false; Result = FDataLink.ReadOnly;
      return Result;
    }
    /// <summary>
    /// Stored on the link as FieldName; the link resolves it against the data source.
    /// </summary>
    internal void SetDataField( [In] string Value ) {
      FDataLink.FieldName = Value;
    }
    /// <summary>
    /// While the component is loading with a fixed data source, the link keeps its current source.
    /// FreeNotification asks to be told when the source is removed, and Notification then clears
    /// the property.
    /// </summary>
    internal void SetDataSource( TDataSource Value ) {
      if ( !FDataLink.DataSourceFixed || (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 ) FDataLink.DataSource = Value;
      if ( Value != null ) Value.FreeNotification(this);
    }
    internal void SetReadOnly( bool Value ) {
      FDataLink.ReadOnly = Value;
    }
    /// <summary>
    /// Switching AutoDisplay on loads a pending blob at once; switching it off leaves the current
    /// text as is.
    /// </summary>
    internal void SetAutoDisplay( bool Value ) {
      if ( FAutoDisplay != Value ) {
        FAutoDisplay = Value;
        if ( Value ) LoadMemo();
      }
    }
    /// <summary>
    /// On a focus change for a non-blob field or no field, the link is reset so the value is shown
    /// again in the form DataChange picks for the new FFocused. Blob memos are not reset, so loaded
    /// blob text is not reloaded just by moving focus.
    /// </summary>
    internal void SetFocused( bool Value ) {
      if ( FFocused != Value ) {
        FFocused = Value;
        if ( FDataLink.Field == null || !FDataLink.Field.IsBlob() ) FDataLink.Reset();
      }
    }
    /// <summary>
    /// Called by the link when the record is written: copies the memo text into the field's Text.
    /// It uses Field without a null test.
    /// </summary>
    internal void UpdateData( object Sender ) {
      FDataLink.Field.Text = Text;
    }
    /// <summary>
    /// Clipboard cut, paste and undo put the dataset into edit mode before the default handler
    /// changes the text. The message is boxed into an object for DefaultHandler and copied back so
    /// any result it sets is returned.
    /// </summary>
    [MessageMethodAttribute(Units.Messages.WM_CUT)]
    public virtual void WMCut( ref TMessage Message ) {
      FDataLink.Edit();
      object Msg = Message;
      DefaultHandler(ref Msg);
      Message = (TMessage)Msg;
    }
    [MessageMethodAttribute(Units.Messages.WM_PASTE)]
    [UIPermissionAttribute(SecurityAction.LinkDemand, Clipboard = UIPermissionClipboard.AllClipboard)]
    public virtual void WMPaste( ref TMessage Message ) {
      FDataLink.Edit();
      object Msg = Message;
      DefaultHandler(ref Msg);
      Message = (TMessage)Msg;
    }
    [MessageMethodAttribute(Units.Messages.WM_UNDO)]
    public virtual void WMUndo( ref TMessage Message ) {
      FDataLink.Edit();
      object Msg = Message;
      DefaultHandler(ref Msg);
      Message = (TMessage)Msg;
    }
    /// <summary>
    /// Marks the control focused before the base enter handling. On Far East locales, the edit box
    /// is made writable whenever the field can be modified, even if the memo is not loaded.
    /// </summary>
    [MessageMethodAttribute(Units.Controls.CM_ENTER)]
    public virtual void CMEnter( ref TWMNoParams Message ) {
      SetFocused(true);
      base.CMEnter(ref Message);
      if ( Units.SysUtils.SysLocale.FarEast && FDataLink.CanModify ) base.ReadOnly = false;
    }
    /// <summary>
    /// Writes the edited text to the record before leaving. If that throws, focus is put back and
    /// the exception is rethrown, so the unfocus step and base exit handling run only on success.
    /// </summary>
    [MessageMethodAttribute(Units.Controls.CM_EXIT)]
    public virtual void CMExit( ref TWMNoParams Message ) {
      try {
        FDataLink.UpdateRecord();
      }
      catch {
        SetFocus();
        throw;
      }
      SetFocused(false);
      base.CMExit(ref Message);
    }
    /// <summary>
    /// A double-click on an unloaded blob loads it instead of doing the normal double-click
    /// handling.
    /// </summary>
    [MessageMethodAttribute(Units.Messages.WM_LBUTTONDBLCLK)]
    public virtual void WMLButtonDblClk( ref TWMMouse Message ) {
      if ( !FMemoLoaded ) LoadMemo();
      else base.WMLButtonDblClk(ref Message);
    }
    /// <summary>
    /// Paints normally unless in copy mode. In copy mode, blob fields with AutoDisplay use AsString
    /// with line breaks made CRLF, blobs without it use "(label)", and other fields use
    /// DisplayText. With no field, S stays null.
    /// </summary>
    [MessageMethodAttribute(Units.Messages.WM_PAINT)]
    public virtual void WMPaint( ref TWMPaint Message ) {
      string S = null;
      if ( (ControlState & TControlState.csPaintCopy) == 0 ) base.WMPaint(ref Message);
      else {
        if ( FDataLink.Field != null ) {
          if ( FDataLink.Field.IsBlob() ) {
            if ( FAutoDisplay ) S = Units.SysUtils.AdjustLineBreaks(FDataLink.Field.AsString, TTextLineBreakStyle.tlbsCRLF);
            else S = Units.SysUtils.Format("(%s)", new object[]{FDataLink.Field.DisplayLabel});
          }
          else S = FDataLink.Field.DisplayText;
        }
        // The text is pushed into the paint control, and that control is asked to erase and paint
        // into the DC this message supplies, so its output lands on the caller's device context.
        Units.Messages.SendTextMessage(FPaintControl.Handle, Units.Messages.WM_SETTEXT, IntPtr.Zero, S);
        Units.Windows.SendMessage(FPaintControl.Handle, Units.Messages.WM_ERASEBKGND, Message.DC, IntPtr.Zero);
        Units.Windows.SendMessage(FPaintControl.Handle, Units.Messages.WM_PAINT, Message.DC, IntPtr.Zero);
      }
    }
    protected internal TDataLink GetDataLink() {
      TDataLink Result = null; Result = FDataLink;
      return Result;
    }

    TDataLink IDataControl.GetDataLink() {
      return GetDataLink();
    }
    /// <summary>
    /// The first Change after a load only sets FMemoLoaded; later ones tell the link the field was
    /// modified. For example, when LoadMemo assigns Lines.Text with the flag false, no Modified is
    /// sent; typing afterwards does send it.
    /// </summary>
    protected internal override void Change() {
      if ( FMemoLoaded ) FDataLink.Modified();
      FMemoLoaded = true;
      base.Change();
    }
    /// <summary>
    /// Delete and Shift+Insert (paste) change text without a character key, so they start edit mode
    /// here. This happens only once the memo is loaded.
    /// </summary>
    protected internal override void KeyDown( ref ushort Key, TShiftState Shift ) {
      base.KeyDown(ref Key, Shift);
      if ( FMemoLoaded ) if ( Key == Units.Windows.VK_DELETE || Key == Units.Windows.VK_INSERT && (Shift & TShiftState.ssShift) != 0 ) FDataLink.Edit();
    }
    /// <summary>
    /// Key handling after the base class has processed the key.
    /// </summary>
    protected internal override void KeyPress( ref char Key ) {
      base.KeyPress(ref Key);
      if ( FMemoLoaded ) {
        // Printable characters the field rejects beep and are replaced by '\0'. That value is
        // below ' ', so the default branch below then does not call Edit.
        if ( Key >= ' ' && FDataLink.Field != null && !FDataLink.Field.IsValidChar(Key) ) {
          Units.Windows.MessageBeep(0);
          Key = '\0';
        }
        switch (Key) {
          // Backspace, tab, line feed, Enter and the control codes 22 and 24 start edit mode,
          // since they can alter the text.
          case '\b': case '\t': case '\n': case '\r': case (char) 22: case (char) 24: FDataLink.Edit();
            break;
          // Escape resets the link, dropping pending changes to the field display.
          case (char) 27: FDataLink.Reset();
            break;
          default: if ( Key >= ' ' ) FDataLink.Edit(); break;
        }
      }
      else {
        // On an unloaded blob, Enter loads it and every key, Enter included, is swallowed, since
        // the placeholder text must not be edited.
        if ( Key == '\r' ) LoadMemo();
        Key = '\0';
      }
    }
    /// <summary>
    /// At design time, DataChange runs once after loading so the designer shows the field or the
    /// component name.
    /// </summary>
    protected internal override void Loaded() {
      base.Loaded();
      if ( (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 ) DataChange(this);
    }
    /// <summary>
    /// When the linked data source is removed, DataSource is cleared so the link keeps no reference
    /// to it. The FDataLink test covers calls made during or after Destroy.
    /// </summary>
    protected internal override void Notification( Component AComponent, TOperation Operation ) {
      base.Notification(AComponent, Operation);
      if ( Operation == TOperation.opRemove && FDataLink != null && Object.Equals((object)AComponent, (object)DataSource) ) DataSource = null;
    }
    /// <summary>
    /// Destroys the paint control's handle on creation, on a size or position change and on a font
    /// change, before the normal processing of the message.
    /// </summary>
    protected internal override void WndProc( ref TMessage Message ) {
      switch (Message.Msg) {
        case Units.Messages.WM_CREATE: case Units.Messages.WM_WINDOWPOSCHANGED: case Units.Controls.CM_FONTCHANGED:
          FPaintControl.DestroyHandle();
          break;
      }

      base.WndProc(ref Message);
    }


    /// <summary>
    /// Starts with a read-only edit box until a value is loaded, and marks the control replicatable
    /// so copy-mode painting applies.
    /// </summary>
    public TDBMemo( Component AOwner )
      : base(AOwner) {
        base.ReadOnly = true;
        ControlStyle |= TControlStyle.csReplicatable;
        FAutoDisplay = true;
        FDataLink = new TFieldDataLink();
        // Link callbacks: DataChange refreshes the text, EditingChange sets the read-only state,
        // and UpdateData writes text back to the field.
        FDataLink.Control = this;
        FDataLink.OnDataChange = new TNotifyEvent(DataChange);
        FDataLink.OnEditingChange = new TNotifyEvent(EditingChange);
        FDataLink.OnUpdateData = new TNotifyEvent(UpdateData);
        // Paint control for copy-mode drawing, using the "EDIT" window class.
        FPaintControl = new TPaintControl(this, "EDIT");
    }
    /// <summary>
    /// Disposed_ makes repeat calls do nothing. The paint control and data link are freed before
    /// base.Destroy, and FDataLink is set to null so later notifications skip it.
    /// </summary>
    public override void Destroy() {
      if ( !Disposed_ ) {
        FPaintControl.Free();
        FDataLink.Free();
        FDataLink = null;
        base.Destroy();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Base handling goes first; the data link is tried only if the base does not handle the action
    /// and the link still exists.
    /// </summary>
    public override bool ExecuteAction( TBasicAction Action ) {
      bool Result = false; Result = base.ExecuteAction(Action) || FDataLink != null && FDataLink.ExecuteAction(Action);
      return Result;
    }
    /// <summary>
    /// Loads only an unloaded blob field. On success FMemoLoaded becomes true. If EInvalidOperation
    /// is thrown, its message is shown in parentheses, for example "(msg)". Other exceptions
    /// propagate. EditingChange runs after either outcome to update the read-only state.
    /// </summary>
    public virtual void LoadMemo() {
      if ( !FMemoLoaded )
        if ( FDataLink.Field != null )
          if ( FDataLink.Field.IsBlob() ) {
            try {
              Lines.Text = FDataLink.Field.AsString;
              FMemoLoaded = true;
            }
            catch ( EInvalidOperation E ) {
              Lines.Text = Units.SysUtils.Format("(%s)", new object[]{E.Message});
            }
            EditingChange(this);
          }
    }
    /// <summary>
    /// Same order as ExecuteAction: the base first, then the data link if present.
    /// </summary>
    public override bool UpdateAction( TBasicAction Action ) {
      bool Result = false; Result = base.UpdateAction(Action) || FDataLink != null && FDataLink.UpdateAction(Action);
      return Result;
    }
    /// <summary>
    /// The field is passed to DBUseRightToLeftAlignment, which decides right-to-left alignment from
    /// this control and the field.
    /// </summary>
    public override bool UseRightToLeftAlignment() {
      bool Result = false; Result = Units.DBCtrls.DBUseRightToLeftAlignment(this, Field);
      return Result;
    }
    /// <summary>
    /// The field the link resolved. It is hidden from the property browser and has no setter;
    /// DataField selects it.
    /// </summary>
    [Browsable(false)]
    public TField Field {
      get {
        TField Result = null; Result = GetField();
        return Result;
      }
    }
    /// <summary>
    /// Republished inherited property. Like the other plain properties below, getter and setter
    /// pass straight to the base.
    /// </summary>
    [Browsable(true), DefaultValue((short)0)]
    public  TAlign Align {
      get {
        TAlign Result = default(TAlign); Result = base.Align;
        return Result;
      }
      set {
        base.Align = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  TAlignment Alignment {
      get {
        TAlignment Result = default(TAlignment); Result = base.Alignment;
        return Result;
      }
      set {
        base.Alignment = value;
      }
    }
    /// <summary>
    /// Anchors is exposed as get, set and stored methods that forward to the base; stored_Anchors
    /// asks the base whether the value is streamed. BiDiMode, Color, Ctl3D, Enabled, Font, ShowHint
    /// and Visible follow the same pattern.
    /// </summary>
    public  TAnchors get_Anchors() {
      TAnchors Result = default(TAnchors); Result = base.Anchors;
      return Result;
    }
    public  void set_Anchors( TAnchors Value )
{

    base.Anchors = Value;

}

    public  bool stored_Anchors()
{

    bool result;

    result = base.stored_Anchors();

    return result;
}
    /// <summary>
    /// The setter goes through SetAutoDisplay so turning it on loads a pending blob immediately.
    /// </summary>
    [Browsable(true), DefaultValue((short)(-1))]
    public bool AutoDisplay {
      get {
        bool Result = false; Result = FAutoDisplay;
        return Result;
      }
      set {
        SetAutoDisplay(value);
      }
    }
    [Browsable(true), DefaultValue((short)15)]
    public  TBevelEdges BevelEdges {
      get {
        TBevelEdges Result = default(TBevelEdges); Result = base.BevelEdges;
        return Result;
      }
      set {
        base.BevelEdges = value;
      }
    }
    [Browsable(true), DefaultValue((short)2)]
    public  TBevelCut BevelInner {
      get {
        TBevelCut Result = default(TBevelCut); Result = base.BevelInner;
        return Result;
      }
      set {
        base.BevelInner = value;
      }
    }
    [Browsable(true), DefaultValue((short)1)]
    public  TBevelCut BevelOuter {
      get {
        TBevelCut Result = default(TBevelCut); Result = base.BevelOuter;
        return Result;
      }
      set {
        base.BevelOuter = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  TBevelKind BevelKind {
      get {
        TBevelKind Result = default(TBevelKind); Result = base.BevelKind;
        return Result;
      }
      set {
        base.BevelKind = value;
      }
    }
    [Browsable(true), DefaultValue(1)]
    public  TBevelWidth BevelWidth {
      get {
        TBevelWidth Result = default(TBevelWidth); Result = base.BevelWidth;
        return Result;
      }
      set {
        base.BevelWidth = value;
      }
    }
    public  TBiDiMode get_BiDiMode() {
      TBiDiMode Result = default(TBiDiMode); Result = base.BiDiMode;
      return Result;
    }
    public  void set_BiDiMode( TBiDiMode Value )
{

    base.BiDiMode = Value;

}

    public  bool stored_BiDiMode()
{

    bool result;

    result = base.stored_BiDiMode();

    return result;
}
    [Browsable(true), DefaultValue((short)1)]
    public  TBorderStyle BorderStyle {
      get {
        TBorderStyle Result = default(TBorderStyle); Result = base.BorderStyle;
        return Result;
      }
      set {
        base.BorderStyle = value;
      }
    }
    public  TColor get_Color() {
      TColor Result = default(TColor); Result = base.Color;
      return Result;
    }
    public  void set_Color( TColor Value )
{

    base.Color = Value;

}

    public  bool stored_Color()
{

    bool result;

    result = base.stored_Color();

    return result;
}
    /// <summary>
    /// Forwards the size constraints object to the base.
    /// </summary>
    [Browsable(true)]
    public  TSizeConstraints Constraints {
      get {
        TSizeConstraints Result = null; Result = base.Constraints;
        return Result;
      }
      set {
        base.Constraints = value;
      }
    }
    public  bool get_Ctl3D()
{

    bool result;

    result = base.Ctl3D;

    return result;

}
    public  void set_Ctl3D( bool Value )
{

    base.Ctl3D = Value;

}

    public  bool stored_Ctl3D()
{

    bool result;

    result = base.stored_Ctl3D();

    return result;
}
    /// <summary>
    /// Reads and writes the link's FieldName.
    /// </summary>
    [Browsable(true)]
    public  string DataField {
      get {
        string Result = null; Result = GetDataField();
        return Result;
      }
      [param: In]
      set {
        SetDataField(value);
      }
    }
    /// <summary>
    /// The setter goes through SetDataSource, which handles loading-time fixing and free
    /// notification.
    /// </summary>
    [Browsable(true)]
    public TDataSource DataSource {
      get {
        TDataSource Result = null; Result = GetDataSource();
        return Result;
      }
      set {
        SetDataSource(value);
      }
    }
    [Browsable(true), DefaultValue((short)(-12))]
    public  TCursor DragCursor {
      get {
        TCursor Result = default(TCursor); Result = base.DragCursor;
        return Result;
      }
      set {
        base.DragCursor = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  TDragKind DragKind {
      get {
        TDragKind Result = default(TDragKind); Result = base.DragKind;
        return Result;
      }
      set {
        base.DragKind = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  TDragMode DragMode {
      get {
        TDragMode Result = default(TDragMode); Result = base.DragMode;
        return Result;
      }
      set {
        base.DragMode = value;
      }
    }
    public  bool get_Enabled() {
      bool Result = false; Result = base.Enabled;
      return Result;
    }
    public  void set_Enabled( bool Value )
{

    base.Enabled = Value;

}

    public  bool stored_Enabled()
{

    bool result;

    result = base.stored_Enabled();

    return result;
}
    public  TFont get_Font() {
      TFont Result = null; Result = base.Font;
      return Result;
    }
    public  void set_Font( TFont Value )
{

    base.Font = Value;

}

    public  bool stored_Font()
{

    bool result;

    result = base.stored_Font();

    return result;
}
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool HideSelection {
      get {
        bool Result = false; Result = base.HideSelection;
        return Result;
      }
      set {
        base.HideSelection = value;
      }
    }
    [Browsable(true), DefaultValue((short)3)]
    public  TImeMode ImeMode {
      get {
        TImeMode Result = default(TImeMode); Result = base.ImeMode;
        return Result;
      }
      set {
        base.ImeMode = value;
      }
    }
    [TImeName]
    [Browsable(true)]
    public  string ImeName {
      [return: TImeName]
      get {
        string Result = null; Result = base.ImeName;
        return Result;
      }
      [param: TImeName]
      set {
        base.ImeName = value;
      }
    }
    [Browsable(true), DefaultValue(0)]
    public  int MaxLength {
      get {
        int Result = 0; Result = base.MaxLength;
        return Result;
      }
      set {
        base.MaxLength = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool ParentBiDiMode {
      get {
        bool Result = false; Result = base.ParentBiDiMode;
        return Result;
      }
      set {
        base.ParentBiDiMode = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  bool ParentColor {
      get {
        bool Result = false; Result = base.ParentColor;
        return Result;
      }
      set {
        base.ParentColor = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool ParentCtl3D {
      get {
        bool Result = false; Result = base.ParentCtl3D;
        return Result;
      }
      set {
        base.ParentCtl3D = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool ParentFont {
      get {
        bool Result = false; Result = base.ParentFont;
        return Result;
      }
      set {
        base.ParentFont = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool ParentShowHint {
      get {
        bool Result = false; Result = base.ParentShowHint;
        return Result;
      }
      set {
        base.ParentShowHint = value;
      }
    }
    [Browsable(true)]
    public  TPopupMenu PopupMenu {
      get {
        TPopupMenu Result = null; Result = base.PopupMenu;
        return Result;
      }
      set {
        base.PopupMenu = value;
      }
    }
    /// <summary>
    /// Maps to the data link's ReadOnly. The inherited edit-box ReadOnly is separate and is set by
    /// EditingChange.
    /// </summary>
    [Browsable(true), DefaultValue((short)0)]
    public bool ReadOnly {
      get {
        bool Result = false; Result = GetReadOnly();
        return Result;
      }
      set {
        SetReadOnly(value);
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  TScrollStyle ScrollBars {
      get {
        TScrollStyle Result = default(TScrollStyle); Result = base.ScrollBars;
        return Result;
      }
      set {
        base.ScrollBars = value;
      }
    }
    public  bool get_ShowHint() {
      bool Result = false; Result = base.ShowHint;
      return Result;
    }
    public  void set_ShowHint( bool Value )
{

    base.ShowHint = Value;

}

    public  bool stored_ShowHint()
{

    bool result;

    result = base.stored_ShowHint();

    return result;
}
    [Browsable(true), DefaultValue((short)(-1))]
    public  TTabOrder TabOrder {
      get {
        TTabOrder Result = default(TTabOrder); Result = base.TabOrder;
        return Result;
      }
      set {
        base.TabOrder = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool TabStop {
      get {
        bool Result = false; Result = base.TabStop;
        return Result;
      }
      set {
        base.TabStop = value;
      }
    }
    public  bool get_Visible() {
      bool Result = false; Result = base.Visible;
      return Result;
    }
    public  void set_Visible( bool Value )
{

    base.Visible = Value;

}

    public  bool stored_Visible()
{

    bool result;

    result = base.stored_Visible();

    return result;
}
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool WantReturns {
      get {
        bool Result = false; Result = base.WantReturns;
        return Result;
      }
      set {
        base.WantReturns = value;
      }
    }
    [Browsable(true), DefaultValue((short)0)]
    public  bool WantTabs {
      get {
        bool Result = false; Result = base.WantTabs;
        return Result;
      }
      set {
        base.WantTabs = value;
      }
    }
    [Browsable(true), DefaultValue((short)(-1))]
    public  bool WordWrap {
      get {
        bool Result = false; Result = base.WordWrap;
        return Result;
      }
      set {
        base.WordWrap = value;
      }
    }
    /// <summary>
    /// Event accessors forward to the base handlers. MethodImplOptions.Synchronized makes each call
    /// hold a lock on this instance while it runs.
    /// </summary>
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnChange() {
      TNotifyEvent Result = null; Result = base.OnChange;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnChange( TNotifyEvent Value )
{

    base.OnChange = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnClick() {
      TNotifyEvent Result = null; Result = base.OnClick;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnClick( TNotifyEvent Value )
{

    base.OnClick = Value;

}

    [MethodImpl( MethodImplOptions.Synchronized)]
    public  bool stored_OnClick()
{

    bool result;

    result = base.stored_OnClick();

    return result;
}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TContextPopupEvent get_OnContextPopup() {
      TContextPopupEvent Result = default(TContextPopupEvent); Result = base.OnContextPopup;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnContextPopup( TContextPopupEvent Value )
{

    base.OnContextPopup = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnDblClick() {
      TNotifyEvent Result = null; Result = base.OnDblClick;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnDblClick( TNotifyEvent Value )
{

    base.OnDblClick = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TDragDropEvent get_OnDragDrop() {
      TDragDropEvent Result = null; Result = base.OnDragDrop;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnDragDrop( TDragDropEvent Value )
{

    base.OnDragDrop = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TDragOverEvent get_OnDragOver() {
      TDragOverEvent Result = null; Result = base.OnDragOver;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnDragOver( TDragOverEvent Value )
{

    base.OnDragOver = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TEndDragEvent get_OnEndDock() {
      TEndDragEvent Result = null; Result = base.OnEndDock;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnEndDock( TEndDragEvent Value )
{

    base.OnEndDock = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TEndDragEvent get_OnEndDrag() {
      TEndDragEvent Result = null; Result = base.OnEndDrag;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnEndDrag( TEndDragEvent Value )
{

    base.OnEndDrag = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnEnter() {
      TNotifyEvent Result = null; Result = base.OnEnter;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnEnter( TNotifyEvent Value )
{

    base.OnEnter = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnExit() {
      TNotifyEvent Result = null; Result = base.OnExit;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnExit( TNotifyEvent Value )
{

    base.OnExit = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TKeyEvent get_OnKeyDown() {
      TKeyEvent Result = null; Result = base.OnKeyDown;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnKeyDown( TKeyEvent Value )
{

    base.OnKeyDown = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TKeyPressEvent get_OnKeyPress() {
      TKeyPressEvent Result = null; Result = base.OnKeyPress;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnKeyPress( TKeyPressEvent Value )
{

    base.OnKeyPress = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TKeyEvent get_OnKeyUp() {
      TKeyEvent Result = null; Result = base.OnKeyUp;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnKeyUp( TKeyEvent Value )
{

    base.OnKeyUp = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TMouseActivateEvent get_OnMouseActivate() {
      TMouseActivateEvent Result = null; Result = base.OnMouseActivate;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseActivate( TMouseActivateEvent Value )
{

    base.OnMouseActivate = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TMouseEvent get_OnMouseDown() {
      TMouseEvent Result = null; Result = base.OnMouseDown;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseDown( TMouseEvent Value )
{

    base.OnMouseDown = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnMouseEnter() {
      TNotifyEvent Result = null; Result = base.OnMouseEnter;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseEnter( TNotifyEvent Value )
{

    base.OnMouseEnter = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TNotifyEvent get_OnMouseLeave() {
      TNotifyEvent Result = null; Result = base.OnMouseLeave;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseLeave( TNotifyEvent Value )
{

    base.OnMouseLeave = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TMouseMoveEvent get_OnMouseMove() {
      TMouseMoveEvent Result = null; Result = base.OnMouseMove;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseMove( TMouseMoveEvent Value )
{

    base.OnMouseMove = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TMouseEvent get_OnMouseUp() {
      TMouseEvent Result = null; Result = base.OnMouseUp;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnMouseUp( TMouseEvent Value )
{

    base.OnMouseUp = Value;

}
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TStartDockEvent get_OnStartDock() {
      TStartDockEvent Result = null; Result = base.OnStartDock;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnStartDock( TStartDockEvent Value )
{

    base.OnStartDock = Value;

}
    /// <summary>
    /// Last event pair: OnStartDrag, forwarded to the base like the other events.
    /// </summary>
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  TStartDragEvent get_OnStartDrag() {
      TStartDragEvent Result = null; Result = base.OnStartDrag;
      return Result;
    }
    [MethodImpl( MethodImplOptions.Synchronized)]
    public  void set_OnStartDrag( TStartDragEvent Value )
{

    base.OnStartDrag = Value;

}


  }
}
