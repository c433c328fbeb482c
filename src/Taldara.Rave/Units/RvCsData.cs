/*
 * Builds data-bound text and memo controls, registers the report components, and holds the
 * arithmetic behind calculated fields. CalcVariable picks one source number and passes it through
 * CalcFunction, which applies a single conversion and falls back to its input on any error. Totals
 * follow a cycle over a Total and Count that the caller keeps. CalcInitData sets them, CalcNewData
 * folds in each new value, and GetCalcValue turns the pair into the result.
 */
namespace Taldara.Rave.Units;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using System;
using System.Runtime.CompilerServices;

public sealed class RvCsData {
    static RvCsData()
    {
        RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvUtil).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsRpt).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
        RvCsData.InitRaveDataModule();
    }
    /// <summary>
    /// DataView is taken from the field's parent only when that parent is a TRaveBaseDataView;
    /// otherwise it is set to null. The control stores the field's name, not the field object.
    /// </summary>
    public static TRaveControl CreateDataTextControl(System.ComponentModel.Component AOwner,TRaveDataField DataField)
    {
        TRaveControl Result = ((TRaveControl)(new TRaveDataText(AOwner)));
        ((TRaveDataText)Result).DataView=DataField.Parent as TRaveBaseDataView;
        ((TRaveDataText)((TRaveDataText)Result)).DataField=((TRaveDataField)DataField).FieldName;
        return Result;
    }
    /// <summary>
    /// Builds a TRaveDataMemo the same way CreateDataTextControl builds its text control.
    /// </summary>
    public static TRaveControl CreateDataMemoControl(System.ComponentModel.Component AOwner,TRaveDataField DataField)
    {
        TRaveControl Result = ((TRaveControl)(new TRaveDataMemo(AOwner)));
        ((TRaveDataMemo)Result).DataView=DataField.Parent as TRaveBaseDataView;
        ((TRaveDataMemo)((TRaveDataMemo)Result)).DataField=((TRaveDataField)DataField).FieldName;
        return Result;
    }
    public static void RaveRegister()
    {
        // The Report group is registered before any components are added to it. The eleven classes
        // in the group list are split between the two module lists: seven go to RvCsData, and four
        // (region, band, data band, data cycle) go to RvCsRpt.
        RvClass.RegisterRaveGroup("Report",RpDefine.Trans("Report"));
        RvClass.RegisterRaveComponents("Report",new TRaveComponent.RaveComponentClass[]{ TRaveDataText.DataTextFactory.Instance2, TRaveDataMemo.DataMemoFactory.Instance2, TRaveCalcText.CalcTextFactory.Instance2, TRaveDataMirrorSection.SectionMirrorClassFactory.za, TRaveRegion.jv.zq, TRaveBand.BandMetaClass.bandPrototype, TRaveDataBand.MetaTRaveDataBand.Instance, TRaveDataCycle.MetaTRaveDataCycle.Instance, TRaveCalcOp.CalcOpFactory.OpInstance, TRaveCalcTotal.CalcTotalFactory.TotalInstance, TRaveCalcController.CalcControllerFactory.ControllerInstance });
        RvClass.RegisterRaveModuleClasses("RvCsData",new TRaveComponent.RaveComponentClass[]{ TRaveDataText.DataTextFactory.Instance2, TRaveDataMemo.DataMemoFactory.Instance2, TRaveCalcText.CalcTextFactory.Instance2, TRaveDataMirrorSection.SectionMirrorClassFactory.za, TRaveCalcOp.CalcOpFactory.OpInstance, TRaveCalcTotal.CalcTotalFactory.TotalInstance, TRaveCalcController.CalcControllerFactory.ControllerInstance });
        RvClass.RegisterRaveModuleClasses("RvCsRpt",new TRaveComponent.RaveComponentClass[]{ TRaveRegion.jv.zq, TRaveBand.BandMetaClass.bandPrototype, TRaveDataBand.MetaTRaveDataBand.Instance, TRaveDataCycle.MetaTRaveDataCycle.Instance });
    }
    /// <summary>
    /// Turns NaN or infinity into an OverflowException, so an overflowing result is reported
    /// instead of stored.
    /// </summary>
    private static double CheckFloat(double Value)
    {
        if (double.IsNaN(Value) || double.IsInfinity(Value)) throw new System.OverflowException();
        return Value;
    }
    public static double CalcFunction(double Value,TRaveCalcFunction Func)
    {
        // Any exception in the switch, whether from CheckFloat or from a checked cast to long, is
        // caught below and the original Value is returned. Function values without a case, and
        // cfNone, also return Value unchanged.
        double Result = Value;
        try{{
            switch (Func) {
            case TRaveCalcFunction.cfTrunc:{{
                // A value outside the long range makes the checked cast throw, so 1e20 comes back
                // as 1e20; 3.7 gives 3, and -3.7 gives -3.
                Result=(double)checked((long)System.Math.Truncate(Result));
            }}break;
            case TRaveCalcFunction.cfFrac:{{
                Result=Elrevia.Delphi.Units.System.Frac(Result);
            }}break;
            case TRaveCalcFunction.cfRound:{{
                // Math.Round rounds halves to even here, so 2.5 gives 2 and 3.5 gives 4.
                Result=(double)checked((long)System.Math.Round(Result));
            }}break;
            case TRaveCalcFunction.cfNeg:{{
                Result=CheckFloat(-Result);
            }}break;
            case TRaveCalcFunction.cfAbs:{{
                Result=CheckFloat(System.Math.Abs(Result));
            }}break;
            case TRaveCalcFunction.cfSin:{{
                Result=Elrevia.Delphi.Units.System.Sin(Result);
            }}break;
            case TRaveCalcFunction.cfCos:{{
                Result=Elrevia.Delphi.Units.System.Cos(Result);
            }}break;
            case TRaveCalcFunction.cfArcTan:{{
                Result=Elrevia.Delphi.Units.System.ArcTan(Result);
            }}break;
            case TRaveCalcFunction.cfSqr:{{
                Result=CheckFloat(Result * Result);
            }}break;
            case TRaveCalcFunction.cfSqrt:{{
                Result=Elrevia.Delphi.Units.System.Sqrt(Result);
            }}break;
            case TRaveCalcFunction.cfInc:{{
                Result=CheckFloat(Result + 1);
            }}break;
            case TRaveCalcFunction.cfDec:{{
                Result=CheckFloat(Result - 1);
            }}break;
            case TRaveCalcFunction.cfRandom:{{
                Result=CheckFloat(Result * Elrevia.Delphi.Units.System.Random());
            }}break;
            case TRaveCalcFunction.cfRound1:{{
                // Scales, rounds and scales back: 1.25 becomes 12.5, rounds to the even 12, and
                // returns 1.2. The Round2 to Round5 cases do the same with 100 up to 100000.
                Result=(double)checked((long)System.Math.Round(Result * 10.0)) / 10.0;
            }}break;
            case TRaveCalcFunction.cfRound2:{{
                Result=(double)checked((long)System.Math.Round(Result * 100.0)) / 100.0;
            }}break;
            case TRaveCalcFunction.cfRound3:{{
                Result=(double)checked((long)System.Math.Round(Result * 1000.0)) / 1000.0;
            }}break;
            case TRaveCalcFunction.cfRound4:{{
                Result=(double)checked((long)System.Math.Round(Result * 10000.0)) / 10000.0;
            }}break;
            case TRaveCalcFunction.cfRound5:{{
                Result=(double)checked((long)System.Math.Round(Result * 100000.0)) / 100000.0;
            }}break;
            case TRaveCalcFunction.cfSecsToTime:{{
                // Divides by the seconds in a day, so 43200 gives 0.5. The minutes and hours cases
                // use 1440 and 24, and the reverse cases multiply by the same numbers.
                Result=CheckFloat(Result / 86400);
            }}break;
            case TRaveCalcFunction.cfMinsToTime:{{
                Result=CheckFloat(Result / 1440);
            }}break;
            case TRaveCalcFunction.cfHoursToTime:{{
                Result=CheckFloat(Result / 24);
            }}break;
            case TRaveCalcFunction.cfTimeToSecs:{{
                Result=CheckFloat(Result * 86400);
            }}break;
            case TRaveCalcFunction.cfTimeToMins:{{
                Result=CheckFloat(Result * 1440);
            }}break;
            case TRaveCalcFunction.cfTimeToHours:{{
                Result=CheckFloat(Result * 24);
            }}break;
            case TRaveCalcFunction.cfPercent:{{
                Result=CheckFloat(Result * 100);
            }}break;
            case TRaveCalcFunction.cfNone:break;
        }
    }}
    catch(System.Exception){
        Result=Value;
    }
    return Result;
    }
    /// <summary>
    /// Chooses its input in this order. First comes a CalcVar that is neither null nor IsNull. Next
    /// is the named field in DataView, then the text ProcessDataStr produces for DataField. Last is
    /// Value, used when DataField is null or empty. DoCount starts true and is cleared only when
    /// the field object is found and IsNull. The chosen number then goes through CalcFunction.
    /// </summary>
    public static double CalcVariable(TRaveComponent Self,TRaveCalcVariable CalcVar,TRaveBaseDataView DataView,string DataField,double Value,TRaveCalcFunction Func,ref bool DoCount)
    {
        double Result = default;
        TRaveDataField DataFieldObj = default;
        DoCount=true;
        if ((CalcVar!=null) && !((TRaveCalcVariable)CalcVar).IsNull) {
            Result=((TRaveCalcVariable)CalcVar).Value;
        }
        else if (string.CompareOrdinal(DataField ?? "", "") != 0) {
            if (DataView!=null) {
                DataFieldObj=((TRaveBaseDataView)DataView).FieldByName(DataField);
            }
            else {
                DataFieldObj=null;
            }
            if ((TRaveDataField)DataFieldObj != null) {
                Result=((TRaveDataField)DataFieldObj).AsFloat;
                DoCount=!((TRaveDataField)DataFieldObj).IsNull;
            }
            else {
                // Reached when DataView is null or has no such field. The text is stripped by
                // StripFloatStr and parsed by StrToFloatDef, with 0 as the default.
                Result=RvUtil.StrToFloatDef(RvUtil.StripFloatStr(RvData.ProcessDataStr(Self,DataView,DataField)), 0);
            }
        }
        else {
            Result=Value;
        }
        Result=RvCsData.CalcFunction(Result, (TRaveCalcFunction)Func);
        return Result;
    }
    /// <summary>
    /// ctCount returns Count and ctSum returns Total. For ctMin and ctMax, a Count of 0 means no
    /// value was seen, so 0 is returned. ctAverage divides Total by Count, so 10 over 4 gives 2.5.
    /// It returns 0 for a Count of 0 instead of dividing by zero. Other types give 0.
    /// </summary>
    internal static double GetCalcValue(double Total,int Count,TRaveCalcType CalcType)
    {
        double Result = default;
        double Calc = default;
        switch (CalcType) {
        case TRaveCalcType.ctCount:{{
            Result=((double)(Count));
        }}break;
        case TRaveCalcType.ctSum:{{
            Result=Total;
        }}break;
        case TRaveCalcType.ctMin:
        case TRaveCalcType.ctMax:{{
            if (Count == 0) Result=0;
            else Result=Total;
        }}break;
        case TRaveCalcType.ctAverage:{{
            if (Count == 0) Result=0;
            else {
                Calc=Total / Count;
                Result=CheckFloat(Calc);
            }
        }}break;
        default:{{
            Result=0;
        }}break;
    }
    return Result;
    }
    /// <summary>
    /// CheckFloat runs before each assignment. On overflow the exception, which is not caught here,
    /// leaves Total and Count as they were.
    /// </summary>
    internal static void CalcNewData(ref double Total,ref int Count,TRaveCalcType CalcType,bool CountBlanks,string CountValue,double NewData,string NewDataStr)
    {
        double Calc = default;
        switch (CalcType) {
        case TRaveCalcType.ctCount:{{
            // The test groups as: (CountBlanks or NewData nonzero) and CountValue empty, or
            // NewDataStr equal to CountValue. With CountValue X, only text that is exactly X
            // counts. With CountValue empty, an empty NewDataStr also counts, even when NewData is
            // 0 and CountBlanks is false. Null strings compare as empty.
            if ((CountBlanks || (NewData!=0)) && (string.CompareOrdinal(CountValue ?? "", "") == 0) || (string.CompareOrdinal(NewDataStr ?? "", CountValue ?? "") == 0)) Count++;
        }}break;
        case TRaveCalcType.ctSum:{{
            Calc=Total + NewData;
            Total=CheckFloat(Calc);
        }}break;
        // Count only marks that a value has been seen and stays at 1. For 5, 3, 7, the first sets
        // Total to 5, then 3 replaces it and 7 does not, leaving 3.
        case TRaveCalcType.ctMin:{{
            if ((Count == 0) || (NewData < Total)) {
                Count=1;
                Total=NewData;
            }
        }}break;
        case TRaveCalcType.ctMax:{{
            if ((Count == 0) || (NewData > Total)) {
                Count=1;
                Total=NewData;
            }
        }}break;
        case TRaveCalcType.ctAverage:{{
            // Zeros add nothing to Total but are kept out of Count unless CountBlanks is set. For
            // 4, 0, 2 the pair is 6 and 2, averaging 3; with CountBlanks it is 6 and 3, averaging
            // 2.
            Calc=Total + NewData;
            Total=CheckFloat(Calc);
            if ((CountBlanks || (NewData!=0))) Count++;
        }}break;
    }
    }
    /// <summary>
    /// ctCount starts Count at InitData truncated, so 2.9 gives 2, and a value outside the long
    /// range throws. ctSum starts Total at InitData. Min, max and average start both at zero, and
    /// other types leave both untouched.
    /// </summary>
    internal static void CalcInitData(ref double Total,ref int Count,TRaveCalcType CalcType,double InitData)
    {
        switch (CalcType) {
        case TRaveCalcType.ctCount:{{
            Count=(int)checked((long)System.Math.Truncate(InitData));
            Total=0;
        }}break;
        case TRaveCalcType.ctSum:{{
            Count=0;
            Total=InitData;
        }}break;
        case TRaveCalcType.ctMin:
        case TRaveCalcType.ctMax:
        case TRaveCalcType.ctAverage:{{
            Count=0;
            Total=0;
        }}break;
    }
    }
    /// <summary>
    /// Has no body; calling it runs the static constructor above if it has not yet run.
    /// </summary>
    public static void InitRaveDataModule()
    {
    }
}
