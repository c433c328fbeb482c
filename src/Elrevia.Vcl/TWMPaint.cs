using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMPaint message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMPaint {
        public int Msg;
        public IntPtr DC;
        public IntPtr PaintStruct;
        public IntPtr Result;

        public TWMPaint(TMessage M) {
            Msg = M.Msg;
            DC = M.WParam;
            PaintStruct = M.LParam;
            Result = M.Result;
        }

        public static implicit operator TWMPaint(TMessage M) { return new TWMPaint(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, DC, PaintStruct); m.Result = Result; return m; }
        }
    }
}
