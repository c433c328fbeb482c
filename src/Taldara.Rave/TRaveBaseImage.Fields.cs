/*
 * Declares where TRaveBaseImage gets its picture: a data view with a field name, or a file link,
 * together with a TMatchSide setting.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveBaseImage's methods work on.</summary>
    public partial class TRaveBaseImage
    {
        protected internal string FDataField;
        protected internal TRaveBaseDataView FDataView;
        protected internal string FFileLink;
        protected internal TMatchSide FMatchSide;
    }
}
