using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMScroll message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMScroll {
        public int Msg;
        public short ScrollCode;
        public short Pos;
        public IntPtr ScrollBar;
        public IntPtr Result;

        public TWMScroll(TMessage M) {
            Msg = M.Msg;
            ScrollCode = (short)(M.WParam.ToInt64() & 0xFFFF);
            Pos = (short)((M.WParam.ToInt64() >> 16) & 0xFFFF);
            ScrollBar = M.LParam;
            Result = M.Result;
        }

        public static implicit operator TWMScroll(TMessage M) { return new TWMScroll(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, new IntPtr((ScrollCode & 0xFFFF) | ((Pos & 0xFFFF) << 16)), ScrollBar); m.Result = Result; return m; }
        }
    }
}
