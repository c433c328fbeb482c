/*
 * List-side data link for TDBLookupControl. Activation and layout changes rebuild the key and list
 * fields through UpdateListFields, and data-set changes call ListLinkDataChanged. Every callback
 * does nothing once the control has cleared the back-reference.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;

    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public  class TListSourceLink : TDataLink
    {
        internal TDBLookupControl FDBLookupControl;
        protected internal override void  ActiveChanged()
        {
            if (FDBLookupControl != null)
                FDBLookupControl.UpdateListFields();
        }

        protected internal override void  DataSetChanged()
        {
            if (FDBLookupControl != null)
                FDBLookupControl.ListLinkDataChanged();
        }

        protected internal override void  LayoutChanged()
        {
            if (FDBLookupControl != null)
                FDBLookupControl.UpdateListFields();
        }

        public TListSourceLink()
        {
            this.VisualControl = true;
        }
    }
}
