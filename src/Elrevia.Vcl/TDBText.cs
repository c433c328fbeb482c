/*
 * Shows the display text of one dataset field as a label. The constructor creates a field data
 * link owned by the control and points its change callback at DataChange, which copies the field's
 * text into Caption. DataSource and DataField are stored in the link rather than in the control.
 * SetDataSource registers for free notification so that Notification can clear the source when
 * that component is removed. Destroy frees the link before the base teardown, and most members
 * below only forward to the inherited label or control members.
 */
using System;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Elrevia.Vcl
{
  [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
  public class TDBText : TCustomLabel, IDataControl
  {
    /// <summary>
    /// Created in the constructor and freed in Destroy, which leaves it null. That is why
    /// Notification, ExecuteAction and UpdateAction test it for null before use, while the other
    /// members assume it exists.
    /// </summary>
    internal Elrevia.Vcl.TFieldDataLink FDataLink;
    
    /// <summary>
    /// The link calls this as its OnDataChange handler, and Loaded calls it at design time. It
    /// stores the text in Caption, so the label keeps that text until the next change. At run time
    /// with no field bound, Caption becomes an empty string.
    /// </summary>
    internal void DataChange(object Sender)
    {
      Caption = GetFieldText();
    }
    
    internal string GetDataField()
    {
      string Result;
      
      Result = FDataLink.FieldName;
      
      return Result;
    }
    
    internal Elrevia.Vcl.TDataSource GetDataSource()
    {
      Elrevia.Vcl.TDataSource Result;
      
      Result = FDataLink.DataSource;
      
      return Result;
    }
    
    internal Elrevia.Vcl.TField GetField()
    {
      Elrevia.Vcl.TField Result;
      
      Result = FDataLink.Field;
      
      return Result;
    }
    
    /// <summary>
    /// There are three outcomes. A bound field gives its DisplayText. With no field at design time,
    /// the component's Name is shown so the control stays visible in the designer. With no field at
    /// run time, the result is an empty string. For example, an unbound control named DBText1 shows
    /// "DBText1" in the designer and nothing when the program runs.
    /// </summary>
    internal string GetFieldText()
    {
      string Result;
      
      if (FDataLink.Field != null)
        Result = FDataLink.Field.DisplayText;
      else
      {
        // Bit test on the component state set: any nonzero result means the designing flag is
        // present.
        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
          Result = TComponentHelper.get_Name(this);
        else
          Result = "";
      }
      
      return Result;
    }
    
    /// <summary>
    /// Only the name is stored here. Resolving the name to a TField object is left to the link, and
    /// Field reads the result back.
    /// </summary>
    internal void SetDataField([In] string Value)
    {
      FDataLink.FieldName = Value;
    }
    
    /// <summary>
    /// While the link's data source is fixed and the component is being loaded, the assignment is
    /// skipped, so a value read during loading cannot replace the fixed source. Outside loading, or
    /// when the source is not fixed, the value is always assigned.
    /// </summary>
    internal void SetDataSource(Elrevia.Vcl.TDataSource Value)
    {
      if ((FDataLink.DataSourceFixed == false) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0))
        FDataLink.DataSource = Value;
      // Free notification is requested even when the assignment above was skipped. It lets
      // Notification react when this source component is removed.
      if (Value != null)
        Value.FreeNotification(this);
    }
    
    protected internal Elrevia.Vcl.TDataLink GetDataLink()
    {
      Elrevia.Vcl.TDataLink Result;
      
      Result = FDataLink;
      
      return Result;
    }
    
    /// <summary>
    /// The explicit interface member returns the same link object as the protected method, so
    /// interface callers and derived classes see one link.
    /// </summary>
    Elrevia.Vcl.TDataLink Elrevia.Vcl.IDataControl.GetDataLink()
    {
      
      return this.GetDataLink();
    }
    
    /// <summary>
    /// When the control is painted as a copy, the text is read from the field at paint time instead
    /// of from the stored Caption. The constructor's csReplicatable style is what allows such
    /// copies.
    /// </summary>
    protected internal override string GetLabelText()
    {
      string Result;
      
      if ((ControlState & TControlState.csPaintCopy) != 0)
        Result = GetFieldText();
      else
        Result = Caption;
      
      return Result;
    }
    
    /// <summary>
    /// Base loading runs first so the component finishes loading before the text is filled. At run
    /// time this does nothing extra; the caption waits for the link's own change callback.
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
        DataChange(this);
    }
    
    /// <summary>
    /// The base handler runs first. The clearing step applies only to a removal of the component
    /// that is the current DataSource. It is skipped when the link is already gone.
    /// </summary>
    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if ((Operation == TOperation.opRemove) && (FDataLink != null) && object.Equals(AComponent, DataSource))
        DataSource = null;
    }
    
    /// <summary>
    /// Nothing happens unless the value actually changes. Turning AutoSize off is always passed to
    /// the base. Turning it on while the link's source is fixed reports a database error with a
    /// resource message, and if that call raises, base.SetAutoSize is never reached.
    /// </summary>
    protected internal override void SetAutoSize(bool Value)
    {
      if (AutoSize != Value)
      {
        if ((Value) && (FDataLink.DataSourceFixed))
          Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.VDBConsts), "Elrevia.Vcl.VDBConsts:SDataSourceFixed"), null);
        base.SetAutoSize(Value);
      }
    }
    
    /// <summary>
    /// The base constructor runs before this body, and the link is created only after AutoSize and
    /// ShowAccelChar are set. Once the link exists, Control ties it to this label and OnDataChange
    /// routes its changes into DataChange. With ShowAccelChar off, an ampersand in field text is
    /// drawn literally instead of marking an accelerator.
    /// </summary>
    public TDBText(Component AOwner) : base(AOwner)
    {
      ControlStyle |= TControlStyle.csReplicatable;
      AutoSize = false;
      ShowAccelChar = false;
      FDataLink = new TFieldDataLink();
      FDataLink.Control = this;
      FDataLink.OnDataChange = DataChange;
    }
    
    /// <summary>
    /// The Disposed_ flag makes repeated calls do nothing. The link is freed before base.Destroy
    /// and the flag is set last.
    /// </summary>
    public override void Destroy()
    {
      if (Disposed_ == false)
      {
        // FreeAndNil takes an object reference, so the field is copied into an object-typed local
        // and read back afterward. Because the local is null after the call, the cast leaves
        // FDataLink null.
        object tempVar = FDataLink;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tempVar);
        FDataLink = tempVar as TFieldDataLink;
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// The base handler gets the action first, and the link is asked only when the base declines.
    /// Short-circuiting also keeps a null link from being called.
    /// </summary>
    public override bool ExecuteAction(TBasicAction Action)
    {
      bool Result;
      
      Result = (base.ExecuteAction(Action) || (FDataLink != null) && (FDataLink.ExecuteAction(Action)));
      
      return Result;
    }
    
    /// <summary>
    /// Follows the same order as ExecuteAction: the base is tried first, then the link if it
    /// exists.
    /// </summary>
    public override bool UpdateAction(TBasicAction Action)
    {
      bool Result;
      
      Result = (base.UpdateAction(Action) || (FDataLink != null) && (FDataLink.UpdateAction(Action)));
      
      return Result;
    }
    
    /// <summary>
    /// The decision is left to the shared DBCtrls helper, which receives this control and the bound
    /// field. The field is null when nothing is bound.
    /// </summary>
    public override bool UseRightToLeftAlignment()
    {
      bool Result;
      
      Result = Elrevia.Vcl.Units.DBCtrls.DBUseRightToLeftAlignment(this, Field);
      
      return Result;
    }
    
    /// <summary>
    /// Read-only and hidden from the property browser. It returns whatever field the link has
    /// resolved, or null when unbound.
    /// </summary>
    [Browsable(false)]
    public Elrevia.Vcl.TField Field
    {
      get
      {
        Elrevia.Vcl.TField Result = GetField();
        return Result;
      }
    }
    
    /// <summary>
    /// The redeclared properties from here on forward straight to the inherited ones. Each getter's
    /// initial value is always overwritten by the base value before it is returned. The
    /// DefaultValue attributes tell designers and serializers which value counts as the default.
    /// </summary>
    [DefaultValue((int)TAlign.alNone)]
    [Browsable(true)]
    public Elrevia.Vcl.TAlign Align
    {
      get
      {
        Elrevia.Vcl.TAlign Result = Elrevia.Vcl.TAlign.alTop;
        Result = base.Align;
        return Result;
      }
      set
      {
        base.Align = value;
      }
    }
    
    [DefaultValue((int)TAlignment.taLeftJustify)]
    [Browsable(true)]
    public Elrevia.Vcl.TAlignment Alignment
    {
      get
      {
        Elrevia.Vcl.TAlignment Result = Elrevia.Vcl.TAlignment.taCenter;
        Result = base.Alignment;
        return Result;
      }
      set
      {
        base.Alignment = value;
      }
    }
    
    public Elrevia.Vcl.TAnchors Anchors
    {
      get
      {
        Elrevia.Vcl.TAnchors Result = base.Anchors;
        return Result;
      }
      set
      {
        base.Anchors = value;
      }
    }
    
    /// <summary>
    /// Each stored_ method returns the base class's answer unchanged for the matching property,
    /// deciding whether its value is saved.
    /// </summary>
    public bool stored_Anchors()
    {
      bool Result;
      
      Result = base.stored_Anchors();
      
      return Result;
    }
    
    [DefaultValue(false)]
    [Browsable(true)]
    public bool AutoSize
    {
      get
      {
        bool Result = false;
        Result = base.AutoSize;
        return Result;
      }
      set
      {
        base.AutoSize = value;
      }
    }
    
    public Elrevia.Vcl.TBiDiMode BiDiMode
    {
      get
      {
        Elrevia.Vcl.TBiDiMode Result = Elrevia.Vcl.TBiDiMode.bdLeftToRight;
        Result = base.BiDiMode;
        return Result;
      }
      set
      {
        base.BiDiMode = value;
      }
    }
    
    public bool stored_BiDiMode()
    {
      bool Result;
      
      Result = base.stored_BiDiMode();
      
      return Result;
    }
    
    public Elrevia.Vcl.TColor Color
    {
      get
      {
        Elrevia.Vcl.TColor Result = base.Color;
        return Result;
      }
      set
      {
        base.Color = value;
      }
    }
    
    public bool stored_Color()
    {
      bool Result;
      
      Result = base.stored_Color();
      
      return Result;
    }
    
    [Browsable(true)]
    public Elrevia.Vcl.TSizeConstraints Constraints
    {
      get
      {
        Elrevia.Vcl.TSizeConstraints Result = base.Constraints;
        return Result;
      }
      [param: In]
      set
      {
        base.Constraints = value;
      }
    }
    
    /// <summary>
    /// Reads and writes go through the link's FieldName, so the control holds no copy of the name.
    /// </summary>
    [Browsable(true)]
    public string DataField
    {
      get
      {
        string Result = "";
        Result = GetDataField();
        return Result;
      }
      [param: In]
      set
      {
        SetDataField(value);
      }
    }
    
    /// <summary>
    /// Setting this follows SetDataSource's rules: the fixed-source check during loading and the
    /// free-notification registration.
    /// </summary>
    [Browsable(true)]
    public Elrevia.Vcl.TDataSource DataSource
    {
      get
      {
        Elrevia.Vcl.TDataSource Result = null;
        Result = GetDataSource();
        return Result;
      }
      set
      {
        SetDataSource(value);
      }
    }
    
    [DefaultValue((int)TCursor.crDrag)]
    [Browsable(true)]
    public Elrevia.Vcl.TCursor DragCursor
    {
      get
      {
        Elrevia.Vcl.TCursor Result = Elrevia.Vcl.TCursor.crDefault;
        Result = base.DragCursor;
        return Result;
      }
      set
      {
        base.DragCursor = value;
      }
    }
    
    [DefaultValue((int)TDragKind.dkDrag)]
    [Browsable(true)]
    public Elrevia.Vcl.TDragKind DragKind
    {
      get
      {
        Elrevia.Vcl.TDragKind Result = Elrevia.Vcl.TDragKind.dkDock;
        Result = base.DragKind;
        return Result;
      }
      set
      {
        base.DragKind = value;
      }
    }
    
    [DefaultValue((int)TDragMode.dmManual)]
    [Browsable(true)]
    public Elrevia.Vcl.TDragMode DragMode
    {
      get
      {
        Elrevia.Vcl.TDragMode Result = Elrevia.Vcl.TDragMode.dmAutomatic;
        Result = base.DragMode;
        return Result;
      }
      set
      {
        base.DragMode = value;
      }
    }
    
    [DefaultValue(true)]
    [Browsable(true)]
    public bool Enabled
    {
      get
      {
        bool Result = false;
        Result = base.Enabled;
        return Result;
      }
      set
      {
        base.Enabled = value;
      }
    }
    
    public bool stored_Enabled()
    {
      bool Result;
      
      Result = base.stored_Enabled();
      
      return Result;
    }
    
    public Elrevia.Vcl.TFont Font
    {
      get
      {
        Elrevia.Vcl.TFont Result = base.Font;
        return Result;
      }
      set
      {
        base.Font = value;
      }
    }
    
    public bool stored_Font()
    {
      bool Result;
      
      Result = base.stored_Font();
      
      return Result;
    }
    
    [DefaultValue(true)]
    [Browsable(true)]
    public bool ParentBiDiMode
    {
      get
      {
        bool Result = false;
        Result = base.ParentBiDiMode;
        return Result;
      }
      set
      {
        base.ParentBiDiMode = value;
      }
    }
    
    [DefaultValue(true)]
    [Browsable(true)]
    public bool ParentColor
    {
      get
      {
        bool Result = false;
        Result = base.ParentColor;
        return Result;
      }
      set
      {
        base.ParentColor = value;
      }
    }
    
    [DefaultValue(true)]
    [Browsable(true)]
    public bool ParentFont
    {
      get
      {
        bool Result = false;
        Result = base.ParentFont;
        return Result;
      }
      set
      {
        base.ParentFont = value;
      }
    }
    
    [DefaultValue(true)]
    [Browsable(true)]
    public bool ParentShowHint
    {
      get
      {
        bool Result = false;
        Result = base.ParentShowHint;
        return Result;
      }
      set
      {
        base.ParentShowHint = value;
      }
    }
    
    [Browsable(true)]
    public Elrevia.Vcl.TPopupMenu PopupMenu
    {
      get
      {
        Elrevia.Vcl.TPopupMenu Result = null;
        Result = base.PopupMenu;
        return Result;
      }
      set
      {
        base.PopupMenu = value;
      }
    }
    
    public bool Transparent
    {
      get
      {
        bool Result = false;
        Result = base.Transparent;
        return Result;
      }
      set
      {
        base.Transparent = value;
      }
    }
    
    public bool stored_Transparent()
    {
      bool Result;
      
      Result = base.stored_Transparent();
      
      return Result;
    }
    
    public bool ShowHint
    {
      get
      {
        bool Result = false;
        Result = base.ShowHint;
        return Result;
      }
      set
      {
        base.ShowHint = value;
      }
    }
    
    public bool stored_ShowHint()
    {
      bool Result;
      
      Result = base.stored_ShowHint();
      
      return Result;
    }
    
    public bool Visible
    {
      get
      {
        bool Result = false;
        Result = base.Visible;
        return Result;
      }
      set
      {
        base.Visible = value;
      }
    }
    
    public bool stored_Visible()
    {
      bool Result;
      
      Result = base.stored_Visible();
      
      return Result;
    }
    
    [DefaultValue(false)]
    [Browsable(true)]
    public bool WordWrap
    {
      get
      {
        bool Result = false;
        Result = base.WordWrap;
        return Result;
      }
      set
      {
        base.WordWrap = value;
      }
    }
    
    /// <summary>
    /// The event accessors from here on forward to the inherited event properties.
    /// MethodImplOptions.Synchronized makes each instance accessor hold a lock on this control
    /// while it runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TNotifyEvent get_OnClick()
    {
      Elrevia.Vcl.TNotifyEvent Result = null;
      Result = base.OnClick;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(Elrevia.Vcl.TNotifyEvent Value)
    {
      base.OnClick = Value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool Result;
      
      Result = base.stored_OnClick();
      
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TContextPopupEvent get_OnContextPopup()
    {
      Elrevia.Vcl.TContextPopupEvent Result = null;
      Result = base.OnContextPopup;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnContextPopup(Elrevia.Vcl.TContextPopupEvent Value)
    {
      base.OnContextPopup = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TNotifyEvent get_OnDblClick()
    {
      Elrevia.Vcl.TNotifyEvent Result = null;
      Result = base.OnDblClick;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDblClick(Elrevia.Vcl.TNotifyEvent Value)
    {
      base.OnDblClick = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TDragDropEvent get_OnDragDrop()
    {
      Elrevia.Vcl.TDragDropEvent Result = null;
      Result = base.OnDragDrop;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDragDrop(Elrevia.Vcl.TDragDropEvent Value)
    {
      base.OnDragDrop = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TDragOverEvent get_OnDragOver()
    {
      Elrevia.Vcl.TDragOverEvent Result = null;
      Result = base.OnDragOver;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDragOver(Elrevia.Vcl.TDragOverEvent Value)
    {
      base.OnDragOver = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TEndDragEvent get_OnEndDock()
    {
      Elrevia.Vcl.TEndDragEvent Result = null;
      Result = base.OnEndDock;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndDock(Elrevia.Vcl.TEndDragEvent Value)
    {
      base.OnEndDock = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TEndDragEvent get_OnEndDrag()
    {
      Elrevia.Vcl.TEndDragEvent Result = null;
      Result = base.OnEndDrag;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndDrag(Elrevia.Vcl.TEndDragEvent Value)
    {
      base.OnEndDrag = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TMouseActivateEvent get_OnMouseActivate()
    {
      Elrevia.Vcl.TMouseActivateEvent Result = null;
      Result = base.OnMouseActivate;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseActivate(Elrevia.Vcl.TMouseActivateEvent Value)
    {
      base.OnMouseActivate = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TMouseEvent get_OnMouseDown()
    {
      Elrevia.Vcl.TMouseEvent Result = null;
      Result = base.OnMouseDown;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseDown(Elrevia.Vcl.TMouseEvent Value)
    {
      base.OnMouseDown = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TNotifyEvent get_OnMouseEnter()
    {
      Elrevia.Vcl.TNotifyEvent Result = null;
      Result = base.OnMouseEnter;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseEnter(Elrevia.Vcl.TNotifyEvent Value)
    {
      base.OnMouseEnter = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TNotifyEvent get_OnMouseLeave()
    {
      Elrevia.Vcl.TNotifyEvent Result = null;
      Result = base.OnMouseLeave;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseLeave(Elrevia.Vcl.TNotifyEvent Value)
    {
      base.OnMouseLeave = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TMouseMoveEvent get_OnMouseMove()
    {
      Elrevia.Vcl.TMouseMoveEvent Result = null;
      Result = base.OnMouseMove;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseMove(Elrevia.Vcl.TMouseMoveEvent Value)
    {
      base.OnMouseMove = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TMouseEvent get_OnMouseUp()
    {
      Elrevia.Vcl.TMouseEvent Result = null;
      Result = base.OnMouseUp;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnMouseUp(Elrevia.Vcl.TMouseEvent Value)
    {
      base.OnMouseUp = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TStartDockEvent get_OnStartDock()
    {
      Elrevia.Vcl.TStartDockEvent Result = null;
      Result = base.OnStartDock;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStartDock(Elrevia.Vcl.TStartDockEvent Value)
    {
      base.OnStartDock = Value;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Elrevia.Vcl.TStartDragEvent get_OnStartDrag()
    {
      Elrevia.Vcl.TStartDragEvent Result = null;
      Result = base.OnStartDrag;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnStartDrag(Elrevia.Vcl.TStartDragEvent Value)
    {
      base.OnStartDrag = Value;
    }
    /// <summary>
    /// Forces the DBCtrls unit class's static constructor to run before TDBText is first used.
    /// Members that call into that unit, such as UseRightToLeftAlignment, then find it initialized.
    /// </summary>
    static TDBText()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
    }
  }
}
