using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveFloatEvent's methods work on.</summary>
    public partial class TRaveFloatEvent
    {
        protected internal double FValue;
    }
}
