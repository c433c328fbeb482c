/*
 * A memo whose text comes from a data field. While printing, GetText reads DataField from DataView
 * for the current row; in the designer it shows a bracketed label. Changing retargets DataView
 * when that view is replaced, and AllowPrint refuses further printing once the memo reports it is
 * done.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsData")]
  public partial class TRaveDataMemo : TRaveMemo
  {
    /// <summary>
    /// Redeclared only to publish the inherited ContainsRTF with Browsable and a default.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new bool ContainsRTF
    {
      get
      {
        bool result = base.ContainsRTF;
        return result;
      }
      set
      {
        base.ContainsRTF = value;
      }
    }

    protected internal override string GetText()
    {
      string result;
      if (checked(((object)Project as TRaveProjectManager)).Printing)
      {
        result = Units.RvData.ProcessDataStr(this, DataView, DataField);
      }
      else
      {
        // Gives "[Notes]" for DataField "Notes"; when this check on DataField returns zero, the
        // Name is bracketed instead.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataField, "") == 0)
        {
          result = checked("[" + Name + "]");
        }
        else
        {
          result = "[" + DataField + "]";
        }
      }
      return result;
    }

    protected internal void SetDataField(string Value)
    {
      // In the designer, a changed field drops the existing LineList. The temporary variable is
      // needed because FreeAndNil takes a ref argument and a property cannot be passed by ref.
      // Writing the variable back after FreeAndNil leaves LineList cleared.
      if (Units.RvDefine.InDesigner && (object)LineList != null)
      {
        object tempLineList = LineList;

        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tempLineList);

        LineList = (TStrings)tempLineList;
      }

      FDataField = Value;
      Invalidate();
    }

    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);

      if (DataView != null && object.Equals((object)DataView, (object)OldItem))
      {
        DataView = (TRaveBaseDataView)NewItem;
      }
    }

    public override bool AllowPrint()
    {
      bool result;
      // The buffer of the current row is built first, so a memo not yet prepared is not taken as done.
      InitMemoBuf();
      // A memo that has finished printing refuses to print again; otherwise the base class
      // decides.
      if (DonePrinting)
      {
        result = false;
      }
      else
      {
        result = base.AllowPrint();
      }
      return result;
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
    static TRaveDataMemo()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    public TRaveDataMemo(Component AOwner)
      : base(AOwner)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class DataMemoFactory : TRaveMemo.jb
    {
      public DataMemoFactory()
      {
        FInstanceTypeHandle = typeof(TRaveDataMemo).TypeHandle;
        FClassParent = TRaveMemo.jb.yw;
      }
      static DataMemoFactory()
      {
        Instance2 = new TRaveDataMemo.DataMemoFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveDataMemo).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveDataMemo(AOwner);
      }
    }
  }
}
