/*
 * Declares what TRaveCalcVariable uses to show and pass on its value: a display format and type, a
 * destination parameter name, a destination PIVar name, and a float event.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveCalcVariable's methods work on.</summary>
    public partial class TRaveCalcVariable
    {
        protected internal string FDestPIVar;
        protected internal string FDestParam;
        protected internal string FDisplayFormat;
        protected internal TRaveDisplayType FDisplayType;
        protected internal TRaveFloatEvent FOnGetValue;
    }
}
