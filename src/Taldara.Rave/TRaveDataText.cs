/*
 * Single-line text bound to a data field, with an optional lookup into a second view. While
 * printing, GetText takes DataField from DataView. When LookupDataView, LookupField and
 * LookupDisplay are all set, it replaces that value with the matching LookupDisplay value. In the
 * designer it shows the field name or the lookup path. The setters call Invalidate so the label
 * repaints, and Changing retargets both views when one of them is replaced.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsData")]
  public partial class TRaveDataText : TRaveText
  {
    /// <summary>
    /// Redeclared to publish Truncate; the constructor turns it on by default.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool Truncate
    {
      get
      {
        bool result = base.Truncate;
        return result;
      }
      set
      {
        base.Truncate = value;
      }
    }

    protected internal override void SetText(string Value)
    {
    }
    protected internal override string GetText()
    {
      string result;
      if (checked(((object)Project as TRaveProjectManager)).Printing)
      {
        // The raw field text comes first; the lookup below may replace it.
        result = Units.RvData.ProcessDataStr(this, DataView, DataField);
        if (LookupDataView != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LookupField, "") != 0 && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LookupDisplay, "") != 0))
        {
          // When the lookup view is the data view itself, no search is made; LookupDisplay is read
          // from the same current row.
          if (object.Equals((object)LookupDataView, (object)DataView))
          {
            result = Units.RvData.ProcessDataStr(this, DataView, LookupDisplay);
          }
          else
          {
            TRaveDataField Field;
            // Field stays null without a DataView. PerformLookup receives the raw value, that
            // field, the key field name and LookupInvalid.
            if (DataView != null)
            {
              Field = DataView.FieldByName(DataField);
            }
            else
            {
              Field = null;
            }
            result = Units.RvData.PerformLookup(LookupDataView, result, Field, LookupField, LookupDisplay, LookupInvalid);
          }
        }
      }
      else
      {
        // With no field the Name is shown; with a lookup, the label joins the field, the lookup
        // view and the display field, for example "CustNo»Customers.Company".
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataField, "") == 0)
        {
          result = Name;
        }
        else
        {
          if (LookupDataView != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LookupField, "") != 0 && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LookupDisplay, "") != 0))
          {
            result = checked(DataField + "»" + LookupDataView.Name + "." + LookupDisplay);
          }
          else
          {
            result = DataField;
          }
        }          
      }
      return result;
    }

    protected internal void SetDataField(string Value)
    {
      FDataField = Value;
      Invalidate();
    }
    protected internal void SetLookupDataView(TRaveBaseDataView Value)
    {
      FLookupDataView = Value;
      Invalidate();
    }
    protected internal void SetLookupField(string Value)
    {
      FLookupField = Value;
      Invalidate();
    }
    protected internal void SetLookupDisplay(string Value)
    {
      FLookupDisplay = Value;
      Invalidate();
    }

    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      if (DataView != null && object.Equals((object)DataView, (object)OldItem))
      {
        DataView = (TRaveBaseDataView)NewItem;
      }
      // The lookup view is checked separately, so a view used as both DataView and LookupDataView
      // is replaced in both places.
      if (LookupDataView != null && object.Equals((object)LookupDataView, (object)OldItem))
      {
        LookupDataView = (TRaveBaseDataView)NewItem;
      }
    }
    public TRaveDataText(Component AOwner)
      : base(AOwner)
    {
      // Truncation is on by default; BracketText is set only in the designer.
      FTruncate = true;
      if (Units.RvDefine.InDesigner)
      {
        BracketText = true;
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
    public TRaveBaseDataView LookupDataView
    {
      get
      {
        TRaveBaseDataView result = FLookupDataView;
        return result;
      }
      set
      {
        SetLookupDataView(value);
      }
    }

    [Browsable(true)]
    public string LookupField
    {
      get
      {
        string result = FLookupField;
        return result;
      }
      set
      {
        SetLookupField(value);
      }
    }

    [Browsable(true)]
    public string LookupDisplay
    {
      get
      {
        string result = FLookupDisplay;
        return result;
      }
      set
      {
        SetLookupDisplay(value);
      }
    }

    [Browsable(true)]
    public string LookupInvalid
    {
      get
      {
        string result = FLookupInvalid;
        return result;
      }
      set
      {
        FLookupInvalid = value;
      }
    }
    static TRaveDataText()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class DataTextFactory : TRaveText.TextFactory
    {
      public DataTextFactory()
      {
        FInstanceTypeHandle = typeof(TRaveDataText).TypeHandle;
        FClassParent = TRaveText.TextFactory.xr;
      }
      static DataTextFactory()
      {
        Instance2 = new TRaveDataText.DataTextFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveDataText).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveDataText(AOwner);
      }
    }
  }
}
