/*
 * An event object that carries one double, Value, in and out of a handler; TRaveCalcVariable's
 * OnGetValue is of this type. DefineParams passes FValue through the event's parameter mechanism,
 * and ParamSource supplies the matching declaration text.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Classes;
using Elrevia.Vcl.Classes;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;

// Component model unit for RAVE component descendants.

namespace Taldara.Rave
{
  public partial class TRaveFloatEvent : TRaveSimpleEvent
  {
    public TRaveFloatEvent()
    {
    }
    [BrowsableAttribute(true), Extended]
    public double Value
    {
      [return: Extended]
      get
      {
        double Result = (double)(FValue);
        return Result;
      }
      [param: Extended]
      set
      {
        FValue = value;
      }
    }
    /// <summary>
    /// FValue is boxed so DefineParam can take it by reference, then unboxed back into FValue. The
    /// object left in TempParam must be a boxed double or the cast throws.
    /// </summary>
    public override void DefineParams()
    {
      object TempParam = (object)(FValue);
      DefineParam(ref TempParam);
      FValue = (double)TempParam;
    }
    public override string ParamSource()
    {
      // The declared parameter is a var, so the handler's change to Value is what DefineParams
      // copies back.
      string Result = "var Value: extended";
      return Result;
    }
    static TRaveFloatEvent()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvClass).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    new public partial class jq : TRaveSimpleEvent.fr
    {
      public jq()
      {
        FInstanceTypeHandle = typeof(TRaveFloatEvent).TypeHandle;
        FClassParent = TRaveSimpleEvent.fr.vq;
      }
      static jq()
      {
        zl = new TRaveFloatEvent.jq();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveFloatEvent).TypeHandle);
      }
      /// <exclude />
      public override System.Object __n44d8890f883820620ec58307()
      {
        System.Object Result = new TRaveFloatEvent();
        return Result;
      }
    }
  }

}
