using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TCMParentFontChanged message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public struct TCMParentFontChanged {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
        public IntPtr Result;

        public TCMParentFontChanged(TMessage M) {
            Msg = M.Msg;
            WParam = M.WParam;
            LParam = M.LParam;
            Result = M.Result;
        }

        public static implicit operator TCMParentFontChanged(TMessage M) { return new TCMParentFontChanged(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, WParam, LParam); m.Result = Result; return m; }
        }
    }
}
