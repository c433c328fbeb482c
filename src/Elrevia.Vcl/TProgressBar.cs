/*
 * Wraps a Windows Forms ProgressBar, forwarding range and step to it and clamping the position
 * into range.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TProgressBar : TWinControl {
        static TProgressBar() {
            // Runs the ComCtrls class constructor before the first instance is built.
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TProgressBar(Component AOwner) : base(AOwner) {
            // The default size is 150 by 16 pixels, with a step of 10.
            SetBounds(0, 0, 150, 16);
            Bar.Step = 10;
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.ProgressBar();
        }

        internal System.Windows.Forms.ProgressBar Bar { get { return (System.Windows.Forms.ProgressBar)FWindow; } }

        public int Min { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
        public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Step { get { return Bar.Step; } set { Bar.Step = value; } }

        /// <summary>The position, kept within Min..Max as the VCL does.</summary>
        public int Position {
            get { return Bar.Value; }
            // Out-of-range values are clamped rather than rejected. With Min 0 and Max 100,
            // setting 130 gives 100 and setting -5 gives 0. StepIt and StepBy rely on this.
            set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); }
        }

        public void StepIt() {
            Position = Position + Step;
        }

        public void StepBy(int Delta) {
            Position = Position + Delta;
        }
    }
}
