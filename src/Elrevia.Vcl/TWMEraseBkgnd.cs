using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMEraseBkgnd message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMEraseBkgnd {
        public int Msg;
        public IntPtr DC;
        public IntPtr Result;

        public TWMEraseBkgnd(TMessage M) {
            Msg = M.Msg;
            DC = M.WParam;
            Result = M.Result;
        }

        public static implicit operator TWMEraseBkgnd(TMessage M) { return new TWMEraseBkgnd(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, DC, IntPtr.Zero); m.Result = Result; return m; }
        }
    }
}
