/*
 * Record-side data link for TDBLookupControl. Activation and layout changes re-resolve the data
 * fields, and record changes go to DataLinkRecordChanged. The control sets FDBLookupControl and
 * clears it in Destroy, so the callbacks check it first.
 */
using System;

namespace Elrevia.Vcl
{
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;

    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public  class TDataSourceLink : TDataLink
    {
        internal TDBLookupControl FDBLookupControl;
        /// <summary>
        /// Moves focus to the control when the dataset asks to focus the same field object this
        /// control edits and the control can take focus.
        /// </summary>
        protected internal override void  FocusControl([In] TField Field)
        {
            if (Field != null
                && System.Object.ReferenceEquals(Field, FDBLookupControl.Field)
                && FDBLookupControl != null
                && ((TWinControl)FDBLookupControl).CanFocus())
                ((TWinControl)FDBLookupControl).SetFocus();
        }

        protected internal override void  ActiveChanged()
        {
            if (FDBLookupControl != null)
                FDBLookupControl.UpdateDataFields();
        }

        protected internal override void  LayoutChanged()
        {
            if (FDBLookupControl != null)
                FDBLookupControl.UpdateDataFields();
        }

        protected internal override void  RecordChanged(TField Field)
        {
            if (FDBLookupControl != null)
                FDBLookupControl.DataLinkRecordChanged(Field);
        }

        public TDataSourceLink()
        {
            this.VisualControl = true;
        }
    }
}
