/*
 * Wraps the underlying Windows Forms control FWindow as a windowed control that keeps a list of
 * child controls, passes focus and key events to overridable methods and events, and lays its
 * children out by Align. The constructor hooks FWindow's Enter, Leave, key, Layout and handle
 * events to DoEnter, DoExit, KeyDown, KeyUp, KeyPress, AlignControls, CreateParams with CreateWnd,
 * and DestroyWnd. Aligning is held off by a counter that DisableAlign raises and EnableAlign
 * lowers, and by a re-entry flag, so ReadState can load bounds and Align in any order and align
 * once at the end. Tab order lives in FWindow.TabIndex, and GetTabOrderList walks windowed
 * children depth-first by it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A control that has its own window, holds child controls and takes the focus and the keyboard.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public partial class TWinControl : TControl {
        /// <summary>
        /// Direct children in insertion order; Controls hands out a copy, so callers can't change
        /// this list through it.
        /// </summary>
        internal readonly List<TControl> FControls = new List<TControl>();
        /// <summary>
        /// Nesting count of DisableAlign calls; AlignControls does nothing while it is above 0.
        /// </summary>
        int FAlignDisabled;
        /// <summary>
        /// Set while AlignControls runs, so a Layout event raised while children are moved returns
        /// at once instead of aligning again inside itself.
        /// </summary>
        bool FAligning;
        /// <summary>
        /// Defaults: 3D look taken from the parent, bevels on all four edges, raised inner, lowered
        /// outer, width 1.
        /// </summary>
        public bool Ctl3D = true;
        public bool ParentCtl3D = true;
        public TImeMode ImeMode = TImeMode.imDontCare;
        public string ImeName = "";
        public TBevelEdges BevelEdges = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
        public TBevelCut BevelInner = TBevelCut.bvRaised;
        public TBevelCut BevelOuter = TBevelCut.bvLowered;
        public TBevelKind BevelKind;
        public TBevelWidth BevelWidth = 1;

        /// <summary>
        /// Ctl3D is written to the form file only when it isn't taken from the parent.
        /// </summary>
        public bool stored_Ctl3D() { return !ParentCtl3D; }

        /// <summary>
        /// Raised by DoEnter, DoExit, KeyDown, KeyUp and KeyPress; when null, nothing is raised.
        /// </summary>
        public TNotifyEvent OnEnter { get; set; }
        public TNotifyEvent OnExit { get; set; }
        public TKeyEvent OnKeyDown { get; set; }
        public TKeyEvent OnKeyUp { get; set; }
        public TKeyPressEvent OnKeyPress { get; set; }

        public TWinControl(Component AOwner) : base(AOwner) {
            FWindow.Enter += delegate { DoEnter(); };
            FWindow.Leave += delegate { DoExit(); };
            // The key code goes by ref through KeyDown; if a handler sets it to 0, the key counts
            // as handled and its KeyPress is suppressed too.
            FWindow.KeyDown += delegate(object s, System.Windows.Forms.KeyEventArgs e) {
                ushort key = (ushort)e.KeyCode;
                KeyDown(ref key, Units.Controls.ShiftState(e.Modifiers, System.Windows.Forms.MouseButtons.None));
                if (key == 0) { e.Handled = true; e.SuppressKeyPress = true; }
            };
            FWindow.KeyUp += delegate(object s, System.Windows.Forms.KeyEventArgs e) {
                ushort key = (ushort)e.KeyCode;
                KeyUp(ref key, Units.Controls.ShiftState(e.Modifiers, System.Windows.Forms.MouseButtons.None));
                if (key == 0) e.Handled = true;
            };
            // A character set to '\0' swallows the key press; any other changed character replaces
            // the one typed.
            FWindow.KeyPress += delegate(object s, System.Windows.Forms.KeyPressEventArgs e) {
                char key = e.KeyChar;
                KeyPress(ref key);
                if (key == '\0') e.Handled = true; else e.KeyChar = key;
            };
            FWindow.Layout += delegate { AlignControls(); };
            // Each time the handle is made, CreateParams fills a fresh TCreateParams and then
            // CreateWnd runs, in that order.
            FWindow.HandleCreated += delegate {
                TCreateParams Params = new TCreateParams();
                CreateParams(ref Params);
                CreateWnd();
            };
            FWindow.HandleDestroyed += delegate { DestroyWnd(); };
        }

        public int ControlCount { get { return FControls.Count; } }

        /// <summary>
        /// A new array each call; get_Controls reads the live list and throws for an index outside
        /// 0 to ControlCount - 1.
        /// </summary>
        public TControl[] Controls { get { return FControls.ToArray(); } }

        public TControl get_Controls(int Index) {
            return FControls[Index];
        }

        /// <summary>The window handle; asking for it makes the window.</summary>
        public IntPtr Handle { get { return FWindow.Handle; } }

        public bool HandleAllocated() {
            return FWindow.IsHandleCreated;
        }

        /// <summary>
        /// Reading Handle after CreateControl forces the handle into being, whatever CreateControl
        /// did.
        /// </summary>
        public void HandleNeeded() {
            FWindow.CreateControl();
            IntPtr handle = FWindow.Handle;
        }

        public bool Showing { get { return FWindow.Visible; } }

        /// <summary>Settings of the window class before the window is made.</summary>
        protected internal virtual void CreateParams(ref TCreateParams Params) {
        }

        /// <summary>Runs when the window has been made.</summary>
        protected internal virtual void CreateWnd() {
        }

        protected internal virtual void DestroyWnd() {
        }

        /// <summary>Paints the window on the device context DC; windows with a canvas draw on it.</summary>
        protected internal virtual void PaintWindow(IntPtr DC) {
        }

        /// <summary>Runs when Child is put into (Inserting) or taken out of this control.</summary>
        protected internal virtual void ControlListChange(bool Inserting, TControl Child) {
        }

        /// <summary>Adds the windowed children to List in tab order, each followed by its own.</summary>
        public virtual void GetTabOrderList(TList List) {
            List<TControl> children = FControls.FindAll(c => c is TWinControl);
            // Siblings with equal TabOrder keep no set order, since List.Sort is not stable.
            children.Sort((a, b) => ((TWinControl)a).TabOrder.CompareTo(((TWinControl)b).TabOrder));
            foreach (TWinControl child in children) {
                List.Add(child);
                child.GetTabOrderList(List);
            }
        }

        public void RecreateWnd() {
            FWindow.Invalidate();
        }

        /// <summary>
        /// Negative values are stored as 0, e.g. -1 becomes 0, because TabIndex takes no negative
        /// number.
        /// </summary>
        public int TabOrder { get { return FWindow.TabIndex; } set { FWindow.TabIndex = value < 0 ? 0 : value; } }
        public bool TabStop { get { return FWindow.TabStop; } set { FWindow.TabStop = value; } }

        /// <summary>
        /// Focus, Focused and CanFocus come straight from FWindow.
        /// </summary>
        public virtual void SetFocus() {
            FWindow.Focus();
        }

        public virtual bool Focused() {
            return FWindow.Focused;
        }

        public virtual bool CanFocus() {
            return FWindow.CanFocus;
        }

        protected internal virtual void DoEnter() {
            if (OnEnter != null) {
                OnEnter(this);
            }
        }

        protected internal virtual void DoExit() {
            if (OnExit != null) {
                OnExit(this);
            }
        }

        /// <summary>
        /// Key is passed by ref so a handler can change or zero it; the constructor's handler reads
        /// it back.
        /// </summary>
        protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) {
            if (OnKeyDown != null) {
                OnKeyDown(this, ref Key, Shift);
            }
        }

        protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift) {
            if (OnKeyUp != null) {
                OnKeyUp(this, ref Key, Shift);
            }
        }

        protected internal virtual void KeyPress(ref char Key) {
            if (OnKeyPress != null) {
                OnKeyPress(this, ref Key);
            }
        }

        /// <summary>Reads the control from its form file with aligning held off: Align and bounds come in any order, the children are aligned once read.</summary>
        protected internal override void ReadState(TReader Reader) {
            DisableAlign();
            try {
                base.ReadState(Reader);
            } finally {
                // In finally, so the count drops back even when reading throws; otherwise aligning
                // would stay held off.
                EnableAlign();
            }
        }

        public void DisableAlign() {
            FAlignDisabled++;
        }

        public void EnableAlign() {
            // Only the call that brings the count back to 0 realigns: after two DisableAlign
            // calls, the second EnableAlign aligns and the first does not.
            if (--FAlignDisabled == 0) {
                Realign();
            }
        }

        public void Realign() {
            AlignControls();
        }

        /// <summary>
        /// Places the aligned children as the VCL does: top ones stacked downwards by their Top,
        /// bottom ones upwards, then left and right ones in the space between, the client one in what remains.
        /// </summary>
        protected internal virtual void AlignControls() {
            // Returns while already aligning or while aligning is held off.
            if (FAligning || FAlignDisabled > 0) {
                return;
            }
            FAligning = true;
            try {
                // Starts from FWindow's DisplayRectangle and shrinks it edge by edge as each
                // aligned child takes its strip.
                System.Drawing.Rectangle r = FWindow.DisplayRectangle;
                int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
                // Top and bottom children take the full width first, so left and right ones get
                // only the height left between them, and client ones get what remains.
                foreach (TAlign align in new TAlign[] { TAlign.alTop, TAlign.alBottom, TAlign.alLeft, TAlign.alRight, TAlign.alClient }) {
                    List<TControl> list = FControls.FindAll(c => c.Align == align && c.Visible);
                    switch (align) {
                        case TAlign.alTop: list.Sort((a, b) => a.Top.CompareTo(b.Top)); break;
                        // Bottom children sort by lower edge, lowest first, so the one nearest the
                        // bottom stays there; right ones likewise by right edge.
                        case TAlign.alBottom: list.Sort((a, b) => (b.Top + b.Height).CompareTo(a.Top + a.Height)); break;
                        case TAlign.alLeft: list.Sort((a, b) => a.Left.CompareTo(b.Left)); break;
                        case TAlign.alRight: list.Sort((a, b) => (b.Left + b.Width).CompareTo(a.Left + a.Width)); break;
                    }
                    foreach (TControl c in list) {
                        // Size of the space left, never below 0. E.g. a 200×100 area with a
                        // 30-high top child and a 20-wide left child: top gets (0,0,200,30), left
                        // gets (0,30,20,70), client gets (20,30,180,70).
                        int w = Math.Max(0, right - left), h = Math.Max(0, bottom - top);
                        switch (align) {
                            case TAlign.alTop: c.FWindow.SetBounds(left, top, w, c.Height); top += c.Height; break;
                            case TAlign.alBottom: c.FWindow.SetBounds(left, bottom - c.Height, w, c.Height); bottom -= c.Height; break;
                            case TAlign.alLeft: c.FWindow.SetBounds(left, top, c.Width, h); left += c.Width; break;
                            case TAlign.alRight: c.FWindow.SetBounds(right - c.Width, top, c.Width, h); right -= c.Width; break;
                            // The space is not shrunk for client children, so several of them all
                            // get the same rectangle.
                            case TAlign.alClient: c.FWindow.SetBounds(left, top, w, h); break;
                        }
                    }
                }
            } finally {
                FAligning = false;
            }
        }

        public TControl FindChildControl(string ControlName) {
            foreach (TControl control in FControls) {
                // Names compare ignoring case; the first match in child order wins, and null comes
                // back if none matches.
                if (string.Equals(TComponentHelper.get_Name(control), ControlName, StringComparison.OrdinalIgnoreCase)) {
                    return control;
                }
            }
            return null;
        }

        public bool ContainsControl(TControl Control) {
            // Walks up from Control's parent, so a control doesn't contain itself, null gives
            // false, and grandchildren count too.
            for (TWinControl parent = Control == null ? null : Control.Parent; parent != null; parent = parent.Parent) {
                if (parent == this) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The children the form reader writes under this control: those owned by Root.</summary>
        public override void GetChildren(TGetChildProc Proc, Component Root) {
            foreach (TControl control in FControls) {
                // Children owned by any other component are skipped.
                if (TComponentHelper.get_Owner(control) == Root) {
                    Proc(control);
                }
            }
        }

        public override void Destroy() {
            // Iterates a copy, so the loop is unaffected if destroying a child takes it out of
            // FControls; children that have an owner are not destroyed here.
            foreach (TControl control in FControls.ToArray()) {
                if (TComponentHelper.get_Owner(control) == null) {
                    control.Destroy();
                }
            }
            // Children without an owner go first, then the control itself.
            base.Destroy();
        }
    }
}
