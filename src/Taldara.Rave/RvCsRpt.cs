/*
 * Implements the iterating report bands and a component that steps through data view rows.
 * TRaveIterateBand prints through DefinePrintAll, which can first run a trial pass of
 * DefineIterate between SaveState and RestoreState to test whether the whole body, or its first
 * OrphanRows rows, can print without the region restarting. When a trial fails it calls
 * PostponeRestart on the region, and then it always runs the real pass. For each row, PrintIterate
 * prints the row header, master, detail and row footer in that order. With more than one column,
 * each column gets an equal share of the region's column width, and SetBandTop sends every later
 * column back to the top saved for the first column. TRaveDataBand takes its row cursor from a
 * data view, and TRaveDataCycle moves one row forward on each Print call.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [TUnitNameAttribute("Taldara.Rave.RvCsRpt")]
  public abstract partial class TRaveIterateBand : TRaveBand
  {
    /// <summary>
    /// Offset of the current column from the region's column start. It is 0 while not printing or
    /// when there is one column. Example: ColumnWidth 2, ColumnSpacing 0.5, CurrentColumn 3 gives
    /// (2 + 0.5) * 2 = 5.
    /// </summary>
    protected internal double GetColumnStart()
    {
      return ((TRaveProjectManager)this.Project).Printing && this.Columns > 1
        ? CheckFloat((this.ColumnWidth + this.ColumnSpacing) * (this.CurrentColumn - 1)) : 0;
    }

    /// <summary>
    /// Divides the region's column width into Columns equal parts after taking out the gaps between
    /// them. Example: region width 7, 3 columns, spacing 0.5 gives (7 - 2 * 0.5) / 3 = 2.
    /// SetColumns keeps Columns at 1 or more, so the division never has a zero divisor.
    /// </summary>
    protected internal double GetColumnWidth()
    {
      return this.Region != null
        ? CheckFloat((this.Region.ColumnWidth - ((this.Columns - 1) * this.ColumnSpacing)) / this.Columns) : 0;
    }

    protected internal void SetColumns(int Value)
    {
      // Zero and negative counts are ignored. A changed count resizes everything because the width
      // of each column depends on it.
      if(this.FColumns != Value && Value > 0)
      {
        this.FColumns = Value;
        this.ResizeAll();
      }
    }
    
    protected internal void SetColumnSpacing(double Value)
    {
      if(this.FColumnSpacing != Value)
      {
        this.FColumnSpacing = Value;
        this.ResizeAll();
      }
    }
    
    /// <summary>
    /// The band's left edge follows its current column inside the region, so the band moves one
    /// column to the right for each column printed.
    /// </summary>
    protected internal override double GetLeft() 
    {
      return this.Region != null ? CheckFloat(this.Region.ColumnStart + this.GetColumnStart()) : 0;
    }

    protected internal override double GetWidth() 
    {
      return this.ColumnWidth;
    }

    /// <summary>
    /// The list is created only when the first band is added.
    /// </summary>
    protected internal void AddControlled(TRaveBand Value)
    {
      if(FControlledList == null)
        FControlledList = new TList();
      
      FControlledList.Add(Value);
    }

    protected internal void RemoveControlled(TRaveBand Value)
    {
      if(FControlledList != null)
        FControlledList.Remove(Value);
    }

    protected internal override void SaveState()
    {
      base.SaveState();
    }

    protected internal override void RestoreState()
    {
      base.RestoreState();
    }

    protected internal override void Changing(
      TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      // When a controlled band is removed (the new item is null), it is dropped from the list so
      // the list keeps no stale entry.
      if(OldItem != null && NewItem == null && FControlledList != null &&
        OldItem is TRaveBand)
        FControlledList.Remove(OldItem);
    }

    protected internal void ResetControlled()
    {
      // Calls ResetState on each controlled band in list order, from index 0 to Count - 1. An
      // empty or missing list does nothing.
      if(FControlledList != null)
      {
        int Temp1 = 0;
        int Temp2 = FControlledList.Count - 1;
        
        if(Temp2 >= Temp1)
        {
          Temp2++;
          
          do
          {
            ((TRaveBand)FControlledList[Temp1]).ResetState();
            Temp1++;
          }
          while(Temp1 != Temp2);
        }
      }
    }

    protected internal override void Preprint()
    {
      // NewData is set by DefineIterate whenever a row becomes current. It is cleared here before
      // the CalcNewData listeners are notified, so each row is announced once.
      if(this.NewData) 
      {
        this.NewData = false;
        Speak(this.CalcNewDataListenList, null);
      }
    }
    
    protected internal override void SetBandTop()
    {
      base.SetBandTop();
      // CurrentColumn reads FCurrentColumn, so the step below moves through the columns in a
      // cycle. With 3 columns, 1 becomes 2, 2 becomes 3, 3 becomes 1, and the 0 set on a new page
      // becomes 1.
      if(this.Columns > 1) 
      { 
        FCurrentColumn = (this.CurrentColumn % this.Columns) + 1;
        // Starts a fresh row of columns when the cycle wraps back to 1, when the region has moved
        // to another column, or when RvUtil.FLT holds for SavePriorTop against the region's
        // PrintTop. The top is then recorded, and the tallest bottom is reset.
        if(this.CurrentColumn == 1 || this.Region.CurrentColumn != SaveRegionColumn ||
          Taldara.Rave.Units.RvUtil.FLT(SavePriorTop, this.Region.PrintTop)) 
        {
          FCurrentColumn = 1;
          SaveLastTop = this.Region.PrintTop;
          SaveRegionColumn = this.Region.CurrentColumn;
          SaveLastBottom = 0;
        } 
        else 
        {
          // For a later column, SaveLastBottom keeps the lowest point reached by any column so
          // far. Then the band and the region go back up to the shared top.
          if(SaveLastBottom < this.Region.PrintTop)
            SaveLastBottom = this.Region.PrintTop;
          
          this.Region.PrintTop = SaveLastTop;
          this.Top = SaveLastTop;
        }
      } 
      else
        SaveLastBottom = 0;
    }
    
    /// <summary>
    /// Draws the band at design time. A gray band has a white first column, and each gap between
    /// columns is drawn as a vertical line when the spacing is 0, or otherwise as a cross-hatched
    /// rectangle.
    /// </summary>
    protected internal override void Paint(TCanvas Canvas)
    {
      Canvas.Pen.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clWhite);
      Canvas.Pen.Style = TPenStyle.psSolid;
      Canvas.Pen.Mode = TPenMode.pmCopy;
      Canvas.Pen.Width = 1;
      Canvas.Brush.Style = TBrushStyle.bsSolid;
      if(this.Columns > 1) 
      {
        Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clGray);
        Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, 
          XI2D(PageRight), YI2D(PageBottom));
        Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clWhite);
        Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, 
          XI2D(CheckFloat(PageLeft + this.ColumnWidth)), YI2D(PageBottom));
        Canvas.Brush.Style = TBrushStyle.bsDiagCross;
        Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clBlack);
        
        // Runs once for each boundary from 1 to Columns - 1. Example: ColumnWidth 2, spacing 0.5
        // and boundary 1 hatch the area from PageLeft + 2 to PageLeft + 2.5.
        int Temp1 = 1;
        int Temp2 = this.Columns - 1;
        int Temp3 = Temp1;
        if (Temp2>=Temp3) 
        {
          Temp2++;
          
          do 
          {
            if(this.ColumnSpacing == 0) 
            {
              int x = XI2D(CheckFloat(PageLeft + this.ColumnWidth * Temp3));
              Canvas.MoveTo(x, YI2D(PageTop));
              Canvas.LineTo(x, YI2D(PageBottom));
            } 
            else 
            {
              double Temp4 = CheckFloat(PageLeft + (this.ColumnWidth + this.ColumnSpacing) * Temp3);
              Canvas.Rectangle(XI2D(CheckFloat(Temp4 - this.ColumnSpacing)), YI2D(PageTop), 
                XI2D(Temp4), YI2D(PageBottom));
            }
            Temp3++;
          } while(Temp3 != Temp2);
        }
      } 
      else 
      {
        Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clWhite);
        Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, 
          XI2D(PageRight), YI2D(PageBottom));
      }
    }

    protected internal override void PrintAll(TBaseReport Report)
    {
      PrintContext Context = new PrintContext();
      Context.Report = Report;
      if(base.AllowPrint()) 
      {
        // A band prints only when no restart is pending in the region, or when it is the band left
        // Active by an earlier pass that was interrupted by a restart.
        if(this.Region.RestartBand == null || this.Active) 
        {
          this.Active = true;
          DefinePrintAll(ref Context, this);
          
          // Active stays true while the region is restarting, so the next call resumes this band.
          if(!this.Region.Restarting)
            this.Active = false;
        }
      }
    }

    /// <summary>
    /// Lets the static helpers reach the base class printing, which outputs the band's own master
    /// content.
    /// </summary>
    private void InheritedPrintAll(TBaseReport Report)
    {
      base.PrintAll(Report);
    }

    public TRaveIterateBand(Component AOwner) : base(AOwner)
    {
      this.FInitToFirst = true;
      this.FColumns = 1;
    }
    
    /// <summary>
    /// FreeAndNil takes an object reference, so each field is copied to a local variable and
    /// assigned back from it afterwards, which leaves the field null.
    /// </summary>
    public override void Dispose() 
    {
      if(!Disposed_) 
      {
        object ControlledList = this.FControlledList;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref ControlledList);
        this.FControlledList = ControlledList as TList;
        object ListenList = this.CalcNewDataListenList;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref ListenList);
        this.CalcNewDataListenList = ListenList as TRaveMethodList;
        base.Dispose();
        Disposed_ = true;
      }
    }
    
    public override void AddListener(string Conversation, TRaveListenEvent ListenMethod)
    {
      base.AddListener(Conversation, ListenMethod);
      // Only the CalcNewData conversation gets its own method list, which is created when the
      // first listener is added. Preprint uses that list.
      if(Taldara.Rave.Units.RpDefine.RaveCompareText(Conversation,"CalcNewData") == 0)
      {
        if(CalcNewDataListenList == null) 
          CalcNewDataListenList = new TRaveMethodList();
        
        CalcNewDataListenList.AddMethod((TMethod)(Delegate)ListenMethod);
      }
    }

    public override void RemoveListener(string Conversation, TRaveListenEvent ListenMethod)
    {
      base.RemoveListener(Conversation, ListenMethod);
      if(Taldara.Rave.Units.RpDefine.RaveCompareText(Conversation,"CalcNewData") == 0 && 
        CalcNewDataListenList != null)
        CalcNewDataListenList.RemoveMethod((TMethod)(Delegate)ListenMethod);
    }

    /// <summary>
    /// Reports that the only conversation this band supports is CalcNewData.
    /// </summary>
    public override bool Habla(string Conversation)
    {
      bool Result = Taldara.Rave.Units.RpDefine.RaveCompareText(Conversation,"CalcNewData") == 0;
      return Result;
    }
    
    [Browsable(false)]
    public  TBandPrintLoc LocOnRestart{ get { return FLocOnRestart; }  set { FLocOnRestart = value; } }

    [Browsable(false)]
    public  int CurrentColumn{ get { return FCurrentColumn; }   }

    [Browsable(false)]
    public  double ColumnStart{ get { return GetColumnStart(); }   }

    [Browsable(false)]
    public  double ColumnWidth{ get { return GetColumnWidth(); }   }

    [Browsable(true)]
    [DefaultValue(1)]
    public  int Columns{ get { return FColumns; }  set { SetColumns( value); }  }

    [Browsable(true)]
    public  double ColumnSpacing{ get { return FColumnSpacing; }  set { SetColumnSpacing( value); }  }

    [Browsable(true)]
    public  string DetailKey{ get { return FDetailKey; }  set { FDetailKey = value; }  }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public  bool KeepBodyTogether{ get { return FKeepBodyTogether; }  set { FKeepBodyTogether = value; }  }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public  bool KeepRowTogether{ get { return FKeepRowTogether; }  set { FKeepRowTogether = value; }  }

    [Browsable(true)]
    [DefaultValue(0)]
    public  int MaxRows{ get { return FMaxRows; }  set { FMaxRows = value; }  }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public  bool InitToFirst{ get { return FInitToFirst; }  set { FInitToFirst = value; }  }

    [DefaultValue(0)]
    [Browsable(true)]
    public  int OrphanRows{ get { return FOrphanRows; }  set { FOrphanRows = value; }  }

    [Browsable(true)]
    [DefaultValue(0)]
    public  int WidowRows{ get { return FWidowRows; }  set { FWidowRows = value; }  }

    static  TRaveIterateBand()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
    }

    /// <summary>
    /// Prints one location of the band. The master location goes through the base PrintAll, and all
    /// other locations go through the region's PrintBands. It returns false when the region is
    /// restarting, and in that case it records the location in LocOnRestart.
    /// </summary>
    private static bool PrintIterate(
      ref PrintContext Context, TRaveIterateBand Self, 
      TBandPrintLoc PrintLoc)
    {
      if(PrintLoc == TBandPrintLoc.plMaster) 
      {
        Self.Region.PrintLoc = TBandPrintLoc.plMaster;
        Self.InheritedPrintAll(Context.Report);
        // Records the top reached after the master output for the column check in SetBandTop. If
        // an earlier column went lower, PrintTop is lowered to match it, so later output starts
        // below the tallest column.
        Self.SavePriorTop = Self.Region.PrintTop;
        if(Self.Region.PrintTop < Self.SaveLastBottom)
          Self.Region.PrintTop = Self.SaveLastBottom;
      } 
      else
        Self.Region.PrintBands(Context.Report, Self, PrintLoc);
      
      bool Result = !Self.Region.Restarting;
      if(!Result)
        Self.LocOnRestart = PrintLoc;
      return Result;
    }

    private static bool IsPrinting()
    {
      bool Result = true;
      return Result;
    }

    /// <summary>
    /// Prints one row as row header, master, detail and row footer. The &amp;&amp; chain stops at
    /// the first location that reports a restart. IsPrinting returns true, so the chain always
    /// runs.
    /// </summary>
    private static bool DefineIterateBody(TRaveIterateBand Self, ref PrintContext Context)
    {
      bool Result = false;
      
      if(!IsPrinting() || 
          PrintIterate(ref Context, Self, 
          TBandPrintLoc.plRowHeader) && 
          PrintIterate(ref Context, Self, 
          TBandPrintLoc.plMaster) && 
          PrintIterate(ref Context, Self, 
          TBandPrintLoc.plDetail) && 
          PrintIterate(ref Context, Self, 
          TBandPrintLoc.plRowFooter))
        Result = true;
      return Result;
    }

    private static bool DefineKeepRowTogether(ref PrintContext Context, 
      TRaveIterateBand Self)
    {
      bool Result = false;
      // If KeepRowTogether is set, the band is not already in a trial pass, and the region is not
      // at its top, the row is first tried with both states saved. The states are restored
      // whatever the outcome, and a failed trial postpones the restart before the real row prints.
      if(Self.KeepRowTogether && !Self.Saving && !Self.Region.TopOfRegion) 
      {
        Self.Region.SaveState();
        Self.SaveState();
        
        bool Temp1;
        try 
        {
          Temp1 = DefineIterateBody(Self, ref Context);
        }
        finally
        {
          Self.RestoreState();
          Self.Region.RestoreState();
        }
        if(!Temp1) 
        {
          Self.Region.PostponeRestart();
        }
      }
      if(DefineIterateBody(Self, ref Context))
        Result = true;
      return Result;
    }

    /// <summary>
    /// Walks the rows and returns true when the body finishes or a row limit is reached, and false
    /// when printing stops for a restart. A MinRows above 0 makes it a trial that ends with true
    /// after that many rows. DoSave restores the band and region states when it exits, including
    /// exits by return.
    /// </summary>
    private static bool DefineIterate(
      ref PrintContext Context, TRaveIterateBand Self, 
      int MinRows, bool DoSave)
    {
      int PrintCounter = MinRows;
      int PageCounter = Self.MaxRows;
      bool Result = false;
      
      // On a new page the column becomes 0, so SetBandTop starts again from column 1.
      if(Self.Region.PrintOcc == TBandPrintOcc.poNewPage)
        Self.FCurrentColumn = 0;
      
      // On the first page the cursor is positioned with First or GetCurrent, depending on
      // InitToFirst, and controlled bands are reset. NewData is flagged only if a row exists.
      if(Self.Region.PrintOcc == TBandPrintOcc.poFirstPage) 
      {
        Self.FCurrentColumn = 0;
        Self.ResetControlled();
        if(Self.InitToFirst)
          Self.First();
        else
          Self.GetCurrent();
        
        if(!Self.Eof()) 
          Self.NewData = true;
      }
      
      if(DoSave) 
      {
        Self.Region.SaveState();
        Self.SaveState();
      }
      try 
      {
        // The body is also entered when a restart band is pending, even at end of data, so that an
        // interrupted body footer can still print.
        if(!Self.Eof() || Self.Region.RestartBand != null) 
        {
          if(!PrintIterate(ref Context, Self, 
              TBandPrintLoc.plBodyHeader))
            return Result;
          while(!Self.Eof()) 
          {
            if(!PrintIterate(ref Context, Self, 
                TBandPrintLoc.plGroupHeader))
              return Result;
            if(!DefineKeepRowTogether(ref Context, Self))
              return Result;
            
            // Example: with OrphanRows 2, the trial returns true after the second row's body,
            // before that row's group footer, when the whole second row has fit.
            if(MinRows > 0) 
            {
              PrintCounter--;
              if(PrintCounter == 0) 
              {
                Result = true;
                return Result;
              }
            }
            if(!PrintIterate(ref Context, Self, 
                TBandPrintLoc.plGroupFooter))
              return Result;
            
            // MaxRows limits the rows for each call. On reaching the limit the loop breaks before
            // Next, so the body footer prints and the current row is kept for the next call.
            if(Self.MaxRows > 0) 
            {
              PageCounter--;
              if(PageCounter == 0) 
              {
                Result = true;
                break;
              }
            }
            Self.Next();
            if(!Self.Eof()) 
              Self.NewData = true;
          }
          if(!PrintIterate(ref Context, Self, 
              TBandPrintLoc.plBodyFooter))
            return Result;
        }
      } 
      finally 
      {
        // States are restored in the reverse order of saving: band first, then region.
        if(DoSave) 
        {
          Self.RestoreState();
          Self.Region.RestoreState();
        }
      }
      Result = true;
      return Result;
    }

    private static void DefinePrintAll(ref PrintContext Context, TRaveIterateBand Self)
    {
      // KeepBodyTogether takes priority over OrphanRows. Each trial runs only when the band is not
      // already in a trial pass and the region is not at its top. A failed trial postpones the
      // restart.
      if(Self.KeepBodyTogether && !Self.Saving && !Self.Region.TopOfRegion) 
      {
        bool RestarteGet;
        RestarteGet = DefineIterate(ref Context, Self, 0, true);
        if(!RestarteGet)
          Self.Region.PostponeRestart();
      } 
      else if(Self.OrphanRows > 0 && !Self.Saving && !Self.Region.TopOfRegion) 
      {
        bool RestarteGet;
        RestarteGet = DefineIterate(ref Context, Self, 
          Self.OrphanRows, true);
        if(!RestarteGet)
          Self.Region.PostponeRestart();
      }
      // The real pass always runs after any trial, without saving state.
      DefineIterate(ref Context, Self, 0, false);
    }

    /// <summary>
    /// Turns an infinite or NaN result of layout arithmetic into an OverflowException.
    /// </summary>
    private static double CheckFloat(double Value)
    {
      if(double.IsInfinity(Value) || double.IsNaN(Value))
        throw new OverflowException();
      return Value;
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class IterateBandFactory : TRaveBand.BandMetaClass
    {
      public IterateBandFactory()
      {
        this.FInstanceTypeHandle = typeof(TRaveIterateBand).TypeHandle;
        this.FClassParent = TRaveBand.BandMetaClass.BandInstance;
      }
      
      static  IterateBandFactory()
      {
        IterateBandInstance = new TRaveIterateBand.IterateBandFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveIterateBand).TypeHandle);
      }
      
      public override object NewInstance(Component AOwner)
      {
        object Result = null;
        return Result;
      }
    }
  } // TRaveIterateBand
  

  [TUnitNameAttribute("Taldara.Rave.RvCsRpt")]
  public partial class TRaveDataBand : TRaveIterateBand
  {
    /// <summary>
    /// The band counts as in a trial pass when either it or its data view is saving.
    /// </summary>
    protected internal override bool GetSaving()
    {
      bool Result = base.GetSaving();
      if(!Result && DataView != null)
        Result = DataView.Saving;
      return Result;
    }

    /// <summary>
    /// Also saves the data view cursor, so a trial pass can rewind the rows it read.
    /// </summary>
    protected internal override void SaveState()
    {
      base.SaveState();
      if(DataView != null)
        DataView.SaveState();
    }

    protected internal override void RestoreState()
    {
      base.RestoreState();
      if(DataView != null)
        DataView.RestoreState();
    }

    protected internal override void First()
    {
      Taldara.Rave.Units.RvData.DataViewFirst(DataView, DetailKey, 
        MasterDataView, MasterKey, SortKey);
    }

    protected internal override void Next()
    {
      if(DataView != null)
        DataView.Next();
    }

    protected internal override void GetCurrent()
    {
      if(DataView != null)
        DataView.GetCurrentRow();
    }

    /// <summary>
    /// A band with no data view is at end of data, so it iterates no rows.
    /// </summary>
    protected internal override bool Eof()
    {
      bool Result;
      if(DataView != null)
        Result = DataView.Eof();
      else
        Result = true;
      return Result;
    }

    protected internal override bool CheckRowsLeft(int ReqRows)
    {
      bool Result;
      if(DataView != null)
        Result = DataView.CheckRowsLeft(ReqRows);
      else
        Result = true;
      return Result;
    }

    /// <summary>
    /// Follows the replacement of either data view. A deleted view becomes null.
    /// </summary>
    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      if(DataView != null && DataView.Equals(OldItem))
        DataView = (TRaveBaseDataView)NewItem;
      if(MasterDataView != null && MasterDataView.Equals(OldItem))
        MasterDataView = (TRaveBaseDataView)NewItem;
    }

    [Browsable(true)]
    public  TRaveBaseDataView DataView{ get { return FDataView; }  set { FDataView = value; }  }

    [Browsable(true)]
    public  TRaveBaseDataView MasterDataView{ get { return FMasterDataView; }  set { FMasterDataView = value; }  }

    [Browsable(true)]
    public  string MasterKey{ get { return FMasterKey; }  set { FMasterKey = value; }  }

    [Browsable(true)]
    public  string SortKey{ get { return FSortKey; }  set { FSortKey = value; }  }

    static  TRaveDataBand()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
    }

    public TRaveDataBand(Component AOwner) : base(AOwner)
    {
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class DataBandFactory : TRaveIterateBand.IterateBandFactory
    {
      public DataBandFactory()
      {
        this.FInstanceTypeHandle = typeof(TRaveDataBand).TypeHandle;
        this.FClassParent = TRaveIterateBand.IterateBandFactory.IterateBandInstance;
      }
      
      static  DataBandFactory()
      {
        DataBandInstance = new TRaveDataBand.DataBandFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveDataBand).TypeHandle);
      }
      
      public override object NewInstance(Component AOwner)
      {
        return new TRaveDataBand(AOwner);
      }
    }
  } // TRaveDataBand
  

  [TUnitNameAttribute("Taldara.Rave.RvCsRpt")]
  public partial class TRaveDataCycle : TRaveComponent
  {
    /// <summary>
    /// Printing is done when the cycle is inactive or its data view is at end of data.
    /// </summary>
    protected internal override bool GetDonePrinting()
    {
      bool Result;
      if((!Active || DataView != null && DataView.Eof()) == true)
        Result = true;
      else
        Result = false;
      return Result;
    }

    protected internal override void BeforeReport()
    {
      RowCount = 0;
      // Active is set only when a data view is assigned, so Print returns early and never reaches
      // the data view when none is set.
      Active = DataView != null;
      base.BeforeReport();
    }

    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
    {
      base.Changing(OldItem, NewItem);
      if(DataView != null && DataView.Equals(OldItem))
        DataView = (TRaveBaseDataView)NewItem;
      if(MasterDataView != null && MasterDataView.Equals(OldItem))
        MasterDataView = (TRaveBaseDataView)NewItem;
    }

    /// <summary>
    /// Moves forward one row on each call: the first call positions the cursor with First or
    /// GetCurrentRow, and later calls call Next. Example: with MaxRows 3, RowCount reaches 3 on the
    /// third call, and Active becomes false.
    /// </summary>
    protected internal override void Print(TBaseReport Report)
    {
      if(!this.AllowPrint() || !Active)
        return;
      
      if(RowCount == 0) 
      {
        if(InitToFirst)
          Taldara.Rave.Units.RvData.DataViewFirst(DataView, DetailKey, 
            MasterDataView, MasterKey, SortKey);
        else
          DataView.GetCurrentRow();
      } 
      else
        DataView.Next();
      
      Taldara.Rave.Units.RvClass.InitDataCaller(this.Page);
      RowCount++;
      Active = DataView.CheckBeforeEOF() && !(MaxRows != 0 && RowCount >= MaxRows);
    }

    public TRaveDataCycle(Component AOwner) : base(AOwner)
    {
      this.FInitToFirst = true;
    }
    
    [Browsable(true)]
    public  TRaveBaseDataView DataView{ get { return FDataView; }  set { FDataView = value; }  }

    [Browsable(true)]
    public  string DetailKey{ get { return FDetailKey; }  set { FDetailKey = value; }  }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public  bool InitToFirst{ get { return FInitToFirst; }  set { FInitToFirst = value; }  }

    [Browsable(true)]
    public  TRaveBaseDataView MasterDataView{ get { return FMasterDataView; }  set { FMasterDataView = value; }  }

    [Browsable(true)]
    public  string MasterKey{ get { return FMasterKey; }  set { FMasterKey = value; }  }

    [Browsable(true)]
    [DefaultValue(0)]
    public  int MaxRows{ get { return FMaxRows; }  set { FMaxRows = value; }  }

    [Browsable(true)]
    public  string SortKey{ get { return FSortKey; }  set { FSortKey = value; }  }

    static  TRaveDataCycle()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class DataCycleFactory : TRaveComponent.RaveComponentClass
    {
      public DataCycleFactory()
      {
        this.FInstanceTypeHandle = typeof(TRaveDataCycle).TypeHandle;
        this.FClassParent = TRaveComponent.RaveComponentClass.Instance2;
      }
      
      static  DataCycleFactory()
      {
        DataCycleInstance = new TRaveDataCycle.DataCycleFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveDataCycle).TypeHandle);
      }
      
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveDataCycle(AOwner);
      }
    }
  } // TRaveDataCycle
  
}
