using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMTimer message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMTimer {
        public int Msg;
        public int TimerID;
        public IntPtr TimerProc;
        public IntPtr Result;

        public TWMTimer(TMessage M) {
            Msg = M.Msg;
            TimerID = (int)M.WParam.ToInt64();
            TimerProc = M.LParam;
            Result = M.Result;
        }

        public static implicit operator TWMTimer(TMessage M) { return new TWMTimer(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, new IntPtr(TimerID), TimerProc); m.Result = Result; return m; }
        }
    }
}
