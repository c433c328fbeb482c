/*
 * Implements a report band: a container that a region stacks vertically at the region's column
 * width, and that prints its children for qualifying print occasions and locations. PrintAll
 * drives each pass. It compares group values from GetCurrGroupValue and GetNextGroupValue with
 * LastGroupValue, filters by the style's occurrence set and by ReprintLocs during restarts, then
 * either asks the region to Restart or sizes, places and prints the band, splitting it when
 * AllowSplit permits. SaveState and RestoreState toggle a Saving flag, which also reads through to
 * the controller band; while it is set, layout advances without drawing. In the designer the band
 * paints a filled rectangle, offers one bottom-edge sizing handle and stays pinned at Left 0.
 */
namespace Taldara.Rave {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Elrevia.Delphi;
  using Elrevia.Vcl;
  using Taldara.Rave.Units;
  
  /// <summary>TRaveBand = class</summary>
  [TUnitName("Taldara.Rave.RvCsRpt")]
  public class TRaveBand : TRaveContainerControl {
    protected internal override void SetParent(TRaveComponent Value) {
      // Do NOT call RegisterChanging
      base.SetParent(Value);
    }
    
    protected internal void SetControllerBand(TRaveIterateBand Value) {
      // A controller is accepted only when it is null or shares this band's parent; any other
      // value is silently ignored. The old controller drops this band before the new one adds it,
      // so the band stays registered with at most one controller.
      if ((Value == null) || object.Equals(Value.Parent, Parent)) {
        // Do NOT call RegisterChanging
        if (FControllerBand != null)
          ControllerBand.RemoveControlled(this);
        FControllerBand = Value;
        if (FControllerBand != null)
          ControllerBand.AddControlled(this);
        Invalidate();
      }
    }
    
    protected internal void SetBandStyle(TRaveBandStyle Value) {
      // Copies the settings into the band's own FBandStyle rather than keeping the caller's
      // object, so the instance Dispose frees is always the one the constructor created.
      FBandStyle.Assign(Value);
      Invalidate();
    }
    
    protected internal TRaveRegion GetRegion() {
      // Null when the parent is not a region. AnchorAdjust, SetBandTop and PrintAll use Region
      // without a null check, so they need the band to sit in a region.
      return Parent as TRaveRegion;
    }
    
    protected internal double GetMinHeight() {
      return Height;
    }
    
    protected internal override double GetLeft() {
      // Horizontal geometry comes from the region's column rather than the band's own fields, so
      // the band lines up with the current column; with no region, both Left and Width are 0.
      if (Region != null) return (double)Region.ColumnStart;
      else return 0.0;
    }
    
    protected internal override double GetWidth() {
      if (Region != null) return (double)Region.ColumnWidth;
      else return 0.0;
    }
    
    /// <summary>Expand and Truncate do NOT get called when the size is set
    /// with Left, Top, Width or Height too specify a new value for the
    /// property.
    /// 
    /// AnchorAdjust is used to handle anchoring when the size is set with
    /// Left, Top, Width or Height. It should handle expanding and truncating
    /// the properties: Left, Top, Width and Height.</summary>
    protected internal override void AnchorAdjust(
      bool WidthChanging,
      double OldWidth,
      double NewWidth,
      bool HeightChanging,
      double OldHeight,
      double NewHeight) {
      // Only width changes are forwarded, with both widths converted through the region's band
      // width. Height is passed unchanged in both slots, so no vertical anchoring happens here.
      if (WidthChanging)
        AnchorAdjustAll(
          WidthChanging, // boolean,
          Region.GetBandWidth(OldWidth), // double,
          Region.GetBandWidth(NewWidth), // double,
          false, // boolean,
          Height, // double,
          Height // double {Assume height will be hanadled later}
          );
    }
    
    protected internal override void BeforeReport() {
      // An empty LastGroupValue makes the first group header or footer of each run count as a new
      // group.
      LastGroupValue = "";
      base.BeforeReport();
    }
    
    protected internal string GetCurrGroupValue() {
      TRaveBaseDataView DataView;
      TRaveComponent RaveComponent;
      string FieldName;
      TRaveDataField DataField;
      char FieldDelim = default(char);
      char AliasDelim = default(char);
      string Result = "";
      // Each '+'-separated term is either Alias.Field, with the alias looked up as a data view in
      // the project, or a bare field of GroupDataView. For GroupKey Cust.Name+City with rows Smith
      // and Oslo, the result is |Smith|Oslo|. A term whose view cannot be found adds nothing.
      if (GroupKey != "") {
        string FieldNames = GroupKey;
        do {
          FieldName = RvUtil.CutWord(ref FieldNames, ref FieldDelim, "+");
          if (FieldName != "") {
            string AliasName = RvUtil.CutWord(ref FieldName, ref AliasDelim, ".");
            if (FieldName != "") {
              // Anything found that is not a data view, including nothing, leaves DataView null,
              // so the term is skipped.
              RaveComponent = (Project as TRaveProjectManager).FindRaveComponent(AliasName, Project as TRaveProjectManager);
              if ((RaveComponent != null) && (RaveComponent is TRaveBaseDataView))
                DataView = RaveComponent as TRaveBaseDataView;
              else DataView = null;
            } else {
              // Nothing was left after the dot cut, so the whole term is treated as a field of
              // GroupDataView.
              DataView = GroupDataView;
              FieldName = AliasName;
            }
            if (DataView != null) {
              // A view at end of data adds a marker in place of a field value, so running off the
              // last row gives a value unlike the last row's, and a footer's lookahead sees a
              // group change.
              if (DataView.Eof())
                Result = Result + "|\u001A" + "EOF\u001A";
              else {
                DataField = DataView.FieldByName(FieldName);
                if (DataField != null)
                  Result = Result + "|" + DataField.AsString;
                else
                  Result = Result + "|(invalid)";
              }
            }
          }
        } while (FieldNames != "");
        // The closing bar terminates every value; a single field X gives |X|.
        Result = Result + "|";
      }
      // Runs even when GroupKey is empty, so an OnGetGroup handler on its own can define the
      // grouping.
      DoGetGroup(ref Result);
      return Result;
    }
    
    protected internal string GetNextGroupValue() {
      // Only GroupDataView is moved one record ahead and then restored. Terms taken from aliased
      // views still read their current row.
      if (GroupDataView != null)
        GroupDataView.Peek(1);
      string Result = GetCurrGroupValue();
      if (GroupDataView != null)
        GroupDataView.Unpeek();
      return Result;
    }
    
    protected internal virtual void SaveState() {
      // SaveState and RestoreState must alternate; a second SaveState, or a RestoreState without
      // one, raises a Rave error.
      if (Saving)
        RvDefine.RaveError(RpDefine.Trans("SaveState called while already saving."));
      FSaving = true;
    }
    
    protected internal virtual void RestoreState() {
      if (!Saving)
        RvDefine.RaveError(RpDefine.Trans("RestoreState called while not saving."));
      FSaving = false;
    }
    
    protected internal virtual bool GetSaving() {
      bool Result = FSaving;
      // A band counts as saving when its own flag is set or its controller band reports saving,
      // which in turn may defer to that band's controller.
      if ((!Result) && (ControllerBand != null))
        Result = ControllerBand.Saving;
      return Result;
    }
    
    /// <summary>ControllerBand and GroupDataView are properties are child components,
    /// so we need to make sure if they change, we update the references.</summary>
    protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem) {
      base.Changing(OldItem, NewItem);
      // The casts require the replacement to be an iterate band or a data view respectively.
      // Assigning ControllerBand goes through SetControllerBand, so the band re-registers with the
      // new controller.
      if ((ControllerBand != null) && ControllerBand.Equals(OldItem))
        ControllerBand = (TRaveIterateBand)NewItem;
      if ((GroupDataView != null) && GroupDataView.Equals(OldItem))
        GroupDataView = (TRaveBaseDataView)NewItem;
    }
    
    protected internal void SetDesignerHide(bool Value) {
      // Repaints only on an actual change.
      if (Value != FDesignerHide) {
        FDesignerHide = Value;
        Invalidate();
      }
    }
    
    protected internal override void SetName([In, TComponentName] string NewName) {
      base.SetName(NewName);
      Invalidate();
    }
    
    /// <summary>The Preprint method should be called before Width is checked for expansion.
    /// The reason is the band may need to expand to acommodate components that are
    /// truncateable.</summary>
    protected internal virtual void Preprint() {
    }
    
    protected internal virtual void ResetState() {
      LastGroupValue = "";
    }
    
    /// <summary>SetBandTop sets the band Top position after
    /// the header has bene printed.</summary>
    protected internal virtual void SetBandTop() {
      // Flow and page modes place the band PositionValue below the region's current print top, for
      // example PrintTop 2.0 and PositionValue 0.25 give Top 2.25. Any other mode uses
      // PositionValue as an absolute Top.
      switch (PositionMode) {
        case TBandPositionMode.pmFlow:
        case TBandPositionMode.pmPage:
          Top = Region.PrintTop + PositionValue;
          break;
        default:
          Top = PositionValue;
          break;
      }
    }
    
    /// <summary>Get the OnGetGroup event to add to the GroupValue.</summary>
    protected internal void DoGetGroup(ref string Value) {
      if (FOnGetGroup != null) {
        // The handler sees the value without its outer bars, so |A|B| arrives as A|B. Its result
        // is re-wrapped as |result|.
        if (Value.Length > 0)
          Value = Value.Remove(0, 1);
        if (Value.Length > 0)
          Value = Value.Remove(Value.Length - 1, 1);
        FOnGetGroup.Value = Value;
        FOnGetGroup.Execute();
        // A handler that returns exactly this character clears the group value to an empty string.
        if (FOnGetGroup.Value == "ÿ")
          Value = "";
        else
          Value = "|" + FOnGetGroup.Value + "|";
      }
    }
    
    private static bool InSet(int SetBits, int Item) {
      // Tests one bit of a byte-sized set mask. Item 2 against mask 5 (binary 101) is true, and
      // any item outside 0..7 is false.
      return (Item >= 0) && (Item < 8) && ((SetBits & (1 << Item)) != 0);
    }
    
    protected internal override void Paint(TCanvas Canvas) {
      // Color the band area for designer.
      Canvas.Pen.Color = RvUtil.ModColor(TColor.clWhite);
      Canvas.Pen.Style = TPenStyle.psSolid;
      Canvas.Pen.Mode = TPenMode.pmCopy;
      Canvas.Pen.Width = 1;
      Canvas.Brush.Color = RvUtil.ModColor(TColor.clWhite);
      Canvas.Brush.Style = TBrushStyle.bsSolid;
      // The rectangle is inset by one pixel on the left and top edges, and both the pen and fill
      // colors pass through RvUtil.ModColor.
      Canvas.Rectangle(
        XI2D(PageLeft) + 1,
        YI2D(PageTop) + 1,
        XI2D(PageRight),
        YI2D(PageBottom));
    }
    
    protected internal override void PrintAll(TBaseReport Report) {
      // AfterPrint sits in the finally block, so it pairs with BeforePrint on every early return
      // below.
      BeforePrint();
      try {
        if (!AllowPrint()) return;
        TRaveRegion CurrRegion = Region;

        // Check if band cleared the force restart.
        if (CurrRegion.RestartBand == null)
          CurrRegion.RestartLoc = CurrRegion.PrintLoc;
        else if (CurrRegion.RestartBand.Equals(this) && (CurrRegion.RestartLoc == CurrRegion.PrintLoc))
        {
          // The band that caused the pending restart is now back at the same print location, so
          // the restart is complete: the occasion resets to first and the restart state is
          // cleared.
          CurrRegion.PrintOcc = TBandPrintOcc.poFirst;
          CurrRegion.RestartBand = null;
          CurrRegion.FRestarting = false;
        }
        string Temp;
        switch (CurrRegion.PrintLoc)
        {
          case TBandPrintLoc.plGroupHeader:
          case TBandPrintLoc.plGroupFooter:
            if (CurrRegion.PrintOcc == TBandPrintOcc.poFirst)
            {
              // A header prints when the current value differs from the last printed one. A footer
              // compares the next row's value instead, seeding LastGroupValue from the current row
              // the first time.
              if (CurrRegion.PrintLoc == TBandPrintLoc.plGroupHeader)
                Temp = GetCurrGroupValue();
              else { // Footer
                if (LastGroupValue == "")
                  LastGroupValue = GetCurrGroupValue();
                Temp = GetNextGroupValue();
              }
              // Rows A, A, B: the footer on row 1 sees next A equal to A and is skipped; on row 2
              // it sees next B and prints, and LastGroupValue becomes B.
              if (Temp == LastGroupValue) return;
              else if ((LastGroupValue == "") && (CurrRegion.PrintLoc == TBandPrintLoc.plGroupFooter))
              {
                // Reached only when the current value was empty as well; the next value is
                // recorded without printing.
                LastGroupValue = Temp;
                return;
              }
            } else
              Temp = "";
            break;
          default:
            Temp = "";
            break;
        }

        // The style's PrintOcc set decides on which occurrences the band prints.
        if (!InSet((int)BandStyle.PrintOcc, (int)CurrRegion.PrintOcc)) return;
        if (CurrRegion.RestartBand != null)
        {
          // Check if this is the restarting band.
          if (this is TRaveIterateBand)
          {
            // During a restart, an iterate band checks its own restart location against
            // ReprintLocs, and any other band checks its controller's; a band without a controller
            // is never reprinted.
            if (!InSet((int)ReprintLocs, (int)(this as TRaveIterateBand).LocOnRestart)) return;
          } else if ((ControllerBand == null) || !InSet((int)ReprintLocs, (int)ControllerBand.LocOnRestart))
            return;
        }

        // Force a restart at the bottom of the page, and a
        // StartNewPage at the start of the next page.
        if (Region.ForceRestart || (StartNewPage && OnCurrPage))
        {
          // StartNewPage forces a restart only once the band has already printed on the current
          // page, so it is not pushed forward again on the new one.
          Region.Restart(this);
          return;
        }

        // Get the band size ready ...

        RestoreAdjusted();
        // A continuing split keeps its data position; InitData runs only for a fresh band.
        if (!DoSplit)
          InitData();
        double PrintHeight = HeightToPrint();
        SetBandTop();

        // Check if the band fits on the rest of this page.
        bool DoesFit;
        switch (PositionMode) {
          case TBandPositionMode.pmFlow:
          case TBandPositionMode.pmPage:
            // Flow and page bands must fit their height plus offset in the space left on the page;
            // other modes always count as fitting.
            DoesFit = RvUtil.FLE(PrintHeight + PositionValue, Region.HeightAvail());
            break;
          default:
            DoesFit = true;
            break;
        }
        
        // MinHeightLeft requires that much free space before the band starts, whether or not it
        // fits.
        if (RvUtil.FGT(MinHeightLeft, Region.HeightAvail()))
        {
          Region.Restart(this);
          return;
        }

        // Marks this band as the one continuing a split while its children print. DoSplit then
        // resets until the fit check below decides again.
        if (DoSplit)
          RvClass.ContinuationComponent = this;
        else
          RvClass.ContinuationComponent = null;
        DoSplit = false;
        if (!DoesFit) {
          // Reads as (!AllowSplit && OnCurrPage) || AdjHeight > available. A band that may not
          // split restarts once OnCurrPage is set, and a band whose adjusted height exceeds the
          // space always restarts.
          if ((!(AllowSplit)) && OnCurrPage || RvUtil.FGT(AdjHeight, Region.HeightAvail())) {
            Region.Restart(this);
            return;
          }
          DoSplit = true;
          // Otherwise the band is cut to the available height and prints its first part.
          PrintHeight = Region.HeightAvail();
        }
        Height = PrintHeight;
        OnCurrPage = true;

        // While saving, drawing is skipped, but the bookkeeping below still advances PrintTop and
        // LastGroupValue.
        if (!Saving) {
          Preprint();
          base.PrintAll(Report);
          // A zero-height band emits no NewLine.
          if (RvUtil.FGT(Height, 0.0))
            Report.NewLine();
          RvClass.ContinuationComponent = null;
        }
        // Only flow bands advance the region's print top.
        if (PositionMode == TBandPositionMode.pmFlow)
          Region.PrintTop = Top + PrintHeight;
        
        switch (Region.PrintLoc) {
          case TBandPrintLoc.plGroupHeader:
          case TBandPrintLoc.plGroupFooter:
            // An empty Temp, from non-first occurrences or non-group locations, leaves
            // LastGroupValue unchanged.
            if (Temp != "")
              LastGroupValue = Temp;
            break;
        }
        // An unfinished split restarts the region so the remainder prints next. Otherwise the data
        // pass is finished, and FinishNewPage asks the region to PostponeRestart.
        if (DoSplit && !DonePrinting) {
          Region.Restart(this);
        } else {
          DoSplit = false;
          DoneData();
          if (FinishNewPage)
            Region.PostponeRestart();
        }
      } finally { AfterPrint(); }
    }
    
    public TRaveBand(System.ComponentModel.Component AOwner) : base(AOwner) {
      // New bands are containers 0.2 units tall with their own band style. ReprintLocs starts with
      // all eight print locations, so restarts reprint the band at any of them.
      FControlStyle |= TRaveComponentStyleSet.rcsContainer;
      FAnchor = 3;
      Height = 0.2;
      FBandStyle = new TRaveBandStyle();
      FReprintLocs = TBandPrintLocSet.plBodyHeader | TBandPrintLocSet.plGroupHeader | TBandPrintLocSet.plRowHeader | TBandPrintLocSet.plMaster | TBandPrintLocSet.plDetail | TBandPrintLocSet.plRowFooter | TBandPrintLocSet.plGroupFooter | TBandPrintLocSet.plBodyFooter;
    }
    
    public override void Dispose() {
      // Disposed_ keeps a repeated Dispose from freeing the band style again. FreeAndNil takes an
      // object variable, so the field is copied out and back.
      if (!Disposed_) {
        object BandStyleObj = FBandStyle;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref BandStyleObj);
        FBandStyle = BandStyleObj as TRaveBandStyle;
        base.Dispose();
        Disposed_ = true;
      }
    }
    
    protected internal bool DoSplit {
      get { return FDoSplit; }
      set { FDoSplit = value; }
    }
    
    public override void CreatePips() {
      // Bands get a single handle, centred on the bottom edge, for vertical sizing only.
      Page.AddPip(6, this, TCursor.crSizeNS, PageLeft + Width / 2, PageBottom);
    }
    
    public override void UpdatePips() {
      Page.UpdatePip(6, this, PageLeft + Width / 2, PageBottom);
    }
    
    /// <summary>Overridden because bands don't look like containers.</summary>
    public override bool CanSelect(TRaveComponent Item) { return (!(DesignerHide)) && Parent.CanSelect(Item); }
    
    /// <summary>Overridden because bands don't look like containers.</summary>
    public override bool IsSelectPoint(TRavePoint Point) {
      // A point in the band header strip always selects the band. Inside the body it selects only
      // when the band is not hidden in the designer, or is hidden but already selected.
      return ((Point.Y > BandHeaderTop) && (Point.Y < BandHeaderBottom))
        || ((base.IsSelectPoint(Point))
        && !(DesignerHide && !RvClass.CurrentDesigner.IsSelected(this)));
    }
    
    public override void Resize() {
      base.Resize();
      // Any resize snaps the band back to Left 0 and repaints it.
      if (Left != 0) {
        Left = 0;
        Invalidate();
      }
    }
    
    [BrowsableAttribute(false)]
    public double MinHeight {
      get { return GetMinHeight(); }
    }
    
    [BrowsableAttribute(false)]
    public TRaveRegion Region {
      get { return GetRegion(); }
    }
    
    [BrowsableAttribute(false)]
    public bool Saving {
      get { return GetSaving(); }
    }
    
    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short)0)]
    public bool AllowSplit {
      get { return FAllowSplit; }
      set { FAllowSplit = value; }
    }
    
    [BrowsableAttribute(true)]
    public TRaveBandStyle BandStyle {
      get { return FBandStyle; }
      set { SetBandStyle(value); }
    }
    
    [BrowsableAttribute(true)]
    public TRaveIterateBand ControllerBand {
      get { return FControllerBand; }
      set { SetControllerBand(value); }
    }
    
    [DefaultValueAttribute((short)0)]
    [BrowsableAttribute(true)]
    public bool DesignerHide {
      get { return FDesignerHide; }
      set { SetDesignerHide(value); }
    }
    
    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short)0)]
    public bool FinishNewPage {
      get { return FFinishNewPage; }
      set { FFinishNewPage = value; }
    }
    
    [BrowsableAttribute(true)]
    public TRaveBaseDataView GroupDataView {
      get { return FGroupDataView; }
      set { FGroupDataView = value; }
    }
    
    [BrowsableAttribute(true)]
    public string GroupKey {
      get { return FGroupKey; }
      set { FGroupKey = value; }
    }
    
    [BrowsableAttribute(true)]
    public new double Height {
      // Reads and writes the base Height without change.
      get { return base.Height; }
      set { base.Height = value; }
    }
    
    [BrowsableAttribute(true)]
    public double MinHeightLeft {
      get { return FMinHeightLeft; }
      set { FMinHeightLeft = value; }
    }
    
    [DefaultValueAttribute((short)0)]
    [BrowsableAttribute(true)]
    public TBandPositionMode PositionMode {
      get { return FPositionMode; }
      set { FPositionMode = value; }
    }
    
    [BrowsableAttribute(true)]
    public double PositionValue {
      get { return FPositionValue; }
      set { FPositionValue = value; }
    }
    
    [DefaultValueAttribute((short)255)]
    [BrowsableAttribute(true)]
    public TBandPrintLocSet ReprintLocs {
      get { return FReprintLocs; }
      set { FReprintLocs = value; }
    }
    
    [BrowsableAttribute(true)]
    [DefaultValueAttribute((short)0)]
    public bool StartNewPage {
      get { return FStartNewPage; }
      set { FStartNewPage = value; }
    }
    
    [BrowsableAttribute(true)]
    public TRaveStringEvent OnGetGroup {
      get { return FOnGetGroup; }
      set { FOnGetGroup = value; }
    }
    
    #region Type jw
    /// <summary>Part of module class TRaveBand</summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class jw : er {
      public jw() {
        FInstanceTypeHandle = typeof(TRaveBand).TypeHandle;
        FClassParent = er.uq;
      }
      
      static jw() {
        zr = new TRaveBand.jw();
      }
      
      protected internal override bool AcceptParent([TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b NewParent) {
        // A band may be placed only under a parent that inherits from TRaveRegion.jv.zq.
        return TObjectHelper.InheritsFrom(NewParent, TRaveRegion.jv.zq);
      }
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        // Creates a TRaveBand owned by AOwner through the same constructor that sets the defaults
        // above.
        return new TRaveBand(AOwner);
      }
    }
    #endregion
  }
}
