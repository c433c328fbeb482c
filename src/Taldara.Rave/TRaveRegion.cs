/*
 * A container that holds bands and lays them out in one or more equal-width columns separated by
 * ColumnSpacing. PrintBands walks the sub-bands that match a controller band and print location,
 * prints each one, and stops early once a band calls Restart. Iterate bands get a fresh search
 * record pushed on a stack so the outer search position survives them. BeforeReport clears restart
 * state, and GetDonePrinting reports unfinished while a restart band is pending. Paint draws the
 * region with its name and marks the gaps between columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.Classes;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;
using TComponentNameAttribute = Elrevia.Delphi.TComponentNameAttribute;

// Component model unit for report components.

namespace Taldara.Rave
{
  public partial class TRaveRegion : TRaveContainerControl
  {
    [BrowsableAttribute(false)]
    public TRaveBand ReplaceBand
    {
      get
      {
        TRaveBand Result = (TRaveBand)(FReplaceBand);
        return Result;
      }
      set
      {
        FReplaceBand = value;
      }
    }
    [BrowsableAttribute(false)]
    public TRaveBandStyle ReplaceBandStyle
    {
      get
      {
        TRaveBandStyle Result = (TRaveBandStyle)(FReplaceBandStyle);
        return Result;
      }
      set
      {
        FReplaceBandStyle = value;
      }
    }
    [BrowsableAttribute(false)]
    public bool Restarting
    {
      get
      {
        bool Result = (bool)(FRestarting);
        return Result;
      }
    }
    [BrowsableAttribute(false)]
    public int CurrentColumn
    {
      get
      {
        int Result = (int)(FCurrentColumn);
        return Result;
      }
    }
    [BrowsableAttribute(false)]
    public double ColumnStart
    {
      get
      {
        double Result = (double)(GetColumnStart());
        return Result;
      }
    }
    [BrowsableAttribute(false)]
    public double ColumnWidth
    {
      get
      {
        double Result = (double)(GetColumnWidth());
        return Result;
      }
    }
    [BrowsableAttribute(false)]
    public bool TopOfRegion
    {
      get
      {
        bool Result = (bool)(FTopOfRegion);
        return Result;
      }
    }
    [BrowsableAttribute(true)]
    new public double Height
    {
      get
      {
        double Result = (double)(base.Height);
        return Result;
      }
      set
      {
        base.Height = value;
      }
    }
    [BrowsableAttribute(true)]
    new public double Left
    {
      get
      {
        double Result = (double)(base.Left);
        return Result;
      }
      set
      {
        base.Left = value;
      }
    }
    [BrowsableAttribute(true)]
    new public double Top
    {
      get
      {
        double Result = (double)(base.Top);
        return Result;
      }
      set
      {
        base.Top = value;
      }
    }
    [BrowsableAttribute(true)]
    new public double Width
    {
      get
      {
        double Result = (double)(base.Width);
        return Result;
      }
      set
      {
        base.Width = value;
      }
    }
    [DefaultValue(1), BrowsableAttribute(true)]
    public int Columns
    {
      get
      {
        int Result = (int)(FColumns);
        return Result;
      }
      set
      {
        SetColumns(value);
      }
    }
    [BrowsableAttribute(true)]
    public double ColumnSpacing
    {
      get
      {
        double Result = (double)(FColumnSpacing);
        return Result;
      }
      set
      {
        SetColumnSpacing(value);
      }
    }
    /// <summary>
    /// Only band classes are accepted as children.
    /// </summary>
    protected internal override bool AcceptChild([TAliasType(typeof(ClassRef))] ClassRef NewChild)
    {
      bool Result = (bool)(TObjectHelper.InheritsFrom(NewChild, TRaveBand.BandMetaClass.bandPrototype)
      );
      return Result;
    }
    /// <summary>
    /// A pending RestartBand keeps the region unfinished even when the base reports it is done.
    /// </summary>
    protected internal override bool GetDonePrinting()
    {
      int Temp1;
      if ((RestartBand != null) || !base.GetDonePrinting())
      {
        Temp1 = 0;
      }
      else
      {
        Temp1 = 1;
      }
      bool Result = (bool)(Temp1 != 0
      );
      return Result;
    }
    /// <summary>
    /// Restart state is cleared and PrintOcc set to first before the base prepares the report, so a
    /// new run never inherits a restart from the previous one.
    /// </summary>
    protected internal override void BeforeReport()
    {
      PrintOcc = TBandPrintOcc.poFirst;
      RestartBand = null;
      ForceRestart = false;
      FRestarting = false;
      base.BeforeReport();
    }
    /// <summary>
    /// CurrentColumn starts at 1. For example, Width 7, Columns 3 and ColumnSpacing 0.5 give
    /// ColumnWidth 2, so column 2 starts at (2 + 0.5) × 1 = 2.5 and column 1 at 0.
    /// </summary>
    protected internal double GetColumnStart()
    {
      double Result = ((ColumnWidth + ColumnSpacing) * (CurrentColumn - 1));
      return Result;
    }
    /// <summary>
    /// The width minus all gaps (Columns − 1 of them) is shared equally. The constructor and
    /// SetColumns keep Columns at 1 or more, so the divisor is positive.
    /// </summary>
    protected internal double GetBandWidth(double RegionWidth)
    {
      double Result = ((RegionWidth - ((Columns - 1) * ColumnSpacing)) / Columns);
      return Result;
    }
    protected internal double GetColumnWidth()
    {
      double Result = GetBandWidth(Width);
      return Result;
    }
    /// <summary>
    /// Zero, negative or unchanged values are ignored, so ResizeAll runs only on a real change.
    /// </summary>
    protected internal void SetColumns(int Value)
    {
      if ((FColumns != Value) && (Value > 0))
      {
        FColumns = Value;
        ResizeAll();
      }
    }
    /// <summary>
    /// Any value is accepted. The children are resized only when the spacing actually changes.
    /// </summary>
    protected internal void SetColumnSpacing(double Value)
    {
      if (FColumnSpacing != Value)
      {
        FColumnSpacing = Value;
        ResizeAll();
      }
    }
    /// <summary>
    /// The stack is created on first use. The current search record is saved and replaced by a new
    /// one, so a nested search starts clean.
    /// </summary>
    protected internal void PushBandSearchRec()
    {
      if (BandSearchSave == null)
      {
        BandSearchSave = new TRaveStackList();
      }
      BandSearchSave.Push(BandSearchRec);
      BandSearchRec = new TBandSearchRec();
    }
    /// <summary>
    /// Frees the record used by the nested search and restores the saved one. Without a stack
    /// nothing changes.
    /// </summary>
    protected internal void PopBandSearchRec()
    {
      if (BandSearchSave != null)
      {
        BandSearchRec.Free();
        BandSearchRec = BandSearchSave.Pop() as TBandSearchRec;
      }
    }
    /// <summary>
    /// Height still free below the current print position.
    /// </summary>
    protected internal double HeightAvail()
    {
      double Result = (Height - PrintTop);
      return Result;
    }
    /// <summary>
    /// Both data hooks have empty bodies, so the region does no data setup of its own and does not
    /// call the base versions.
    /// </summary>
    protected internal override void InitData()
    {
    }
    protected internal override void DoneData()
    {
    }
    /// <summary>
    /// Repaints so the name drawn in the region's corner follows the rename.
    /// </summary>
    protected internal override void SetName([In] [TComponentName] string NewName)
    {
      base.SetName(NewName);
      Invalidate();
    }
    protected internal override void Paint(TCanvas Canvas)
    {
      Canvas.Pen.Color = RvUtil.ModColor(((TColor)(0)));
      Canvas.Pen.Style = TPenStyle.psSolid;
      Canvas.Pen.Mode = TPenMode.pmCopy;
      Canvas.Pen.Width = 1;
      Canvas.Brush.Color = RvUtil.ModColor(((TColor)(8421504)));
      Canvas.Brush.Style = TBrushStyle.bsSolid;
      Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), (XI2D(PageRight) + 1), (YI2D(PageBottom) + 1));
      Canvas.Font.Name = "Arial";
      Canvas.Font.Size = 8;
      Canvas.Font.Color = RvUtil.ModColor(((TColor)(16777215)));
      Canvas.Font.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
      // The name is right-aligned 3 pixels in from the right edge and raised by the font height
      // plus 5 from the bottom.
      Canvas.TextOut(((XI2D(PageRight) - (Canvas.TextWidth(Name) + 3))), ((YI2D(PageBottom) - (Math.Abs(Canvas.Font.Height) + 5))), Name);
      if (Columns > 1)
      {
        Canvas.Brush.Style = TBrushStyle.bsDiagCross;
        Canvas.Brush.Color = RvUtil.ModColor(((TColor)(0)));
        // One marker per column boundary, for i = 1 to Columns − 1.
        int Temp5 = 1;
        int Temp6 = (Columns - 1);
        int i = Temp5;
        if (Temp6 >= i)
        {
          Temp6++;
          do
          {
            // With no spacing, a single vertical line marks the boundary at PageLeft + ColumnWidth
            // × i.
            if (ColumnSpacing == 0)
            {
              int j = XI2D((PageLeft + ColumnWidth * i));
              Canvas.MoveTo(j, YI2D(PageTop));
              Canvas.LineTo(j, YI2D(PageBottom));
            }
            else
            {
              // With spacing, the gap itself is hatched. For example, PageLeft 1, ColumnWidth 2,
              // spacing 0.5 and i = 1 give k = 3.5, so the gap spans 3 to 3.5.
              double k = (PageLeft + (ColumnWidth + ColumnSpacing) * i);
              Canvas.Rectangle(XI2D((k - ColumnSpacing)), YI2D(PageTop), XI2D(k), YI2D(PageBottom));
            }
            i++;
          }
          while (i != Temp6);
        }
      }
    }
    /// <summary>
    /// The region is marked as a container and starts at 3 × 3 with one column and no spacing. Its
    /// search record exists from the start because PrintBands and PopBandSearchRec use it without a
    /// null check.
    /// </summary>
    public TRaveRegion(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      FControlStyle = (FControlStyle | TRaveComponentStyleSet.rcsContainer);
      Width = 3;
      Height = 3;
      FColumns = 1;
      FColumnSpacing = 0;
      FCurrentColumn = 1;
      BandSearchRec = new TBandSearchRec();
    }
    /// <summary>
    /// The Disposed_ flag makes a second call a no-op. The stack is freed only if PushBandSearchRec
    /// created it.
    /// </summary>
    public override void Dispose()
    {
      if (!(Disposed_))
      {
        object Temp7 = ((object)(BandSearchRec));
        SysUtils.FreeAndNil(ref Temp7);
        BandSearchRec = Temp7 as TBandSearchRec;
        if (BandSearchSave != null)
        {
          object Temp8 = ((object)(BandSearchSave));
          SysUtils.FreeAndNil(ref Temp8);
          BandSearchSave = Temp8 as TRaveStackList;
        }
        base.Dispose();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// Only PrintTop is saved and restored; column and restart state are not.
    /// </summary>
    public void SaveState()
    {
      SavePrintTop = PrintTop;
    }
    public void RestoreState()
    {
      PrintTop = SavePrintTop;
    }
    /// <summary>
    /// Setting RestartBand makes GetDonePrinting return false, and Restarting makes the PrintBands
    /// loop stop after the current band.
    /// </summary>
    public void Restart(TRaveBand Band)
    {
      RestartBand = Band;
      FRestarting = true;
      ForceRestart = false;
    }
    public void UndoRestart()
    {
      RestartBand = null;
      FRestarting = false;
    }
    /// <summary>
    /// Drops the pending restart but sets ForceRestart.
    /// </summary>
    public void PostponeRestart()
    {
      UndoRestart();
      ForceRestart = true;
    }
    public void PrintBands(TBaseReport Report, TRaveIterateBand ControllerBand, TBandPrintLoc APrintLoc)
    {
      // The location is stored on the region as well as in the search record.
      PrintLoc = APrintLoc;
      TRaveBand SubBand = FirstSubBand(ref BandSearchRec, ControllerBand, PrintLoc);
      if (SubBand != null)
      {
        do
        {
          // A band with no controller switches the region's PrintLoc to plDetail; the value stays
          // for the remaining bands of this call.
          if (SubBand.ControllerBand == null)
          {
            PrintLoc = TBandPrintLoc.plDetail;
          }
          // The search position is pushed while an iterate band prints and popped afterwards, so
          // NextSubBand resumes from the same place.
          if (SubBand is TRaveIterateBand)
          {
            PushBandSearchRec();
            SubBand.PrintAll(Report);
            PopBandSearchRec();
          }
          else
          {
            SubBand.PrintAll(Report);
          }
          // Cleared after the first band prints, so only that first band sees TopOfRegion as true.
          FTopOfRegion = false;
          if (Restarting)
          {
            break;
          }
          SubBand = NextSubBand(ref BandSearchRec);
        }
        while (SubBand != null);
      }
    }
    /// <summary>
    /// A band matches when its controller equals the search's controller. Bands without a
    /// controller match at any location. Otherwise the band style's PrintLoc byte must have the bit
    /// for the search location set, and locations of ordinal 8 or more never match. For example,
    /// location 2 tests mask 4, which style value 5 contains.
    /// </summary>
    private static bool BandMatchesSearch([In] ref TBandSearchRec BandSearchRec, TRaveBand ABand, TRaveBandStyle ABandStyle)
    {
      bool Result = (object.Equals(BandSearchRec.ControllerBand, ABand.ControllerBand) && ((ABand.ControllerBand == null) || (((byte)(BandSearchRec.PrintLoc) < 8) && ((((byte)(ABandStyle.PrintLoc)) & (1 << (byte)(BandSearchRec.PrintLoc))) != 0)))
      )
      ;
      return Result;
    }
    /// <summary>
    /// Resets the record to the given controller and location before the first NextSubBand call, so
    /// a null result means no matching band.
    /// </summary>
    public TRaveBand FirstSubBand(ref TBandSearchRec BandSearchRec, TRaveIterateBand ControllerBand, TBandPrintLoc PrintLoc)
    {
      BandSearchRec.PrintLoc = PrintLoc;
      BandSearchRec.ControllerBand = ControllerBand;
      BandSearchRec.Index = -1;
      TRaveBand Result = (TRaveBand)(NextSubBand(ref BandSearchRec));
      return Result;
    }
    /// <summary>
    /// X moves left by the text width plus 2 even when nothing is drawn, so labels laid right to
    /// left keep their place. Text is drawn only if it still starts at or right of XLimit. Active
    /// labels are bold; inactive ones are drawn twice, the first pass shifted one pixel. The font
    /// style is reset afterwards.
    /// </summary>
    private static void DrawLabelText([In] ref bp Frame, string Text, bool Active, ref int X, int Y, int XLimit)
    {
      X = (X - (Frame.Canvas.TextWidth(Text) + 2));
      if (X >= XLimit)
      {
        Frame.Canvas.Brush.Style = TBrushStyle.bsClear;
        if (Active)
        {
          Frame.Canvas.Font.Color = RvUtil.ModColor(((TColor)(0)));
          Frame.Canvas.Font.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
        }
        else
        {
          Frame.Canvas.Font.Color = RvUtil.ModColor(((TColor)(16777215)));
          Frame.Canvas.TextOut((X + 1), (Y + 1), Text);
          Frame.Canvas.Font.Color = RvUtil.ModColor(((TColor)(8421504)));
        }
        Frame.Canvas.TextOut(X, Y, Text);
        Frame.Canvas.Font.Style = ((TFontStyles)(0));
      }
    }
    /// <summary>
    /// Forces the RvCsRpt unit's class constructor to run before this type is used.
    /// </summary>
    static TRaveRegion()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    new public partial class jv : TRaveContainerControl.TRaveContainerControlClassInfo
    {
      public jv()
      {
        FInstanceTypeHandle = typeof(TRaveRegion).TypeHandle;
        FClassParent = TRaveContainerControl.TRaveContainerControlClassInfo.containerControlPrototype;
      }
      static jv()
      {
        zq = new TRaveRegion.jv();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveRegion).TypeHandle);
      }
      /// <exclude />
      public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        System.Object Result = new TRaveRegion(AOwner);
        return Result;
      }
    }
  }

}
