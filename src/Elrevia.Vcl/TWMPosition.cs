using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMPosition message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMPosition {
        public int Msg;
        public int Unused;
        public short XPos;
        public short YPos;
        public IntPtr Result;

        public TWMPosition(TMessage M) {
            Msg = M.Msg;
            Unused = (int)M.WParam.ToInt64();
            XPos = (short)(M.LParam.ToInt64() & 0xFFFF);
            YPos = (short)((M.LParam.ToInt64() >> 16) & 0xFFFF);
            Result = M.Result;
        }

        public static implicit operator TWMPosition(TMessage M) { return new TWMPosition(M); }

        /// <summary>XPos and YPos as one point.</summary>
        public TSmallPoint Pos {
            get { return new TSmallPoint { X = XPos, Y = YPos }; }
            set { XPos = value.X; YPos = value.Y; }
        }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, new IntPtr(Unused), new IntPtr((XPos & 0xFFFF) | ((YPos & 0xFFFF) << 16))); m.Result = Result; return m; }
        }
    }
}
