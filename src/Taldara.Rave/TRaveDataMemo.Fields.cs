using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataMemo's methods work on.</summary>
    public partial class TRaveDataMemo
    {
        protected internal string FDataField;
        protected internal TRaveBaseDataView FDataView;
    }
}
