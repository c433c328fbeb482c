using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveStringEvent's methods work on.</summary>
    public partial class TRaveStringEvent
    {
        protected internal string FValue;
    }
}
