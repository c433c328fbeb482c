/*
 * Prints a band once per data row, optionally in side-by-side columns, and leaves data access to
 * descendants through First, Next, GetCurrent and Eof. PrintAll enters PrintIterated, which may
 * first run a trial pass of PrintRows with state saved and restored. The trial tests whether the
 * whole body, or the first OrphanRows groups, fit, and asks the region to postpone if they don't;
 * the real pass follows. PrintRows emits header and footer locations around each group,
 * DoOnePrintGroup can trial a single row, and PrintAtLoc prints one location and records where to
 * resume when the region restarts. SetBandTop and the column getters place each row in the current
 * column.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvCsRpt")]
	public abstract partial class TRaveIterateBand : TRaveBand
	{
		/// <summary>
		/// Offset of the current column from the region's column start, nonzero only while the
		/// project prints and Columns is above 1; for example width 2, spacing 0.5 and column 3
		/// give 2.5 × 2 = 5.
		/// </summary>
		protected internal double GetColumnStart()
		{
			double result = default(double);
			if (((TRaveProjectManager)(Project)).Printing && Columns > 1)
			{
				result = (ColumnWidth + ColumnSpacing) * (CurrentColumn - 1);
				if (Double.IsInfinity(result) || Double.IsNaN(result))
					throw (new OverflowException());
			}
			else
				result = 0;
			return result;
		}

		/// <summary>
		/// Splits the region's column width into equal columns after removing the gaps; for example
		/// region width 8, 3 columns and spacing 0.5 give (8 − 1) / 3 ≈ 2.33. Columns stays at
		/// least 1, because the constructor sets 1 and SetColumns rejects smaller values.
		/// </summary>
		protected internal double GetColumnWidth()
		{
			double result = default(double);
			if (Region != null)
			{
				result = (Region.ColumnWidth - (Columns - 1) * ColumnSpacing) / Columns;
				if (Double.IsInfinity(result) || Double.IsNaN(result))
					throw (new OverflowException());
			}
			else
				result = 0;
			return result;
		}

		/// <summary>
		/// Zero or negative counts are ignored silently; a real change resizes everything, since
		/// the widths depend on the count.
		/// </summary>
		protected internal void SetColumns(int Value)
		{
			if (FColumns != Value && Value > 0)
			{
				FColumns = Value;
				ResizeAll();
			}
		}

		protected internal void SetColumnSpacing(double Value)
		{
			if (FColumnSpacing != Value)
			{
				FColumnSpacing = Value;
				ResizeAll();
			}
		}

		protected internal override double GetLeft()
		{
			double result = default(double);
			if (Region != null)
			{
				result = Region.ColumnStart + GetColumnStart();
				if (Double.IsInfinity(result) || Double.IsNaN(result))
					throw (new OverflowException());
			}
			else
				result = 0;
			return result;
		}

		/// <summary>
		/// The band's width is one column's share, not the region's full width.
		/// </summary>
		protected internal override double GetWidth()
		{
			double result = ColumnWidth;
			return result;
		}

		/// <summary>
		/// The list is created on first use; RemoveControlled does nothing if it was never created.
		/// </summary>
		protected internal void AddControlled(TRaveBand Value)
		{
			if (FControlledList == null)
				FControlledList = new TList();
			FControlledList.Add(Value);
		}

		protected internal void RemoveControlled(TRaveBand Value)
		{
			if (FControlledList != null)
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

		/// <summary>
		/// When a component is removed outright with no replacement, it is dropped from the
		/// controlled bands so ResetControlled no longer reaches it.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (OldItem != null && NewItem == null)
			{
				if (FControlledList != null)
				{
					if (OldItem is TRaveBand)
						FControlledList.Remove(OldItem);
				}
			}
		}

		/// <summary>
		/// Resets every controlled band; PrintRows calls this at the start of a fresh run on
		/// poFirst.
		/// </summary>
		protected internal void ResetControlled()
		{
			if (FControlledList != null)
			{
				int Index_ = default(int);
				int stop_ = FControlledList.Count - 1;
				if ((Index_ <= stop_))
				{
					stop_++;
					do
					{
						(FControlledList[Index_] as TRaveBand).ResetState();
						++Index_;
					}
					while (Index_ != stop_);
				}
			}
		}

		/// <summary>
		/// Clears NewData before speaking, so the CalcNewData listeners fire once per new row;
		/// PrintRows sets the flag whenever a row becomes current.
		/// </summary>
		protected internal override void Preprint()
		{
			if (NewData)
			{
				NewData = false;
				Speak(CalcNewDataListenList, null);
			}
		}

		/// <summary>
		/// Advances the column cyclically; with 3 columns, 0→1, 1→2, 2→3 and 3→1.
		/// </summary>
		protected internal override void SetBandTop()
		{
			base.SetBandTop();
			if (Columns > 1)
			{
				FCurrentColumn = (FCurrentColumn % Columns) + 1;
				// Starts a new row of columns in three cases: on wrapping to column 1, when the
				// region has moved to another column, or when RvUtil.FLT holds for SavePriorTop
				// against the current print top. It then records the row's top and clears the
				// lowest bottom.
				if (CurrentColumn == 1 || (Region.CurrentColumn != SaveRegionColumn || RvUtil.FLT(SavePriorTop, Region.PrintTop)))
				{
					FCurrentColumn = 1;
					SaveLastTop = Region.PrintTop;
					SaveRegionColumn = Region.CurrentColumn;
					SaveLastBottom = 0;
				}
				else
				{
					// Otherwise keeps the lowest bottom reached so far and moves back up to the
					// row's top, so this column prints beside the previous one.
					if (SaveLastBottom < Region.PrintTop)
						SaveLastBottom = Region.PrintTop;
					Region.PrintTop = SaveLastTop;
					Top = SaveLastTop;
				}
			}
			else
				SaveLastBottom = 0;
		}

		/// <summary>
		/// Applies the same overflow rule as the column getters to the coordinates computed in
		/// Paint.
		/// </summary>
		private static double CheckFinite(double Value)
		{
			if (Double.IsInfinity(Value) || Double.IsNaN(Value))
				throw (new OverflowException());
			return Value;
		}

		protected internal override void Paint(TCanvas Canvas)
		{
			Canvas.Pen.Color = RvUtil.ModColor(Graphics.clWhite);
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Width = 1;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			// With several columns: gray background, the first column in white, then a separator
			// at each of the Columns − 1 inner boundaries.
			if (Columns > 1)
			{
				Canvas.Brush.Color = RvUtil.ModColor(Graphics.clGray);
				Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, XI2D(PageRight), YI2D(PageBottom));
				Canvas.Brush.Color = RvUtil.ModColor(Graphics.clWhite);
				Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, XI2D(CheckFinite(PageLeft + ColumnWidth)), YI2D(PageBottom));
				Canvas.Brush.Style = TBrushStyle.bsDiagCross;
				Canvas.Brush.Color = RvUtil.ModColor(Graphics.clBlack);
				int Index_ = 1;
				int stop_ = Columns - 1;
				if ((Index_ <= stop_))
				{
					stop_++;
					do
					{
						// With no spacing, draws a single line at the boundary; otherwise fills
						// the gap with the cross-hatched brush. For example left 1, width 2,
						// spacing 0.5 and Index_ 1 give r = 3.5 and a gap from 3.0 to 3.5.
						if (ColumnSpacing == 0.0f)
						{
							int x = XI2D(CheckFinite(PageLeft + ColumnWidth * Index_));
							Canvas.MoveTo(x, YI2D(PageTop));
							Canvas.LineTo(x, YI2D(PageBottom));
						}
						else
						{
							double r = CheckFinite(PageLeft + (ColumnWidth + ColumnSpacing) * Index_);
							Canvas.Rectangle(XI2D(CheckFinite(r - ColumnSpacing)), YI2D(PageTop), XI2D(r), YI2D(PageBottom));
						}
						++Index_;
					}
					while (Index_ != stop_);
				}
			}
			else
			{
				Canvas.Brush.Color = RvUtil.ModColor(Graphics.clWhite);
				Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, XI2D(PageRight), YI2D(PageBottom));
			}
		}

		protected internal override void PrintAll(TBaseReport Report)
		{
			PrintAllParams Params = default(PrintAllParams);
			Params.Report = Report;
			if (AllowPrint())
			{
				// Prints when no band is awaiting a restart, or when this band was left active by
				// the region's restart, so it resumes.
				if (Region.RestartBand == null || Active)
				{
					Active = true;
					PrintIterated(ref Params, this);
					// Active stays true while the region restarts, which is what lets the next
					// pass back into the branch above.
					if (!Region.Restarting)
						Active = false;
				}
			}
		}

		/// <summary>TRaveBand's own PrintAll for the master row (the inherited call, not this override).</summary>
		private void BandPrintAll(TBaseReport Report)
		{
			base.PrintAll(Report);
		}

		static TRaveIterateBand()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
		}

		private static bool PrintAtLoc(ref PrintAllParams Params, TRaveIterateBand Self, TBandPrintLoc PrintLoc)
		{
			bool result = default(bool);
			// The master location is the band's own contents. After it prints, the top is saved
			// for SetBandTop and pushed below the lowest column bottom, so later output clears
			// every column of the row.
			if (PrintLoc == TBandPrintLoc.plMaster)
			{
				Self.Region.PrintLoc = TBandPrintLoc.plMaster;
				Self.BandPrintAll(Params.Report);
				Self.SavePriorTop = Self.Region.PrintTop;
				if (Self.Region.PrintTop < Self.SaveLastBottom)
					Self.Region.PrintTop = Self.SaveLastBottom;
			}
			else
				Self.Region.PrintBands(Params.Report, Self, PrintLoc);
			// A restarting region means this location did not fit, and LocOnRestart records it.
			result = !Self.Region.Restarting;
			if (!result)
				Self.LocOnRestart = PrintLoc;
			return result;
		}

		private static bool SpaceLeft()
		{
			bool result = default(bool);
			result = true;
			return result;
		}

		private static bool PrintBody(TRaveIterateBand Self, ref PrintAllParams Params)
		{
			bool result = default(bool);
			result = false;
			// Row header, master, detail and row footer print in that order, stopping at the first
			// location that triggers a restart.
			if (SpaceLeft() && (!PrintAtLoc(ref Params, Self, TBandPrintLoc.plRowHeader) || !PrintAtLoc(ref Params, Self, TBandPrintLoc.plMaster) || !PrintAtLoc(ref Params, Self, TBandPrintLoc.plDetail) || !PrintAtLoc(ref Params, Self, TBandPrintLoc.plRowFooter)))
				return result;
			result = true;
			return result;
		}

		private static bool DoOnePrintGroup(ref PrintAllParams Params, TRaveIterateBand Self)
		{
			bool result = default(bool);
			result = false;
			// KeepRowTogether trial, skipped during another trial or at the top of the region. The
			// finally restores band and region even if printing throws, and a failed trial
			// postpones through the region before the real print below.
			if (Self.KeepRowTogether && !Self.Saving && !Self.Region.TopOfRegion)
			{
				Self.Region.SaveState();
				Self.SaveState();
				bool TempPrintBodyResult = default(bool);
				try
				{
					TempPrintBodyResult = PrintBody(Self, ref Params);
				}
				finally
				{
					Self.RestoreState();
					Self.Region.RestoreState();
				}
				if (!TempPrintBodyResult)
					Self.Region.PostponeRestart();
			}
			if (PrintBody(Self, ref Params))
				result = true;
			return result;
		}

		private static bool PrintRows(ref PrintAllParams Params, TRaveIterateBand Self, int MinRows, bool DoSave)
		{
			// Count runs down only when MinRows is set, and Rows only when MaxRows is set; a zero
			// means no limit.
			int Count = MinRows;
			int Rows = Self.MaxRows;
			bool result = false;
			// poNewPage only resets the column; poFirst also resets the controlled bands and
			// repositions the data, setting NewData when a row exists.
			if (Self.Region.PrintOcc == TBandPrintOcc.poNewPage)
				Self.FCurrentColumn = 0;
			if (Self.Region.PrintOcc == TBandPrintOcc.poFirst)
			{
				Self.FCurrentColumn = 0;
				Self.ResetControlled();
				if (Self.InitToFirst)
					Self.First();
				else
					Self.GetCurrent();
				if (!Self.Eof())
					Self.NewData = true;
			}
			// In trial mode the finally below restores band and region, so the real pass starts
			// from the same row.
			if (DoSave)
			{
				Self.Region.SaveState();
				Self.SaveState();
			}
			try
			{
				// The body header and footer print when there is data, or when the region has a
				// band awaiting restart.
				if (!Self.Eof() || Self.Region.RestartBand != null)
				{
					if (!PrintAtLoc(ref Params, Self, TBandPrintLoc.plBodyHeader))
						return result;
					while (!Self.Eof())
					{
						if (!PrintAtLoc(ref Params, Self, TBandPrintLoc.plGroupHeader))
							return result;
						if (!DoOnePrintGroup(ref Params, Self))
							return result;
						// Orphan check: with MinRows 2 the count goes 2→1→0, returning true after
						// the second group and before its group footer.
						if (MinRows > 0)
						{
							Count--;
							if (Count == 0)
							{
								result = true;
								return result;
							}
						}
						if (!PrintAtLoc(ref Params, Self, TBandPrintLoc.plGroupFooter))
							return result;
						// With MaxRows 3 the loop breaks after the third group footer without
						// calling Next, then prints the body footer.
						if (Self.MaxRows > 0)
						{
							Rows--;
							if (Rows == 0)
							{
								result = true;
								break;
							}
						}
						Self.Next();
						if (!Self.Eof())
							Self.NewData = true;
					}
					if (!PrintAtLoc(ref Params, Self, TBandPrintLoc.plBodyFooter))
						return result;
				}
			}
			finally
			{
				if (DoSave)
				{
					Self.RestoreState();
					Self.Region.RestoreState();
				}
			}
			// Reached only when the body footer printed or there was nothing to print; every
			// restart path above returns false.
			result = true;
			return result;
		}

		private static void PrintIterated(ref PrintAllParams Params, TRaveIterateBand Self)
		{
			bool DoInterruptedPrinting = default(bool);
			// KeepBodyTogether tests the whole body; otherwise OrphanRows tests only the first
			// groups. Neither trial runs during another save or at the top of the region, and a
			// failed one postpones through the region.
			if (Self.KeepBodyTogether && !Self.Saving && !Self.Region.TopOfRegion)
			{
				DoInterruptedPrinting = PrintRows(ref Params, Self, 0, true);
				if (!DoInterruptedPrinting)
					Self.Region.PostponeRestart();
			}
			else if (Self.OrphanRows > 0 && !Self.Saving && !Self.Region.TopOfRegion)
			{
				DoInterruptedPrinting = PrintRows(ref Params, Self, Self.OrphanRows, true);
				if (!DoInterruptedPrinting)
					Self.Region.PostponeRestart();
			}
			// The real pass always runs, whatever the trial returned.
			PrintRows(ref Params, Self, 0, false);
		}

		public TRaveIterateBand(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FInitToFirst = true;
			FColumns = 1;
		}

		/// <summary>
		/// Disposed_ makes a second call do nothing; FreeAndNil needs an object variable, hence the
		/// temporary.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object __TempObj = this.FControlledList;
				SysUtils.FreeAndNil(ref __TempObj);
				this.FControlledList = (TList)(__TempObj);
				__TempObj = this.CalcNewDataListenList;
				SysUtils.FreeAndNil(ref __TempObj);
				this.CalcNewDataListenList = (TRaveMethodList)(__TempObj);
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Only the CalcNewData conversation is tracked here, in a list created with the first such
		/// listener; Preprint speaks to that list.
		/// </summary>
		public override void AddListener(string Conversation, TRaveListenEvent ListenMethod)
		{
			base.AddListener(Conversation, ListenMethod);
			if (RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0)
			{
				if (CalcNewDataListenList == null)
					CalcNewDataListenList = new TRaveMethodList();
				CalcNewDataListenList.AddMethod((TMethod)(System.Delegate)ListenMethod);
			}
		}

		public override void RemoveListener(string Conversation, TRaveListenEvent ListenMethod)
		{
			base.RemoveListener(Conversation, ListenMethod);
			if ((RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0) && CalcNewDataListenList != null)
				CalcNewDataListenList.RemoveMethod((TMethod)(System.Delegate)ListenMethod);
		}

		/// <summary>
		/// Claims only the CalcNewData conversation.
		/// </summary>
		public override bool Habla(string Conversation)
		{
			bool result = RpDefine.RaveCompareText(Conversation, "CalcNewData") == 0;
			return result;
		}

		/// <summary>
		/// Set by PrintAtLoc to the location that triggered a region restart.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TBandPrintLoc LocOnRestart
		{
			get
			{
				TBandPrintLoc result = FLocOnRestart;
				return result;
			}
			set
			{
				FLocOnRestart = value;
			}
		}

		/// <summary>
		/// 1-based while columns print; PrintRows resets it to 0 so that the next SetBandTop gives
		/// column 1.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int CurrentColumn
		{
			get
			{
				int result = FCurrentColumn;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double ColumnStart
		{
			get
			{
				double result = GetColumnStart();
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double ColumnWidth
		{
			get
			{
				double result = GetColumnWidth();
				return result;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(1)]
		public int Columns
		{
			get
			{
				int result = FColumns;
				return result;
			}
			set
			{
				SetColumns(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double ColumnSpacing
		{
			get
			{
				double result = FColumnSpacing;
				return result;
			}
			set
			{
				SetColumnSpacing(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string DetailKey
		{
			get
			{
				string result = FDetailKey;
				return result;
			}
			set
			{
				FDetailKey = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool KeepBodyTogether
		{
			get
			{
				bool result = FKeepBodyTogether;
				return result;
			}
			set
			{
				FKeepBodyTogether = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool KeepRowTogether
		{
			get
			{
				bool result = FKeepRowTogether;
				return result;
			}
			set
			{
				FKeepRowTogether = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int MaxRows
		{
			get
			{
				int result = FMaxRows;
				return result;
			}
			set
			{
				FMaxRows = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool InitToFirst
		{
			get
			{
				bool result = FInitToFirst;
				return result;
			}
			set
			{
				FInitToFirst = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int OrphanRows
		{
			get
			{
				int result = FOrphanRows;
				return result;
			}
			set
			{
				FOrphanRows = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int WidowRows
		{
			get
			{
				int result = FWidowRows;
				return result;
			}
			set
			{
				FWidowRows = value;
			}
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTRaveIterateBand : TRaveBand.BandMetaClass
		{
			public MetaTRaveIterateBand()
			{
				FInstanceTypeHandle = typeof(TRaveIterateBand).TypeHandle;
				FClassParent = TRaveBand.BandMetaClass.bandPrototype;
			}

			static MetaTRaveIterateBand()
			{
				Instance = new Taldara.Rave.TRaveIterateBand.MetaTRaveIterateBand();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveIterateBand).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// TRaveIterateBand is abstract: only the class references of its descendants create instances.
				throw new InvalidOperationException("Abstract Error: TRaveIterateBand");
			}
		}

		/// <summary>
		/// Carries the report through the static print helpers, which take it by reference.
		/// </summary>
		struct PrintAllParams
		{
			internal TBaseReport Report;
		}
	}
}
