using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The control state flags and the base message methods that controls' own message methods pass on to:
    /// each hands the message being handled to the window's own processing.
    /// </summary>
    public partial class TControl : IControl {
        protected internal bool Disposed_;

        public TControlState ControlState { get; set; }

        public bool MouseCapture {
            get { return FWindow.Capture; }
            set { FWindow.Capture = value; }
        }

        public bool IsRightToLeft() {
            return BiDiMode != TBiDiMode.bdLeftToRight;
        }

        void DefaultMessage(int Msg) {
            object message = new TMessage(Msg, IntPtr.Zero, IntPtr.Zero);
            DefaultHandler(ref message);
        }

        public virtual void WMSize(ref TWMSize Message) { DefaultMessage(Message.Msg); }
        public virtual void WMWindowPosChanging(ref TWMWindowPosMsg Message) { DefaultMessage(Message.Msg); }
        public virtual void WMLButtonDown(ref TWMMouse Message) { DefaultMessage(Message.Msg); }
        public virtual void WMLButtonDblClk(ref TWMMouse Message) { DefaultMessage(Message.Msg); }
        public virtual void WMSetFocus(ref TWMSetFocus Message) { DefaultMessage(Message.Msg); }
        public virtual void WMKillFocus(ref TWMKillFocus Message) { DefaultMessage(Message.Msg); }
        public virtual void WMSetCursor(ref TWMSetCursor Message) { DefaultMessage(Message.Msg); }
        public virtual void WMPaint(ref TWMPaint Message) { DefaultMessage(Message.Msg); }
        public virtual void CMEnabledChanged(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMEnter(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMExit(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMFontChanged(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMColorChanged(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMBiDiModeChanged(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void CMParentFontChanged(ref TCMParentFontChanged Message) { DefaultMessage(Message.Msg); }
        public virtual void WMIMEStartComp(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public void CMExit(ref TWMNoParams Message) { DefaultMessage(Message.Msg); }

        TPopupMenu IControl.GetPopupMenu() { return PopupMenu; }

        public void Free() {
            TObjectHelper.Free(this);
        }

        /// <summary>Ends whatever the mouse is doing on this control (a capture, a drag).</summary>
        public void SendCancelMode(TControl Sender) {
            MouseCapture = false;
        }

        /// <summary>Tells the designer of the root component, when there is one, that the control changed.</summary>
        public void UpdateDesigner() {
            IDesignerNotify designer = TPersistentHelper.GetRootDesigner(this);
            if (designer != null) {
                designer.Modified();
            }
        }

        /// <summary>The form class ManualFloat puts the control on (a dock form when none is set).</summary>
        public TWinControl.MetaTWinControl FloatingDockSiteClass { get; set; }

        /// <summary>Takes the control off its parent onto a floating form at ScreenPos.</summary>
        public bool ManualFloat(TRect ScreenPos) {
            __na21253d601aa31a4612b438b siteClass = FloatingDockSiteClass ?? TCustomDockForm.MetaTCustomDockForm.Instance;
            TWinControl site = (TWinControl)Activator.CreateInstance(Type.GetTypeFromHandle(siteClass.FInstanceTypeHandle), new object[] { TComponentHelper.get_Owner(this) });
            site.BoundsRect = ScreenPos;
            Parent = site;
            SetBounds(0, 0, site.ClientWidth, site.ClientHeight);
            return true;
        }

        /// <summary>Starts dragging the control: a dock-kind control floats off, another is dragged as data.</summary>
        public void BeginDrag(bool Immediate, int Threshold) {
            if (DragKind == TDragKind.dkDock) {
                ManualFloat(new TRect(ClientToScreen(new TPoint(0, 0)).X, ClientToScreen(new TPoint(0, 0)).Y, ClientToScreen(new TPoint(Width, Height)).X, ClientToScreen(new TPoint(Width, Height)).Y));
            } else {
                FDragging = true;
                try { FWindow.DoDragDrop(this, System.Windows.Forms.DragDropEffects.Move); }
                finally { EndDrag(false); }
            }
        }

        bool FDragging;

        /// <summary>Ends the control's drag (nothing when it is not being dragged); OnEndDrag hears it, with no target (drops are not tracked yet).</summary>
        public void EndDrag(bool Drop) {
            if (!FDragging) return;
            FDragging = false;
            if (OnEndDrag != null) OnEndDrag(this, null, 0, 0);
        }
    }
}
