/*
 * Declares TRaveCalcText's state: the source data view and field, the calculation type with its
 * counting options, controller and initializer components, display format and type, a float event,
 * a running-total flag, and the accumulated Count and Total.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveCalcText's methods work on.</summary>
    public partial class TRaveCalcText
    {
        /// <summary>
        /// Count (an int) and Total (a double) are the accumulated values, unlike the F-prefixed
        /// settings around them.
        /// </summary>
        protected internal int Count;
        protected internal TRaveCalcType FCalcType;
        protected internal TRaveComponent FController;
        protected internal bool FCountBlanks;
        protected internal bool FCountNulls;
        protected internal string FCountValue;
        protected internal string FDataField;
        protected internal TRaveBaseDataView FDataView;
        protected internal string FDisplayFormat;
        protected internal TRaveDisplayType FDisplayType;
        protected internal TRaveComponent FInitializer;
        protected internal TRaveFloatEvent FOnCalcValue;
        protected internal bool FRunningTotal;
        protected internal double Total;
    }
}
