/*
 * Defines a report section that, while printing, reads a value from a data field and points its
 * Mirror at the section listed for that value, or at a default entry. InitData reads the field
 * through ProcessDataStr, lets OnMirrorValue rewrite it, scans DataMirrors for a match and repeats
 * on the chosen section when that section is itself a TRaveDataMirrorSection. DoneData undoes the
 * Mirror change, and PrintAll wraps the base printing between these two calls. SaveDesigned and
 * the Restore methods snapshot and put back the designed properties. SetDataMirrors either copies
 * a list, or during printing shares it and flags it so Dispose does not free it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.ComponentModel;
using System.Drawing;

using Elrevia.Vcl;
using Elrevia.Delphi;

namespace Taldara.Rave
{
  // unit RvCsData

  // implementation uses
  //   RvClass
  // ;

  [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
  public partial class TRaveDataMirrorSection : TRaveSection
  {
    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class SectionMirrorClassFactory : TRaveSection.jg
    {
      public SectionMirrorClassFactory()
      {
        FInstanceTypeHandle = (typeof(Taldara.Rave.TRaveDataMirrorSection)).TypeHandle;
        FClassParent = (TRaveSection.jg.zb);
      }
      
      /// <summary>
      /// Stores a new factory in za, then forces this section type's static constructor, and
      /// through it the RvCsData unit's, before the factory is used.
      /// </summary>
      static SectionMirrorClassFactory()
      {
        za = new Taldara.Rave.TRaveDataMirrorSection.SectionMirrorClassFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Taldara.Rave.TRaveDataMirrorSection)).TypeHandle);
      }

      /// <summary>
      /// Goes through the only constructor, so every section made here starts with its own empty
      /// mirror list.
      /// </summary>
      public override  object NewInstance(System.ComponentModel.Component AOwner)
      {
        return new Taldara.Rave.TRaveDataMirrorSection(AOwner);
      }
    }
    public TRaveDataMirrorSection(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
      // The section owns this list. Dispose clears and frees it unless SetDataMirrors has since
      // swapped in a shared list.
      FDataMirrors = new Taldara.Rave.BandPersistentList();
    }
    
    public override void Dispose()
    {
      // Disposed_ makes a second Dispose call do nothing. When DirectReference is true the list
      // was shared in during printing and belongs elsewhere, so it is neither cleared nor freed.
      if (!Disposed_)
      {
        if (!DirectReference)
        {
          Taldara.Rave.Units.RvUtil.ClearObjectList(FDataMirrors);
          // FreeAndNil takes an object variable by reference, so the list goes through a local.
          // That local ends up nil, and the cast writes null back into FDataMirrors.
          object t = FDataMirrors;
          Elrevia.Vcl.Units.SysUtils.FreeAndNil( ref t);
          FDataMirrors = (t as Taldara.Rave.TRavePersistentList);
        }
        base.Dispose();
        Disposed_ = true;
      }
      return;
    }
    
    /// <summary>
    /// True makes InitData match with WideCompareStr; false makes it use RaveCompareText.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool CompareCase
    {
      get
      {
        bool Result = default(bool);
        Result = FCompareCase;
        return Result;
      }
      
      set
      {
        FCompareCase = value;
        return;
      }
    }
    
    /// <summary>
    /// The field of DataView that InitData reads through ProcessDataStr and then compares with each
    /// mirror's DataValue.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public string DataField
    {
      get
      {
        string Result = default(string);
        Result = FDataField;
        return Result;
      }
      
      set
      {
        FDataField = value;
        return;
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public Taldara.Rave.TRaveBaseDataView DataView
    {
      get
      {
        Taldara.Rave.TRaveBaseDataView Result = default(Taldara.Rave.TRaveBaseDataView);
        Result = FDataView;
        return Result;
      }
      
      set
      {
        FDataView = value;
        return;
      }
    }
    
    /// <summary>
    /// Reading returns the list itself, not a copy. Writing goes through SetDataMirrors, which
    /// either copies or shares the list that is assigned.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Taldara.Rave.TRavePersistentList DataMirrors
    {
      get
      {
        Taldara.Rave.TRavePersistentList Result = default(Taldara.Rave.TRavePersistentList);
        Result = FDataMirrors;
        return Result;
      }
      
      set
      {
        SetDataMirrors(value);
        return;
      }
    }
    
    /// <summary>
    /// If assigned, InitData places the field value in the event's Value and runs the event.
    /// Whatever Value holds afterwards is what gets matched.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Taldara.Rave.TRaveStringEvent OnMirrorValue
    {
      get
      {
        Taldara.Rave.TRaveStringEvent Result = default(Taldara.Rave.TRaveStringEvent);
        Result = FOnMirrorValue;
        return Result;
      }
      
      set
      {
        FOnMirrorValue = value;
        return;
      }
    }
    
    /// <summary>
    /// While the project is printing, the given list is used as is and DirectReference is set, so
    /// Dispose leaves it alone. Otherwise the current list is cleared and refilled with new items
    /// copying DataValue, SectionMirror and IsDefault from each entry of Value, keeping the same
    /// order. Later edits to Value therefore do not reach this section. Value must not be null in
    /// that branch, because its Count is read.
    /// </summary>
    protected internal void SetDataMirrors(Taldara.Rave.TRavePersistentList Value)
    {
      if (((object)Project as Taldara.Rave.TRaveProjectManager).Printing)
      {
        FDataMirrors = Value;
        DirectReference = true;
        return;
      }
      else
      {
        DirectReference = false;
        Taldara.Rave.Units.RvUtil.ClearObjectList(FDataMirrors);
        Taldara.Rave.TRaveDataMirror ADataMirror = default(Taldara.Rave.TRaveDataMirror);
        Taldara.Rave.TRaveDataMirror TempDataMirror = default(Taldara.Rave.TRaveDataMirror);
        int n = 0;
        // lvb is the last index. For an empty Value it is -1, the guard fails and nothing is
        // added. Otherwise n becomes Count and i runs from 0 to Count-1.
        int lvb = Value.Count - 1;
        int i = n;
        if (lvb >= i)
        {
          n = lvb + 1;
          do
          {
            TempDataMirror = (Value.get_Items(i) as Taldara.Rave.TRaveDataMirror);
            ADataMirror = new Taldara.Rave.TRaveDataMirror();
            ADataMirror.DataValue = TempDataMirror.DataValue;
            ADataMirror.SectionMirror = TempDataMirror.SectionMirror;
            ADataMirror.IsDefault = TempDataMirror.IsDefault;
            FDataMirrors.Add(ADataMirror);
            i++;
          }
          while (i != n);
        }
      }
    }
    
    /// <summary>
    /// After the base handles its own references, every link this section holds to OldItem is
    /// redirected to NewItem. That covers DataView and each mirror's SectionMirror.
    /// </summary>
    protected internal override void Changing(Taldara.Rave.TRaveComponent OldItem, Taldara.Rave.TRaveComponent NewItem)
    {
      Taldara.Rave.TRaveDataMirror DataMirror = default(Taldara.Rave.TRaveDataMirror);
      base.Changing(OldItem, NewItem);
      if (DataView != null && (object.Equals(DataView, OldItem)))
      {
        DataView = ((Taldara.Rave.TRaveBaseDataView)(object)(NewItem));
      }
      if (FDataMirrors != null)
      {
        int n = 0;
        int lvb = FDataMirrors.Count - 1;
        int i = n;
        if (lvb >= i)
        {
          n = lvb + 1;
          do
          {
            DataMirror = (FDataMirrors.get_Items(i) as Taldara.Rave.TRaveDataMirror);
            if (DataMirror.SectionMirror != null && (object.Equals(DataMirror.SectionMirror, OldItem)))
            {
              DataMirror.SectionMirror = ((Taldara.Rave.TRaveSection)(object)(NewItem));
            }
            i++;
          }
          while (i != n);
        }
      }
      return;
    }
    
    protected internal override void InitData()
    {
      Taldara.Rave.TRaveDataMirror DataMirror = default(Taldara.Rave.TRaveDataMirror);
      Taldara.Rave.TRaveControl AParentControl = default(Taldara.Rave.TRaveControl);
      string DataValue = default(string);
      Taldara.Rave.TRaveControl Dummy = default(Taldara.Rave.TRaveControl);
      // Initialized stops a second run until DoneData clears it. FSaveMirror keeps the designed
      // Mirror so DoneData can restore it.
      if (!Initialized)
      {
        FSaveMirror = Mirror;
        Dummy = this;
        // Walks a chain of mirror sections. Example: field value "B" with items ("A", S1, default)
        // and ("B", S2) picks S2, while "C" falls back to S1; with no default and no match the
        // target is null. The target becomes the current section's Mirror, and if it is itself a
        // TRaveDataMirrorSection the same steps run on it.
        do
        {
          AParentControl = null;
          Taldara.Rave.TRaveDataMirrorSection Current = (Dummy as Taldara.Rave.TRaveDataMirrorSection);
          DataValue = Taldara.Rave.Units.RvData.ProcessDataStr(Current, Current.DataView, Current.DataField);
          if (Current.FOnMirrorValue != null)
          {
            Current.FOnMirrorValue.Value = DataValue;
            Current.FOnMirrorValue.Execute();
            DataValue = Current.FOnMirrorValue.Value;
          }
          int n = 0;
          int lvb = Current.DataMirrors.Count - 1;
          int i = n;
          if (lvb >= i)
          {
            n = lvb + 1;
            do
            {
              DataMirror = (Current.DataMirrors.get_Items(i) as Taldara.Rave.TRaveDataMirror);
              // A default only fills an empty slot, so a later IsDefault item never replaces an
              // earlier one. A match found later still overrides the default and ends the scan.
              if (DataMirror.IsDefault && AParentControl == null)
              {
                AParentControl = DataMirror.SectionMirror;
              }
              if (Current.CompareCase && (Elrevia.Vcl.Units.SysUtils.WideCompareStr(DataValue, DataMirror.DataValue) == 0) || !Current.CompareCase && (Taldara.Rave.Units.RpDefine.RaveCompareText(DataValue, DataMirror.DataValue) == 0))
              {
                AParentControl = DataMirror.SectionMirror;
                break;
              }
              i++;
            }
            while (i != n);
          }
          Dummy.Mirror = AParentControl;
          if (AParentControl is Taldara.Rave.TRaveDataMirrorSection)
          {
            Dummy = AParentControl;
          }
          else
          {
            Dummy = null;
          }
        }
        while (Dummy != null);
        base.InitData();
        // Only for a section placed directly on the page, SaveAdjusted is called, so the mirror
        // target sections save their adjusted state as well.
        if (object.Equals(Parent, Page))
        {
          SaveAdjusted();
        }
        Initialized = true;
      }
    }
    
    protected internal override void DoneData()
    {
      // Acts only after InitData. If Mirror was changed, the section that was picked gets
      // RestoreDesignedCaller and Mirror returns to FSaveMirror; an unchanged Mirror is left
      // alone.
      if (Initialized)
      {
        base.DoneData();
        if ( !(object.Equals(Mirror, FSaveMirror)))
        {
          if (Mirror != null)
          {
            Taldara.Rave.Units.RvClass.RestoreDesignedCaller(Mirror);
          }
          Mirror = FSaveMirror;
        }
        Initialized = false;
      }
      return;
    }
    
    protected internal override void SaveDesigned()
    {
      // Snapshots the designed values into the FSave fields that RestoreDesigned and
      // RestoreAdjusted put back. FSaveDataMirrors refers to the same list object, not a copy.
      base.SaveDesigned();
      FSaveAnchor = Anchor;
      FSaveCompareCase = CompareCase;
      FSaveDataField = DataField;
      FSaveDataMirrors = DataMirrors;
      FSaveDataView = DataView;
      FSaveDisplayOn = DisplayOn;
      FSaveTag = Tag;
      return;
    }
    
    protected internal override void RestoreDesigned()
    {
      Anchor = FSaveAnchor;
      CompareCase = FSaveCompareCase;
      DataField = FSaveDataField;
      // Assigns the field directly rather than the DataMirrors property, so SetDataMirrors does
      // not clear or copy the saved list.
      FDataMirrors = FSaveDataMirrors;
      DataView = FSaveDataView;
      DisplayOn = FSaveDisplayOn;
      Tag = FSaveTag;
      // DoneData runs before the base restore, so the mirror chosen during printing is undone
      // first.
      DoneData();
      base.RestoreDesigned();
      return;
    }
    
    protected internal override void SaveAdjusted()
    {
      // After the base saves this section's adjusted state, each mirror's target section saves its
      // own; items without a target are skipped.
      base.SaveAdjusted();
      Taldara.Rave.TRaveDataMirror DataMirror = default(Taldara.Rave.TRaveDataMirror);
      int n = 0;
      int lvb = FDataMirrors.Count - 1;
      int i = n;
      if (lvb >= i)
      {
        n = lvb + 1;
        do
        {
          DataMirror = (FDataMirrors.get_Items(i) as Taldara.Rave.TRaveDataMirror);
          if (DataMirror.SectionMirror != null)
          {
            Taldara.Rave.Units.RvClass.SaveAdjustedCaller(DataMirror.SectionMirror);
          }
          i++;
        }
        while (i != n);
      }
    }
    
    protected internal override void RestoreAdjusted()
    {
      Taldara.Rave.TRaveDataMirror DataMirror = default(Taldara.Rave.TRaveDataMirror);
      // Puts back the values that SaveDesigned captured. Each mirror's target section then
      // restores its adjusted state before the base does the same for this section.
      Anchor = FSaveAnchor;
      CompareCase = FSaveCompareCase;
      DataField = FSaveDataField;
      FDataMirrors = FSaveDataMirrors;
      DataView = FSaveDataView;
      DisplayOn = FSaveDisplayOn;
      Tag = FSaveTag;
      int n = 0;
      int lvb = FDataMirrors.Count - 1;
      int i = n;
      if (lvb >= i)
      {
        n = lvb + 1;
        do
        {
          DataMirror = (FDataMirrors.get_Items(i) as Taldara.Rave.TRaveDataMirror);
          if (DataMirror.SectionMirror != null)
          {
            Taldara.Rave.Units.RvClass.RestoreAdjustedCaller(DataMirror.SectionMirror);
          }
          i++;
        }
        while (i != n);
      }
      base.RestoreAdjusted();
    }
    
    protected internal override void PrintAll(Taldara.Rave.TBaseReport Report)
    {
      // InitData must run first so that Mirror already points at the selected section when the
      // base prints. DoneData afterwards brings back the designed Mirror.
      InitData();
      base.PrintAll(Report);
      DoneData();
      return;
    }
    
    protected internal override void Paint(Elrevia.Vcl.TCanvas Canvas)
    {
      // Outlines the section with a one-pixel dotted pen over a clear brush, so the interior is
      // not filled.
      Canvas.Pen.Color = ((Elrevia.Vcl.TColor)(16711935));
      Canvas.Pen.Style = (Elrevia.Vcl.TPenStyle.psDot);
      Canvas.Pen.Mode = (Elrevia.Vcl.TPenMode.pmCopy);
      Canvas.Pen.Width = 1;
      Canvas.Brush.Color = ((Elrevia.Vcl.TColor)(16777215));
      Canvas.Brush.Style = (Elrevia.Vcl.TBrushStyle.bsClear);
      // Page bounds are converted with XI2D and YI2D. One is added to the right and bottom because
      // Rectangle leaves out its right and bottom edges.
      Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), XI2D(PageRight) + 1, YI2D(PageBottom) + 1);
      return;
    }
    
    static TRaveDataMirrorSection()
    {
      // Runs the RvCsData unit's class constructor before this section type is first used; the
      // factory's static constructor forces this one.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Taldara.Rave.Units.RvCsData)).TypeHandle);
    }

  }
}
