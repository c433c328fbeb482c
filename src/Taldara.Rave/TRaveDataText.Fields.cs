/*
 * Declares the state TRaveDataText works on: a data view with a data field name, and a second data
 * view with three strings named for a lookup.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataText's methods work on.</summary>
    public partial class TRaveDataText
    {
        protected internal string FDataField;
        protected internal TRaveBaseDataView FDataView;
        protected internal TRaveBaseDataView FLookupDataView;
        protected internal string FLookupDisplay;
        protected internal string FLookupField;
        protected internal string FLookupInvalid;
    }
}
