using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMNoParams message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMNoParams {
        public int Msg;
        public IntPtr Result;

        public TWMNoParams(TMessage M) {
            Msg = M.Msg;
            Result = M.Result;
        }

        public static implicit operator TWMNoParams(TMessage M) { return new TWMNoParams(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, IntPtr.Zero, IntPtr.Zero); m.Result = Result; return m; }
        }
    }
}
