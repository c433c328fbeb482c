using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMSetCursor message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMSetCursor {
        public int Msg;
        public IntPtr CursorWnd;
        public short HitTest;
        public short MouseMsg;
        public IntPtr Result;

        public TWMSetCursor(TMessage M) {
            Msg = M.Msg;
            CursorWnd = M.WParam;
            HitTest = (short)(M.LParam.ToInt64() & 0xFFFF);
            MouseMsg = (short)((M.LParam.ToInt64() >> 16) & 0xFFFF);
            Result = M.Result;
        }

        public static implicit operator TWMSetCursor(TMessage M) { return new TWMSetCursor(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, CursorWnd, new IntPtr((HitTest & 0xFFFF) | ((MouseMsg & 0xFFFF) << 16))); m.Result = Result; return m; }
        }
    }
}
