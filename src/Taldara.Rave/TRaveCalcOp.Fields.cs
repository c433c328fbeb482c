/*
 * Declares TRaveCalcOp's operator, its result function and two operands. Each operand has the same
 * set of sources: a calculation variable, a data view with a field, a constant double and a
 * function.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveCalcOp's methods work on.</summary>
    public partial class TRaveCalcOp
    {
        protected internal TRaveCalcOperator FOperator;
        protected internal TRaveCalcFunction FResultFunction;
        /// <summary>
        /// The Src1 fields match the Src2 fields one for one, so a change to one operand's fields
        /// needs the same change for the other.
        /// </summary>
        protected internal TRaveCalcVariable FSrc1CalcVar;
        protected internal string FSrc1DataField;
        protected internal TRaveBaseDataView FSrc1DataView;
        protected internal TRaveCalcFunction FSrc1Function;
        protected internal double FSrc1Value;
        protected internal TRaveCalcVariable FSrc2CalcVar;
        protected internal string FSrc2DataField;
        protected internal TRaveBaseDataView FSrc2DataView;
        protected internal TRaveCalcFunction FSrc2Function;
        protected internal double FSrc2Value;
    }
}
