/*
 * Defines a report band: a container control placed in a region that takes its left edge and width
 * from the region's column. During printing it decides whether, where and how tall to print
 * itself. PrintAll checks the region's current print location and occurrence against the band's
 * style. For group header and footer locations it compares keys built by GetCurrGroupValue and
 * GetNextGroupValue. When space runs out it asks the region to restart on a new page, or splits
 * the band. A controller iterate band, when set, lends this band its saving state and its restart
 * location. The nested meta class creates bands and accepts only region-derived parents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using RpDefine = Taldara.Rave.Units.RpDefine;
using TComponentNameAttribute = Elrevia.Delphi.TComponentNameAttribute;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvCsRpt")]
	public partial class TRaveBand : TRaveContainerControl
	{
		protected internal override void SetParent(TRaveComponent Value)
		{
			base.SetParent(Value);
		}
		
		/// <summary>
		/// A controller is accepted only when it is null or shares this band's parent; any other
		/// value is ignored. Unregistering from the old controller before registering with the new
		/// one keeps each controller's list of controlled bands consistent.
		/// </summary>
		protected internal void SetControllerBand(TRaveIterateBand Value)
		{
			if (Value == null || object.Equals((object)Value.Parent, (object)Parent))
			{
				if (FControllerBand != null)
				{
					ControllerBand.RemoveControlled(this);
				}
				FControllerBand = Value;
				if (FControllerBand != null)
				{
					ControllerBand.AddControlled(this);
				}
				Invalidate();
			}
		}
		
		protected internal void SetBandStyle(TRaveBandStyle Value)
		{
			FBandStyle.Assign(Value);
			Invalidate();
		}
		
		protected internal TRaveRegion GetRegion()
		{
			// Null when the parent is not a region. GetLeft and GetWidth handle that case, but
			// AnchorAdjust, SetBandTop and PrintAll require a region parent.
			TRaveRegion Result = (object)Parent as TRaveRegion;
			return Result;
		}
		
		protected internal double GetMinHeight()
		{
			double Result = Height;
			return Result;
		}
		
		/// <summary>
		/// Bands are placed by the region's column, not by their own Left, and sit at 0 with no
		/// region.
		/// </summary>
		protected internal override double GetLeft()
		{
			double Result;
			if (Region != null)
			{
				Result = Region.ColumnStart;
			}
			else
			{
				Result = 0d;
			}
			return Result;
		}
		
		protected internal override double GetWidth()
		{
			double Result;
			if (Region != null)
			{
				Result = Region.ColumnWidth;
			}
			else
			{
				Result = 0d;
			}
			return Result;
		}
		
		protected internal override void AnchorAdjust(bool WidthChanging, double OldWidth, double NewWidth, bool HeightChanging, double OldHeight, double NewHeight)
		{
			// Only width changes are passed on, translated into the region's band width. Height is
			// passed as unchanged, so children are never re-anchored vertically.
			if (WidthChanging)
			{
				AnchorAdjustAll(WidthChanging, Region.GetBandWidth(OldWidth), Region.GetBandWidth(NewWidth), false, Height, Height);
			}
		}
		
		protected internal override void BeforeReport()
		{
			// Clears the group key kept from any earlier run before the new run starts comparing
			// against it.
			LastGroupValue = "";
			base.BeforeReport();
		}
		
		/// <summary>
		/// Builds a group key from the parts of GroupKey, which are separated by '+'. A part
		/// containing '.' names a project data view before the dot and a field after it. A part
		/// without '.' names a field of GroupDataView. Each part appends '|' and then the field
		/// text, an EOF marker when the view is at its end, or '(invalid)' when the field is
		/// missing. Parts whose view is not found add nothing. A final '|' closes the key, so two
		/// fields holding 7 and Oslo give "|7|Oslo|". OnGetGroup may then replace the result.
		/// </summary>
		protected internal string GetCurrGroupValue()
		{
			TRaveBaseDataView DataView = default(TRaveBaseDataView);
			TRaveComponent o = default(TRaveComponent);
			TRaveDataField DataField = default(TRaveDataField);
			string Result = "";
			string s = "", f = "", h = "";
			char c1 = default(char), c2 = default(char);
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GroupKey, "") != 0)
			{
				s = GroupKey;
				do
				{
					f = RvUtil.CutWord(ref s, ref c1, "+");
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(f, "") != 0)
					{
						h = RvUtil.CutWord(ref f, ref c2, ".");
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(f, "") != 0)
						{
							// The name before the dot is looked up as a project component.
							// Anything that is not a data view leaves DataView null, and the part
							// is skipped.
							o = ((object)Project as TRaveProjectManager).FindRaveComponent(h, (object)Project as TRaveProjectManager);
							if (o != null && (object)o is TRaveBaseDataView)
							{
								DataView = (object)o as TRaveBaseDataView;
							}
							else
							{
								DataView = null;
							}
						}
						else
						{
							// With no dot, the whole part is the field name on GroupDataView.
							DataView = GroupDataView;
							f = h;
						}
						if (DataView != null)
						{
							if (DataView.Eof())
							{
								Result = Result + "|\u001A" + "EOF\u001A";
							}
							else
							{
								DataField = DataView.FieldByName(f);
								if (DataField != null)
								{
									Result = Result + "|" + DataField.AsString;
								}
								else
								{
									Result += "|(invalid)";
								}
							}
						}
					}
				}
				while (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") != 0);
				Result += "|";
			}
			DoGetGroup(ref Result);
			return Result;
		}
		
		/// <summary>
		/// Peeks GroupDataView one row ahead, builds the key, then unpeeks to restore the position.
		/// Footers use this to see whether the next row starts a new group. Only GroupDataView is
		/// peeked, so parts naming other views still read their current rows.
		/// </summary>
		protected internal string GetNextGroupValue()
		{
			if (GroupDataView != null)
			{
				GroupDataView.Peek(1);
			}
			string Result = GetCurrGroupValue();
			if (GroupDataView != null)
			{
				GroupDataView.Unpeek();
			}
			return Result;
		}
		
		/// <summary>
		/// Must be paired with RestoreState, and nested calls raise a Rave error. Saving is also
		/// true while the controller is saving, so a controlled band cannot call SaveState during
		/// that time.
		/// </summary>
		protected internal virtual void SaveState()
		{
			if (Saving)
			{
				RvDefine.RaveError(RpDefine.Trans("SaveState called while already saving."));
			}
			FSaving = true;
		}
		
		protected internal virtual void RestoreState()
		{
			if (!Saving)
			{
				RvDefine.RaveError(RpDefine.Trans("RestoreState called while not saving."));
			}
			FSaving = false;
		}
		
		protected internal virtual bool GetSaving()
		{
			bool Result = FSaving;
			// A controlled band inherits its controller's saving state, which makes PrintAll lay
			// it out without drawing it.
			if (!Result && ControllerBand != null)
			{
				Result = ControllerBand.Saving;
			}
			return Result;
		}
		
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			// Redirects references to a replaced controller or group view to the replacement item.
			// The casts throw if the replacement is of another type.
			if (ControllerBand != null && object.Equals((object)ControllerBand, (object)OldItem))
			{
				ControllerBand = (TRaveIterateBand)NewItem;
			}
			if (GroupDataView != null && object.Equals((object)GroupDataView, (object)OldItem))
			{
				GroupDataView = (TRaveBaseDataView)NewItem;
			}
		}
		
		protected internal void SetDesignerHide(bool Value)
		{
			if (Value != FDesignerHide)
			{
				FDesignerHide = Value;
				Invalidate();
			}
		}
		
		protected internal override void SetName([In][TComponentName] string NewName)
		{
			base.SetName(NewName);
			Invalidate();
		}
		
		protected internal virtual void Preprint()
		{
		}
		
		protected internal virtual void ResetState()
		{
			LastGroupValue = "";
		}
		
		/// <summary>
		/// Offset and overlay modes place the band PositionValue below the region's current print
		/// top, so PrintTop 1.5 and PositionValue 0.25 give Top 1.75. Other modes use PositionValue
		/// as the top directly.
		/// </summary>
		protected internal virtual void SetBandTop()
		{
			TBandPositionMode b = PositionMode;
			if (b == TBandPositionMode.pmOffset || b == TBandPositionMode.pmOverlay)
			{
				Top = CheckFinite(Region.PrintTop + PositionValue);
			}
			else
			{
				Top = PositionValue;
			}
		}
		
		protected internal void DoGetGroup(ref string Value)
		{
			// The handler runs only when one is assigned. The key is edited at its first and last
			// positions before the handler sees it. On return, the handler's value is wrapped in
			// '|' again, unless it equals the single-character marker, in which case the key
			// becomes empty.
			if (FOnGetGroup != null)
			{
				Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Value, 1, 1);
				Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Value, Value?.Length ?? 0, 1);
				FOnGetGroup.Value = Value;
				FOnGetGroup.Execute();
				if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FOnGetGroup.Value, "ÿ") == 0)
				{
					Value = "";
				}
				else
				{
					Value = "|" + FOnGetGroup.Value + "|";
				}
			}
		}
		
		/// <summary>
		/// Draws the design-time band as a filled rectangle in the modified white, inset by one
		/// pixel at its top-left corner.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas)
		{
			Canvas.Pen.Color = RvUtil.ModColor((TColor)0xFFFFFF);
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Width = 1;
			Canvas.Brush.Color = RvUtil.ModColor((TColor)0xFFFFFF);
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.Rectangle(XI2D(PageLeft) + 1, YI2D(PageTop) + 1, XI2D(PageRight), YI2D(PageBottom));
		}
		
		protected internal override void PrintAll(TBaseReport Report)
		{
			BeforePrint();
			try
			{
				if (!AllowPrint())
				{
					return;
				}
				TRaveRegion Region = default(TRaveRegion);
				bool Ok = false;
				string s = "";
				Region = this.Region;
				// With no pending restart, the current location is recorded as the restart point.
				// When this band triggered the restart and printing is back at that location, it
				// resumes as a first occurrence and the restart state is cleared.
				if (Region.RestartBand == null)
				{
					Region.RestartLoc = Region.PrintLoc;
				}
				else if (object.Equals((object)Region.RestartBand, (object)this) && Region.RestartLoc == Region.PrintLoc)
				{
					Region.PrintOcc = TBandPrintOcc.poFirst;
					Region.RestartBand = null;
					Region.FRestarting = false;
				}
				TBandPrintLoc startLoc = Region.PrintLoc;
				// Group bands print only on a first occurrence, and only when the key changed.
				// Headers use the current row's key. Footers compare the stored key with the next
				// row's key, so a footer prints only when the next row starts a new group.
				if ((startLoc == TBandPrintLoc.plGroupHeader || startLoc == TBandPrintLoc.plGroupFooter) && Region.PrintOcc == TBandPrintOcc.poFirst)
				{
					if (Region.PrintLoc == TBandPrintLoc.plGroupHeader)
					{
						s = GetCurrGroupValue();
					}
					else
					{
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LastGroupValue, "") == 0)
						{
							LastGroupValue = GetCurrGroupValue();
						}
						s = GetNextGroupValue();
					}
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, LastGroupValue) == 0)
					{
						return;
					}
					else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LastGroupValue, "") == 0 && Region.PrintLoc == TBandPrintLoc.plGroupFooter)
					{
						LastGroupValue = s;
						return;
					}
				}
				TBandPrintOcc printOcc = Region.PrintOcc;
				int occInSet;
				// BandStyle.PrintOcc is a byte-wide bit set, so occurrence values of 8 or more
				// cannot be members and count as absent. For example, occurrence 1 tests bit value
				// 2.
				if ((byte)printOcc >= 8)
				{
					occInSet = 0;
				}
				else
				{
					occInSet = (byte)BandStyle.PrintOcc & 1 << (byte)printOcc;
				}
				if (occInSet == 0)
				{
					return;
				}
				// During a restart, an iterate band reprints only if its own restart location is
				// in ReprintLocs. Any other band reprints only when it has a controller whose
				// restart location is in that set.
				if (Region.RestartBand != null)
				{
					if (this is TRaveIterateBand)
					{
						TBandPrintLoc ownRestartLoc = (this as TRaveIterateBand).LocOnRestart;
						int ownLocInSet;
						if ((byte)ownRestartLoc >= 8)
						{
							ownLocInSet = 0;
						}
						else
						{
							ownLocInSet = (byte)ReprintLocs & 1 << (byte)ownRestartLoc;
						}
						if (ownLocInSet == 0)
						{
							return;
						}
					}
					else if (ControllerBand == null)
					{
						return;
					}
					else
					{
						TBandPrintLoc controllerRestartLoc = ControllerBand.LocOnRestart;
						int controllerLocInSet;
						if ((byte)controllerRestartLoc >= 8)
						{
							controllerLocInSet = 0;
						}
						else
						{
							controllerLocInSet = (byte)ReprintLocs & 1 << (byte)controllerRestartLoc;
						}
						if (controllerLocInSet == 0)
						{
							return;
						}
					}
				}
				// A forced restart, or a StartNewPage band already printed on this page, moves
				// printing to a new page with this band as the restart point.
				if (Region.ForceRestart || (StartNewPage && OnCurrPage))
				{
					Region.Restart(this);
					return;
				}
				RestoreAdjusted();
				// A continuing split keeps its data position, so data is initialized only for a
				// fresh print.
				if (!DoSplit)
				{
					InitData();
				}
				double h = HeightToPrint();
				SetBandTop();
				TBandPositionMode positionMode = PositionMode;
				// Only offset and overlay bands check fit. With h 0.5, PositionValue 0.2 and 0.6
				// available, 0.7 exceeds the space and Ok is false. Other modes always count as
				// fitting.
				if (positionMode == TBandPositionMode.pmOffset || positionMode == TBandPositionMode.pmOverlay)
				{
					Ok = RvUtil.FLE(CheckFinite(h + PositionValue), Region.HeightAvail());
				}
				else
				{
					Ok = true;
				}
				// If less than MinHeightLeft remains, the region restarts before anything is
				// printed.
				if (RvUtil.FGT(MinHeightLeft, Region.HeightAvail()))
				{
					Region.Restart(this);
					return;
				}
				if (DoSplit)
				{
					RvClass.ContinuationComponent = this;
				}
				else
				{
					RvClass.ContinuationComponent = null;
				}
				DoSplit = false;
				// A band that does not fit restarts if it may not split and is already on this
				// page, or if AdjHeight exceeds the space left. Otherwise it prints the available
				// height now and marks a split, so the rest goes to the next page.
				if (!Ok)
				{
					if ((!AllowSplit && OnCurrPage) || RvUtil.FGT(AdjHeight, Region.HeightAvail()))
					{
						Region.Restart(this);
						return;
					}
					DoSplit = true;
					h = Region.HeightAvail();
				}
				Height = h;
				OnCurrPage = true;
				// While saving, positions and group keys still advance, but nothing is drawn.
				if (!Saving)
				{
					Preprint();
					base.PrintAll(Report);
					if (RvUtil.FGT(Height, 0d))
					{
						Report.NewLine();
					}
					RvClass.ContinuationComponent = null;
				}
				// Only offset bands move the region's print top; overlay bands print over the same
				// space.
				if (PositionMode == TBandPositionMode.pmOffset)
				{
					Region.PrintTop = CheckFinite(Top + h);
				}
				TBandPrintLoc endLoc = Region.PrintLoc;
				if ((endLoc == TBandPrintLoc.plGroupHeader || endLoc == TBandPrintLoc.plGroupFooter) && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") != 0)
				{
					LastGroupValue = s;
				}
				// An unfinished split restarts the region so the remainder prints next. A finished
				// band releases its data, and with FinishNewPage it asks the region for a deferred
				// page break.
				if (DoSplit && !DonePrinting)
				{
					Region.Restart(this);
				}
				else
				{
					DoSplit = false;
					DoneData();
					if (FinishNewPage)
					{
						Region.PostponeRestart();
					}
				}
			}
			finally
			{
				// Runs on every exit after BeforePrint, including the early returns.
				AfterPrint();
			}
		}
		
		/// <summary>
		/// Turns a NaN or infinite position into an OverflowException rather than storing it.
		/// </summary>
		private static double CheckFinite(double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
			{
				throw new OverflowException();
			}
			return value;
		}
		
		protected internal bool DoSplit
		{
			get
			{
				bool Result = FDoSplit;
				return Result;
			}
			set
			{
				FDoSplit = value;
			}
		}
		
		public TRaveBand(Component AOwner) : base(AOwner)
		{
			// New bands are containers, 0.2 tall, with anchor 3, and reprint at all eight listed
			// print locations.
			FControlStyle |= TRaveComponentStyleSet.rcsContainer;
			FAnchor = 3;
			Height = 0.2;
			FBandStyle = new TRaveBandStyle();
			FReprintLocs = TBandPrintLocSet.plBodyHeader
			              | TBandPrintLocSet.plGroupHeader
			              | TBandPrintLocSet.plRowHeader
			              | TBandPrintLocSet.plMaster
			              | TBandPrintLocSet.plDetail
			              | TBandPrintLocSet.plRowFooter
			              | TBandPrintLocSet.plGroupFooter
			              | TBandPrintLocSet.plBodyFooter;
		}
		
		static TRaveBand()
		{
			// Forces RvCsRpt's static initialization before this type is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvCsRpt).TypeHandle);
		}
		
		public override void Dispose()
		{
			// Disposed_ makes repeated Dispose calls do nothing after the first.
			if (!Disposed_)
			{
				object bandStyle = FBandStyle;
				SysUtils.FreeAndNil(ref bandStyle);
				FBandStyle = bandStyle as TRaveBandStyle;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override void CreatePips()
		{
			// The pip sits at the horizontal center of the bottom edge, and UpdatePips must use
			// the same id 6 to move it.
			Page.AddPip(6, this, unchecked((TCursor)(-7)), CheckFinite(PageLeft + Width / 2), PageBottom);
		}
		
		public override void UpdatePips()
		{
			Page.UpdatePip(6, this, CheckFinite(PageLeft + Width / 2), PageBottom);
		}
		
		public override bool CanSelect(TRaveComponent Item)
		{
			int selectable;
			// Hidden bands, and bands whose parent rejects the item, cannot be selected.
			if (DesignerHide || !Parent.CanSelect(Item))
			{
				selectable = 0;
			}
			else
			{
				selectable = 1;
			}
			bool Result = selectable != 0;
			return Result;
		}
		
		public override bool IsSelectPoint(TRavePoint Point)
		{
			int selectable;
			// A point inside the band header strip always selects. Elsewhere, the point selects
			// when the base hit test passes and the band is either not hidden or already selected.
			if ((!(Point.Y > BandHeaderTop) || !(Point.Y < BandHeaderBottom)) && (!base.IsSelectPoint(Point) || DesignerHide && !RvClass.CurrentDesigner.IsSelected(this)))
			{
				selectable = 0;
			}
			else
			{
				selectable = 1;
			}
			bool Result = selectable != 0;
			return Result;
		}
		
		public override void Resize()
		{
			base.Resize();
			// Bands are kept at left 0, because their horizontal placement comes from the region
			// column.
			if (Left != 0)
			{
				Left = 0;
				Invalidate();
			}
		}
		
		[Browsable(false)]
		public double MinHeight
		{
			get
			{
				double Result = GetMinHeight();
				return Result;
			}
		}
		
		[Browsable(false)]
		public TRaveRegion Region
		{
			get
			{
				TRaveRegion Result = GetRegion();
				return Result;
			}
		}
		
		[Browsable(false)]
		public bool Saving
		{
			get
			{
				bool Result = GetSaving();
				return Result;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool AllowSplit
		{
			get
			{
				bool Result = FAllowSplit;
				return Result;
			}
			set
			{
				FAllowSplit = value;
			}
		}
		
		[Browsable(true)]
		public TRaveBandStyle BandStyle
		{
			get
			{
				TRaveBandStyle Result = FBandStyle;
				return Result;
			}
			set
			{
				SetBandStyle(value);
			}
		}
		
		[Browsable(true)]
		public TRaveIterateBand ControllerBand
		{
			get
			{
				TRaveIterateBand Result = FControllerBand;
				return Result;
			}
			set
			{
				SetControllerBand(value);
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool DesignerHide
		{
			get
			{
				bool Result = FDesignerHide;
				return Result;
			}
			set
			{
				SetDesignerHide(value);
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool FinishNewPage
		{
			get
			{
				bool Result = FFinishNewPage;
				return Result;
			}
			set
			{
				FFinishNewPage = value;
			}
		}
		
		[Browsable(true)]
		public TRaveBaseDataView GroupDataView
		{
			get
			{
				TRaveBaseDataView Result = FGroupDataView;
				return Result;
			}
			set
			{
				FGroupDataView = value;
			}
		}
		
		[Browsable(true)]
		public string GroupKey
		{
			get
			{
				string Result = FGroupKey;
				return Result;
			}
			set
			{
				FGroupKey = value;
			}
		}
		
		[Browsable(true)]
		public new double Height
		{
			get
			{
				double Result = base.Height;
				return Result;
			}
			set
			{
				base.Height = value;
			}
		}
		
		[Browsable(true)]
		public double MinHeightLeft
		{
			get
			{
				double Result = FMinHeightLeft;
				return Result;
			}
			set
			{
				FMinHeightLeft = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TBandPositionMode PositionMode
		{
			get
			{
				TBandPositionMode Result = FPositionMode;
				return Result;
			}
			set
			{
				FPositionMode = value;
			}
		}
		
		[Browsable(true)]
		public double PositionValue
		{
			get
			{
				double Result = FPositionValue;
				return Result;
			}
			set
			{
				FPositionValue = value;
			}
		}
		
		[DefaultValue((short)255)]
		[Browsable(true)]
		public TBandPrintLocSet ReprintLocs
		{
			get
			{
				TBandPrintLocSet Result = FReprintLocs;
				return Result;
			}
			set
			{
				FReprintLocs = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool StartNewPage
		{
			get
			{
				bool Result = FStartNewPage;
				return Result;
			}
			set
			{
				FStartNewPage = value;
			}
		}
		
		[Browsable(true)]
		public TRaveStringEvent OnGetGroup
		{
			get
			{
				TRaveStringEvent Result = FOnGetGroup;
				return Result;
			}
			set
			{
				FOnGetGroup = value;
			}
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class BandMetaClass : TRaveContainerControl.TRaveContainerControlClassInfo
		{
			public static BandMetaClass bandPrototype = new BandMetaClass();
			
			static BandMetaClass()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveBand).TypeHandle);
			}
			
			public BandMetaClass()
			{
				FInstanceTypeHandle = typeof(TRaveBand).TypeHandle;
				FClassParent = TRaveContainerControl.TRaveContainerControlClassInfo.containerControlPrototype;
			}
			
			protected internal override bool AcceptParent([TAliasType(typeof(ClassRef))] ClassRef NewParent)
			{
				// Bands can be placed only in a region or a class derived from it.
				bool Result = TObjectHelper.InheritsFrom(NewParent, (ClassRef)TRaveRegion.jv.zq);
				return Result;
			}
			
			public override object NewInstance(System.ComponentModel.Component AOwner)
			{
				Object Result = new TRaveBand(AOwner);
				return Result;
			}
		}
	}
}
