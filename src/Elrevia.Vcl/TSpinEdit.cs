/*
 * Wraps a WinForms NumericUpDown and keeps its own MinValue and MaxValue, which Bounds turns into
 * the control's limits; both at 0 means the full int range. Value reads the typed text rather than
 * the control's number and clamps it to the current limits. Writing Value clamps the number and
 * rewrites the text. OnChange fires on every text change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A whole-number edit with up and down buttons, kept within MinValue..MaxValue when both are set.</summary>
    [TUnitName("Elrevia.Vcl.Spin")]
    public class TSpinEdit : TWinControl {
        int FMinValue, FMaxValue;
        public TNotifyEvent OnChange { get; set; }

        static TSpinEdit() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Spin).TypeHandle);
        }

        public TSpinEdit(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 121, 22);
            TabStop = true;
            Color = TColor.clWindow;
            // NumericUpDown defaults to 0..100, so the range is widened to all ints until limits
            // are set.
            Spin.Minimum = int.MinValue;
            Spin.Maximum = int.MaxValue;
            Spin.TextChanged += delegate { if (OnChange != null) OnChange(this); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.NumericUpDown();
        }

        internal System.Windows.Forms.NumericUpDown Spin { get { return (System.Windows.Forms.NumericUpDown)FWindow; } }

        public int Increment { get { return (int)Spin.Increment; } set { Spin.Increment = value; } }
        public int MinValue { get { return FMinValue; } set { FMinValue = value; Bounds(); } }
        public int MaxValue { get { return FMaxValue; } set { FMaxValue = value; Bounds(); } }

        void Bounds() {
            bool limited = FMinValue != 0 || FMaxValue != 0;
            Spin.Minimum = limited ? FMinValue : int.MinValue;
            // A MaxValue below MinValue is raised to MinValue, so MinValue 10 with MaxValue 5
            // gives the range 10..10.
            Spin.Maximum = limited ? Math.Max(FMinValue, FMaxValue) : int.MaxValue;
        }

        /// <summary>The number the text holds (0 when it holds none), within the limits.</summary>
        public int Value {
            get {
                int value;
                if (!int.TryParse(Spin.Text, out value)) {
                    // Text that does not parse, empty text included, gives 0, or Minimum when that
                    // is above 0: limits 5..9 give 5.
                    return (int)Spin.Minimum > 0 ? (int)Spin.Minimum : 0;
                }
                return (int)Math.Max(Spin.Minimum, Math.Min(value, Spin.Maximum));
            }
            // The getter parses Text, so Text is set here as well as Value.
            set { Spin.Value = Math.Max(Spin.Minimum, Math.Min(value, Spin.Maximum)); Spin.Text = Spin.Value.ToString(); }
        }

        public bool ReadOnly { get { return Spin.ReadOnly; } set { Spin.ReadOnly = value; } }
    }
}
