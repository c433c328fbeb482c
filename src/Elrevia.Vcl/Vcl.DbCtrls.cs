/*
 * Shows a dataset field as a checked, unchecked or grayed check box and writes the user's choice
 * back to it. A TFieldDataLink joins the control to its data source. The link invokes DataChange
 * through OnDataChange, and that maps the field to a box state through GetFieldState. It invokes
 * UpdateData through OnUpdateData, and that writes the state back as a boolean, a cleared value,
 * or the first entry of ValueChecked or ValueUnchecked. Toggle and KeyPress put the link into edit
 * mode on user input, and CMExit calls UpdateRecord before focus can leave. Most other members
 * only republish base-class properties and events.
 */
namespace Elrevia.Vcl {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
[TUnitName("Elrevia.Vcl.DBCtrls")]
public class TDBCheckBox
 : TCustomCheckBox, IDataControl {
  /// <summary>
  /// Created in the constructor and set to null in Destroy, which is why Notification,
  /// ExecuteAction and UpdateAction test it for null before use.
  /// </summary>
  internal TFieldDataLink FDataLink;
  /// <summary>
  /// List of field texts that count as checked. Only its first entry is written back by UpdateData.
  /// </summary>
  internal string FValueCheck;
  internal string FValueUncheck;
  /// <summary>
  /// Hidden button used only to draw this control when it is painted as a copy (csPaintCopy). Its
  /// handle is dropped in WndProc whenever size, text or font may have changed.
  /// </summary>
  internal TPaintControl FPaintControl;
  /// <summary>
  /// Runs whenever the link reports new data and recomputes the box state from the current field
  /// value.
  /// </summary>
  internal void DataChange(object Sender) {
    State = GetFieldState();
  }
  internal string GetDataField() {
    string Result = FDataLink.FieldName;
    
    return Result;
  }
  internal TDataSource GetDataSource() {
    TDataSource Result = FDataLink.DataSource;
    
    return Result;
  }
  internal TField GetField() {
    TField Result = FDataLink.Field;
    
    return Result;
  }
  /// <summary>
  /// Order of checks: no field gives unchecked, a null value gives grayed, a boolean field maps
  /// directly, and any other type is matched by its text. The text is tested against the checked
  /// list first, so if both lists contain it the result is checked. If neither list contains it the
  /// box stays grayed.
  /// </summary>
  internal TCheckBoxState GetFieldState() {
    TCheckBoxState Result;
    if ((! Object.ReferenceEquals(FDataLink.Field, null)) ) {
      if (FDataLink.Field.IsNull) {
        return TCheckBoxState.cbGrayed;
      } else
      if (FDataLink.Field.DataType == TFieldType.ftBoolean) {
        if (FDataLink.Field.AsBoolean) {
          return TCheckBoxState.cbChecked;
        } else {
          return TCheckBoxState.cbUnchecked;
        }
      } else {
        // Starts as grayed so that text matching neither list leaves the box in the indeterminate
        // state.
        Result         = TCheckBoxState.cbGrayed;
        string Text = FDataLink.Field.Text;
        if (ValueMatch(FValueCheck, Text)) {
          Result = TCheckBoxState.cbChecked;
        } else
        if (ValueMatch(FValueUncheck, Text)) {
          Result = TCheckBoxState.cbUnchecked;
        }
      }
    } else {
      // With no bound field the box shows unchecked rather than grayed.
      Result = TCheckBoxState.cbUnchecked;
    }
    return Result;
  }
  internal bool GetReadOnly() {
    bool Result = FDataLink.ReadOnly;
    
    return Result;
  }
  internal void SetDataField([In] string Value) {
    FDataLink.FieldName = Value;
  }
  internal void SetDataSource(TDataSource Value) {
    // The assignment is skipped only while the component is loading and the link's data source is
    // fixed. Outside loading, or when not fixed, the new source is always taken.
    if (! FDataLink.DataSourceFixed || (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) {
      FDataLink.DataSource = Value;
    }
    // Registers for a removal notice so that Notification can clear DataSource if that component
    // is freed.
    if (! Object.ReferenceEquals(Value, null)) {
      Value.FreeNotification(this);
    }
  }
  internal void SetReadOnly(bool Value) {
    FDataLink.ReadOnly = Value;
  }
  /// <summary>
  /// Calls DataChange right away so that the box reflects the new list against the current field
  /// value.
  /// </summary>
  internal void SetValueCheck([In] string Value) {
    FValueCheck = Value;
    DataChange(this);
  }
  internal void SetValueUncheck([In] string Value) {
    FValueUncheck = Value;
    DataChange(this);
  }
  /// <summary>
  /// Writes the box state into the field. Grayed clears the field, and a boolean field receives
  /// Checked directly. Any other type receives text taken from ValueChecked or ValueUnchecked.
  /// </summary>
  internal void UpdateData(object Sender) {
    if (State == TCheckBoxState.cbGrayed) {
      FDataLink.Field.Clear();
    } else
    if (FDataLink.Field.DataType == TFieldType.ftBoolean) {
      FDataLink.Field.AsBoolean = Checked;
    } else {
      string v = ((Checked) ? FValueCheck: FValueUncheck);
      // Starting at position 1, one ExtractFieldName call reads only the first entry of the chosen
      // list. That entry is what is stored, even when the list holds several accepted texts.
      int i = 1;
      FDataLink.Field.Text = Elrevia.Vcl.Units.Db.ExtractFieldName(v, ref i);
    }
  }
  /// <summary>
  /// Returns true when Value equals any entry of ValueList under CompareText. A null or empty list
  /// returns false without looping.
  /// </summary>
  internal bool ValueMatch([In] string ValueList, [In] string Value) {
    bool Result;
    Result  = false;
    int i = 1;
    // The loop relies on ExtractFieldName advancing i past each entry it returns. Once i passes
    // the list length, every entry has been tried.
    while ((i <= (ValueList == null ? 0 : ValueList.Length))) {
      if ((Elrevia.Vcl.Units.SysUtils.CompareText(Elrevia.Vcl.Units.Db.ExtractFieldName(ValueList, ref i), Value) == 0)) {
        return true;
      }
    }
    return Result;
  }
  [MessageMethod((int)0x000F)]
  public virtual void WMPaint(ref TWMPaint Message) {
    if ((ControlState & TControlState.csPaintCopy) == 0) {
      base.WMPaint(ref Message);
    } else {
      // Sends the TCheckBoxState ordinal as the check value, so the button's check state follows
      // the enum's numeric order.
      Elrevia.Vcl.Units.Windows.SendMessage(FPaintControl.Handle, Elrevia.Vcl.Units.Messages.BM_SETCHECK, new IntPtr((int) GetFieldState()), IntPtr.Zero);
      Elrevia.Vcl.Units.Windows.SendMessage(FPaintControl.Handle, Elrevia.Vcl.Units.Messages.WM_PAINT, Message.DC, IntPtr.Zero);
    }
  }
  [MessageMethod((int)0xB01B)]
  public virtual void CMExit(ref TWMNoParams Message) {
    try {
      FDataLink.UpdateRecord();
    } catch(Exception E) {
      System.Object ExceptObj = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
      Elrevia.Delphi.Units.System.ExceptionObject = ExceptObj;
      this.SetFocus();
      throw;
    }
    base.CMExit(ref Message);
  }
  protected internal TDataLink GetDataLink() {
    TDataLink  Result = FDataLink;
    
    return Result;
  }
  TDataLink IDataControl.GetDataLink() {
    return this.GetDataLink();
    
  }
  /// <summary>
  /// The box changes only if the link can enter edit mode. Modified is then called so the change is
  /// posted later through UpdateData.
  /// </summary>
  protected internal override void Toggle() {
    if (FDataLink.Edit()) {
      base.Toggle();
      FDataLink.Modified();
    }
  }
  /// <summary>
  /// The base handler runs first. The first two listed character codes put the link into edit mode
  /// so the following toggle can change the field. The last code calls Reset on the link, which
  /// discards the pending edit.
  /// </summary>
  protected internal override void KeyPress(ref char Key) {
    base.KeyPress(ref Key);
    switch (Key) {
      case (char)8:
      case (char)32: {
        FDataLink.Edit();
        break;
      }
      case (char)27: {
        FDataLink.Reset();
        break;
      }
    }
  }
  /// <summary>
  /// When the bound data source is removed, DataSource is cleared so the link does not keep a
  /// reference to a freed component. The FDataLink check covers notifications that arrive after
  /// Destroy has nulled it.
  /// </summary>
  protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
    base.Notification(AComponent, Operation);
    if (Operation == TOperation.opRemove)
    if (! Object.ReferenceEquals(FDataLink, null))
    if (Object.Equals(AComponent, DataSource)) {
      DataSource = null;
    }
  }
  /// <summary>
  /// Creation, position, text and font messages discard the hidden paint control's handle before
  /// normal processing, so copy painting does not reuse a handle made before the change.
  /// </summary>
  protected internal override void WndProc(ref TMessage Message) {
    if (Message.Msg == Elrevia.Vcl.Units.Messages.WM_CREATE || Message.Msg == Elrevia.Vcl.Units.Messages.WM_WINDOWPOSCHANGED || Message.Msg == Elrevia.Vcl.Units.Messages.CM_TEXTCHANGED || Message.Msg == Elrevia.Vcl.Units.Messages.CM_FONTCHANGED) {
      FPaintControl.DestroyHandle();
    }
    base.WndProc(ref Message);
  }
  /// <summary>
  /// csReplicatable allows the control to be painted as a copy, which is what WMPaint's copy branch
  /// serves. The default check and uncheck texts come from resource strings. The link's data-change
  /// and update callbacks are wired to this instance before any data source is set.
  /// </summary>
  public TDBCheckBox(System.ComponentModel.Component AOwner)
  : base(AOwner) {
    ControlStyle = ControlStyle | TControlStyle.csReplicatable;
    State = TCheckBoxState.cbUnchecked;
    FValueCheck = Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:STextTrue");
    FValueUncheck = Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:STextFalse");
    FDataLink = new TFieldDataLink();
    FDataLink.Control = this;
    FDataLink.OnDataChange = this.DataChange;
    FDataLink.OnUpdateData = this.UpdateData;
    FPaintControl = new TPaintControl(this, "BUTTON");
    FPaintControl.Ctl3DButton = true;
  }
  /// <summary>
  /// Disposed_ makes repeated calls no-ops. The paint control and data link are freed before the
  /// base teardown, and FDataLink is nulled so later notifications skip it.
  /// </summary>
  public override void Destroy() {
    if (! Disposed_) {
      FPaintControl.Free();
      FDataLink.Free();
      FDataLink = null;
      base.Destroy();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// The base class gets the first chance. The data link is asked only when the base did not handle
  /// the action and the link still exists.
  /// </summary>
  public override bool ExecuteAction(TBasicAction Action) {
    return base.ExecuteAction(Action) || ((! Object.ReferenceEquals(FDataLink, null)) && FDataLink.ExecuteAction(Action));
  }
  /// <summary>
  /// Same order as ExecuteAction: base first, then the data link if it still exists.
  /// </summary>
  public override bool UpdateAction(TBasicAction Action) {
    return base.UpdateAction(Action) || ((! Object.ReferenceEquals(FDataLink, null)) && FDataLink.UpdateAction(Action));
  }
  /// <summary>
  /// Right-to-left alignment is decided by DBUseRightToLeftAlignment from the bound field as well
  /// as from this control.
  /// </summary>
  public override bool UseRightToLeftAlignment() {
    bool Result = Elrevia.Vcl.Units.DBCtrls.DBUseRightToLeftAlignment(this, Field);
    
    return Result;
  }
  public bool get_Checked() {
    bool Result = base.Checked;
    
    return Result;
  }
  public void set_Checked(bool Value) {
    base.Checked = Value;
  }
  /// <summary>
  /// The get_, set_ and stored_ triples here and below pass straight through to the base class,
  /// with no data-link involvement.
  /// </summary>
  public bool stored_Checked() {
    bool Result = base.stored_Checked();
    
    return Result;
  }
  /// <summary>
  /// Read-only view of the link's field. It is null when no field is bound, which GetFieldState
  /// treats as unchecked.
  /// </summary>
  [Browsable(false)]
  public TField Field {
    get {
      TField Result = GetField();
      
      return Result;
    }
  }
  /// <summary>
  /// Written by DataChange on every data change, so a value set here directly is overwritten by the
  /// next field update.
  /// </summary>
  [Browsable(false)]
  public TCheckBoxState State {
    get {
      TCheckBoxState Result = base.State;
      
      return Result;
    }
    set {
      base.State = value;
    }
  }
  [Browsable(true)]
  public TBasicAction Action {
    get {
      TBasicAction Result = base.Action;
      
      return Result;
    }
    set {
      base.Action = value;
    }
  }
  [Browsable(true), DefaultValue( (short) 0 )]
  public TAlign Align {
    get {
      TAlign Result = base.Align;
      
      return Result;
    }
    set {
      base.Align = value;
    }
  }
  [Browsable(true), DefaultValue( (short) 1 )]
  public TLeftRight Alignment {
    get {
      TLeftRight Result = base.Alignment;
      
      return Result;
    }
    set {
      base.Alignment = value;
    }
  }
  [DefaultValue( (short) 0 ), Browsable(true)]
  public bool AllowGrayed {
    get {
      bool Result = base.AllowGrayed;
      
      return Result;
    }
    set {
      base.AllowGrayed = value;
    }
  }
  public TAnchors get_Anchors() {
    TAnchors Result = base.Anchors;
    
    return Result;
  }
  public void set_Anchors(TAnchors Value) {
    base.Anchors = Value;
  }
  public bool stored_Anchors() {
    bool Result = base.stored_Anchors();
    
    return Result;
  }
  public TBiDiMode get_BiDiMode() {
    TBiDiMode Result = base.BiDiMode;
    
    return Result;
  }
  public void set_BiDiMode(TBiDiMode Value) {
    base.BiDiMode = Value;
  }
  public bool stored_BiDiMode() {
    bool Result = base.stored_BiDiMode();
    
    return Result;
  }
  [return: TCaption]
  public string get_Caption() {
    string Result = base.Caption;
    
    return Result;
  }
  public void set_Caption([In][TCaption] string Value) {
    base.Caption = Value;
  }
  public bool stored_Caption() {
    bool Result = base.stored_Caption();
    
    return Result;
  }
  public TColor get_Color() {
    TColor Result = base.Color;
    
    return Result;
  }
  public void set_Color(TColor Value) {
    base.Color = Value;
  }
  public bool stored_Color() {
    bool Result = base.stored_Color();
    
    return Result;
  }
  [Browsable(true)]
  public TSizeConstraints Constraints {
    get {
      TSizeConstraints Result = base.Constraints;
      
      return Result;
    }
    [param: In]
    set {
      base.Constraints = value;
    }
  }
  public bool get_Ctl3D() {
    bool Result = base.Ctl3D;
    
    return Result;
  }
  public void set_Ctl3D(bool Value) {
    base.Ctl3D = Value;
  }
  public bool stored_Ctl3D() {
    bool Result = base.stored_Ctl3D();
    
    return Result;
  }
  /// <summary>
  /// Sets the field name on the link. It does not refresh State itself.
  /// </summary>
  [Browsable(true)]
  public string DataField {
    get {
      string Result = GetDataField();
      
      return Result;
    }
    [param: In]
    set {
      SetDataField(value);
    }
  }
  /// <summary>
  /// Goes through SetDataSource, so the loading rule and the free-notification registration apply
  /// to every assignment.
  /// </summary>
  [Browsable(true)]
  public TDataSource DataSource {
    get {
      TDataSource Result = GetDataSource();
      
      return Result;
    }
    set {
      SetDataSource(value);
    }
  }
  [Browsable(true), DefaultValue( (short)-12 )]
  public TCursor DragCursor {
    get {
      TCursor Result = base.DragCursor;
      
      return Result;
    }
    set {
      base.DragCursor = value;
    }
  }
  [Browsable(true), DefaultValue( (short) 0 )]
  public TDragKind DragKind {
    get {
      TDragKind Result = base.DragKind;
      
      return Result;
    }
    set {
      base.DragKind = value;
    }
  }
  [Browsable(true), DefaultValue( (short) 0 )]
  public TDragMode DragMode {
    get {
      TDragMode Result = base.DragMode;
      
      return Result;
    }
    set {
      base.DragMode = value;
    }
  }
  public bool get_Enabled() {
    bool Result = base.Enabled;
    
    return Result;
  }
  public void set_Enabled(bool Value) {
    base.Enabled = Value;
  }
  public bool stored_Enabled() {
    bool Result = base.stored_Enabled();
    
    return Result;
  }
  public TFont get_Font() {
    TFont Result = base.Font;
    
    return Result;
  }
  public void set_Font(TFont Value) {
    base.Font = Value;
  }
  public bool stored_Font() {
    bool Result = base.stored_Font();
    
    return Result;
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public bool ParentBiDiMode {
    get {
      bool Result = base.ParentBiDiMode;
      
      return Result;
    }
    set {
      base.ParentBiDiMode = value;
    }
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public bool ParentColor {
    get {
      bool Result = base.ParentColor;
      
      return Result;
    }
    set {
      base.ParentColor = value;
    }
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public bool ParentCtl3D {
    get {
      bool Result = base.ParentCtl3D;
      
      return Result;
    }
    set {
      base.ParentCtl3D = value;
    }
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public bool ParentFont {
    get {
      bool Result = base.ParentFont;
      
      return Result;
    }
    set {
      base.ParentFont = value;
    }
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public bool ParentShowHint {
    get {
      bool Result = base.ParentShowHint;
      
      return Result;
    }
    set {
      base.ParentShowHint = value;
    }
  }
  [Browsable(true)]
  public TPopupMenu PopupMenu {
    get {
      TPopupMenu Result = base.PopupMenu;
      
      return Result;
    }
    set {
      base.PopupMenu = value;
    }
  }
  /// <summary>
  /// Stored on the data link rather than on the control.
  /// </summary>
  [DefaultValue( (short)0 ), Browsable(true)]
  public bool ReadOnly {
    get {
      bool Result = GetReadOnly();
      
      return Result;
    }
    set {
      SetReadOnly(value);
    }
  }
  public bool get_ShowHint() {
    bool Result = base.ShowHint;
    
    return Result;
  }
  public void set_ShowHint(bool Value) {
    base.ShowHint = Value;
  }
  public bool stored_ShowHint() {
    bool Result = base.stored_ShowHint();
    
    return Result;
  }
  [Browsable(true), DefaultValue( (short)-1 )]
  public TTabOrder TabOrder {
    get {
      TTabOrder Result = base.TabOrder;
      
      return Result;
    }
    set {
      base.TabOrder = value;
    }
  }
  [DefaultValue( (short)-1 ), Browsable(true)]
  public bool TabStop {
    get {
      bool Result = base.TabStop;
      
      return Result;
    }
    set {
      base.TabStop = value;
    }
  }
  /// <summary>
  /// Setting either value list immediately re-evaluates the box against the current field value
  /// through DataChange.
  /// </summary>
  [Browsable(true)]
  public string ValueChecked {
    get {
      string Result = FValueCheck;
      
      return Result;
    }
    [param: In]
    set {
      SetValueCheck(value);
    }
  }
  [Browsable(true)]
  public string ValueUnchecked {
    get {
      string Result = FValueUncheck;
      
      return Result;
    }
    [param: In]
    set {
      SetValueUncheck(value);
    }
  }
  public bool get_Visible() {
    bool Result = base.Visible;
    
    return Result;
  }
  public void set_Visible(bool Value) {
    base.Visible = Value;
  }
  public bool stored_Visible() {
    bool Result = base.stored_Visible();
    
    return Result;
  }
  [Browsable(true), DefaultValue( (short) 0 )]
  public bool WordWrap {
    get {
      bool Result = base.WordWrap;
      
      return Result;
    }
    [param: In]
    set {
      base.WordWrap = value;
    }
  }
  /// <summary>
  /// Synchronized on an instance method locks on the instance, so this and the other event
  /// accessors below serialize on the control object.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TNotifyEvent get_OnClick() {
    TNotifyEvent Result = base.OnClick;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnClick(TNotifyEvent Value) {
    base.OnClick = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public bool stored_OnClick() {
    bool Result = base.stored_OnClick();
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TContextPopupEvent get_OnContextPopup() {
    TContextPopupEvent Result = base.OnContextPopup;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnContextPopup(TContextPopupEvent Value) {
    base.OnContextPopup = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TDragDropEvent get_OnDragDrop() {
    TDragDropEvent Result = base.OnDragDrop;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnDragDrop(TDragDropEvent Value) {
    base.OnDragDrop = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TDragOverEvent get_OnDragOver() {
    TDragOverEvent Result = base.OnDragOver;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnDragOver(TDragOverEvent Value) {
    base.OnDragOver = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TEndDragEvent get_OnEndDock() {
    TEndDragEvent Result = base.OnEndDock;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnEndDock(TEndDragEvent Value) {
    base.OnEndDock = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TEndDragEvent get_OnEndDrag() {
    TEndDragEvent Result = base.OnEndDrag;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnEndDrag(TEndDragEvent Value) {
    base.OnEndDrag = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TNotifyEvent get_OnEnter() {
    TNotifyEvent Result = base.OnEnter;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnEnter(TNotifyEvent Value) {
    base.OnEnter = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TNotifyEvent get_OnExit() {
    TNotifyEvent Result = base.OnExit;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnExit(TNotifyEvent Value) {
    base.OnExit = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TKeyEvent get_OnKeyDown() {
    TKeyEvent Result = base.OnKeyDown;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnKeyDown(TKeyEvent Value) {
    base.OnKeyDown = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TKeyPressEvent get_OnKeyPress() {
    TKeyPressEvent Result = base.OnKeyPress;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnKeyPress(TKeyPressEvent Value) {
    base.OnKeyPress = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TKeyEvent get_OnKeyUp() {
    TKeyEvent Result = base.OnKeyUp;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnKeyUp(TKeyEvent Value) {
    base.OnKeyUp = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TMouseActivateEvent get_OnMouseActivate() {
    TMouseActivateEvent Result = base.OnMouseActivate;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseActivate(TMouseActivateEvent Value) {
    base.OnMouseActivate = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TMouseEvent get_OnMouseDown() {
    TMouseEvent Result = base.OnMouseDown;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseDown(TMouseEvent Value) {
    base.OnMouseDown = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TNotifyEvent get_OnMouseEnter() {
    TNotifyEvent Result = base.OnMouseEnter;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseEnter(TNotifyEvent Value) {
    base.OnMouseEnter = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TNotifyEvent get_OnMouseLeave() {
    TNotifyEvent Result = base.OnMouseLeave;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseLeave(TNotifyEvent Value) {
    base.OnMouseLeave = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TMouseMoveEvent get_OnMouseMove() {
    TMouseMoveEvent Result = base.OnMouseMove;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseMove(TMouseMoveEvent Value) {
    base.OnMouseMove = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TMouseEvent get_OnMouseUp() {
    TMouseEvent Result = base.OnMouseUp;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnMouseUp(TMouseEvent Value) {
    base.OnMouseUp = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TStartDockEvent get_OnStartDock() {
    TStartDockEvent Result = base.OnStartDock;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnStartDock(TStartDockEvent Value) {
    base.OnStartDock = Value;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TStartDragEvent get_OnStartDrag() {
    TStartDragEvent Result = base.OnStartDrag;
    
    return Result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnStartDrag(TStartDragEvent Value) {
    base.OnStartDrag = Value;
  }
  /// <summary>
  /// Forces the DBCtrls unit's class constructor to run before this type is first used.
  /// </summary>
  static TDBCheckBox() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
  }
}
}
