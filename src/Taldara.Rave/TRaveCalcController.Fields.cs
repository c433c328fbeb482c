/*
 * Declares TRaveCalcController's two listener method lists and its three initial-value sources: a
 * calculation variable, a data field name and a constant double.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveCalcController's methods work on.</summary>
    public partial class TRaveCalcController
    {
        protected internal TRaveMethodList CalcInitDataListenList;
        protected internal TRaveMethodList CalcNewDataListenList;
        protected internal TRaveCalcVariable FInitCalcVar;
        protected internal string FInitDataField;
        protected internal double FInitValue;
    }
}
