/*
 * Provides the shared base for numeric fields: right-justified alignment by default, display and
 * edit format strings, and a range error reporting a value outside its limits. The format setters
 * call PropertyChanged only when the new string differs from the stored one. A factory builds
 * instances under the root field factory.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
  [TUnitName("Elrevia.Vcl.Db")]
  public partial class TNumericField : Elrevia.Vcl.TField {

    /// <summary>
    /// Formats SFieldRangeError with the value, DisplayName, Min and Max in that order and raises
    /// it as a database error. It hides any RangeError of TField.
    /// </summary>
    protected internal new void RangeError([Extended] double Value, [Extended] double Min, [Extended] double Max) {
      Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SFieldRangeError"), new object[] {
            Value, DisplayName, Min, Max
          }, null);
    }

    protected internal void SetDisplayFormat([In] string Value) {
      // A nonzero comparison result marks a change, while an unchanged format is left alone and
      // triggers no PropertyChanged(false) call.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDisplayFormat, Value) != 0) {
        FDisplayFormat = Value;
        PropertyChanged(false);
      }
    }

    protected internal void SetEditFormat([In] string Value) {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FEditFormat, Value) != 0) {
        FEditFormat = Value;
        PropertyChanged(false);
      }
    }

    public TNumericField(Component AOwner) : base(AOwner) {
      this.Alignment = TAlignment.taRightJustify;
    }

    /// <summary>
    /// The designer default matches what the constructor sets, so right-justified alignment is not
    /// written out as a changed value.
    /// </summary>
    [DefaultValue((short)TAlignment.taRightJustify)]
    [Browsable(true)]
    public new TAlignment Alignment {
      get {
        TAlignment Result = base.Alignment;
        return Result;
      }
      set {
        base.Alignment = value;
      }
    }

    [Browsable(true)]
    public string DisplayFormat {
      get {
        string Result = FDisplayFormat;
        return Result;
      }
      [param: In]
      set {
        SetDisplayFormat(value);
      }
    }

    [Browsable(true)]
    public string EditFormat {
      get {
        string Result = FEditFormat;
        return Result;
      }
      [param: In]
      set {
        // Routed through SetEditFormat so that assignments share its change check and
        // notification.
        SetEditFormat(value);
      }
    }

    #region Bridge/Metadata code

    static TNumericField() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
    }

    [CLSCompliant(false), ComVisible(false)]
    public partial class NumericFieldFactory : Elrevia.Vcl.TField.FieldClass {

      public NumericFieldFactory() {
        this.FInstanceTypeHandle = typeof(Elrevia.Vcl.TNumericField).TypeHandle;
        this.FClassParent = Elrevia.Vcl.TField.FieldClass.ey;
      }

      static NumericFieldFactory() {
        gc = new NumericFieldFactory();
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TNumericField).TypeHandle);
      }

      public override object CreateField(System.ComponentModel.Component AOwner) {
        object Result = (object)new TNumericField(AOwner);
        return Result;
      }
    }

    #endregion Bridge/Metadata code
  }
}
