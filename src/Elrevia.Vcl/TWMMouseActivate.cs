using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMMouseActivate message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMMouseActivate {
        public int Msg;
        public IntPtr TopLevel;
        public short HitTestCode;
        public short MouseMsg;
        public IntPtr Result;

        public TWMMouseActivate(TMessage M) {
            Msg = M.Msg;
            TopLevel = M.WParam;
            HitTestCode = (short)(M.LParam.ToInt64() & 0xFFFF);
            MouseMsg = (short)((M.LParam.ToInt64() >> 16) & 0xFFFF);
            Result = M.Result;
        }

        public static implicit operator TWMMouseActivate(TMessage M) { return new TWMMouseActivate(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, TopLevel, new IntPtr((HitTestCode & 0xFFFF) | ((MouseMsg & 0xFFFF) << 16))); m.Result = Result; return m; }
        }
    }
}
