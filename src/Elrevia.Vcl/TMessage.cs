/*
 * Holds a window message as four sequential fields: the message number, its two parameters and the
 * Result a handler fills in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A window message as the message methods receive it.</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    [StructLayout(LayoutKind.Sequential)]
    public struct TMessage {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
        public IntPtr Result;

        public TMessage(int AMsg, IntPtr AWParam, IntPtr ALParam) {
            Msg = AMsg;
            WParam = AWParam;
            LParam = ALParam;
            // Result starts at zero, so a handler that never sets it returns zero.
            Result = IntPtr.Zero;
        }
    }
}
