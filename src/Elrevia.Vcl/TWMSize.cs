using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMSize message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMSize {
        public int Msg;
        public int SizeType;
        public short Width;
        public short Height;
        public IntPtr Result;

        public TWMSize(TMessage M) {
            Msg = M.Msg;
            SizeType = (int)M.WParam.ToInt64();
            Width = (short)(M.LParam.ToInt64() & 0xFFFF);
            Height = (short)((M.LParam.ToInt64() >> 16) & 0xFFFF);
            Result = M.Result;
        }

        public static implicit operator TWMSize(TMessage M) { return new TWMSize(M); }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, new IntPtr(SizeType), new IntPtr((Width & 0xFFFF) | ((Height & 0xFFFF) << 16))); m.Result = Result; return m; }
        }
    }
}
