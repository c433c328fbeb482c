/*
 * Wraps a WinForms control as the window of each TControl and maps properties onto it: bounds,
 * anchors, text and enabling live in the window, while alignment, visibility, inherited font and
 * colour are also kept in fields. The constructor creates the window, registers it in a weak
 * window-to-control table and turns its click, mouse, wheel and resize events into the virtual
 * Click, MouseDown, DoMouseWheel and related methods, which raise the On events. Setting Parent
 * moves the window into the parent's window, copies inherited font and colour and realigns the
 * parent. Perform and WndProc route messages by reflection to methods marked with
 * MessageMethodAttribute, else to DefaultHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The base of every control: bounds, alignment, caption, colour, font, parent and the mouse
    /// events. Each control has a WinForms control as its window, made when the control is made.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public partial class TControl : Component, IVclComponent {
        /// <summary>
        /// Maps each window back to its control for FromWindow; a ConditionalWeakTable does not
        /// keep the window alive, and its entry goes when the window is collected. Add throws if
        /// the same window is registered twice.
        /// </summary>
        static readonly ConditionalWeakTable<System.Windows.Forms.Control, TControl> Owners = new ConditionalWeakTable<System.Windows.Forms.Control, TControl>();

        /// <summary>
        /// Created once in the constructor and never replaced; every bounds, text, colour and
        /// visibility call reads or writes this window.
        /// </summary>
        protected internal readonly System.Windows.Forms.Control FWindow;
        /// <summary>
        /// Kept in step with the parent's FControls list only by SetParent, which is the one place
        /// that assigns it.
        /// </summary>
        internal TWinControl FParent;
        TAlign FAlign;
        TAnchors FAnchors = TAnchors.akLeft | TAnchors.akTop;
        TFont FFont;
        TColor FColor;
        /// <summary>
        /// FParentFont starts true, so a new control takes its parent's font; FParentColor starts
        /// false, so colour is not inherited until ParentColor is set.
        /// </summary>
        bool FParentFont = true, FParentColor, FVisible = true, FDestroying;
        TPopupMenu FPopupMenu;
        TCursor FCursor;
        public TControlStyle ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
        public string Hint = "";
        public bool ShowHint;
        public bool ParentShowHint = true;
        public int Tag;
        public int HelpContext;

        public TNotifyEvent OnClick { get; set; }
        public TNotifyEvent OnDblClick { get; set; }
        public TMouseEvent OnMouseDown { get; set; }
        public TMouseEvent OnMouseUp { get; set; }
        public TMouseMoveEvent OnMouseMove { get; set; }
        public TNotifyEvent OnMouseEnter { get; set; }
        public TNotifyEvent OnMouseLeave { get; set; }
        public TNotifyEvent OnResize { get; set; }
        public TDragMode DragMode { get; set; }
        public TDragKind DragKind { get; set; }
        public TCursor DragCursor { get; set; }
        public TBiDiMode BiDiMode { get; set; }
        public bool ParentBiDiMode { get; set; }
        public TSizeConstraints Constraints { get { return FConstraints; } set { } }
        public TStartDragEvent OnStartDrag { get; set; }
        public TEndDragEvent OnEndDrag { get; set; }
        public TDragOverEvent OnDragOver { get; set; }
        public TDragDropEvent OnDragDrop { get; set; }
        public TStartDockEvent OnStartDock { get; set; }
        public TEndDragEvent OnEndDock { get; set; }
        public TContextPopupEvent OnContextPopup { get; set; }
        public TMouseActivateEvent OnMouseActivate { get; set; }
        public TMouseWheelEvent OnMouseWheel { get; set; }
        public TMouseWheelUpDownEvent OnMouseWheelUp { get; set; }
        public TMouseWheelUpDownEvent OnMouseWheelDown { get; set; }
        TSizeConstraints FConstraints;

        /// <summary>
        /// Forces the Units.Controls static constructor to run before any TControl is built, since
        /// the constructor and the mouse handlers call into that class.
        /// </summary>
        static TControl() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Controls).TypeHandle);
        }

        /// <summary>
        /// The window is made first because every later step, the table entry and the event
        /// hookups, needs it; the component registration with AOwner comes last.
        /// </summary>
        public TControl(Component AOwner) {
            // CreateWindowControl is virtual and runs before any derived constructor body, so an
            // override sees only the derived class's field initializers, not values its
            // constructor sets.
            FWindow = CreateWindowControl();
            Owners.Add(FWindow, this);
            FFont = new TFont();
            FConstraints = new TSizeConstraints(this);
            DragCursor = TCursor.crDrag;
            ParentBiDiMode = true;
            // From here on, any change to FFont goes through FontChanged, which also clears
            // FParentFont.
            FFont.OnChange = FontChanged;
            // Only the field is set; the window's BackColor is left alone until ApplyColor runs
            // from a Color, ParentColor or parent change.
            FColor = TColor.clBtnFace;
            // Clicks are dropped once Destroy has started and for controls whose WindowClickEvents
            // is false.
            FWindow.Click += delegate { if (!FDestroying && WindowClickEvents) Click(); };
            FWindow.DoubleClick += delegate { DblClick(); };
            FWindow.MouseDown += delegate(object s, System.Windows.Forms.MouseEventArgs e) {
                // Coordinates are the window's client coordinates as WinForms gives them; the
                // button is narrowed by ToButton and the shift state built from the current
                // modifier keys.
                MouseDown(ToButton(e.Button), Units.Controls.ShiftState(System.Windows.Forms.Control.ModifierKeys, e.Button), e.X, e.Y);
            };
            FWindow.MouseUp += delegate(object s, System.Windows.Forms.MouseEventArgs e) {
                MouseUp(ToButton(e.Button), Units.Controls.ShiftState(System.Windows.Forms.Control.ModifierKeys, e.Button), e.X, e.Y);
            };
            FWindow.MouseMove += delegate(object s, System.Windows.Forms.MouseEventArgs e) {
                MouseMove(Units.Controls.ShiftState(System.Windows.Forms.Control.ModifierKeys, e.Button), e.X, e.Y);
            };
            FWindow.MouseWheel += delegate(object s, System.Windows.Forms.MouseEventArgs e) {
                // e.Delta is the raw wheel turn, negative when the wheel turns toward the user;
                // DoMouseWheel uses its sign to pick down or up.
                DoMouseWheel(Units.Controls.ShiftState(System.Windows.Forms.Control.ModifierKeys, e.Button), e.Delta, new TPoint(e.X, e.Y));
            };
            FWindow.MouseEnter += delegate { if (OnMouseEnter != null) OnMouseEnter(this); };
            FWindow.MouseLeave += delegate { if (OnMouseLeave != null) OnMouseLeave(this); };
            FWindow.Resize += delegate { Resize(); };
            // Owner registration runs after the window and handlers exist, so anything it triggers
            // can already use them.
            TComponentHelper.Create(this, AOwner);
        }

        /// <summary>The WinForms control this control uses as its window.</summary>
        protected internal virtual System.Windows.Forms.Control CreateWindowControl() {
            // The default window is a TControlWindow; DefaultHandler only reaches the window's own
            // processing when the window is of that type.
            return new TControlWindow(this);
        }

        /// <summary>Whether a click on the window is the control's click (controls whose clicks follow a state change say no).</summary>
        protected internal virtual bool WindowClickEvents { get { return true; } }

        /// <summary>The control whose window is Window, or null.</summary>
        public static TControl FromWindow(System.Windows.Forms.Control Window) {
            TControl control;
            // A null window, or one made by plain WinForms code and never registered, gives null
            // rather than throwing.
            return Window != null && Owners.TryGetValue(Window, out control) ? control : null;
        }

        public System.Windows.Forms.Control Window { get { return FWindow; } }

        /// <summary>
        /// Only Right and Middle are told apart; Left, None and the extra buttons all become
        /// mbLeft, so a XButton1 press is reported as mbLeft.
        /// </summary>
        static TMouseButton ToButton(System.Windows.Forms.MouseButtons Button) {
            return Button == System.Windows.Forms.MouseButtons.Right ? TMouseButton.mbRight
                : Button == System.Windows.Forms.MouseButtons.Middle ? TMouseButton.mbMiddle : TMouseButton.mbLeft;
        }

        /// <summary>
        /// Each of the four setters passes the other three current values to SetBounds, so
        /// overriding SetBounds catches every move and resize.
        /// </summary>
        public int Left { get { return FWindow.Left; } set { SetBounds(value, Top, Width, Height); } }
        public int Top { get { return FWindow.Top; } set { SetBounds(Left, value, Width, Height); } }
        public int Width { get { return FWindow.Width; } set { SetBounds(Left, Top, value, Height); } }
        public int Height { get { return FWindow.Height; } set { SetBounds(Left, Top, Width, value); } }

        /// <summary>
        /// Client size excludes the window's border and, for forms, its caption; setting one
        /// dimension keeps the other current one.
        /// </summary>
        public virtual int ClientWidth { get { return FWindow.ClientSize.Width; } set { FWindow.ClientSize = new System.Drawing.Size(value, FWindow.ClientSize.Height); } }
        public virtual int ClientHeight { get { return FWindow.ClientSize.Height; } set { FWindow.ClientSize = new System.Drawing.Size(FWindow.ClientSize.Width, value); } }
        public TRect ClientRect { get { return new TRect(0, 0, ClientWidth, ClientHeight); } }
        /// <summary>
        /// Right and Bottom are exclusive: TRect(10, 20, 110, 70) becomes SetBounds(10, 20, 100,
        /// 50), and reading it back gives the same rectangle.
        /// </summary>
        public TRect BoundsRect {
            get { return new TRect(Left, Top, Left + Width, Top + Height); }
            set { SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); }
        }

        /// <summary>
        /// Unchanged bounds do nothing, which also stops a Realign that itself sets bounds from
        /// looping back into another Realign.
        /// </summary>
        public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) {
            if (FWindow.Left != ALeft || FWindow.Top != ATop || FWindow.Width != AWidth || FWindow.Height != AHeight) {
                FWindow.SetBounds(ALeft, ATop, AWidth, AHeight);
                // Only aligned controls make the parent realign; an alNone control is placed
                // exactly where asked.
                if (FParent != null && FAlign != TAlign.alNone) {
                    FParent.Realign();
                }
            }
        }

        public TAlign Align {
            get { return FAlign; }
            // The parent realigns on every set, even when the value is unchanged, so setting Align
            // again re-lays out the siblings.
            set {
                FAlign = value;
                if (FParent != null) {
                    FParent.Realign();
                }
            }
        }

        public TAnchors Anchors {
            get { return FAnchors; }
            set {
                // Each flag maps to the matching WinForms anchor; an empty set gives
                // AnchorStyles.None, which keeps the window's position and size fixed relative to
                // the parent's top-left corner.
                FAnchors = value;
                System.Windows.Forms.AnchorStyles anchor = System.Windows.Forms.AnchorStyles.None;
                if ((value & TAnchors.akLeft) != 0) anchor |= System.Windows.Forms.AnchorStyles.Left;
                if ((value & TAnchors.akTop) != 0) anchor |= System.Windows.Forms.AnchorStyles.Top;
                if ((value & TAnchors.akRight) != 0) anchor |= System.Windows.Forms.AnchorStyles.Right;
                if ((value & TAnchors.akBottom) != 0) anchor |= System.Windows.Forms.AnchorStyles.Bottom;
                FWindow.Anchor = anchor;
            }
        }

        /// <summary>Visible is kept apart from the window, which WinForms shows only while its parent shows.</summary>
        public bool Visible {
            get { return FVisible; }
            // The flag is stored before the window changes, so Visible reports what was asked even
            // while the window stays hidden under a hidden parent.
            set {
                FVisible = value;
                SetWindowVisible(value);
                // A hidden aligned control gives up its space, so the parent realigns the
                // remaining aligned siblings.
                if (FParent != null && FAlign != TAlign.alNone) {
                    FParent.Realign();
                }
            }
        }

        /// <summary>
        /// Overridable so a control can map visibility onto its window differently; Visible calls
        /// it with the requested value.
        /// </summary>
        protected internal virtual void SetWindowVisible(bool Value) {
            FWindow.Visible = Value;
        }

        public bool Enabled { get { return FWindow.Enabled; } set { FWindow.Enabled = value; } }

        public string Caption { get { return GetText(); } set { SetText(value); } }
        public string Text { get { return GetText(); } set { SetText(value); } }

        protected internal virtual string GetText() {
            return FWindow.Text;
        }

        /// <summary>
        /// Null becomes an empty string; the invalidate repaints controls that draw their own
        /// caption.
        /// </summary>
        protected internal virtual void SetText(string Value) {
            FWindow.Text = Value ?? "";
            FWindow.Invalidate();
        }

        public TColor Color {
            get { return FColor; }
            // An explicit colour ends inheritance, so a later change of the parent's colour no
            // longer reaches this control.
            set {
                FColor = value;
                FParentColor = false;
                ApplyColor();
            }
        }

        public bool ParentColor {
            get { return FParentColor; }
            // Turning inheritance on copies the parent's colour at once; turning it off keeps the
            // current colour, and with no parent nothing is copied until ParentChanged runs.
            set {
                FParentColor = value;
                if (value && FParent != null) {
                    FColor = FParent.Color;
                }
                ApplyColor();
            }
        }

        /// <summary>The window takes the colour and repaints when it changes (a control may set its colour while it paints).</summary>
        protected internal virtual void ApplyColor() {
            // clNone and clDefault leave the window's BackColor as it was, so such a control shows
            // whatever colour its window already had.
            if (FColor != TColor.clNone && FColor != TColor.clDefault) {
                FWindow.BackColor = Units.Graphics.ToColor(FColor);
            }
        }

        /// <summary>
        /// Assign copies into the existing TFont rather than replacing it, so the OnChange hookup
        /// made in the constructor stays in place.
        /// </summary>
        public TFont Font { get { return FFont; } set { FFont.Assign(value); } }

        public bool ParentFont {
            get { return FParentFont; }
            set {
                // The flag is set again after Assign because, if Assign raises the font's
                // OnChange, FontChanged clears it.
                FParentFont = value;
                if (value && FParent != null) {
                    FFont.Assign(FParent.Font);
                    FParentFont = true;
                }
            }
        }

        /// <summary>
        /// Any font change counts as an explicit font, so inheritance stops for this control; its
        /// own direct children that still inherit are updated in turn.
        /// </summary>
        void FontChanged(object Sender) {
            FParentFont = false;
            FWindow.Font = FFont.Handle;
            FWindow.ForeColor = Units.Graphics.ToColor(FFont.Color);
            FWindow.Invalidate();
            // Only child windows that map back to a TControl are visited; children deeper down are
            // reached when each child's own FontChanged runs on its Assign.
            foreach (System.Windows.Forms.Control child in FWindow.Controls) {
                TControl control = FromWindow(child);
                if (control != null && control.FParentFont) {
                    // The child's flag is restored after Assign for the same reason as in
                    // ParentFont, so the child keeps following this control's font.
                    control.FFont.Assign(FFont);
                    control.FParentFont = true;
                }
            }
        }

        /// <summary>Parents made afterwards pass their font and colour to children that follow them.</summary>
        internal void ParentChanged() {
            // SetParent calls this after the parent is set; a control without a parent keeps its
            // own font and colour.
            if (FParent == null) {
                return;
            }
            if (FParentFont) {
                FFont.Assign(FParent.Font);
                FParentFont = true;
            }
            if (FParentColor) {
                FColor = FParent.Color;
                ApplyColor();
            }
        }

        public TCursor Cursor {
            get { return FCursor; }
            set { FCursor = value; FWindow.Cursor = Units.Controls.ToCursor(value); }
        }

        public TPopupMenu PopupMenu {
            get { return FPopupMenu; }
            // The menu's Menu object is cast to a WinForms ContextMenu and attached to the window;
            // null detaches it.
            set { FPopupMenu = value; FWindow.ContextMenu = value == null ? null : (System.Windows.Forms.ContextMenu)value.Menu; }
        }

        public TWinControl Parent {
            get { return FParent; }
            set { SetParent(value); }
        }

        /// <summary>
        /// Setting the same parent is a no-op, so no list change or realign happens for repeated
        /// assignments.
        /// </summary>
        protected internal virtual void SetParent(TWinControl AParent) {
            if (FParent == AParent) {
                return;
            }
            // The old parent is told first and realigned after the control leaves its list, so its
            // remaining aligned controls close the gap.
            if (FParent != null) {
                FParent.ControlListChange(false, this);
                FParent.FControls.Remove(this);
                FParent.Realign();
            }
            // FParent is set before the new parent is notified, so ParentChanged and Realign
            // already see the new parent.
            FParent = AParent;
            if (AParent != null) {
                AParent.ControlListChange(true, this);
                AParent.FControls.Add(this);
                // Adding the window to the parent window's collection also takes it out of any
                // earlier WinForms parent.
                AParent.FWindow.Controls.Add(FWindow);
                // A newly parented control is placed on top of its siblings' z-order.
                FWindow.BringToFront();
                ParentChanged();
                AParent.Realign();
            } else {
                // With no new parent only the window is detached; font and colour stay as they
                // were.
                FWindow.Parent = null;
            }
        }

        /// <summary>The form reader hands each component the component it was nested in.</summary>
        public virtual void SetParentComponent(Component Value) {
            // Values that are not a TWinControl, or null, leave the parent unchanged.
            TWinControl parent = Value as TWinControl;
            if (parent != null) {
                Parent = parent;
            }
        }

        public virtual Component GetParentComponent() {
            return FParent;
        }

        /// <summary>
        /// Every control reports a parent, so the form reader and writer treat each control as
        /// nested in another component.
        /// </summary>
        public virtual bool HasParent() {
            return true;
        }

        public void Show() {
            Visible = true;
        }

        public void Hide() {
            Visible = false;
        }

        public virtual void Invalidate() {
            FWindow.Invalidate();
        }

        /// <summary>
        /// Invalidate marks the whole window and Update paints it before returning, so the repaint
        /// happens now rather than on the next message loop pass.
        /// </summary>
        public virtual void Repaint() {
            FWindow.Invalidate();
            FWindow.Update();
        }

        public void Refresh() {
            Repaint();
        }

        public virtual void Update() {
            FWindow.Update();
        }

        public void BringToFront() {
            FWindow.BringToFront();
        }

        public void SendToBack() {
            FWindow.SendToBack();
        }

        public TPoint ClientToScreen(TPoint Point) {
            System.Drawing.Point p = FWindow.PointToScreen(new System.Drawing.Point(Point.X, Point.Y));
            return new TPoint(p.X, p.Y);
        }

        public TPoint ScreenToClient(TPoint Point) {
            System.Drawing.Point p = FWindow.PointToClient(new System.Drawing.Point(Point.X, Point.Y));
            return new TPoint(p.X, p.Y);
        }

        /// <summary>Sends a message to the control's message methods and returns the result.</summary>
        public int Perform(int Msg, int WParam, int LParam) {
            // WParam and LParam are widened to IntPtr; the result comes back through the message's
            // Result, narrowed to int by ToInt32.
            TMessage message = new TMessage(Msg, new IntPtr(WParam), new IntPtr(LParam));
            WndProc(ref message);
            return message.Result.ToInt32();
        }

        /// <summary>Handles a message: the method marked [MessageMethod] for its id, else DefaultHandler.</summary>
        protected internal virtual void WndProc(ref TMessage Message) {
            // Dispatch takes the message as a boxed object by reference; unboxing afterwards
            // brings back any Result a message method set.
            object message = Message;
            Dispatch(ref message);
            Message = (TMessage)message;
        }

        /// <summary>
        /// Calls this class's message method for the message's id, handing it the message in the
        /// record type its parameter names (built from the message's words); messages no method
        /// takes go to DefaultHandler.
        /// </summary>
        public void Dispatch(ref object Message) {
            // The lookup uses the runtime type, so a derived class's message method for an id is
            // chosen over its base class's method.
            TMessage message = (TMessage)Message;
            MethodInfo method;
            if (MessageMethods(GetType()).TryGetValue(message.Msg, out method)) {
                ParameterInfo parameter = method.GetParameters()[0];
                // A by-reference parameter such as ref TWMSize reports a by-ref type; its element
                // type is the record to build.
                Type recordType = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                object[] args = new object[] { ToRecord(message, recordType) };
                // Reflection writes a by-reference argument back into args, so args[0] holds the
                // record as the method left it.
                method.Invoke(this, args);
                // The record's Result is copied into the original message, so the caller of
                // Perform sees what the method returned.
                Message = FromRecord(args[0], message);
                return;
            }
            // Ids with no message method in the class chain go to the overridable DefaultHandler.
            DefaultHandler(ref Message);
        }

        /// <summary>
        /// Caches the id-to-method table per control type, so the reflection scan runs once per
        /// type rather than per message.
        /// </summary>
        static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, Dictionary<int, MethodInfo>> messageMethods =
            new System.Collections.Concurrent.ConcurrentDictionary<Type, Dictionary<int, MethodInfo>>();

        /// <summary>The message methods of a class by message id, the most derived class's method first; found once per class.</summary>
        static Dictionary<int, MethodInfo> MessageMethods(Type ControlType) {
            // GetOrAdd may run the factory more than once when threads race on a new type, but
            // each run builds the same table.
            return messageMethods.GetOrAdd(ControlType, t => {
                Dictionary<int, MethodInfo> methods = new Dictionary<int, MethodInfo>();
                // Walks from the given type up to object with DeclaredOnly at each level, so each
                // class's own methods are seen at its level.
                for (Type type = t; type != null; type = type.BaseType) {
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        MessageMethodAttribute attribute = (MessageMethodAttribute)Attribute.GetCustomAttribute(method, typeof(MessageMethodAttribute));
                        // The first method found for an id wins, which is the most derived one;
                        // methods without exactly one parameter are skipped.
                        if (attribute != null && method.GetParameters().Length == 1 && !methods.ContainsKey(attribute.Message)) {
                            methods.Add(attribute.Message, method);
                        }
                    }
                }
                return methods;
            });
        }

        /// <summary>
        /// Builds the argument for a message method from the generic message.
        /// </summary>
        static object ToRecord(TMessage Message, Type RecordType) {
            // TMessage and object parameters get the message itself with no conversion.
            if (RecordType == typeof(TMessage) || RecordType == typeof(object)) {
                return Message;
            }
            // An implicit conversion from TMessage is tried before an explicit one; either lets
            // the record take its fields from the message words.
            MethodInfo convert = RecordType.GetMethod("op_Implicit", new Type[] { typeof(TMessage) }) ?? RecordType.GetMethod("op_Explicit", new Type[] { typeof(TMessage) });
            if (convert != null) {
                return convert.Invoke(null, new object[] { Message });
            }
            // A record type with neither conversion is created with its default values, so its
            // fields carry none of the message's words.
            return Activator.CreateInstance(RecordType);
        }

        /// <summary>
        /// Copies the method's answer from the record back into the message.
        /// </summary>
        static object FromRecord(object Record, TMessage Message) {
            if (Record is TMessage) {
                return Record;
            }
            // Only a public field named Result of type IntPtr is copied; records without one leave
            // the message's Result as it came in.
            FieldInfo result = Record == null ? null : Record.GetType().GetField("Result");
            if (result != null && result.FieldType == typeof(IntPtr)) {
                Message.Result = (IntPtr)result.GetValue(Record);
            }
            return Message;
        }

        /// <summary>A message no message method handles: the window's own processing, if it is the window's message.</summary>
        public virtual void DefaultHandler(ref object Message) {
            // Other window types get no default processing here, so messages they receive through
            // Perform end with no effect.
            TControlWindow window = FWindow as TControlWindow;
            if (window != null) {
                window.DefaultProc();
            }
        }

        /// <summary>Whether the form writer would store the property: it differs from what the parent gives.</summary>
        public bool stored_Font() { return !FParentFont; }
        /// <summary>
        /// Colour is written only when set explicitly, as ParentColor clears the inheritance flag
        /// then.
        /// </summary>
        public bool stored_Color() { return !FParentColor; }
        public bool stored_ShowHint() { return !ParentShowHint; }
        public bool stored_BiDiMode() { return !ParentBiDiMode; }
        /// <summary>
        /// Visible, Enabled, Caption and OnClick are always written, whatever their value.
        /// </summary>
        public bool stored_Visible() { return true; }
        public bool stored_Enabled() { return true; }
        public bool stored_Caption() { return true; }
        public bool stored_OnClick() { return true; }
        /// <summary>
        /// Anchors are written only when they differ from the left-and-top default set in the field
        /// initializer.
        /// </summary>
        public bool stored_Anchors() { return FAnchors != (TAnchors.akLeft | TAnchors.akTop); }

        /// <summary>Runs Action on this control when the action takes it as its target.</summary>
        public virtual bool ExecuteAction(TBasicAction Action) {
            // Only an action that accepts this control as its target runs; the result tells the
            // caller whether to keep looking for another target.
            if (Action.HandlesTarget(this)) {
                Action.ExecuteTarget(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as ExecuteAction, but the action only refreshes its state for this control.
        /// </summary>
        public virtual bool UpdateAction(TBasicAction Action) {
            if (Action.HandlesTarget(this)) {
                Action.UpdateTarget(this);
                return true;
            }
            return false;
        }

        /// <summary>The wheel: OnMouseWheel, then DoMouseWheelDown/Up by the sign of the turn.</summary>
        protected internal virtual bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos) {
            // OnMouseWheel gets the first chance; setting handled there skips the down and up
            // handlers.
            bool handled = false;
            if (OnMouseWheel != null) {
                OnMouseWheel(this, Shift, WheelDelta, MousePos, ref handled);
            }
            if (!handled) {
                // The sign picks the handler: a delta of -120 goes to DoMouseWheelDown, while 120
                // and also 0 go to DoMouseWheelUp.
                handled = WheelDelta < 0 ? DoMouseWheelDown(Shift, MousePos) : DoMouseWheelUp(Shift, MousePos);
            }
            return handled;
        }

        protected internal virtual bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos) {
            bool handled = false;
            if (OnMouseWheelDown != null) {
                OnMouseWheelDown(this, Shift, MousePos, ref handled);
            }
            return handled;
        }

        protected internal virtual bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos) {
            bool handled = false;
            if (OnMouseWheelUp != null) {
                OnMouseWheelUp(this, Shift, MousePos, ref handled);
            }
            return handled;
        }

        /// <summary>
        /// Window clicks arrive here through the constructor's handler; overrides can add behaviour
        /// and call the base to raise OnClick.
        /// </summary>
        protected internal virtual void Click() {
            if (OnClick != null) {
                OnClick(this);
            }
        }

        protected internal virtual void DblClick() {
            if (OnDblClick != null) {
                OnDblClick(this);
            }
        }

        protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            if (OnMouseDown != null) {
                OnMouseDown(this, Button, Shift, X, Y);
            }
        }

        protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            if (OnMouseUp != null) {
                OnMouseUp(this, Button, Shift, X, Y);
            }
        }

        protected internal virtual void MouseMove(TShiftState Shift, int X, int Y) {
            if (OnMouseMove != null) {
                OnMouseMove(this, Shift, X, Y);
            }
        }

        /// <summary>
        /// Runs on every WinForms Resize of the window, including size changes made through
        /// SetBounds.
        /// </summary>
        protected internal virtual void Resize() {
            if (OnResize != null) {
                OnResize(this);
            }
        }

        /// <summary>Runs once the form reader has set every property of the component.</summary>
        protected internal virtual void Loaded() {
        }

        /// <summary>
        /// Clearing the reference when the popup menu is removed also detaches its WinForms context
        /// menu from the window, through the PopupMenu setter.
        /// </summary>
        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
            if (Operation == TOperation.opRemove && AComponent == FPopupMenu) {
                PopupMenu = null;
            }
        }

        public bool Destroying { get { return FDestroying; } }

        /// <summary>Frees the control: its window goes and it leaves its parent.</summary>
        public virtual void Destroy() {
            // Guards against running twice, since Dispose(true) calls Destroy and Destroy itself
            // disposes.
            if (FDestroying) {
                return;
            }
            FDestroying = true;
            // Leaving the parent first lets the parent update its list and realign while the
            // window still exists.
            SetParent(null);
            FWindow.Dispose();
            // Calls Component.Dispose(bool) directly, so it does not come back through this
            // class's override.
            base.Dispose(true);
        }

        /// <summary>
        /// Explicit disposal goes through Destroy; the finalizer path only runs the base cleanup
        /// and leaves the window alone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                Destroy();
            } else {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls never mirror their layout for right-to-left here, whatever BiDiMode holds.
        /// </summary>
        public virtual bool UseRightToLeftAlignment() {
            return false;
        }

        public virtual void GetChildren(TGetChildProc Proc, Component Root) {
        }

        /// <summary>
        /// Components read as this control's children are parented to this control itself.
        /// </summary>
        public virtual Component GetChildParent() {
            return this;
        }

        /// <summary>
        /// Overridable hook; the default lets the component helper read the stored properties.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader) {
            TComponentHelper.ReadState(this, Reader);
        }

        /// <summary>
        /// The explicit members route the form reader and writer's calls to the shared component
        /// helper or to this class's virtual methods.
        /// </summary>
        void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Proc, Root); }
        Component IVclComponent.GetChildOwner() { return null; }
        Component IVclComponent.GetChildParent() { return GetChildParent(); }
        /// <summary>
        /// The helper's load step runs before the virtual Loaded, so overrides see the component
        /// already marked as loaded by the helper.
        /// </summary>
        void IVclComponent.Loaded() { TComponentHelper.Loaded(this); Loaded(); }
        /// <summary>
        /// The helper is notified before the control's own Notification, which then clears a
        /// removed popup menu.
        /// </summary>
        void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); Notification(AComponent, Operation); }
        void IVclComponent.PaletteCreated() { }
        void IVclComponent.ReadState(TReader Reader) { ReadState(Reader); }
        void IVclComponent.SetChildOrder(Component Child, int Order) { }
        void IVclComponent.Updated() { TComponentHelper.Updated(this); }
        void IVclComponent.Updating() { TComponentHelper.Updating(this); }
        void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        /// <summary>
        /// Insertion is never refused, and GetChildOwner gives null, so children are not owned
        /// through this control.
        /// </summary>
        void IVclComponent.ValidateInsert(Component AComponent) { }
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
    }
}
