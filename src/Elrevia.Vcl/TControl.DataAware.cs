using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The members of TControl the data-aware controls name: the component's Name and state, the mouse-key
    /// flags as a shift state, and the base message methods their own message methods pass on to.
    /// </summary>
    public partial class TControl {
        public string Name {
            get { return TComponentHelper.get_Name(this); }
            set { TComponentHelper.SetName(this, value); }
        }

        public TComponentState ComponentState { get { return TComponentHelper.get_ComponentState(this); } }

        /// <summary>The shift state of the MK_ flags a mouse message carries (Alt from the keyboard).</summary>
        protected internal static TShiftState KeysToShiftState(ushort Keys) {
            TShiftState shift = 0;
            if ((Keys & 0x4) != 0) shift |= TShiftState.ssShift;
            if ((Keys & 0x8) != 0) shift |= TShiftState.ssCtrl;
            if ((Keys & 0x1) != 0) shift |= TShiftState.ssLeft;
            if ((Keys & 0x2) != 0) shift |= TShiftState.ssRight;
            if ((Keys & 0x10) != 0) shift |= TShiftState.ssMiddle;
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) != 0) shift |= TShiftState.ssAlt;
            return shift;
        }

        public virtual void CMEnter(ref TWMNoParams Message) { DefaultMessage(Message.Msg); }
        public virtual void CMCtl3DChanged(ref TMessage Message) { DefaultMessage(Message.Msg); }
        public virtual void WMCancelMode(ref TWMNoParams Message) { DefaultMessage(Message.Msg); }
        public virtual void WMKeyDown(ref TWMKey Message) { DefaultMessage(Message.Msg); }
    }
}
