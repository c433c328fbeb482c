/*
 * Accumulates a count, sum, minimum, maximum or average over a data field and shows the result as
 * report text. A controller component's "CalcNewData" message feeds one value into Total and Count
 * through CalcNewDataListen. An initializer's "CalcInitData" message resets them through
 * CalcInitDataListen. BeforeReport also resets them, and Print resets them after each allowed
 * print unless RunningTotal is set. While printing, GetText formats Value, which is derived from
 * Total, Count and CalcType on each read; in the designer it shows a label describing the
 * calculation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsData")]
  public partial class TRaveCalcText : TRaveText
  {
    /// <summary>
    /// Starts Total and Count over from an initial value of 0 before the base preparation runs, so
    /// nothing gathered in an earlier run carries into this one.
    /// </summary>
    protected internal override void BeforeReport()
    {
      CalcInitDataListen(this, null);
      base.BeforeReport();
    }
    protected internal override void SetText(string Value)
    {
    }
    protected internal override string GetText()
    {
      string result;
      // While the project is printing, the text is the formatted result; otherwise it is a
      // designer label.
      if (checked(((object)Project as TRaveProjectManager)).Printing)
      {
        // An average over no counted items has no number to show, so the translated "undefined"
        // text is returned and Value is never formatted.
        if (CalcType == TRaveCalcType.ctAverage && checked((int)Count) == 0)
        {
          result = Units.RpDefine.Trans("undefined");
        }
        else
        {
          // Numeric formatting applies only for dtNumericFormat; any other display type formats
          // Value as a date-time with the same DisplayFormat.
          if (DisplayType == TRaveDisplayType.dtNumericFormat)
          {
            result = Elrevia.Vcl.Units.SysUtils.FormatFloat(DisplayFormat, Value);
          }
          else
          {
            result = Elrevia.Vcl.Units.SysUtils.FormatDateTime(DisplayFormat, (Elrevia.Delphi.TDateTime)Value);
          }
        }
      }
      else
      {
        // Builds a label such as "Sum(Amount)" for CalcType ctSum and DataField "Amount"; a type
        // not listed here leaves only "Amount)".
        switch (CalcType)
        {
          case TRaveCalcType.ctCount:
            result = "Count(";
            break;
          case TRaveCalcType.ctSum:
            result = "Sum(";
            break;
          case TRaveCalcType.ctMin:
            result = "Min(";
            break;
          case TRaveCalcType.ctMax:
            result = "Max(";
            break;
          case TRaveCalcType.ctAverage:
            result = "Avg(";
            break;
          default:
            result = "";
            break;
        }
        // When this check on DataField returns zero, the component Name fills the parentheses
        // instead of the field.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataField, "") == 0)
        {
          result = result + (Name + ")");
        }
        else
        {
          result = result + (DataField + ")");
        }
      }
      return result;
    }

    [return: Elrevia.Delphi.Extended]
    protected internal double GetValue()
    {
      // Derived from the running Total and Count for the current CalcType each time it is read;
      // nothing is cached.
      double result = Units.RvCsData.GetCalcValue(Total, Count, CalcType);
      return result;
    }

    protected internal void SetDataField(string Value)
    {
      FDataField = Value;
      // Invalidate repaints, so the designer label shows the new field.
      Invalidate();
    }
    /// <summary>
    /// Moves the "CalcNewData" subscription from the old controller to the new one. The equality
    /// check keeps a repeated assignment from unsubscribing and resubscribing, and a null value
    /// simply detaches.
    /// </summary>
    protected internal void SetController(TRaveComponent Value)
    {
      if (!object.Equals((object)Value, (object)FController))
      {
        if (FController != null)
        {
          FController.RemoveListener("CalcNewData", new TRaveListenEvent(CalcNewDataListen));
        }
        FController = Value;
        if (FController != null)
        {
          FController.AddListener("CalcNewData", new TRaveListenEvent(CalcNewDataListen));
        }
      }
    }
    /// <summary>
    /// Same pattern as SetController but for the "CalcInitData" message, which drives the resets in
    /// CalcInitDataListen.
    /// </summary>
    protected internal void SetInitializer(TRaveComponent Value)
    {
      if (!object.Equals((object)Value, (object)FInitializer))
      {
        if (FInitializer != null)
        {
          FInitializer.RemoveListener("CalcInitData", new TRaveListenEvent(CalcInitDataListen));
        }
        FInitializer = Value;
        if (FInitializer != null)
        {
          FInitializer.AddListener("CalcInitData", new TRaveListenEvent(CalcInitDataListen));
        }
      }
    }

    /// <summary>
    /// When a referenced component OldItem is replaced by NewItem, each of the three references
    /// pointing to it is retargeted. Controller and Initializer go through their setters, so their
    /// listeners move to NewItem as well.
    /// </summary>
    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      if (DataView != null && object.Equals((object)DataView, (object)OldItem))
      {
        DataView = (TRaveBaseDataView)NewItem;
      }
      if (Controller != null && object.Equals((object)Controller, (object)OldItem))
      {
        Controller = NewItem;
      }
      if (Initializer != null && object.Equals((object)Initializer, (object)OldItem))
      {
        Initializer = NewItem;
      }
    }
    protected internal void CalcNewDataListen(TRaveComponent Speaker, object Msg)
    {
      bool Handled = false;
      // Reads the current value of DataField from DataView; CalcVariable reports through Handled
      // whether it dealt with the value.
      double Value = Units.RvCsData.CalcVariable(this, null, DataView, DataField, 0, TRaveCalcFunction.cfNone, ref Handled);

      // An OnCalcValue handler receives the value and may change it, and its result is what gets
      // accumulated.
      if (FOnCalcValue != null)
      {
        FOnCalcValue.Value = Value;
        FOnCalcValue.Execute();
        Value = FOnCalcValue.Value;
      }

      // A value is accumulated when CalcVariable handled it, and for any type other than Count and
      // Average even when it did not; Count and Average skip unhandled values.
      if (Handled || !(CalcType == TRaveCalcType.ctCount | CalcType == TRaveCalcType.ctAverage))
      {
        // The field's text is passed along with CountBlanks and CountValue so CalcNewData can
        // apply its counting rules.
        Units.RvCsData.CalcNewData(ref Total, ref Count, CalcType, CountBlanks, CountValue, Value, Units.RvData.ProcessDataStr(this, DataView, DataField));
      }
    }
    protected internal void CalcInitDataListen(TRaveComponent Speaker, object Msg)
    {
      double InitValue;
      // Msg carries the starting value as a boxed double, and null starts from 0.0; any other
      // boxed type would throw InvalidCastException on the unboxing.
      if (Msg != null)
      {
        InitValue = (double)Msg;
      }
      else
      {
        InitValue = 0.0;
      }
      Units.RvCsData.CalcInitData(ref Total, ref Count, CalcType, InitValue);
    }

    /// <summary>
    /// Maps a stored "ControllerBand" property onto ReadControllerBand, so a stream that holds it
    /// loads its value into Controller.
    /// </summary>
    protected internal override void OverrideProperties(TRaveFiler Filer)
    {
      Filer.OverrideProperty("ControllerBand", new TRaveReaderProc(ReadControllerBand), null);
    }
    protected internal void ReadControllerBand(TRaveReader Reader)
    {
      // Looks up the property info of Controller, so the value the reader reads is stored as
      // Controller.
      System.Type InstanceInfo = TRaveComponent.ClassInfo((object)Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc((object)this) as TRaveCalcText.CalcTextFactory);
      System.Reflection.MemberInfo PropInfo = Elrevia.Vcl.Units.TypInfo.GetPropInfo(InstanceInfo, "Controller");

      Reader.ReadProperty(this, PropInfo);
    }

    public TRaveCalcText(Component AOwner)
      : base(AOwner)
    {
      // Sum and blank counting are the defaults; BracketText is turned on only inside the
      // designer.
      FCalcType = TRaveCalcType.ctSum;
      FCountBlanks = true;
      if (Units.RvDefine.InDesigner)
      {
        BracketText = true;
      }
    }

    public override void Dispose()
    {
      // Disposed_ makes repeated Dispose calls run base.Dispose only once.
      if (!Disposed_)
      {
        base.Dispose();
        Disposed_ = true;
      }
    }

    protected internal override void Print(TBaseReport Report)
    {
      if (((TRaveControl)this).AllowPrint())
      {
        base.Print(Report);
        // Without RunningTotal the totals reset after each print, so each printing shows only the
        // values gathered since the last one; with it they keep growing across prints.
        if (!RunningTotal)
        {
          CalcInitDataListen(this, null);
        }
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool CountBlanks
    {
      get
      {
        bool result = FCountBlanks;
        return result;
      }
      set
      {
        FCountBlanks = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool CountNulls
    {
      get
      {
        bool result = FCountNulls;
        return result;
      }
      set
      {
        FCountNulls = value;
      }
    }

    [Browsable(true)]
    public string CountValue
    {
      get
      {
        string result = FCountValue;
        return result;
      }
      set
      {
        FCountValue = value;
      }
    }

    [DefaultValue((short)1)]
    [Browsable(true)]
    public TRaveCalcType CalcType
    {
      get
      {
        TRaveCalcType result = FCalcType;
        return result;
      }
      set
      {
        FCalcType = value;
      }
    }

    [Browsable(true)]
    public TRaveComponent Controller
    {
      get
      {
        TRaveComponent result = FController;
        return result;
      }
      set
      {
        SetController(value);
      }
    }

    [Browsable(true)]
    public TRaveBaseDataView DataView
    {
      get
      {
        TRaveBaseDataView result = FDataView;
        return result;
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
        string result = FDataField;
        return result;
      }
      set
      {
        SetDataField(value);
      }
    }

    [Browsable(true)]
    public string DisplayFormat
    {
      get
      {
        string result = FDisplayFormat;
        return result;
      }
      set
      {
        FDisplayFormat = value;
      }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public TRaveDisplayType DisplayType
    {
      get
      {
        TRaveDisplayType result = FDisplayType;
        return result;
      }
      set
      {
        FDisplayType = value;
      }
    }

    [Browsable(true)]
    public TRaveComponent Initializer
    {
      get
      {
        TRaveComponent result = FInitializer;
        return result;
      }
      set
      {
        SetInitializer(value);
      }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool RunningTotal
    {
      get
      {
        bool result = FRunningTotal;
        return result;
      }
      set
      {
        FRunningTotal = value;
      }
    }

    [Browsable(true)]
    public TRaveFloatEvent OnCalcValue
    {
      get
      {
        TRaveFloatEvent result = FOnCalcValue;
        return result;
      }
      set
      {
        FOnCalcValue = value;
      }
    }

    /// <summary>
    /// Read-only; computed through GetValue on every read.
    /// </summary>
    [Browsable(false)]
    [Elrevia.Delphi.Extended]
    public double Value
    {
      [return: Elrevia.Delphi.Extended]
      get
      {
        double result = GetValue();
        return result;
      }
    }
    static TRaveCalcText()
    {
      // Runs the RvCsData unit's type initializer before this class is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class CalcTextFactory : TRaveText.TextFactory
    {
      /// <summary>
      /// The factory records TRaveCalcText as the type it builds.
      /// </summary>
      public CalcTextFactory()
      {
        FInstanceTypeHandle = typeof(TRaveCalcText).TypeHandle;
        FClassParent = TRaveText.TextFactory.xr;
      }
      /// <summary>
      /// Stores one shared factory in Instance2, then runs the TRaveCalcText class constructor.
      /// </summary>
      static CalcTextFactory()
      {
        Instance2 = new TRaveCalcText.CalcTextFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcText).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveCalcText(AOwner);
      }
    }
  }
}
