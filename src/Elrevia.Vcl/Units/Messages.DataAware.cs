using System;

namespace Elrevia.Vcl.Units {
    /// <summary>The Messages unit's helpers the data-aware controls call.</summary>
    public sealed partial class Messages {
        public const int WM_CANCELMODE = 0x001F;
        public const int CM_CTL3DCHANGED = CM_BASE + 16;

        /// <summary>Sends a message whose LParam is a text (WM_SETTEXT): the window takes the text.</summary>
        public static IntPtr SendTextMessage(IntPtr Handle, int Msg, IntPtr WParam, string LParam) {
            System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(Handle);
            if (window == null) {
                return IntPtr.Zero;
            }
            if (Msg == WM_SETTEXT) {
                window.Text = LParam ?? "";
                return new IntPtr(1);
            }
            return IntPtr.Zero;
        }
    }
}
