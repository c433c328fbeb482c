using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRavePrintEvent's methods work on.</summary>
    public partial class TRavePrintEvent
    {
        protected internal TBaseReport FReport;
    }
}
