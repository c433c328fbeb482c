/*
 * Republishes members that TCustomDBGrid already implements, adding browsing and default-value
 * metadata but no behavior of its own. Each property getter and setter reads or writes the base
 * member of the same name. Each stored_ method returns the base method's answer, except
 * stored_Columns, which returns false. Handlers take two shapes: get_/set_ methods paired with
 * add/remove event accessors, and handler properties with plain get/set. All of these accessors
 * are Synchronized, so they lock on the grid instance.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl;

/// <summary>
/// Names the DBGrids unit, which matches the Units.DBGrids type whose class constructor the static
/// constructor below runs.
/// </summary>
[TUnitName("Elrevia.Vcl.DBGrids")]
public class TDBGrid : TCustomDBGrid
{
    /// <summary>
    /// Browsable(false) keeps Canvas and SelectedRows out of the property browser. Both are
    /// read-only and only hand back the base members.
    /// </summary>
    [Browsable(false)]
    public TCanvas Canvas => base.Canvas;

    [Browsable(false)]
    public TBookmarkList SelectedRows => base.SelectedRows;

    /// <summary>
    /// Declared with new and Browsable(true) so that Align shows in the browser. The DefaultValue
    /// only tells designers and serializers which value counts as the default; it sets nothing when
    /// the grid is constructed.
    /// </summary>
    [Browsable(true), DefaultValue(TAlign.alNone)]
    public new TAlign Align { get => base.Align; set => base.Align = value; }

    /// <summary>
    /// Anchors has no DefaultValue attribute. It is paired instead with stored_Anchors, which
    /// returns whatever the base class reports for it, as do the stored_ methods for BiDiMode,
    /// Color, Ctl3D, Enabled, Font, ShowHint and Visible.
    /// </summary>
    public TAnchors Anchors
    {
        get => base.Anchors;
        set => base.Anchors = value;
    }
    public bool stored_Anchors() { return base.stored_Anchors(); }

    public TBiDiMode BiDiMode
    {
        get => base.BiDiMode;
        set => base.BiDiMode = value;
    }
    public bool stored_BiDiMode() { return base.stored_BiDiMode(); }

    [DefaultValue(TBorderStyle.bsSingle), Browsable(true)]
    public TBorderStyle BorderStyle { get => base.BorderStyle; set => base.BorderStyle = value; }

    public TColor Color
    {
        get => base.Color;
        set => base.Color = value;
    }
    public bool stored_Color() { return base.stored_Color(); }

    /// <summary>
    /// The getter and setter pass the column collection straight through to the base. Any copying
    /// or ownership rules on assignment belong to the base setter, not to this class.
    /// </summary>
    public TDBGridColumns Columns
    {
        get => base.Columns;
        set => base.Columns = value;
    }
    /// <summary>
    /// Unlike the other stored_ methods, this one never asks the base class. It returns false for
    /// every grid state, including a grid whose columns have been customized.
    /// </summary>
    public bool stored_Columns() { return false; }

    /// <summary>
    /// Redeclared with new so it can carry Browsable(true); the value itself is still held by the
    /// base property.
    /// </summary>
    [Browsable(true)]
    public new TSizeConstraints Constraints
    {
        get => base.Constraints;
        // The In attribute marks the setter's value parameter as input-only. The setter still just
        // assigns to the base property.
        [param: In]
        set => base.Constraints = value;
    }

    public bool Ctl3D
    {
        get => base.Ctl3D;
        set => base.Ctl3D = value;
    }
    public bool stored_Ctl3D() { return base.stored_Ctl3D(); }

    [Browsable(true)]
    public new TDataSource DataSource { get => base.DataSource; set => base.DataSource = value; }

    /// <summary>
    /// DefaultValue arguments here are metadata for designers and serializers only. The getter
    /// always returns the base value, whatever they say.
    /// </summary>
    [DefaultValue((short)(-1)), Browsable(true)]
    public bool DefaultDrawing { get => base.DefaultDrawing; set => base.DefaultDrawing = value; }

    [DefaultValue((short)(-12)), Browsable(true)]
    public new TCursor DragCursor { get => base.DragCursor; set => base.DragCursor = value; }

    [DefaultValue(TDragKind.dkDrag), Browsable(true)]
    public new TDragKind DragKind { get => base.DragKind; set => base.DragKind = value; }

    [DefaultValue(TDragMode.dmManual), Browsable(true)]
    public new TDragMode DragMode { get => base.DragMode; set => base.DragMode = value; }

    public bool Enabled
    {
        get => base.Enabled;
        set => base.Enabled = value;
    }
    public bool stored_Enabled() { return base.stored_Enabled(); }

    /// <summary>
    /// FixedColor stores nothing locally. Its default is recorded only as attribute metadata, and
    /// reads and writes go to the base.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(-16777201)]
    public TColor FixedColor { get => base.FixedColor; set => base.FixedColor = value; }

    public TFont Font
    {
        get => base.Font;
        set => base.Font = value;
    }
    public bool stored_Font() { return base.stored_Font(); }

    [DefaultValue(TImeMode.imDontCare), Browsable(true)]
    public new TImeMode ImeMode { get => base.ImeMode; set => base.ImeMode = value; }

    /// <summary>
    /// TImeName appears on the property, on the getter's return value and on the setter's
    /// parameter, so tooling that reads the attribute finds it at each of those points. The string
    /// itself is kept by the base.
    /// </summary>
    [TImeName]
    [Browsable(true)]
    public new string ImeName
    {
        [return: TImeName]
        get => base.ImeName;
        [param: TImeName]
        set => base.ImeName = value;
    }

    /// <summary>
    /// Assigning Options replaces the whole value held by the base. To change a single option, read
    /// the value, modify it and write it back.
    /// </summary>
    [DefaultValue((short)3325), Browsable(true)]
    public TDBGridOptions Options { get => base.Options; set => base.Options = value; }

    [DefaultValue((short)(-1)), Browsable(true)]
    public new bool ParentBiDiMode { get => base.ParentBiDiMode; set => base.ParentBiDiMode = value; }

    [DefaultValue((short)0), Browsable(true)]
    public bool ParentColor { get => base.ParentColor; set => base.ParentColor = value; }

    [DefaultValue((short)(-1)), Browsable(true)]
    public bool ParentCtl3D { get => base.ParentCtl3D; set => base.ParentCtl3D = value; }

    [DefaultValue((short)(-1)), Browsable(true)]
    public bool ParentFont { get => base.ParentFont; set => base.ParentFont = value; }

    [DefaultValue((short)(-1)), Browsable(true)]
    public bool ParentShowHint { get => base.ParentShowHint; set => base.ParentShowHint = value; }

    [Browsable(true)]
    public new TPopupMenu PopupMenu { get => base.PopupMenu; set => base.PopupMenu = value; }

    /// <summary>
    /// ReadOnly only forwards the flag; this class adds no checks around editing.
    /// </summary>
    [DefaultValue((short)0), Browsable(true)]
    public bool ReadOnly { get => base.ReadOnly; set => base.ReadOnly = value; }

    public bool ShowHint
    {
        get => base.ShowHint;
        set => base.ShowHint = value;
    }
    public bool stored_ShowHint() { return base.stored_ShowHint(); }

    [DefaultValue((short)(-1)), Browsable(true)]
    public new TTabOrder TabOrder { get => base.TabOrder; set => base.TabOrder = value; }

    [DefaultValue((short)(-1)), Browsable(true)]
    public new bool TabStop { get => base.TabStop; set => base.TabStop = value; }

    /// <summary>
    /// TitleFont, like Font, forwards the font reference to the base; this class keeps no font of
    /// its own.
    /// </summary>
    [Browsable(true)]
    public new TFont TitleFont { get => base.TitleFont; set => base.TitleFont = value; }

    public bool Visible
    {
        get => base.Visible;
        set => base.Visible = value;
    }
    public bool stored_Visible() { return base.stored_Visible(); }

    /// <summary>
    /// Synchronized on an instance method locks this grid for the length of the call. This getter,
    /// the setter below and the event's add and remove accessors are therefore serialized against
    /// each other and against every other Synchronized member of the same instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TDBGridClickEvent get_OnCellClick() { return base.get_OnCellClick(); }

    /// <summary>
    /// This setter goes through the base set_ method, while the event below uses += and -= on the
    /// base event. Both paths exist side by side and both forward to the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnCellClick(TDBGridClickEvent Value) { base.set_OnCellClick(Value); }

    /// <summary>
    /// new hides the base event of the same name for callers that hold a TDBGrid reference. Each
    /// accessor forwards to the base event, so subscriptions end up on the base either way.
    /// </summary>
    public new event TDBGridClickEvent OnCellClick
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnCellClick += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnCellClick -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnColEnter() { return base.get_OnColEnter(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnColEnter(TNotifyEvent Value) { base.set_OnColEnter(Value); }

    /// <summary>
    /// OnColEnter and OnColExit use the same getter, setter and event forwarding as OnCellClick,
    /// with TNotifyEvent handlers.
    /// </summary>
    public event TNotifyEvent OnColEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnColEnter += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnColEnter -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnColExit() { return base.get_OnColExit(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnColExit(TNotifyEvent Value) { base.set_OnColExit(Value); }

    public event TNotifyEvent OnColExit
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnColExit += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnColExit -= value;
    }

    /// <summary>
    /// OnColumnMoved forwards TMovedEvent handlers in the same three-part way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TMovedEvent get_OnColumnMoved() { return base.get_OnColumnMoved(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnColumnMoved(TMovedEvent Value) { base.set_OnColumnMoved(Value); }

    public event TMovedEvent OnColumnMoved
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnColumnMoved += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnColumnMoved -= value;
    }

    /// <summary>
    /// Two draw-cell hooks are forwarded: OnDrawDataCell with a TDrawDataCellEvent and
    /// OnDrawColumnCell with a TDrawColumnCellEvent. This class never invokes either one; it only
    /// passes handlers on to the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TDrawDataCellEvent get_OnDrawDataCell() { return base.get_OnDrawDataCell(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawDataCell(TDrawDataCellEvent Value) { base.set_OnDrawDataCell(Value); }

    public event TDrawDataCellEvent OnDrawDataCell
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnDrawDataCell += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnDrawDataCell -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TDrawColumnCellEvent get_OnDrawColumnCell() { return base.get_OnDrawColumnCell(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDrawColumnCell(TDrawColumnCellEvent Value) { base.set_OnDrawColumnCell(Value); }

    public event TDrawColumnCellEvent OnDrawColumnCell
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnDrawColumnCell += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnDrawColumnCell -= value;
    }

    /// <summary>
    /// From here on, the standard control handlers are handler-valued properties rather than
    /// events. They have no add or remove; a handler is read and assigned through the base
    /// property, under the same instance lock.
    /// </summary>
    public new TNotifyEvent OnDblClick
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnDblClick;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnDblClick = value;
    }

    public new TDragDropEvent OnDragDrop
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnDragDrop;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnDragDrop = value;
    }

    public new TDragOverEvent OnDragOver
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnDragOver;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnDragOver = value;
    }

    /// <summary>
    /// OnEditButtonClick returns to the get_/set_ plus event pattern used for the grid-specific
    /// handlers above.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnEditButtonClick() { return base.get_OnEditButtonClick(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEditButtonClick(TNotifyEvent Value) { base.set_OnEditButtonClick(Value); }

    public event TNotifyEvent OnEditButtonClick
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnEditButtonClick += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnEditButtonClick -= value;
    }

    /// <summary>
    /// OnEndDock and OnEndDrag are both typed TEndDragEvent, and each forwards to the base property
    /// of the same name.
    /// </summary>
    public new TEndDragEvent OnEndDock
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnEndDock;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnEndDock = value;
    }

    public new TEndDragEvent OnEndDrag
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnEndDrag;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnEndDrag = value;
    }

    public new TNotifyEvent OnEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnEnter;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnEnter = value;
    }

    public new TNotifyEvent OnExit
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnExit;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnExit = value;
    }

    /// <summary>
    /// OnKeyDown and OnKeyUp share TKeyEvent, while OnKeyPress uses TKeyPressEvent. Each accessor
    /// locks the instance like the others.
    /// </summary>
    public new TKeyEvent OnKeyDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnKeyDown;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnKeyDown = value;
    }

    public new TKeyPressEvent OnKeyPress
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnKeyPress;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnKeyPress = value;
    }

    public new TKeyEvent OnKeyUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnKeyUp;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnKeyUp = value;
    }

    public new TMouseActivateEvent OnMouseActivate
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseActivate;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseActivate = value;
    }

    public new TMouseEvent OnMouseDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseDown;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseDown = value;
    }

    public new TNotifyEvent OnMouseEnter
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseEnter;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseEnter = value;
    }

    public new TNotifyEvent OnMouseLeave
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseLeave;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseLeave = value;
    }

    public new TMouseMoveEvent OnMouseMove
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseMove;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseMove = value;
    }

    public new TMouseEvent OnMouseUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseUp;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseUp = value;
    }

    /// <summary>
    /// OnMouseWheel takes a TMouseWheelEvent, while the Down and Up variants below share
    /// TMouseWheelUpDownEvent.
    /// </summary>
    public new TMouseWheelEvent OnMouseWheel
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseWheel;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseWheel = value;
    }

    public new TMouseWheelUpDownEvent OnMouseWheelDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseWheelDown;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseWheelDown = value;
    }

    public new TMouseWheelUpDownEvent OnMouseWheelUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnMouseWheelUp;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnMouseWheelUp = value;
    }

    public new TStartDockEvent OnStartDock
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnStartDock;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnStartDock = value;
    }

    public new TStartDragEvent OnStartDrag
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get => base.OnStartDrag;
        [MethodImpl(MethodImplOptions.Synchronized)]
        set => base.OnStartDrag = value;
    }

    /// <summary>
    /// OnTitleClick mirrors OnCellClick: the same TDBGridClickEvent type and the same getter,
    /// setter and event forwarding to the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TDBGridClickEvent get_OnTitleClick() { return base.get_OnTitleClick(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnTitleClick(TDBGridClickEvent Value) { base.set_OnTitleClick(Value); }

    public event TDBGridClickEvent OnTitleClick
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add => base.OnTitleClick += value;
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove => base.OnTitleClick -= value;
    }

    /// <summary>
    /// RunClassConstructor runs the Units.DBGrids type initializer only if it has not run yet. Its
    /// static setup is therefore complete before any TDBGrid member is used, and repeated calls do
    /// not run it a second time.
    /// </summary>
    static TDBGrid()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBGrids).TypeHandle);
    }

    /// <summary>
    /// The owner is passed to the TCustomDBGrid constructor unchanged. This subclass declares no
    /// fields, so all of its initial state comes from the base.
    /// </summary>
    public TDBGrid(Component AOwner)
        : base(AOwner)
    {
    }
}
