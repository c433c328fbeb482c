using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataView's methods work on.</summary>
    public partial class TRaveDataView
    {
        protected internal string FConnectionName;
        protected internal TRaveDataConnection FDataCon;
    }
}
