/*
 * Wraps a WinForms DateTimePicker as a VCL control and shows its value as a TDateTime, an OLE
 * Automation date where the whole part counts days and the fraction is the time of day. Date and
 * Time read and write one part of that number and keep the other part. Every value change is
 * forwarded to OnChange.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A date (or time) edit with a drop-down calendar.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TDateTimePicker : TWinControl {
        public TNotifyEvent OnChange { get; set; }

        static TDateTimePicker() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TDateTimePicker(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 186, 21);
            TabStop = true;
            Picker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // WinForms raises ValueChanged for user edits and also when DateTime, Date or Time
            // sets a different value, so OnChange fires in both cases.
            Picker.ValueChanged += delegate { if (OnChange != null) OnChange(this); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.DateTimePicker();
        }

        /// <summary>
        /// Casts FWindow, so FWindow must hold the WinForms picker that CreateWindowControl
        /// returns.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker Picker { get { return (System.Windows.Forms.DateTimePicker)FWindow; } }

        public TDateTime DateTime {
            get { return Picker.Value.ToOADate(); }
            set { Picker.Value = System.DateTime.FromOADate(value.Value); }
        }

        /// <summary>The date part; setting it keeps the time of day.</summary>
        public TDateTime Date {
            get { return Math.Truncate(DateTime.Value); }
            // The new whole part is joined to the old fraction. For example, current 45000.75 and
            // a new Date of 45010.2 give 45010.75.
            set { DateTime = Math.Truncate(value.Value) + (DateTime.Value - Math.Truncate(DateTime.Value)); }
        }

        public TDateTime Time {
            get { return DateTime.Value - Math.Truncate(DateTime.Value); }
            // Keeps the current day and takes only the fraction of the value. For example, day
            // 45000 and value 3.25 give 45000.25.
            set { DateTime = Math.Truncate(DateTime.Value) + (value.Value - Math.Truncate(value.Value)); }
        }
    }
}
