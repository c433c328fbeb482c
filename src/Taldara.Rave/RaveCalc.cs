/*
 * Report calculation components that compute a number from report data and publish it.
 * TRaveCalcVariable is the abstract base: its Value comes from the subclass's GetValue, and Print
 * formats that value and writes it to a project parameter and/or a report PI variable. TRaveCalcOp
 * combines two operand sources with an arithmetic or comparison operator. TRaveCalcTotal
 * accumulates a value row by row into Total and Count, listening for "CalcNewData" from its
 * Controller and "CalcInitData" from its Initializer. TRaveCalcController speaks both
 * conversations when it prints, init first and then new data. Each component has a nested factory
 * that records its type handle and parent factory, and each static constructor forces RvCsData's
 * class constructor to run first.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    //////////////////////////////////////////////////
    //
    // TRaveCalcVariable
    //
    //////////////////////////////////////////////////
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
    abstract public partial class TRaveCalcVariable : TRaveComponent
    {
        /// <summary>
        /// Factory for the abstract base. Its constructor records the component's type handle and
        /// links FClassParent to RaveComponentClass.Instance2. The subclass factories below point
        /// their FClassParent at VariableInstance, so the chain of factories follows the class
        /// hierarchy.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class CalcVariableFactory : RaveComponentClass
        {
            public CalcVariableFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCalcVariable).TypeHandle;
                FClassParent = RaveComponentClass.Instance2;
            }
            /// <summary>
            /// Single shared factory object for this class; the subclass factories use it as their
            /// parent.
            /// </summary>
            public static TRaveCalcVariable.CalcVariableFactory VariableInstance;
            /// <summary>
            /// Builds VariableInstance before any factory member is used, then forces
            /// TRaveCalcVariable's class constructor, which in turn forces RvCsData's. Touching the
            /// factory therefore initializes the whole chain.
            /// </summary>
            static CalcVariableFactory()
            {
                VariableInstance = new TRaveCalcVariable.CalcVariableFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcVariable).TypeHandle);
            }
            /// <summary>
            /// Returns null rather than an object because TRaveCalcVariable is abstract; only the
            /// concrete factories construct components.
            /// </summary>
            public override Object CreateInstance(Component AOwner)
            {
                Object Class_NewInstance = null;
                return Class_NewInstance;
            }
        }
        /// <summary>
        /// Running RvCsData's class constructor here guarantees its static state exists before any
        /// calculation on this class calls into it.
        /// </summary>
        static TRaveCalcVariable()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        }

        /// <summary>
        /// The base answer is always false. TRaveCalcOp overrides it to report null when a linked
        /// calculation is null, and TRaveCalcTotal reads IsNull to decide whether to skip a row.
        /// </summary>
        protected internal virtual bool GetIsNull()
        {
            bool Result = false;


            return Result;
        }

        /// <summary>
        /// Does nothing unless at least one destination is named. The value is formatted once, and
        /// the same string goes to both destinations: the project parameter first, then the
        /// report's PI variable.
        /// </summary>
        protected internal override void Print(TBaseReport Report)
        {
            if (!System.String.IsNullOrEmpty(DestParam) || !System.String.IsNullOrEmpty(DestPIVar))
            {
                string S = "";
                // Any DisplayType other than dtNumericFormat is treated as a date-time. In that
                // case the double Value is cast to TDateTime and passed to FormatDateTime, so
                // DisplayFormat must suit whichever branch is taken.
                if (DisplayType == TRaveDisplayType.dtNumericFormat)
                {

                    S = SysUtils.FormatFloat(this.DisplayFormat, this.Value);
                }
                else
                {

                    S = SysUtils.FormatDateTime(DisplayFormat, (TDateTime)Value);
                }
                if (!System.String.IsNullOrEmpty(DestParam))
                    (Project as TRaveProjectManager).SetParam(DestParam, S);
                if (!System.String.IsNullOrEmpty(DestPIVar))
                    Report.SetPIVar(DestPIVar, S);
            }
        }

        public TRaveCalcVariable(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Read-only. Each read calls GetValue again, so the subclasses shown recompute their
        /// result and fire OnGetValue on every access rather than caching it.
        /// </summary>
        [Extended]
        [Browsable(false)]
        public double Value
        {
            [return: Extended]
            get
            {
                double Result = GetValue();
                return Result;
            }
        }

        [Browsable(false)]
        public bool IsNull
        {
            get
            {
                bool Result = GetIsNull();
                return Result;
            }
        }

        /// <summary>
        /// Name of the project parameter that Print writes the formatted value to; empty means
        /// none.
        /// </summary>
        [Browsable(false)]
        public string DestParam
        {
            get
            {
                string Result = FDestParam;
                return Result;
            }
            set
            {
                FDestParam = value;
            }
        }

        /// <summary>
        /// Name of the report PI variable that Print sets through Report.SetPIVar; empty means
        /// none.
        /// </summary>
        [Browsable(false)]
        public string DestPIVar
        {
            get
            {
                string Result = FDestPIVar;
                return Result;
            }
            set
            {
                FDestPIVar = value;
            }
        }

        /// <summary>
        /// Pattern handed to FormatFloat or FormatDateTime by Print, depending on DisplayType.
        /// </summary>
        [Browsable(false)]
        public string DisplayFormat
        {
            get
            {
                string Result = FDisplayFormat;
                return Result;
            }
            set
            {
                FDisplayFormat = value;
            }
        }

        [Browsable(false)]
        public TRaveDisplayType DisplayType
        {
            get
            {
                TRaveDisplayType Result = FDisplayType;
                return Result;
            }
            set
            {
                FDisplayType = value;
            }
        }

        /// <summary>
        /// Optional hook that the subclasses' GetValue runs last. It receives the computed result
        /// in Value and executes, and whatever Value holds afterwards becomes the result.
        /// </summary>
        [Browsable(false)]
        public TRaveFloatEvent OnGetValue
        {
            get
            {
                TRaveFloatEvent Result = FOnGetValue;
                return Result;
            }
            set
            {
                FOnGetValue = value;
            }
        }

    }
    //////////////////////////////////////////////////
    //
    // TRaveCalcOp
    //
    //////////////////////////////////////////////////
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
    public partial class TRaveCalcOp : TRaveCalcVariable
    {
        /// <summary>
        /// Factory for TRaveCalcOp. CreateInstance builds a real component owned by AOwner, and
        /// FClassParent points at CalcVariableFactory.VariableInstance.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class CalcOpFactory : CalcVariableFactory
        {
            public CalcOpFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCalcOp).TypeHandle;
                FClassParent = CalcVariableFactory.VariableInstance;
            }
            internal static TRaveCalcOp.CalcOpFactory OpInstance;
            static CalcOpFactory()
            {
                OpInstance = new TRaveCalcOp.CalcOpFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcOp).TypeHandle);
            }
            public override Object CreateInstance(Component AOwner)
            {
                Object Class_NewInstance = new TRaveCalcOp(AOwner);
                return Class_NewInstance;
            }
        }
        static TRaveCalcOp()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        }

        /// <summary>
        /// Turns NaN and both infinities into an OverflowException, which the catch in GetValue
        /// converts to a result of 0. For example, 1e308 + 1e308 gives infinity and so yields 0.
        /// </summary>
        private static double CheckFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
                throw new OverflowException();
            return Value;
        }

        /// <summary>
        /// Null propagates: the operation is null when either linked calculation exists and reports
        /// null. Constants and data fields never make it null in this method.
        /// </summary>
        protected internal override bool GetIsNull()
        {
            bool Result = false;
            Result = ((Src1CalcVar != null && Src1CalcVar.IsNull) || (Src2CalcVar != null && Src2CalcVar.IsNull));
            return Result;
        }

        /// <summary>
        /// Evaluates both operands and combines them with Operator, then applies ResultFunction and
        /// finally lets OnGetValue adjust the result. Any exception from the arithmetic or from
        /// ResultFunction gives 0.
        /// </summary>
        [return: Extended]
        protected internal override double GetValue()
        {
            double Result;
            double Src1;
            double Src2;
            bool B = false;
            // Each operand is resolved by RvCsData.CalcVariable from that side's calc variable,
            // data view, data field, constant and function. Both calls run before the try, so an
            // exception they raise is not turned into 0. The shared flag B is filled but not read
            // afterwards here.
            Src1 = RvCsData.CalcVariable(this, Src1CalcVar, Src1DataView, Src1DataField, Src1Value, Src1Function, ref B);
            Src2 = RvCsData.CalcVariable(this, Src2CalcVar, Src2DataView, Src2DataField, Src2Value, Src2Function, ref B);
            try
            {
                switch (Operator)
                {
                    case TRaveCalcOperator.coAdd:
                        {
                            Result = CheckFinite(Src1 + Src2);
                            break;
                        }
                    case TRaveCalcOperator.coSub:
                        {
                            Result = CheckFinite(Src1 - Src2);
                            break;
                        }
                    case TRaveCalcOperator.coMul:
                        {
                            Result = CheckFinite(Src1 * Src2);
                            break;
                        }
                    case TRaveCalcOperator.coDiv:
                        {
                            // Division by zero is defined as 0 rather than an error: 5 / 0 gives
                            // 0, while 5 / 2 gives 2.5.
                            if (Src2 == 0)
                                Result = 0;
                            else
                                Result = CheckFinite(Src1 / Src2);
                            break;
                        }
                    case TRaveCalcOperator.coMod:
                        {
                            // Both operands are rounded to int before taking the remainder. For
                            // example, 7.6 mod 2.4 becomes 8 % 2 = 0, and Math.Round rounds halves
                            // to even, so 2.5 becomes 2. A right operand that rounds to 0 throws
                            // DivideByZeroException, which the catch turns into 0.
                            Result = CheckFinite((double)((int)System.Math.Round(Src1) % (int)System.Math.Round(Src2)));
                            break;
                        }
                    case TRaveCalcOperator.coExp:
                        {
                            // Computes Src1 to the power Src2 as exp(Src2 * ln Src1): 2 and 3 give
                            // exp(3 * 0.693…) ≈ 8. A negative Src1 makes the logarithm NaN, so the
                            // guard throws and the result is 0. Only the exponent passes
                            // CheckFinite, not the value Exp returns.
                            Result = System.Math.Exp(CheckFinite(Src2 * System.Math.Log(Src1)));
                            break;
                        }
                    case TRaveCalcOperator.coGreater:
                        {
                            // coGreater and coLesser return the larger or smaller operand; on a
                            // tie Src2 is returned, which holds the same value.
                            if (Src1 > Src2)
                                Result = Src1;
                            else
                                Result = Src2;
                            break;
                        }
                    case TRaveCalcOperator.coLesser:
                        {
                            if (Src1 < Src2)
                                Result = Src1;
                            else
                                Result = Src2;
                            break;
                        }
                    case TRaveCalcOperator.coAverage:
                        {
                            // Mean of the two operands: 3 and 4 give 3.5.
                            Result = CheckFinite((Src1 + Src2) / 2);
                            break;
                        }
                    // Any Operator value outside the listed cases gives 0, which ResultFunction is
                    // then applied to.
                    default:
                        {
                            Result = 0;
                            break;
                        }
                }
                // ResultFunction runs inside the try, so a failure in it also yields 0.
                Result = RvCsData.CalcFunction(Result, ResultFunction);
            }
            catch (Exception)
            {
                Result = 0;
            }
            // The event runs outside the try, so exceptions it raises reach the caller. It can
            // also replace a 0 produced by the catch.
            if (FOnGetValue != null)
            {
                FOnGetValue.Value = Result;
                FOnGetValue.Execute();
                Result = FOnGetValue.Value;
            }
            return Result;
        }

        /// <summary>
        /// When a referenced component is replaced, each source reference that matched OldItem is
        /// redirected to NewItem. A null NewItem clears the reference, and a NewItem of the wrong
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            if (Src1CalcVar != null && object.Equals(Src1CalcVar, OldItem))
                Src1CalcVar = (TRaveCalcVariable)NewItem;
            if (Src1DataView != null && object.Equals(Src1DataView, OldItem))
                Src1DataView = (TRaveBaseDataView)NewItem;
            if (Src2CalcVar != null && object.Equals(Src2CalcVar, OldItem))
                Src2CalcVar = (TRaveCalcVariable)NewItem;
            if (Src2DataView != null && object.Equals(Src2DataView, OldItem))
                Src2DataView = (TRaveBaseDataView)NewItem;
        }

        public TRaveCalcOp(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Disposed_ makes repeated calls skip the base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// These new properties re-expose inherited values with Browsable(true) so they appear in
        /// the property browser; the values stay in TRaveCalcVariable's fields.
        /// </summary>
        [Browsable(true)]
        public new string DestParam
        {
            get
            {
                string Result = base.DestParam;
                return Result;
            }
            set
            {
                base.DestParam = value;
            }
        }

        [Browsable(true)]
        public new string DestPIVar
        {
            get
            {
                string Result = base.DestPIVar;
                return Result;
            }
            set
            {
                base.DestPIVar = value;
            }
        }

        [Browsable(true)]
        public new string DisplayFormat
        {
            get
            {
                string Result = base.DisplayFormat;
                return Result;
            }
            set
            {
                base.DisplayFormat = value;
            }
        }

        [DefaultValue(TRaveDisplayType.dtNumericFormat)]
        [Browsable(true)]
        public new TRaveDisplayType DisplayType
        {
            get
            {
                TRaveDisplayType Result = base.DisplayType;
                return Result;
            }
            set
            {
                base.DisplayType = value;
            }
        }

        /// <summary>
        /// Selects the branch taken in GetValue; the attribute declares coAdd as the default.
        /// </summary>
        [DefaultValue(TRaveCalcOperator.coAdd)]
        [Browsable(true)]
        public TRaveCalcOperator Operator
        {
            get
            {
                TRaveCalcOperator Result = FOperator;
                return Result;
            }
            set
            {
                FOperator = value;
            }
        }

        /// <summary>
        /// Applied by RvCsData.CalcFunction to the combined result, after the operator.
        /// </summary>
        [DefaultValue(TRaveCalcFunction.cfNone)]
        [Browsable(true)]
        public TRaveCalcFunction ResultFunction
        {
            get
            {
                TRaveCalcFunction Result = FResultFunction;
                return Result;
            }
            set
            {
                FResultFunction = value;
            }
        }

        /// <summary>
        /// Left operand's linked calculation. Besides being passed to CalcVariable, a non-null
        /// value also feeds GetIsNull.
        /// </summary>
        [Browsable(true)]
        public TRaveCalcVariable Src1CalcVar
        {
            get
            {
                TRaveCalcVariable Result = FSrc1CalcVar;
                return Result;
            }
            set
            {
                FSrc1CalcVar = value;
            }
        }

        [Browsable(true)]
        public string Src1DataField
        {
            get
            {
                string Result = FSrc1DataField;
                return Result;
            }
            set
            {
                FSrc1DataField = value;
            }
        }

        [Browsable(true)]
        public TRaveBaseDataView Src1DataView
        {
            get
            {
                TRaveBaseDataView Result = FSrc1DataView;
                return Result;
            }
            set
            {
                FSrc1DataView = value;
            }
        }

        [Browsable(true)]
        [Extended]
        public double Src1Value
        {
            [return: Extended]
            get
            {
                double Result = FSrc1Value;
                return Result;
            }
            [param: Extended]
            set
            {
                FSrc1Value = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(TRaveCalcFunction.cfNone)]
        public TRaveCalcFunction Src1Function
        {
            get
            {
                TRaveCalcFunction Result = FSrc1Function;
                return Result;
            }
            set
            {
                FSrc1Function = value;
            }
        }

        /// <summary>
        /// Right operand's linked calculation, used in the same two places as Src1CalcVar.
        /// </summary>
        [Browsable(true)]
        public TRaveCalcVariable Src2CalcVar
        {
            get
            {
                TRaveCalcVariable Result = FSrc2CalcVar;
                return Result;
            }
            set
            {
                FSrc2CalcVar = value;
            }
        }

        [Browsable(true)]
        public string Src2DataField
        {
            get
            {
                string Result = FSrc2DataField;
                return Result;
            }
            set
            {
                FSrc2DataField = value;
            }
        }

        [Browsable(true)]
        public TRaveBaseDataView Src2DataView
        {
            get
            {
                TRaveBaseDataView Result = FSrc2DataView;
                return Result;
            }
            set
            {
                FSrc2DataView = value;
            }
        }

        [Browsable(true)]
        [Extended]
        public double Src2Value
        {
            [return: Extended]
            get
            {
                double Result = FSrc2Value;
                return Result;
            }
            [param: Extended]
            set
            {
                FSrc2Value = value;
            }
        }

        [DefaultValue(TRaveCalcFunction.cfNone)]
        [Browsable(true)]
        public TRaveCalcFunction Src2Function
        {
            get
            {
                TRaveCalcFunction Result = FSrc2Function;
                return Result;
            }
            set
            {
                FSrc2Function = value;
            }
        }

        /// <summary>
        /// Same hook as the base OnGetValue, re-exposed for the property browser.
        /// </summary>
        [Browsable(true)]
        public new TRaveFloatEvent OnGetValue
        {
            get
            {
                TRaveFloatEvent Result = base.OnGetValue;
                return Result;
            }
            set
            {
                base.OnGetValue = value;
            }
        }

    }
    //////////////////////////////////////////////////
    //
    // TRaveCalcTotal
    //
    //////////////////////////////////////////////////
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
    public partial class TRaveCalcTotal : TRaveCalcVariable
    {
        /// <summary>
        /// Factory for TRaveCalcTotal, parented to the base variable factory like CalcOpFactory.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CalcTotalFactory : TRaveCalcVariable.CalcVariableFactory
        {
            public CalcTotalFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCalcTotal).TypeHandle;
                FClassParent = TRaveCalcVariable.CalcVariableFactory.VariableInstance;
            }
            internal static TRaveCalcTotal.CalcTotalFactory TotalInstance;
            static CalcTotalFactory()
            {
                TotalInstance = new TRaveCalcTotal.CalcTotalFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcTotal).TypeHandle);

            }
            public override Object CreateInstance(Component AOwner)
            {
                Object Class_NewInstance = new TRaveCalcTotal(AOwner);
                return Class_NewInstance;
            }
        }
        static TRaveCalcTotal()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        }

        /// <summary>
        /// Resets the accumulator with an initial value of 0 before the report starts, then
        /// continues with the base behaviour.
        /// </summary>
        protected internal override void BeforeReport()
        {
            CalcInitDataListen(this, null);
            base.BeforeReport();
        }

        /// <summary>
        /// Moves the CalcNewData subscription from the old controller to the new one. The equality
        /// check makes reassigning the same controller a no-op, so the listener is not added a
        /// second time to one controller.
        /// </summary>
        protected internal void SetController(TRaveComponent Value)
        {
            if (!object.Equals(Value, FController))
            {
                if (FController != null)
                    FController.RemoveListener("CalcNewData", CalcNewDataListen);
                FController = Value;
                if (FController != null)
                    FController.AddListener("CalcNewData", CalcNewDataListen);
            }
        }

        /// <summary>
        /// Same pattern for CalcInitData on the initializer, whose speaking resets the total.
        /// </summary>
        protected internal void SetInitializer(TRaveComponent Value)
        {
            if (!object.Equals(Value, FInitializer))
            {
                if (FInitializer != null)
                    FInitializer.RemoveListener("CalcInitData", CalcInitDataListen);
                FInitializer = Value;
                if (FInitializer != null)
                    FInitializer.AddListener("CalcInitData", CalcInitDataListen);
            }
        }

        /// <summary>
        /// Turns the accumulated Total and Count into the reported number according to CalcType,
        /// then lets OnGetValue adjust it.
        /// </summary>
        [return: Extended]
        protected internal override double GetValue()
        {
            double Result;
            Result = RvCsData.GetCalcValue(Total, Count, CalcType);
            if (FOnGetValue != null)
            {
                FOnGetValue.Value = Result;
                FOnGetValue.Execute();
                Result = FOnGetValue.Value;
            }
            return Result;
        }

        /// <summary>
        /// Listener for CalcNewData that feeds one row into Total and Count; the Speaker is only
        /// used for reading the field text.
        /// </summary>
        protected internal void CalcNewDataListen(TRaveComponent Speaker, object Msg)
        {
            double V;
            bool B = false;
            // Unless CountNulls is set, a linked calculation that reports null is skipped entirely, so it neither adds to
            // the total nor raises the count. Without a linked calculation the data field is
            // always read.
            if (CountNulls || CalcVar == null || !CalcVar.IsNull)
            {
                // Reads the row value with a constant of 0 and no function; B is set by the call
                // and is consulted below.
                V = RvCsData.CalcVariable(this, CalcVar, DataView, DataField, 0, TRaveCalcFunction.cfNone, ref B);
                // OnCalcValue may replace each row's value before it is accumulated, whereas
                // OnGetValue acts only on the final result.
                if (FOnCalcValue != null)
                {
                    FOnCalcValue.Value = V;
                    FOnCalcValue.Execute();
                    V = FOnCalcValue.Value;
                }
                // For ctCount and ctAverage the row is accumulated only if CalcVariable set B;
                // every other calc type accumulates each row that reaches here. The field's text
                // from ProcessDataStr goes with CountBlanks and CountValue to
                // RvCsData.CalcNewData, which updates Total and Count by reference.
                if (B || (CalcType != TRaveCalcType.ctCount && CalcType != TRaveCalcType.ctAverage))
                    RvCsData.CalcNewData(ref Total, ref Count, CalcType, CountBlanks, CountValue, V, RvData.ProcessDataStr(Speaker, DataView, DataField));
            }
        }

        /// <summary>
        /// Resets Total and Count through RvCsData.CalcInitData. Msg carries the controller's
        /// initial value as a boxed double, and null means 0. The unboxing cast accepts only a
        /// boxed double, so any other type in Msg throws InvalidCastException.
        /// </summary>
        protected internal void CalcInitDataListen(TRaveComponent Speaker, object Msg)
        {
            double Init;
            if (Msg != null)
                Init = (double)Msg;
            else
                Init = 0d;
            RvCsData.CalcInitData(ref Total, ref Count, CalcType, Init);
        }

        /// <summary>
        /// Controller and Initializer are redirected through their setters, so the listener
        /// subscriptions move along with the reference.
        /// </summary>
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            if (CalcVar != null && object.Equals(CalcVar, OldItem))
                CalcVar = (TRaveCalcVariable)NewItem;
            if (DataView != null && object.Equals(DataView, OldItem))
                DataView = (TRaveBaseDataView)NewItem;
            if (Controller != null && object.Equals(Controller, OldItem))
                Controller = (TRaveComponent)NewItem;
            if (Initializer != null && object.Equals(Initializer, OldItem))
                Initializer = (TRaveComponent)NewItem;
        }

        /// <summary>
        /// The value is printed and sent to its destinations before the reset. Without
        /// RunningTotal, each print shows only the rows gathered since the previous print and then
        /// starts afresh. With RunningTotal, the total keeps growing until an initializer or
        /// BeforeReport resets it.
        /// </summary>
        protected internal override void Print(TBaseReport Report)
        {
            base.Print(Report);
            if (!RunningTotal)
                CalcInitDataListen(this, null);
        }

        /// <summary>
        /// Defaults match the DefaultValue attributes: a sum that counts blanks.
        /// </summary>
        public TRaveCalcTotal(Component AOwner) : base(AOwner)
        {
            FCalcType = TRaveCalcType.ctSum;
            FCountBlanks = true;
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }

        [Browsable(true)]
        [DefaultValue(TRaveCalcType.ctSum)]
        public TRaveCalcType CalcType
        {
            get
            {
                TRaveCalcType Result = FCalcType;
                return Result;
            }
            set
            {
                FCalcType = value;
            }
        }

        [Browsable(true)]
        public TRaveCalcVariable CalcVar
        {
            get
            {
                TRaveCalcVariable Result = FCalcVar;
                return Result;
            }
            set
            {
                FCalcVar = value;
            }
        }

        [Browsable(true)]
        public TRaveComponent Controller
        {
            get
            {
                TRaveComponent Result = FController;
                return Result;
            }
            set
            {
                SetController(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool CountBlanks
        {
            get
            {
                bool Result = FCountBlanks;
                return Result;
            }
            set
            {
                FCountBlanks = value;
            }
        }

        /// <summary>
        /// When true, rows whose linked calculation reports null are still read and accumulated.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool CountNulls
        {
            get
            {
                bool Result = FCountNulls;
                return Result;
            }
            set
            {
                FCountNulls = value;
            }
        }

        /// <summary>
        /// Passed unchanged to RvCsData.CalcNewData with each row.
        /// </summary>
        [Browsable(true)]
        public string CountValue
        {
            get
            {
                string Result = FCountValue;
                return Result;
            }
            set
            {
                FCountValue = value;
            }
        }

        [Browsable(true)]
        public TRaveBaseDataView DataView
        {
            get
            {
                TRaveBaseDataView Result = FDataView;
                return Result;
            }
            set
            {
                FDataView = value;
            }
        }

        [Browsable(true)]
        public string DataField
        {
            get
            {
                string Result = FDataField;
                return Result;
            }
            set
            {
                FDataField = value;
            }
        }

        [Browsable(true)]
        public new string DestParam
        {
            get
            {
                string Result = base.DestParam;
                return Result;
            }
            set
            {
                base.DestParam = value;
            }
        }

        [Browsable(true)]
        public new string DestPIVar
        {
            get
            {
                string Result = base.DestPIVar;
                return Result;
            }
            set
            {
                base.DestPIVar = value;
            }
        }

        [Browsable(true)]
        public new string DisplayFormat
        {
            get
            {
                string Result = base.DisplayFormat;
                return Result;
            }
            set
            {
                base.DisplayFormat = value;
            }
        }

        [DefaultValue(TRaveDisplayType.dtNumericFormat)]
        [Browsable(true)]
        public new TRaveDisplayType DisplayType
        {
            get
            {
                TRaveDisplayType Result = base.DisplayType;
                return Result;
            }
            set
            {
                base.DisplayType = value;
            }
        }

        [Browsable(true)]
        public TRaveComponent Initializer
        {
            get
            {
                TRaveComponent Result = FInitializer;
                return Result;
            }
            set
            {
                SetInitializer(value);
            }
        }

        /// <summary>
        /// Keeps the total across prints instead of resetting it after each print.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool RunningTotal
        {
            get
            {
                bool Result = FRunningTotal;
                return Result;
            }
            set
            {
                FRunningTotal = value;
            }
        }

        /// <summary>
        /// Hook applied to each row's value before it is accumulated.
        /// </summary>
        [Browsable(true)]
        public TRaveFloatEvent OnCalcValue
        {
            get
            {
                TRaveFloatEvent Result = FOnCalcValue;
                return Result;
            }
            set
            {
                FOnCalcValue = value;
            }
        }

        [Browsable(true)]
        public new TRaveFloatEvent OnGetValue
        {
            get
            {
                TRaveFloatEvent Result = base.OnGetValue;
                return Result;
            }
            set
            {
                base.OnGetValue = value;
            }
        }

    }
    //////////////////////////////////////////////////
    //
    // TRaveCalcController
    //
    //////////////////////////////////////////////////
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
    public partial class TRaveCalcController : TRaveComponent
    {
        /// <summary>
        /// Factory for the controller, parented directly to RaveComponentClass.Instance2 since it
        /// is not a calc variable.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CalcControllerFactory : TRaveComponent.RaveComponentClass
        {
            public CalcControllerFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCalcController).TypeHandle;
                FClassParent = TRaveComponent.RaveComponentClass.Instance2;
            }
            internal static TRaveCalcController.CalcControllerFactory ControllerInstance;
            static CalcControllerFactory()
            {
                ControllerInstance = new TRaveCalcController.CalcControllerFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcController).TypeHandle);
            }
            public override Object CreateInstance(Component AOwner)
            {
                Object Class_NewInstance = new TRaveCalcController(AOwner);
                return Class_NewInstance;
            }
        }
        static TRaveCalcController()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        }

        /// <summary>
        /// Keeps InitCalcVar pointing at the replacement component.
        /// </summary>
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            if (InitCalcVar != null && object.Equals(InitCalcVar, OldItem))
                InitCalcVar = (TRaveCalcVariable)NewItem;
        }

        /// <summary>
        /// Each print first computes the initial value by passing InitCalcVar, InitDataField and
        /// InitValue to RvCsData.CalcVariable with no data view. It then tells CalcInitData
        /// listeners to reset, and only afterwards tells CalcNewData listeners to add the current
        /// row. A total that uses this component as both initializer and controller therefore
        /// restarts before taking the row.
        /// </summary>
        protected internal override void Print(TBaseReport Report)
        {
            double InitD;
            bool B = false;
            InitD = RvCsData.CalcVariable(this, InitCalcVar, null, InitDataField, InitValue, TRaveCalcFunction.cfNone, ref B);
            // InitD is boxed as the message, which is the form CalcInitDataListen unboxes.
            Speak(CalcInitDataListenList, InitD);
            Speak(CalcNewDataListenList, null);
        }

        public TRaveCalcController(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// FreeAndNil takes an object by reference, so each list is copied into an object variable,
        /// freed, and the now-nil result assigned back before the base disposal runs.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object NewDataList = CalcNewDataListenList;
                SysUtils.FreeAndNil(ref NewDataList);
                CalcNewDataListenList = NewDataList as TRaveMethodList;
                object InitDataList = CalcInitDataListenList;
                SysUtils.FreeAndNil(ref InitDataList);
                CalcInitDataListenList = InitDataList as TRaveMethodList;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Besides the base registration, listeners for the two calc conversations are kept in
        /// dedicated lists, created on first use, which Print speaks to. Other conversation names
        /// go only to the base.
        /// </summary>
        public override void AddListener(string Conversation, TRaveListenEvent ListenMethod)
        {
            base.AddListener(Conversation, ListenMethod);
            if (RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0)
            {
                if (CalcNewDataListenList == null)
                    CalcNewDataListenList = new TRaveMethodList();
                CalcNewDataListenList.AddMethod((TMethod)(Delegate)ListenMethod);
            }
            else if (RpDefine.RaveCompareText(Conversation, "CalcInitData") == 0)
            {
                if (CalcInitDataListenList == null)
                    CalcInitDataListenList = new TRaveMethodList();
                CalcInitDataListenList.AddMethod((TMethod)(Delegate)ListenMethod);
            }
        }

        /// <summary>
        /// The base removal always runs first; the dedicated list is touched only if it has been
        /// created.
        /// </summary>
        public override void RemoveListener(string Conversation, TRaveListenEvent ListenMethod)
        {
            base.RemoveListener(Conversation, ListenMethod);
            if (RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0 && CalcNewDataListenList != null)
                CalcNewDataListenList.RemoveMethod((TMethod)(Delegate)ListenMethod);
            else if (RpDefine.RaveCompareText(Conversation, "CalcInitData") == 0 && CalcInitDataListenList != null)
                CalcInitDataListenList.RemoveMethod((TMethod)(Delegate)ListenMethod);
        }

        /// <summary>
        /// Reports that this component speaks exactly the CalcNewData and CalcInitData
        /// conversations, using the same RaveCompareText test as AddListener.
        /// </summary>
        public override bool Habla(string Conversation)
        {
            bool Result = false;
            Result = (RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0 || RpDefine.RaveCompareText(Conversation, "CalcInitData") == 0);
            return Result;
        }

        /// <summary>
        /// Linked calculation supplying the initial value handed to totals on each print.
        /// </summary>
        [Browsable(true)]
        public TRaveCalcVariable InitCalcVar
        {
            get
            {
                TRaveCalcVariable Result = FInitCalcVar;
                return Result;
            }
            set
            {
                FInitCalcVar = value;
            }
        }

        [Browsable(true)]
        public string InitDataField
        {
            get
            {
                string Result = FInitDataField;
                return Result;
            }
            set
            {
                FInitDataField = value;
            }
        }

        /// <summary>
        /// Constant passed to CalcVariable when the initial value is computed in Print.
        /// </summary>
        [Browsable(true)]
        [Extended]
        public double InitValue
        {
            [return: Extended]
            get
            {
                double Result = FInitValue;
                return Result;
            }
            [param: Extended]
            set
            {
                FInitValue = value;
            }
        }

    }
}
