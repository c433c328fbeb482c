/*
 * Presents a WinForms TrackBar, passes its properties straight through to that window and calls
 * OnChange each time the value changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TTrackBar : TWinControl {
        public TNotifyEvent OnChange { get; set; }

        static TTrackBar() {
            // Running the ComCtrls unit's class constructor first makes sure its static setup has
            // run before any track bar is created.
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TTrackBar(Component AOwner) : base(AOwner) {
            // A new track bar is 150 by 45 pixels and takes part in tab navigation.
            SetBounds(0, 0, 150, 45);
            TabStop = true;
            Bar.ValueChanged += delegate { if (OnChange != null) OnChange(this); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.TrackBar();
        }

        internal System.Windows.Forms.TrackBar Bar { get { return (System.Windows.Forms.TrackBar)FWindow; } }

        public int Min { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
        public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Frequency { get { return Bar.TickFrequency; } set { Bar.TickFrequency = value; } }
        public int LineSize { get { return Bar.SmallChange; } set { Bar.SmallChange = value; } }
        public int PageSize { get { return Bar.LargeChange; } set { Bar.LargeChange = value; } }

        public int Position {
            get { return Bar.Value; }
            // The value is clamped into Min..Max, so with 0..10 a value of 15 sets 10 and -3 sets
            // 0, where TrackBar.Value would throw.
            set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); }
        }
    }
}
