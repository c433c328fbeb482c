using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMSetFocus message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMSetFocus {
        public int Msg;
        public IntPtr FocusedWnd;
        public IntPtr Result;

        public TWMSetFocus(TMessage M) {
            Msg = M.Msg;
            FocusedWnd = M.WParam;
            Result = M.Result;
        }

        public static implicit operator TWMSetFocus(TMessage M) { return new TWMSetFocus(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, FocusedWnd, IntPtr.Zero); m.Result = Result; return m; }
        }
    }
}
