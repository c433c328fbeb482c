using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMKey message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMKey {
        public int Msg;
        public ushort CharCode;
        public int KeyData;
        public IntPtr Result;

        public TWMKey(TMessage M) {
            Msg = M.Msg;
            CharCode = (ushort)M.WParam.ToInt64();
            KeyData = (int)M.LParam.ToInt64();
            Result = M.Result;
        }

        public static implicit operator TWMKey(TMessage M) { return new TWMKey(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, new IntPtr(CharCode), new IntPtr(KeyData)); m.Result = Result; return m; }
        }
    }
}
