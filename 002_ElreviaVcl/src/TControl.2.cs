using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The control state flags and the base message methods that controls' own message methods pass on to:
    /// each hands the message being handled to the window's own processing.
    /// </summary>
    public partial class TControl {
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
    }
}
