using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>TWinControl's class reference and double buffering.</summary>
    public partial class TWinControl {
        /// <summary>Whether the window paints through an off-screen bitmap (the painting windows always do).</summary>
        public bool DoubleBuffered { get; set; }

        public class MetaTWinControl : __na21253d601aa31a4612b438b {
            public static readonly MetaTWinControl Instance = new MetaTWinControl(typeof(TWinControl).TypeHandle);

            public MetaTWinControl(RuntimeTypeHandle ATypeHandle) : base(ATypeHandle) {
            }
        }
    }
}
