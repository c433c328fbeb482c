/*
 * Defines a section that picks, at print time, which other section it mirrors from a data field's
 * value; an abstract calculated variable that writes its formatted value to a project parameter or
 * print variable; and the persistent item that pairs a data value with a mirror section. In
 * InitData, TRaveDataMirrorSection reads its field through RvData.ProcessDataStr and lets
 * OnMirrorValue rewrite it. It then scans DataMirrors for a match, following chains of mirror
 * sections until the chosen one is not a TRaveDataMirrorSection. PrintAll brackets printing with
 * InitData and DoneData so Mirror returns to the saved value afterwards, and the Save/Restore
 * pairs snapshot properties and cascade to the mirrored sections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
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

// Components for defining data and database connections.

namespace Taldara.Rave
{
  public partial class TRaveDataMirrorSection : TRaveSection
  {
    [DefaultValue((short)0), BrowsableAttribute(true)]
    public bool CompareCase
    {
      get
      {
        bool Result = (bool)(FCompareCase);
        return Result;
      }
      set
      {
        FCompareCase = value;
      }
    }
    [BrowsableAttribute(true)]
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
    [BrowsableAttribute(true)]
    public TRaveBaseDataView DataView
    {
      get
      {
        TRaveBaseDataView Result = (TRaveBaseDataView)(FDataView);
        return Result;
      }
      set
      {
        FDataView = value;
      }
    }
    [BrowsableAttribute(true)]
    public TRavePersistentList DataMirrors
    {
      get
      {
        TRavePersistentList Result = (TRavePersistentList)(FDataMirrors);
        return Result;
      }
      set
      {
        SetDataMirrors(value);
      }
    }
    [BrowsableAttribute(true)]
    public TRaveStringEvent OnMirrorValue
    {
      get
      {
        TRaveStringEvent Result = (TRaveStringEvent)(FOnMirrorValue);
        return Result;
      }
      set
      {
        FOnMirrorValue = value;
      }
    }
    /// <summary>
    /// When the project is printing, the incoming list is aliased and DirectReference is set so
    /// Dispose leaves it alone. Otherwise the section's own list is emptied and each item is copied
    /// field by field into a new TRaveDataMirror, so later edits to Value do not reach this
    /// section. Value must be non-null in the copy branch.
    /// </summary>
    protected internal void SetDataMirrors(TRavePersistentList Value)
    {
      if (((TRaveProjectManager)(Project)).Printing)
      {
        FDataMirrors = Value;
        DirectReference = true;
      }
      else
      {
        DirectReference = false;
        RvUtil.ClearObjectList(FDataMirrors);
        TRaveDataMirror Temp1 ;
        TRaveDataMirror Temp2 ;
        // Temp3 becomes Count, so the loop covers indices 0 to Count-1; for an empty list the
        // guard skips it entirely.
        int Temp3 = (Value.Count - 1);
        int Temp4 = 0;
        if (Temp3 >= Temp4)
        {
          Temp3++;
          do
          {
            Temp2 = Value.get_Items(Temp4) as TRaveDataMirror;
            Temp1 = new TRaveDataMirror();
            Temp1.DataValue = Temp2.DataValue;
            Temp1.SectionMirror = Temp2.SectionMirror;
            Temp1.IsDefault = Temp2.IsDefault;
            FDataMirrors.Add(Temp1);
            Temp4++;
          }
          while (Temp4 != Temp3);
        }
      }
    }
    /// <summary>
    /// Keeps references current when a component is replaced: the data view and every mirror entry
    /// that pointed at OldItem are redirected to NewItem.
    /// </summary>
    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      TRaveDataMirror DataMirror;
      base.Changing(OldItem, NewItem);
      if ((DataView != null) && object.Equals(DataView, OldItem))
      {
        DataView = (TRaveBaseDataView)(NewItem);
      }
      if (FDataMirrors != null)
      {
        int Temp5 = 0;
        int Temp6 = (FDataMirrors.Count - 1);
        int Temp7 = Temp5;
        if (Temp6 >= Temp7)
        {
          Temp6++;
          do
          {
            DataMirror = FDataMirrors.get_Items(Temp7) as TRaveDataMirror;
            if ((DataMirror.SectionMirror != null) && object.Equals(DataMirror.SectionMirror, OldItem))
            {
              DataMirror.SectionMirror = (TRaveSection)(NewItem);
            }
            Temp7++;
          }
          while (Temp7 != Temp6);
        }
      }
    }
    protected internal override void InitData()
    {
      // The Initialized flag makes repeated calls a no-op until DoneData clears it, so FSaveMirror
      // is captured only once per print pass.
      if (!Initialized)
      {
        FSaveMirror = Mirror;
        TRaveDataMirror DataMirror;
        TRaveControl NewMirror;
        string MirrorValue;
        TRaveControl TempComp = (TRaveControl)(this);
        // Each pass evaluates one section in the chain, starting with this one; when the chosen
        // mirror is itself a TRaveDataMirrorSection, that section's own field and list decide the
        // next link.
        do
        {
          NewMirror = null;
          TRaveDataMirrorSection CurSection = (TRaveDataMirrorSection)(TempComp);
          MirrorValue = RvData.ProcessDataStr(CurSection, CurSection.DataView, CurSection.DataField);
          // The event receives the field value and may replace it before matching.
          if (CurSection.FOnMirrorValue != null)
          {
            CurSection.FOnMirrorValue.Value = MirrorValue;
            CurSection.FOnMirrorValue.Execute();
            MirrorValue = CurSection.FOnMirrorValue.Value;
          }
          int Temp8 = 0;
          int Temp9 = CurSection.DataMirrors.Count - 1;
          int Temp10 = Temp8;
          if (Temp9 >= Temp10)
          {
            Temp9++;
            do
            {
              DataMirror = CurSection.DataMirrors.get_Items(Temp10) as TRaveDataMirror;
              // The first entry flagged IsDefault becomes the fallback, and later defaults are
              // ignored. A matching entry overrides the fallback and ends the scan. With entries
              // ("A"→S1, default→S2, "B"→S3), value "A" picks S1 at index 0 and value "C" falls
              // back to S2; with no default and no match, Mirror becomes null.
              if (DataMirror.IsDefault && (NewMirror == null))
              {
                NewMirror = DataMirror.SectionMirror;
              }
              // CompareCase selects SysUtils.WideCompareStr; otherwise RpDefine.RaveCompareText is
              // used. Both report equality as 0.
              if ((CurSection.CompareCase && (SysUtils.WideCompareStr(MirrorValue, DataMirror.DataValue) == 0)) || (!CurSection.CompareCase && (RpDefine.RaveCompareText(MirrorValue, DataMirror.DataValue) == 0)))
              {
                NewMirror = DataMirror.SectionMirror;
                break;
              }
              Temp10++;
            }
            while (Temp10 != Temp9);
          }
          // Only this section saves its prior Mirror in FSaveMirror; chained sections have their
          // Mirror set directly here.
          TempComp.Mirror = NewMirror;
          if (NewMirror is TRaveDataMirrorSection)
          {
            TempComp = NewMirror;
          }
          else
          {
            TempComp = null;
          }
        }
        while (TempComp != null);
        base.InitData();
        // A section placed directly on the page snapshots its adjusted state, and its mirrors'
        // states, after data setup.
        if (object.Equals(Parent, Page))
        {
          SaveAdjusted();
        }
        Initialized = true;
      }
    }
    /// <summary>
    /// base.DoneData runs first. If InitData changed Mirror, the chosen mirror is returned to its
    /// designed state before Mirror is reset to the value saved in InitData.
    /// </summary>
    protected internal override void DoneData()
    {
      if (Initialized)
      {
        base.DoneData();
        if (!object.Equals(Mirror, FSaveMirror))
        {
          if (Mirror != null)
          {
            RvClass.RestoreDesignedCaller(Mirror);
          }
          Mirror = FSaveMirror;
        }
        Initialized = false;
      }
    }
    /// <summary>
    /// FSaveDataMirrors keeps the same list reference as FDataMirrors, not a copy.
    /// </summary>
    protected internal override void SaveDesigned()
    {
      base.SaveDesigned();
      FSaveAnchor = Anchor;
      FSaveCompareCase = CompareCase;
      FSaveDataField = DataField;
      FSaveDataMirrors = DataMirrors;
      FSaveDataView = DataView;
      FSaveDisplayOn = DisplayOn;
      FSaveTag = Tag;
    }
    /// <summary>
    /// FDataMirrors is assigned directly so that SetDataMirrors does not copy or clear the list.
    /// DoneData runs before the base restore so the mirror selection is undone first.
    /// </summary>
    protected internal override void RestoreDesigned()
    {
      Anchor = FSaveAnchor;
      CompareCase = FSaveCompareCase;
      DataField = FSaveDataField;
      FDataMirrors = FSaveDataMirrors;
      DataView = FSaveDataView;
      DisplayOn = FSaveDisplayOn;
      Tag = FSaveTag;
      DoneData();
      base.RestoreDesigned();
    }
    /// <summary>
    /// After the base snapshot, every non-null mirror section is asked to snapshot too, so a later
    /// RestoreAdjusted can roll back the whole tree. FDataMirrors must be non-null.
    /// </summary>
    protected internal override void SaveAdjusted()
    {
      base.SaveAdjusted();
      int Temp11 = 0;
      int Temp12 = FDataMirrors.Count - 1;
      int Temp13 = Temp11;
      if (Temp12 >= Temp13)
      {
        Temp12++;
        do
        {
          TRaveDataMirror Temp14 = FDataMirrors.get_Items(Temp13) as TRaveDataMirror;
          if ((Temp14.SectionMirror) != null)
          {
            RvClass.SaveAdjustedCaller(Temp14.SectionMirror);
          }
          Temp13++;
        }
        while (Temp13 != Temp12);
      }
    }
    /// <summary>
    /// Properties come from the same FSave* fields that SaveDesigned filled. Mirrored sections are
    /// restored before the base restore runs.
    /// </summary>
    protected internal override void RestoreAdjusted()
    {
      Anchor = FSaveAnchor;
      CompareCase = FSaveCompareCase;
      DataField = FSaveDataField;
      FDataMirrors = FSaveDataMirrors;
      DataView = FSaveDataView;
      DisplayOn = FSaveDisplayOn;
      Tag = FSaveTag;
      int Temp15 = 0;
      int Temp16 = FDataMirrors.Count - 1;
      int Temp17 = Temp15;
      if (Temp16 >= Temp17)
      {
        Temp16++;
        do
        {
          TRaveDataMirror Temp18 = FDataMirrors.get_Items(Temp17) as TRaveDataMirror;
          if ((Temp18.SectionMirror) != null)
          {
            RvClass.RestoreAdjustedCaller(Temp18.SectionMirror);
          }
          Temp17++;
        }
        while (Temp17 != Temp16);
      }
      base.RestoreAdjusted();
    }
    /// <summary>
    /// InitData and DoneData wrap the base print so the mirror choice is made from current data and
    /// undone once this section has printed.
    /// </summary>
    protected internal override void PrintAll(TBaseReport Report)
    {
      InitData();
      base.PrintAll(Report);
      DoneData();
    }
    /// <summary>
    /// The shape is an outline only, because the brush is clear.
    /// </summary>
    protected internal override void Paint(TCanvas Canvas)
    {
      Canvas.Pen.Color = ((TColor)(16711935));
      Canvas.Pen.Style = TPenStyle.psDot;
      Canvas.Pen.Mode = TPenMode.pmCopy;
      Canvas.Pen.Width = 1;
      Canvas.Brush.Color = ((TColor)(16777215));
      Canvas.Brush.Style = TBrushStyle.bsClear;
      // The right and bottom coordinates get +1 because Rectangle leaves out its right and bottom
      // edge pixels.
      Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), (XI2D(PageRight) + 1), (YI2D(PageBottom) + 1));
    }
    /// <summary>
    /// The list is created here so that SaveAdjusted, RestoreAdjusted and SetDataMirrors always
    /// have a list to work on.
    /// </summary>
    public TRaveDataMirrorSection(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      FDataMirrors = new bn();
    }
    /// <summary>
    /// The Disposed_ flag makes a second call a no-op. A list aliased during printing
    /// (DirectReference) is not freed here.
    /// </summary>
    public override void Dispose()
    {
      if (!(Disposed_))
      {
        if (!(DirectReference))
        {
          RvUtil.ClearObjectList(FDataMirrors);
          object Temp19 = ((object)(FDataMirrors));
          SysUtils.FreeAndNil(ref Temp19);
          FDataMirrors = Temp19 as TRavePersistentList;
        }
        base.Dispose();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Forces the RvCsData unit's class constructor to run before this type is used.
    /// </summary>
    static TRaveDataMirrorSection()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    new public partial class js : TRaveSection.jg
    {
      public js()
      {
        FInstanceTypeHandle = typeof(TRaveDataMirrorSection).TypeHandle;
        FClassParent = TRaveSection.jg.zb;
      }
      static js()
      {
        zn = new TRaveDataMirrorSection.js();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveDataMirrorSection).TypeHandle);
      }
      /// <exclude />
      public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        System.Object Result = new TRaveDataMirrorSection(AOwner);
        return Result;
      }
    }
  }

  public abstract partial class TRaveCalcVariable : TRaveComponent
  {
    /// <summary>
    /// Reads through GetValue on every access, so each read may recompute the value.
    /// </summary>
    [BrowsableAttribute(false)]
    public double Value
    {
      [return: Extended]
      get
      {
        double Result = (double)(GetValue());
        return Result;
      }
    }
    [BrowsableAttribute(false)]
    public bool IsNull
    {
      get
      {
        bool Result = (bool)(GetIsNull());
        return Result;
      }
    }
    [BrowsableAttribute(false)]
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
    [BrowsableAttribute(false)]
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
    [BrowsableAttribute(false)]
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
    [BrowsableAttribute(false)]
    public TRaveDisplayType DisplayType
    {
      get
      {
        TRaveDisplayType Result = (TRaveDisplayType)(FDisplayType);
        return Result;
      }
      set
      {
        FDisplayType = value;
      }
    }
    [BrowsableAttribute(false)]
    public TRaveFloatEvent OnGetValue
    {
      get
      {
        TRaveFloatEvent Result = (TRaveFloatEvent)(FOnGetValue);
        return Result;
      }
      set
      {
        FOnGetValue = value;
      }
    }
    /// <summary>
    /// By default the variable never reports null.
    /// </summary>
    protected internal virtual bool GetIsNull()
    {
      bool Result = false;
      return Result;
    }
    /// <summary>
    /// Nothing happens unless DestParam or DestPIVar is non-empty, and a null string counts as
    /// empty. dtFloat formats with FormatFloat, for example format "0.00" and Value 3.14159 give
    /// "3.14". Any other DisplayType treats Value as a TDateTime. The one formatted string goes to
    /// the project parameter and/or the report's print variable.
    /// </summary>
    protected internal override void Print(TBaseReport Report)
    {
      string V;
      if ((System.String.CompareOrdinal(DestParam ?? "", "") != 0) || (System.String.CompareOrdinal(DestPIVar ?? "", "") != 0))
      {
        if (((byte)(DisplayType)) == ((byte)(TRaveDisplayType.dtFloat)))
        {
          V = SysUtils.FormatFloat(DisplayFormat, Value);
        }
        else
        {
          V = SysUtils.FormatDateTime(DisplayFormat, ((TDateTime)(Value)));
        }
        if (System.String.CompareOrdinal(DestParam ?? "", "") != 0)
        {
          ((TRaveProjectManager)(Project)).SetParam(DestParam, V);
        }
        if (System.String.CompareOrdinal(DestPIVar ?? "", "") != 0)
        {
          Report.SetPIVar(DestPIVar, V);
        }
      }
    }
    static TRaveCalcVariable()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    public TRaveCalcVariable(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    [CLSCompliant(false), ComVisible(false)]
    new public partial class jr : TRaveComponent.co
    {
      public jr()
      {
        FInstanceTypeHandle = typeof(TRaveCalcVariable).TypeHandle;
        FClassParent = TRaveComponent.co.so;
      }
      static jr()
      {
        zm = new TRaveCalcVariable.jr();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveCalcVariable).TypeHandle);
      }
      /// <exclude />
      public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        System.Object Result = System.Activator.CreateInstance(typeof(TRaveCalcVariable), AOwner);
        return Result;
      }
    }
  }

  public partial class TRaveDataMirror : System.MarshalByRefObject, Elrevia.Vcl.__n529e580687b6b2426e710764
  {
    [BrowsableAttribute(true)]
    public string DataValue
    {
      get
      {
        string Result = FDataValue;
        return Result;
      }
      set
      {
        FDataValue = value;
      }
    }
    [DefaultValue((short)0), BrowsableAttribute(true)]
    public bool IsDefault
    {
      get
      {
        bool Result = (bool)(FIsDefault);
        return Result;
      }
      set
      {
        FIsDefault = value;
      }
    }
    [BrowsableAttribute(true)]
    public TRaveSection SectionMirror
    {
      get
      {
        TRaveSection Result = (TRaveSection)(FSectionMirror);
        return Result;
      }
      set
      {
        FSectionMirror = value;
      }
    }
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }
    /// <summary>
    /// The explicit interface implementations forward to the virtual methods, so overrides in
    /// subclasses are honoured when the object is used through the interface.
    /// </summary>
    void Elrevia.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }
    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }
    void Elrevia.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject Result = TPersistentHelper.GetOwner(this);
      return Result;
    }
    System.MarshalByRefObject Elrevia.Vcl.__n529e580687b6b2426e710764.GetOwner()
    {
      return this.GetOwner();
    }
    public TRaveDataMirror()
    {
      TPersistentHelper.Create(this);
    }
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }
    public virtual string GetNamePath()
    {
      string Result = TPersistentHelper.GetNamePath(this);
      return Result;
    }
    public virtual IDesignerNotify GetRootDesigner()
    {
      IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
      return Result;
    }
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      __na21253d601aa31a4612b438b Result = TObjectHelper.ClassType(this);
      return Result;
    }
    [TMethod(4u)]
    public static string ClassName(TRaveDataMirror.jt Self)
    {
      string Result = TObjectHelper.ClassName((__na21253d601aa31a4612b438b)(Self));
      return Result;
    }
    [TMethod(4u)]
    public static bool ClassNameIs(TRaveDataMirror.jt Self, [In] string Name)
    {
      bool Result = TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)(Self), Name);
      return Result;
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TRaveDataMirror.jt Self)
    {
      __na21253d601aa31a4612b438b Result = TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)(Self));
      return Result;
    }
    [TMethod(4u)]
    public static Type ClassInfo(TRaveDataMirror.jt Self)
    {
      Type Result = TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)(Self));
      return Result;
    }
    [TMethod(4u)]
    public static bool InheritsFrom(TRaveDataMirror.jt Self, __na21253d601aa31a4612b438b AClass)
    {
      bool Result = TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)(Self), AClass);
      return Result;
    }
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TRaveDataMirror.jt Self, [In] string AName)
    {
      MemberInfo Result = TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)(Self), AName);
      return Result;
    }
    [TMethod(4u)]
    public static string MethodName(TRaveDataMirror.jt Self, MemberInfo ACode)
    {
      string Result = TObjectHelper.MethodName((__na21253d601aa31a4612b438b)(Self), ACode);
      return Result;
    }
    public System.Object FieldAddress([In] string AName)
    {
      System.Object Result = TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    public void Dispatch([In, Out] ref System.Object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    static TRaveDataMirror()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsData).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    public partial class jt : __na21253d601aa31a4612b438b
    {
      public jt()
      {
        FInstanceTypeHandle = typeof(TRaveDataMirror).TypeHandle;
      }
      static jt()
      {
        zo = new TRaveDataMirror.jt();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveDataMirror).TypeHandle);
      }
      public virtual System.Object __n44d8890f883820620ec58307()
      {
        System.Object Result = new TRaveDataMirror();
        return Result;
      }
    }
  }

}
