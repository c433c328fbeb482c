using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The TWMWindowPosMsg message record: the message's words taken apart (see TControl.Dispatch).</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TWMWindowPosMsg {
        public int Msg;
        public IntPtr LParam;
        public IntPtr Result;

        public TWMWindowPosMsg(TMessage M) {
            Msg = M.Msg;
            LParam = M.LParam;
            Result = M.Result;
        }

        public static implicit operator TWMWindowPosMsg(TMessage M) { return new TWMWindowPosMsg(M); }

        /// <summary>The window position record LParam points at; setting it writes the record back there.</summary>
        public tagWINDOWPOS WindowPos {
            get { return LParam == IntPtr.Zero ? new tagWINDOWPOS() : (tagWINDOWPOS)Marshal.PtrToStructure(LParam, typeof(tagWINDOWPOS)); }
            set { if (LParam != IntPtr.Zero) Marshal.StructureToPtr(value, LParam, false); }
        }

        /// <summary>The message the record stands for, built from its fields.</summary>
        public TMessage OriginalMessage {
            get { TMessage m = new TMessage(Msg, IntPtr.Zero, LParam); m.Result = Result; return m; }
        }
    }
}
