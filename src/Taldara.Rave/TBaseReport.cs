/*
 * Implements a report printer core that keeps the cursor, sections and margins in inches. It
 * converts inches to user units through UnitsFactor and to device pixels through origin, scale,
 * zoom, page waste and DPI. Text flows from Print and Println through tab handling in PrintPiece
 * and PrintJustify to the inch-based print primitives. Page, column and line state (FCurrentPage,
 * ColumnNum, LineNum, sections) decides where each line lands. Font attributes are mirrored into
 * BaseFont by hooking the canvas font's OnChange, while stacks and ten numbered slots save
 * positions, tab lists and fonts. Execute runs a job as Start, the OnPrint handler or repeated
 * OnPrintPage with NewPage between pages, then Finish; buffered horizontal and vertical segments
 * are merged and drawn at page end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Taldara.Rave.Units;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using Microsoft.Win32;
using System.Drawing;
using static Elrevia.Delphi.Units.System;
using static Elrevia.Vcl.Units.SysUtils;
using static Taldara.Rave.Units.RpDefine;
using static Taldara.Rave.Units.RpDevice;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpBase")]
	public abstract partial class TBaseReport : TRPBaseComponent, IDisposable
	{
		/// <summary>
		/// Forces the RpBase unit's type initializer to run before any member of this class is
		/// used.
		/// </summary>
		static TBaseReport()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
		}
		private static void FreeEventList(Elrevia.Vcl.TList List)
		{
		}
		private static void RemoveEventFromList(Elrevia.Vcl.TNotifyEvent ReportEvent, Elrevia.Vcl.TList EventList)
		{
		}
		/// <summary>
		/// Inserts Text at 1-based position I1 and leaves I1 on the last inserted character, so the
		/// caller's I1 + 1 resumes scanning just after the insertion; inserting "12" at 6 leaves I1
		/// at 7. An empty text moves I1 back one, and the caller's increment cancels that, so
		/// scanning resumes on the character that followed the removed token.
		/// </summary>
		private static void InsertCaptionText(ref CaptionInfo Info, string Text)
		{
			Insert(Text ,ref Info.NewCaption ,Info.I1);
			Info.I1 = Info.I1 + ((Text?.Length ?? 0) - 1);
		}
		/// <summary>
		/// Adds segment X1..X2 (X1 &lt;= X2) lying on coordinate Common, merging it with stored
		/// segments on the same coordinate (within 0.0001) drawn with the same pen colour, mode,
		/// style and width as the canvas pen now has. The list is created on first use and, being
		/// passed by ref, lands in the caller's field.
		/// </summary>
		private static void AddBufferedLine(TBaseReport Self, ref Elrevia.Vcl.TList LineList, double X1, double X2, double Common)
		{
			TLineList MyLine;
			if(LineList == null)
				LineList = new Elrevia.Vcl.TList();
			// Walks backwards so Delete(I) never shifts an entry that is still to be visited.
			for(int I = LineList.Count - 1; I >= 0; I--)
			{
				MyLine = LineList.get_Items(I) as TLineList;
				if((Math.Abs(Common - MyLine.C1) <= 0.0001) && (Self.Canvas.Pen.Color == MyLine.Color) && (Self.Canvas.Pen.Mode == MyLine.Mode) && (Self.Canvas.Pen.Style == MyLine.Style) && (Self.Canvas.Pen.Width == MyLine.Width))
				{
					// StartInside and EndInside test whether each end of the new segment falls
					// within the stored one, with 0.0001 of slack on both sides.
					bool StartInside = (MyLine.P1 - X1 <= 0.0001) && (X1 - MyLine.P2 <= 0.0001);
					bool EndInside = (MyLine.P1 - X2 <= 0.0001) && (X2 - MyLine.P2 <= 0.0001);
					// A segment wholly covered by an existing one adds nothing.
					if(StartInside && EndInside)
						return;
					if(StartInside)
					{
						// Overlap at the start: the new segment takes over the stored start and
						// the stored entry is removed, so stored 1..3 plus new 2..5 becomes a
						// single 1..5. The widened X1 is then compared with the remaining entries.
						X1 = MyLine.P1;
						MyLine.Free();
						LineList.Delete(I);
					}
					else if(EndInside)
					{
						// Overlap at the end: stored 4..6 plus new 2..5 becomes 2..6.
						X2 = MyLine.P2;
						MyLine.Free();
						LineList.Delete(I);
					}
					else if((X1 < MyLine.P1) && (X2 > MyLine.P2))
					{
						// A stored segment strictly inside the new one is dropped; segments that
						// do not touch are left as they are.
						MyLine.Free();
						LineList.Delete(I);
					}
				}
			}
			// The merged segment records the current pen so DrawBufferedLines can draw it with
			// that pen later.
			MyLine = new TLineList();
			MyLine.P1 = X1;
			MyLine.P2 = X2;
			MyLine.C1 = Common;
			MyLine.Color = Self.Canvas.Pen.Color;
			MyLine.Mode = Self.Canvas.Pen.Mode;
			MyLine.Style = Self.Canvas.Pen.Style;
			MyLine.Width = Self.Canvas.Pen.Width;
			LineList.Add(MyLine);
		}
		/// <summary>
		/// Draws every buffered segment with its recorded pen, then frees the entries and the list
		/// and sets the caller's field to null through ClearLineList. Vertical selects whether C1
		/// is the X coordinate (vertical list) or the Y coordinate (horizontal list).
		/// </summary>
		private static void DrawBufferedLines(TBaseReport Self, ref Elrevia.Vcl.TList LineList, bool Vertical)
		{
			bool SaveNoBufferLine = Self.NoBufferLine;
			// NoBufferLine is forced on so BufferLine returns false while these segments are
			// drawn, then restored to the caller's setting.
			Self.NoBufferLine = true;
			if(LineList != null)
			{
				int LastIndex = LineList.Count - 1;
				for(int I = 0; I <= LastIndex; I++)
				{
					TLineList MyLine = LineList.get_Items(I) as TLineList;
					Self.Canvas.Pen.Color = MyLine.Color;
					Self.Canvas.Pen.Mode = MyLine.Mode;
					Self.Canvas.Pen.Style = MyLine.Style;
					Self.Canvas.Pen.Width = MyLine.Width;
					if(Vertical)
					{
						// Stored coordinates include the origin that BufferLine added, so the
						// current origin is subtracted before MoveTo and LineTo.
						Self.MoveTo(MyLine.C1 - Self.OriginX ,MyLine.P1 - Self.OriginY);
						Self.LineTo(MyLine.C1 - Self.OriginX ,MyLine.P2 - Self.OriginY);
					}
					else
					{
						Self.MoveTo(MyLine.P1 - Self.OriginX ,MyLine.C1 - Self.OriginY);
						Self.LineTo(MyLine.P2 - Self.OriginX ,MyLine.C1 - Self.OriginY);
					}
				}
				Self.ClearLineList(ref LineList);
			}
			Self.NoBufferLine = SaveNoBufferLine;
		}
		/// <summary>
		/// Clears StatusLabel when the label it points at is being removed, so UpdateStatus does
		/// not write to a freed control.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Elrevia.Vcl.TOperation Operation)
		{
			base.Notification(AComponent ,Operation);
			if((Operation == Elrevia.Vcl.TOperation.opRemove) && (AComponent == FStatusLabel))
				StatusLabel = null;
		}
		/// <summary>
		/// FreeNotification makes the label report its removal to Notification on this component.
		/// </summary>
		protected internal void SetStatusLabel(Elrevia.Vcl.TLabel Value)
		{
			FStatusLabel = Value;
			if(Value != null)
				Value.FreeNotification(this);
		}
		protected internal virtual void PrintEvent()
		{
			if(FOnPrint != null)
				FOnPrint(this);
		}
		/// <summary>
		/// Returns the OnPrintPage handler's answer; true asks Execute for another page.
		/// FCurrentPage is passed by ref, so the handler may change the page number. With no
		/// handler the result is false.
		/// </summary>
		protected internal virtual bool PrintPageEvent()
		{
			bool result = default(bool);
			if(FOnPrintPage != null)
				result = FOnPrintPage(this ,ref FCurrentPage);
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Only when an OnBeforePrint handler is assigned, orientation is re-applied afterwards if
		/// a pending orientation differs or the current one is not poDefault, so an Orientation set
		/// inside the handler takes effect before printing.
		/// </summary>
		protected internal virtual void BeforePrintEvent()
		{
			if(FOnBeforePrint != null)
			{
				FOnBeforePrint(this);
				if((FOrientation != FNewOrientation) || (FOrientation != TOrientation.poDefault))
					SetOrientationActive();
			}
		}
		protected internal virtual void AfterPrintEvent()
		{
			if(FOnAfterPrint != null)
				FOnAfterPrint(this);
		}
		protected internal virtual void NewPageEvent()
		{
			if(FOnNewPage != null)
				FOnNewPage(this);
		}
		protected internal virtual void NewColumnEvent()
		{
			if(FOnNewColumn != null)
				FOnNewColumn(this);
		}
		protected internal virtual void PrintHeaderEvent()
		{
			if(FOnPrintHeader != null)
				FOnPrintHeader(this);
		}
		protected internal virtual void PrintFooterEvent()
		{
			if(FOnPrintFooter != null)
				FOnPrintFooter(this);
		}
		protected internal virtual void EndOfSectionEvent()
		{
			if(FOnEndOfSection != null)
				FOnEndOfSection(this);
		}
		/// <summary>
		/// Copies layout, unit, margin, status and device settings plus the eight print handlers
		/// listed to Dest, which must be a TBaseReport or the cast throws. Units is set before
		/// UnitsFactor so a user factor survives, and margins come after both so their setters
		/// convert with Dest's final factor.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			TBaseReport b;
			b = (TBaseReport)(object)Dest;
			b.FirstPage = FirstPage;
			b.LastPage = LastPage;
			b.Selection = Selection;
			b.StatusLabel = StatusLabel;
			b.StatusFormat = StatusFormat;
			b.StatusText = StatusText;
			b.LineHeightMethod = LineHeightMethod;
			// FLineHeight is copied as the raw inch value, since the LineHeight setter would also
			// switch LineHeightMethod to lhmUser.
			b.FLineHeight = FLineHeight;
			b.LinesPerInch = LinesPerInch;
			b.Units = this.Units;
			b.UnitsFactor = UnitsFactor;
			b.MarginLeft = MarginLeft;
			b.MarginRight = MarginRight;
			b.MarginTop = MarginTop;
			b.MarginBottom = MarginBottom;
			b.TabShade = TabShade;
			b.TabColor = TabColor;
			b.BoxLineColor = BoxLineColor;
			b.Title = Title;
			b.TextBKMode = TextBKMode;
			b.Copies = Copies;
			b.Orientation = Orientation;
			b.ScaleX = ScaleX;
			b.ScaleY = ScaleY;
			b.MacroData = MacroData;
			b.set_OnPrint(get_OnPrint());
			b.set_OnPrintPage(get_OnPrintPage());
			b.set_OnBeforePrint(get_OnBeforePrint());
			b.set_OnAfterPrint(get_OnAfterPrint());
			b.set_OnNewPage(get_OnNewPage());
			b.set_OnNewColumn(get_OnNewColumn());
			b.set_OnPrintHeader(get_OnPrintHeader());
			b.set_OnPrintFooter(get_OnPrintFooter());
		}
		/// <summary>
		/// Only the end-of-page list does anything here: it flushes the buffered segments through
		/// DrawLineLists.
		/// </summary>
		protected internal void ExecuteReportEvent(Elrevia.Vcl.TList ReportEventList)
		{
			if(ReportEventList == EndPageList)
				DrawLineLists(this);
		}
		/// <summary>
		/// OnChange handler installed by GrabFontOnChange. It calls the handler it replaced, then,
		/// unless DisableFontChange is set, copies each canvas font attribute that differs into
		/// BaseFont and sets BaseFontChanged. Getters such as Bold read BaseFont, so they reflect a
		/// setter only after this runs.
		/// </summary>
		protected internal virtual void FontOnChange(object Sender)
		{
			if(FontSaveOnChange != null)
				FontSaveOnChange(Sender);
			if(!DisableFontChange)
			{
				var TheFont = Canvas.Font;
				if(CompareStrings(TheFont.Name ,ShortStringToString(BaseFont.Name)) != 0)
				{
					BaseFontChanged = true;
					// The name passes through a 256-byte short-string buffer and is stored in
					// BaseFont.Name with at most 60 characters.
					byte[] NameBuf = new byte[256];
					StringToShortString(ref NameBuf ,255 ,TheFont.Name);
					CopyShortString(ref BaseFont.Name ,NameBuf ,60);
				}
				if(TheFont.Color != BaseFont.Color)
				{
					BaseFontChanged = true;
					BaseFont.Color = TheFont.Color;
				}
				if((int)TheFont.Charset != BaseFont.CharSet)
				{
					BaseFontChanged = true;
					BaseFont.CharSet = (int)TheFont.Charset;
				}
				if(TheFont.Pitch != BaseFont.Pitch)
				{
					BaseFontChanged = true;
					BaseFont.Pitch = TheFont.Pitch;
				}
				// Canvas height is in device pixels; BaseFont.Height is in inches at 100% zoom. At
				// 600 dpi and zoom 100, a height of -100 px gives 100 * 100 / (600 * 100) = 0.1667
				// in and Size 0.1667 * 72 = 12 points. The sign of the canvas height is ignored.
				if((TheFont.Height < 0 ? -TheFont.Height : TheFont.Height) != (int)Math.Round((double)BaseFont.Height * FYDPI * FZoom / 100f))
				{
					BaseFontChanged = true;
					BaseFont.Height = (TheFont.Height < 0 ? -TheFont.Height : TheFont.Height) * 100d / (FYDPI * FZoom);
					BaseFont.Size = BaseFont.Height * 72f;
				}
				if(((TheFont.Style & Elrevia.Vcl.TFontStyles.fsBold) != 0) != BaseFont.Bold)
				{
					BaseFontChanged = true;
					BaseFont.Bold = (TheFont.Style & Elrevia.Vcl.TFontStyles.fsBold) != 0;
				}
				if(((TheFont.Style & Elrevia.Vcl.TFontStyles.fsItalic) != 0) != BaseFont.Italic)
				{
					BaseFontChanged = true;
					BaseFont.Italic = (TheFont.Style & Elrevia.Vcl.TFontStyles.fsItalic) != 0;
				}
				if(((TheFont.Style & Elrevia.Vcl.TFontStyles.fsUnderline) != 0) != BaseFont.Underline)
				{
					BaseFontChanged = true;
					BaseFont.Underline = (TheFont.Style & Elrevia.Vcl.TFontStyles.fsUnderline) != 0;
				}
				if(((TheFont.Style & Elrevia.Vcl.TFontStyles.fsStrikeOut) != 0) != BaseFont.Strikeout)
				{
					BaseFontChanged = true;
					BaseFont.Strikeout = (TheFont.Style & Elrevia.Vcl.TFontStyles.fsStrikeOut) != 0;
				}
			}
		}
		protected internal virtual void WriteHyperlink()
		{
		}
		/// <summary>
		/// Installs FontOnChange on the canvas font, keeping the previous handler for chaining and
		/// for ReleaseFontOnChange, and sets the font's PixelsPerInch to the device Y DPI so VCL
		/// size and height conversions use the device resolution.
		/// </summary>
		protected internal virtual void GrabFontOnChange()
		{
			FontSaveOnChange = ((Elrevia.Vcl.TGraphicsObject)Canvas.Font).OnChange;
			((Elrevia.Vcl.TGraphicsObject)Canvas.Font).OnChange = new Elrevia.Vcl.TNotifyEvent(FontOnChange);
			DisableFontChange = false;
			Canvas.Font.PixelsPerInch = FYDPI;
		}
		/// <summary>
		/// Puts back the handler saved by GrabFontOnChange; calls are meant to pair with it.
		/// </summary>
		protected internal virtual void ReleaseFontOnChange()
		{
			((Elrevia.Vcl.TGraphicsObject)Canvas.Font).OnChange = FontSaveOnChange;
		}
		/// <summary>
		/// Moves the cursor past text Width user units wide. The width goes to inches and is
		/// divided by the scale and zoom factor (ScaleX and zoom at 100 give 1). With rotation the
		/// move follows the text angle and Y decreases, since device Y grows downward: at 90
		/// degrees a 1-inch width moves the cursor 1 inch up and almost nothing in X.
		/// </summary>
		protected internal void AdjustXY(double Width)
		{
			if(BaseFont.Rotation == 0)
				FCursorXPos = FCursorXPos + XU2I(Width) * 10000f / (FScaleX * FZoom);
			else
			{
				FCursorXPos = FCursorXPos + Cos(3.141592653589793 * BaseFont.Rotation / 180d) * XU2I(Width) * 10000f / (FScaleX * FZoom);
				FCursorYPos = FCursorYPos - Sin(3.141592653589793 * BaseFont.Rotation / 180d) * XU2I(Width) * 10000f / (FScaleY * FZoom);
			}
		}
		/// <summary>
		/// Frees each TTab and then the list, leaving the caller's variable null; a null list is
		/// ignored.
		/// </summary>
		protected internal void ReleaseTabs(ref TTabList TabList)
		{
			int I;
			if(TabList != null)
			{
				for(int iter_158 = 0; iter_158 <= TabList.Count - 1; iter_158++)
				{
					I = iter_158;
					(TabList.get_Items(I) as TTab).Free();
				}
				if(TabList != null)
				{
					var obj = (object)(TabList);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					TabList = obj as TTabList;
				}
			}
		}
		/// <summary>
		/// Reselects the Rave font and then the canvas font, but only while BaseFontChanged is set.
		/// </summary>
		protected internal void UpdateFont()
		{
			if(BaseFontChanged)
			{
				SelectRPFont();
				SelectCanvasFont();
			}
		}
		/// <summary>
		/// Reloads DPI and the unprintable borders (waste) from the device for printer and file
		/// destinations. Waste arrives in pixels and is stored in inches: 150 px at 600 dpi gives
		/// 0.25 in. With no usable printer only the DPI is taken and waste stays 0; for other
		/// destinations such as preview the DPI fields keep their previous values.
		/// </summary>
		protected internal void InitPrinter()
		{
			Elrevia.Vcl.TRect MyWaste;
			FLeftWaste = 0;
			FRightWaste = 0;
			FTopWaste = 0;
			FBottomWaste = 0;
			if(NoPrinters())
			{
				FXDPI = LocalDevice.XDPI;
				FYDPI = LocalDevice.YDPI;
			}
			else
			{
				var MyDestination = Destination();
				if((MyDestination == TDestination.destPrinter) || (MyDestination == TDestination.destFile) || (MyDestination == TDestination.destCustomFile))
				{
					if(RPDev() != null)
						RPDev().ResetHandle(false);
					FXDPI = LocalDevice.XDPI;
					FYDPI = LocalDevice.YDPI;
					MyWaste = LocalDevice.Waste;
					FLeftWaste = (double)MyWaste.Left / (double)FXDPI;
					FRightWaste = (double)MyWaste.Right / (double)FXDPI;
					FTopWaste = (double)MyWaste.Top / (double)FYDPI;
					FBottomWaste = (double)MyWaste.Bottom / (double)FYDPI;
				}
			}
		}
		/// <summary>
		/// Creates the two segment lists if missing; existing lists keep their entries.
		/// </summary>
		protected internal void CreateLineLists()
		{
			if(VLineList == null)
				VLineList = new Elrevia.Vcl.TList();
			if(HLineList == null)
				HLineList = new Elrevia.Vcl.TList();
		}
		/// <summary>
		/// Frees every buffered segment in both lists and the lists themselves, discarding segments
		/// that were never drawn.
		/// </summary>
		protected internal void ClearLineLists()
		{
			int I;
			if(HLineList != null)
			{
				for(int iter_160 = 0; iter_160 <= HLineList.Count - 1; iter_160++)
				{
					I = iter_160;
					(HLineList.get_Items(I) as TLineList).Free();
				}
				if(HLineList != null)
				{
					var obj = (object)(HLineList);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					HLineList = obj as Elrevia.Vcl.TList;
				}
			}
			if(VLineList != null)
			{
				for(int iter_161 = 0; iter_161 <= VLineList.Count - 1; iter_161++)
				{
					I = iter_161;
					(VLineList.get_Items(I) as TLineList).Free();
				}
				if(VLineList != null)
				{
					var obj = (object)(VLineList);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					VLineList = obj as Elrevia.Vcl.TList;
				}
			}
		}
		/// <summary>
		/// Frees each segment in List and then List itself, setting the caller's field to null.
		/// </summary>
		protected internal void ClearLineList(ref Elrevia.Vcl.TList List)
		{
			int I;
			if(List != null)
				for(int iter_162 = 0; iter_162 <= List.Count - 1; iter_162++)
				{
					I = iter_162;
					(List.get_Items(I) as TLineList).Free();
				}
			if(List != null)
			{
				var obj = (object)(List);
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
				List = obj as Elrevia.Vcl.TList;
			}
		}
		/// <summary>
		/// Called with the end point of a line that starts at (LastLineX, LastLineY). X1 and Y1
		/// arrive relative to the origin and are shifted to absolute position before comparing.
		/// Equal X sends the segment to the vertical list and equal Y to the horizontal list, with
		/// its ends ordered low to high; true tells the caller it was buffered instead of drawn.
		/// Equality is exact, so any diagonal line returns false.
		/// </summary>
		protected internal bool BufferLine(double X1,double Y1)
		{
			bool result = default(bool);
			X1 = X1 + OriginX;
			Y1 = Y1 + OriginY;
			if(NoBufferLine)
				result = false;
			else if(X1 == LastLineX)
			{
				result = true;
				if(Y1 <= LastLineY)
					AddBufferedLine(this ,ref VLineList ,Y1 ,LastLineY ,X1);
				else
					AddBufferedLine(this ,ref VLineList ,LastLineY ,Y1 ,X1);
			}
			else if(Y1 == LastLineY)
			{
				result = true;
				if(X1 <= LastLineX)
					AddBufferedLine(this ,ref HLineList ,X1 ,LastLineX ,Y1);
				else
					AddBufferedLine(this ,ref HLineList ,LastLineX ,X1 ,Y1);
			}
			else
				result = false;
			// The end point always becomes the start for the next call, whether or not this line
			// was buffered.
			LastLineX = X1;
			LastLineY = Y1;
			return result;
		}
		/// <summary>
		/// Flushes vertical then horizontal segments. A copy of the pen is taken first and restored
		/// in finally, because drawing switches the canvas pen to each segment's recorded pen.
		/// </summary>
		protected internal void DrawLineLists(object Sender)
		{
			Elrevia.Vcl.TPen SavePen;
			
			SavePen = new Elrevia.Vcl.TPen();
			SavePen.Color = Canvas.Pen.Color;
			SavePen.Mode = Canvas.Pen.Mode;
			SavePen.Style = Canvas.Pen.Style;
			SavePen.Width = Canvas.Pen.Width;
			try
			{
				DrawBufferedLines(this ,ref VLineList ,true);
				DrawBufferedLines(this ,ref HLineList ,false);
			}
			finally
			{
				Canvas.Pen.Color = SavePen.Color;
				Canvas.Pen.Mode = SavePen.Mode;
				Canvas.Pen.Style = SavePen.Style;
				Canvas.Pen.Width = SavePen.Width;
				SavePen.Free();
			}
		}
		/// <summary>
		/// Cursor X in device pixels through XI2D, so origin, scale, zoom and waste all apply.
		/// </summary>
		protected internal int GetCursorXPos()
		{
			int result = default(int);
			result = XI2D(FCursorXPos);
			return result;
		}
		protected internal int GetCursorYPos()
		{
			int result = default(int);
			result = YI2D(FCursorYPos);
			return result;
		}
		/// <summary>
		/// The base destination is the printer; GetOutputInvalid, Macro, InitPrinter and the
		/// device-name getters branch on this virtual value.
		/// </summary>
		protected internal virtual TDestination Destination()
		{
			TDestination result = default(TDestination);
			result = TDestination.destPrinter;
			return result;
		}
		/// <summary>
		/// Prints one tab-free piece of text. Outside a tab, or with no tabs set, it is
		/// left-justified at the cursor. Inside a tab, the tab position is shifted by the column
		/// offset (column 2 with 3.25 in columns adds 3.25 in) and OnTab is then cleared, so the
		/// next piece prints at the cursor.
		/// </summary>
		protected internal void PrintPiece(string Text)
		{
			if((OnTab == false) || (CurrentTabList.Count <= 0))
				PrintJustify(Text ,FCursorXPos ,TPrintJustify.pjLeft ,0 ,0);
			else
			{
				var MyTab = CurrentTab;
				TPrintJustify MyJustify = MyTab.Justify;
				if (TabJustify != TTabJustify.tjNone)
                {
					// Any TabJustify other than tjNone replaces the tab's own justification by
					// casting its ordinal to TPrintJustify.
					MyJustify = (TPrintJustify)TabJustify;
				}
				PrintJustify(Text ,MyTab.Pos + (FColumnWidth * (ColumnNum - 1)) ,MyJustify ,MyTab.Margin ,MyTab.Width);
				OnTab = false;
			}
		}
		/// <summary>
		/// Draws one side of a tab box from (X1, Y1) by (XAdd, YAdd), all in inches. LineWidth
		/// -32768 draws only if the tab's DrawLine flag is set, using SavePen; any other non-zero
		/// width draws regardless of the flag with a solid black pen of that width (negative widths
		/// scale as in CreatePen); 0 draws nothing.
		/// </summary>
		protected internal void DrawTabLine(bool DrawLine,int LineWidth,double X1,double Y1,double XAdd,double YAdd,Elrevia.Vcl.TPen SavePen)
		{
			Elrevia.Vcl.TPen MyPen;
			if((DrawLine && (LineWidth == -32768)) || ((LineWidth != 0) && (LineWidth != -32768)))
			{
				if(LineWidth != -32768)
				{
					// The temporary pen is copied into the canvas and freed at once, even if
					// Assign throws.
					MyPen = CreatePen(Elrevia.Vcl.TColor.clBlack ,Elrevia.Vcl.TPenStyle.psSolid ,LineWidth ,Elrevia.Vcl.TPenMode.pmCopy);
					try
					{
						Canvas.Pen.Assign(MyPen);
					}
					finally
					{
						MyPen.Free();
					}
				}
				else
					Canvas.Pen.Assign(SavePen);
				// Converted to user units because MoveTo and LineTo take user-unit positions, as
				// DrawBufferedLines also shows.
				MoveTo(XI2U(X1) ,YI2U(Y1));
				LineTo(XI2U(X1 + XAdd) ,YI2U(Y1 + YAdd));
			}
		}
		/// <summary>
		/// Resolves a macro ID to its text at call time: dates and times from ReportDateTime with
		/// the FormatDateTime patterns shown, page numbers, device strings, or a MacroData line for
		/// the user IDs. Any other ID gives an empty string.
		/// </summary>
		protected internal string ConvertMacro(TMacroID MacroID)
		{
			int Index;
			string result = default(string);
			switch(MacroID)
			{
				case TMacroID.midCurrDateShort:
					result = FormatDateTime("ddddd" ,ReportDateTime);
					break;
				case TMacroID.midCurrDateLong:
					result = FormatDateTime("dddddd" ,ReportDateTime);
					break;
				case TMacroID.midCurrDateUS:
					result = FormatDateTime("mm/dd/yy" ,ReportDateTime);
					break;
				case TMacroID.midCurrDateInter:
					result = FormatDateTime("dd/mm/yy" ,ReportDateTime);
					break;
				case TMacroID.midCurrTimeShort:
					result = FormatDateTime("t" ,ReportDateTime);
					break;
				case TMacroID.midCurrTimeLong:
					result = FormatDateTime("tt" ,ReportDateTime);
					break;
				case TMacroID.midCurrTimeAMPM:
					result = FormatDateTime("hh:nn ampm" ,ReportDateTime);
					break;
				case TMacroID.midCurrTime24:
					result = FormatDateTime("hh:nn" ,ReportDateTime);
					break;
				case TMacroID.midFirstPage:
					result = IntToStr(FFirstPage);
					break;
				case TMacroID.midLastPage:
					result = IntToStr(FLastPage);
					break;
				case TMacroID.midTotalPages:
					result = IntToStr(JobPages);
					break;
				case TMacroID.midCurrentPage:
					result = IntToStr(FCurrentPage);
					break;
				case TMacroID.midRelativePage:
					result = IntToStr(RelativePage);
					break;
				case TMacroID.midPrinterName:
					result = DeviceName;
					break;
				case TMacroID.midDriverName:
					result = DriverName;
					break;
				case TMacroID.midPortName:
					result = Port;
					break;
				case TMacroID.midUser01:
				case TMacroID.midUser02:
				case TMacroID.midUser03:
				case TMacroID.midUser04:
				case TMacroID.midUser05:
				case TMacroID.midUser06:
				case TMacroID.midUser07:
				case TMacroID.midUser08:
				case TMacroID.midUser09:
				case TMacroID.midUser10:
				case TMacroID.midUser11:
				case TMacroID.midUser12:
				case TMacroID.midUser13:
				case TMacroID.midUser14:
				case TMacroID.midUser15:
				case TMacroID.midUser16:
				case TMacroID.midUser17:
				case TMacroID.midUser18:
				case TMacroID.midUser19:
				case TMacroID.midUser20:
					// The ID's ordinal minus 16 is a zero-based MacroData index; an index past the
					// end yields an empty string rather than an error.
					Index = unchecked((sbyte)(byte)MacroID - 16);
					if(Index < MacroData.Count)
						result = MacroData.get_Strings(Index);
					else
						result = string.Empty;
					break;
				default:
					result = string.Empty;
					break;
			}
			return result;
		}
		/// <summary>
		/// Expands embedded markers in Text in place. A macro marker is the six characters of the
		/// RPCM prefix plus a two-digit ID, eight characters in all, as Macro writes it, and is
		/// replaced with ConvertMacro's text. A variable marker is the RPCV prefix followed by a
		/// name between characters 252 and 251, replaced with GetPIVar of that name. Positions are
		/// 1-based, and passes repeat until one finds neither kind.
		/// </summary>
		protected internal void ProcessString(ref string Text)
		{
			int I, J, K;
			do
			{
				K = Pos("\u00FD$RPCM" ,Text);
				if(K > 0)
				{
					TMacroID MacroID;
					string TmpStr;
					TmpStr = Copy(Text, K ,8);
					// Characters 7 and 8 of the marker are the two-digit ID; a marker "...RPCM07"
					// yields ordinal 7, and non-digits make StrToInt throw.
					MacroID = (TMacroID)(byte)StrToInt(Copy(TmpStr, 7 ,2));
					Delete(ref Text ,K ,8);
					Insert(ConvertMacro(MacroID) ,ref Text ,K);
				}
				J = Pos("\u00FD$RPCV" ,Text);
				if(J > 0)
				{
					I = J + 6;
					string TmpStr = "";
					// Text[I - 1] is 1-based character I, the one right after the prefix; a name
					// is read only when it is the 252 opener and another character follows it.
					if((I < (Text?.Length ?? 0)) && (Text[I - 1] == 252))
					{
						I++;
						while((I <= (Text?.Length ?? 0)) && (Text[I - 1] != 251))
						{
							TmpStr += CharToString(Text[I - 1]);
							I++;
						}
					}
					// Deletes through the 251 closer when one was found, otherwise to the end of
					// the text.
					if(I <= (Text?.Length ?? 0))
						Delete(ref Text ,J ,I - J + 1);
					else
						Delete(ref Text ,J ,(Text?.Length ?? 0) - J + 1);
					Insert(GetPIVar(TmpStr) ,ref Text ,J);
				}
			} while (!((K == 0) && (J == 0)));
		}
		/// <summary>
		/// Guard for drawing calls: raises a translated error when no job is running, and after
		/// Abort raises the silent abort exception so the job unwinds to Execute's finally block.
		/// </summary>
		protected internal void CheckPrinting()
		{
			if(Printing == false)
				RaiseError(Taldara.Rave.Units.RpDefine.Trans.Invoke("Invalid method call.  ReportPrinter is not printing."));
			if(FAborted)
				Elrevia.Vcl.Units.SysUtils.Abort();
		}
		protected internal void CheckNotPrinting()
		{
			if(Printing)
				RaiseError(Taldara.Rave.Units.RpDefine.Trans.Invoke("Invalid method call.  ReportPrinter already printing."));
		}
		/// <summary>
		/// With no Selection, a page is in range when it lies in FirstPage..LastPage. Otherwise
		/// Selection is a comma list, read case-insensitively, of numbers, ranges "a-b", open
		/// ranges "-b" and "a-", E/EVEN, O/ODD and A/ALL, and the scan stops at the first item that
		/// matches. For "1-3,E" and page 4, the range fails and E matches.
		/// </summary>
		protected internal bool PageInRange(int PageNum)
		{
			int I;
			bool result = default(bool);
			if(CompareStrings(FSelection ,"") == 0)
				result = !((PageNum < FFirstPage) || (PageNum > FLastPage));
			else
			{
				I = 0;
				int F = -1;
				int R;
				string V = "";
				result = false;
				do
				{
					I++;
					// A comma or the end of the string closes the item collected in V.
					if(I > (FSelection?.Length ?? 0) || FSelection[I - 1] == ',')
					{
						V = RaveUpperCase(V);
						if(CompareStrings(V ,"") == 0)
						{
							// A dash with nothing after it, as in "5-", matches every page from
							// the start value on.
							if(F > -1)
								result = PageNum >= F;
						}
						else if((CompareStrings(V ,"E") == 0) || (CompareStrings(V ,"EVEN") == 0))
							result = (PageNum & 1) == 0;
						else if(CompareStrings(V ,"R") != 0)
						{
							// An item of exactly "R" matches nothing; the other letter items are
							// handled here.
							if((CompareStrings(V ,"O") == 0) || (CompareStrings(V ,"ODD") == 0))
								result = (PageNum & 1) != 0;
							else if((CompareStrings(V ,"A") == 0) || (CompareStrings(V ,"ALL") == 0))
								result = true;
							else
							{
								// Any remaining item must be a number, or StrToInt throws.
								R = StrToInt(V);
								if(F > -1)
									result = !((PageNum < F) || (PageNum > R));
								else
									result = PageNum == R;
							}
						}
						F = -1;
						V = "";
					}
					else if(FSelection[I - 1] == '-')
					{
						// A dash ends the range start; an empty start means page 1, so "-3" covers
						// pages 1 to 3.
						if(CompareStrings(V ,"") == 0)
							F = 1;
						else
							F = StrToInt(V);
						V = "";
					}
					else
						V += CharToString(FSelection[I - 1]);
				} while (!((I > (FSelection?.Length ?? 0)) || (result == true)));
			}
			return result;
		}
		/// <summary>
		/// Frees the objects held in the ten SavePos slots.
		/// </summary>
		protected internal void ClearPosArrList()
		{
			int I;
			for(int iter_165 = 1; iter_165 <= 10; iter_165++)
			{
				I = iter_165;
				SavePosArr[I - 1]?.Free();
			}
		}
		/// <summary>
		/// The canvas exists only while the device is printing; at any other time reading Canvas
		/// raises an error.
		/// </summary>
		protected internal virtual Elrevia.Vcl.TCanvas GetCanvas()
		{
			Elrevia.Vcl.TCanvas result = default(Elrevia.Vcl.TCanvas);
			if(LocalDevice.Printing)
				result = LocalDevice.Canvas;
			else
			{
				result = null;
				RaiseError(Taldara.Rave.Units.RpDefine.Trans.Invoke("Error!  Canvas not yet active."));
			}
			return result;
		}
		protected internal void SetLine(int Value)
		{
			FLineNum = Value;
			ResetLineHeight();
			ResetTabs();
			FCursorXPos = LineStartPos();
			FCursorYPos = FTopSection + (FLineHeight * FLineNum) - FDescentHeight;
		}
		/// <summary>
		/// Moves to the start of column Value on the current line and drops any tab progress.
		/// </summary>
		protected internal void SetColumn(int Value)
		{
			FColumnNum = Value;
			FCursorXPos = LineStartPos();
			ResetTabs();
		}
		/// <summary>
		/// Waste values are held in inches and reported in user units through XI2U and YI2U.
		/// </summary>
		protected internal double GetLeftWaste()
		{
			double result = default(double);
			result = XI2U(FLeftWaste);
			return result;
		}
		protected internal double GetRightWaste()
		{
			double result = default(double);
			result = XI2U(FRightWaste);
			return result;
		}
		protected internal double GetTopWaste()
		{
			double result = default(double);
			result = YI2U(FTopWaste);
			return result;
		}
		protected internal double GetBottomWaste()
		{
			double result = default(double);
			result = YI2U(FBottomWaste);
			return result;
		}
		protected internal double GetXPos()
		{
			double result = default(double);
			result = XI2U(FCursorXPos);
			return result;
		}
		protected internal void SetXPos(double Value)
		{
			// The value in user units is stored as inches.
			FCursorXPos = XU2I(Value);
		}
		protected internal double GetYPos()
		{
			double result = default(double);
			result = YI2U(FCursorYPos);
			return result;
		}
		protected internal void SetYPos(double Value)
		{
			// Line metrics are refreshed first, so ascent and descent used by later position
			// getters match the current font.
			ResetLineHeight();
			FCursorYPos = YU2I(Value);
		}
		/// <summary>
		/// The device page height excludes waste, so top and bottom waste are added back to get the
		/// full sheet: 6300 px at 600 dpi is 10.5 in, plus 0.25 + 0.25 gives 11 in, then times the
		/// units factor.
		/// </summary>
		protected internal double GetPageHeight()
		{
			double result = default(double);
			if(NoPrinters())
				result = NoPrinterPageHeight;
			else
				result = YI2U(((double)LocalDevice.PageHeight / (double)FYDPI) + FTopWaste + FBottomWaste);
			return result;
		}
		protected internal double GetPageWidth()
		{
			double result = default(double);
			if(NoPrinters())
				result = NoPrinterPageWidth;
			else
				result = XI2U(((double)LocalDevice.PageWidth / (double)FXDPI) + FLeftWaste + FRightWaste);
			return result;
		}
		protected internal bool GetBold()
		{
			bool result = default(bool);
			result = BaseFont.Bold;
			return result;
		}
		/// <summary>
		/// Changes only the canvas font style; BaseFont, which GetBold reads, follows when the
		/// font's OnChange reaches FontOnChange.
		/// </summary>
		protected internal void SetBold(bool Value)
		{
			Elrevia.Vcl.TFont t;
			
			t = Canvas.Font;
			if(Value)
				t.Style = t.Style | TFontStyles.fsBold;
			else
				t.Style = t.Style &~ TFontStyles.fsBold;
		}
		protected internal bool GetUnderline()
		{
			bool result = default(bool);
			result = BaseFont.Underline;
			return result;
		}
		protected internal void SetUnderline(bool Value)
		{
			Elrevia.Vcl.TFont t;
			
			t = Canvas.Font;
			if(Value)
				t.Style = t.Style | TFontStyles.fsUnderline;
			else
				t.Style = t.Style &~ TFontStyles.fsUnderline;
		}
		protected internal bool GetItalic()
		{
			bool result = default(bool);
			result = BaseFont.Italic;
			return result;
		}
		protected internal void SetItalic(bool Value)
		{
			Elrevia.Vcl.TFont t;
			
			t = Canvas.Font;
			if(Value)
				t.Style = t.Style | TFontStyles.fsItalic;
			else
				t.Style = t.Style &~ TFontStyles.fsItalic;
		}
		protected internal bool GetStrikeout()
		{
			bool result = default(bool);
			result = BaseFont.Strikeout;
			return result;
		}
		protected internal void SetStrikeout(bool Value)
		{
			Elrevia.Vcl.TFont t;
			
			t = Canvas.Font;
			if(Value)
				t.Style = t.Style | TFontStyles.fsStrikeOut;
			else
				t.Style = t.Style &~ TFontStyles.fsStrikeOut;
		}
		protected internal int GetFontRotation()
		{
			int result = default(int);
			result = BaseFont.Rotation;
			return result;
		}
		/// <summary>
		/// Stored as Value % 360, so 450 becomes 90 and -90 stays -90, since C# keeps the
		/// dividend's sign. Rotation exists only in BaseFont, so it is written there and
		/// FontOnChange is called by hand.
		/// </summary>
		protected internal void SetFontRotation(int Value)
		{
			BaseFont.Rotation = (short)(Value % 360);
			BaseFontChanged = true;
			FontOnChange(this);
		}
		protected internal Elrevia.Vcl.TColor GetFontColor()
		{
			Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
			result = BaseFont.Color;
			return result;
		}
		protected internal void SetFontColor(Elrevia.Vcl.TColor Value)
		{
			// Goes through the canvas font so FontOnChange records the colour in BaseFont.
			Canvas.Font.Color = Value;
		}
		protected internal string GetFontName()
		{
			string result = default(string);
			result = ShortStringToString(BaseFont.Name);
			return result;
		}
		protected internal void SetFontName(string Value)
		{
			Canvas.Font.Name = Value;
		}
		protected internal double GetFontSize()
		{
			double result = default(double);
			result = BaseFont.Size;
			return result;
		}
		/// <summary>
		/// Points to device pixels: size * dpi / 72, times the scale and zoom factor. 12 pt at 600
		/// dpi with ScaleY and zoom at 100 gives 100 px.
		/// </summary>
		protected internal void SetFontSize(double Value)
		{
			Canvas.Font.Height = (int)Math.Round(Value * FYDPI / 72f * FScaleY * FZoom / 10000f);
		}
		protected internal Elrevia.Vcl.TFontPitch GetFontPitch()
		{
			Elrevia.Vcl.TFontPitch result = default(Elrevia.Vcl.TFontPitch);
			result = BaseFont.Pitch;
			return result;
		}
		protected internal void SetFontPitch(Elrevia.Vcl.TFontPitch Value)
		{
			Canvas.Font.Pitch = Value;
		}
		protected internal byte GetFontCharset()
		{
			byte result = default(byte);
			result = (byte)BaseFont.CharSet;
			return result;
		}
		protected internal void SetFontCharset(byte Value)
		{
			Canvas.Font.Charset = (Elrevia.Vcl.TFontCharset)Value;
		}
		protected internal TFontAlign GetFontAlign()
		{
			TFontAlign result = default(TFontAlign);
			result = BaseFont.Align;
			return result;
		}
		protected internal void SetFontAlign(TFontAlign Value)
		{
			// Alignment has no canvas font counterpart, so it is written to BaseFont and
			// FontOnChange is called by hand.
			BaseFont.Align = Value;
			FontOnChange(this);
		}
		protected internal bool GetSuperscript()
		{
			bool result = default(bool);
			result = BaseFont.Superscript;
			return result;
		}
		/// <summary>
		/// Superscript and subscript exclude each other: turning one on clears the other.
		/// </summary>
		protected internal void SetSuperscript(bool Value)
		{
			if(Value)
				BaseFont.Subscript = false;
			BaseFont.Superscript = Value;
			BaseFontChanged = true;
			FontOnChange(this);
		}
		protected internal bool GetSubscript()
		{
			bool result = default(bool);
			result = BaseFont.Subscript;
			return result;
		}
		protected internal void SetSubscript(bool Value)
		{
			if(Value)
				BaseFont.Superscript = false;
			BaseFont.Subscript = Value;
			BaseFontChanged = true;
			FontOnChange(this);
		}
		/// <summary>
		/// The cursor Y is the text baseline: font top is baseline minus ascent and font bottom is
		/// baseline plus descent.
		/// </summary>
		protected internal double GetFontTop()
		{
			double result = default(double);
			result = YI2U(FCursorYPos - FAscentHeight);
			return result;
		}
		protected internal void SetFontTop(double Value)
		{
			ResetLineHeight();
			FCursorYPos = YU2I(Value) + FAscentHeight;
		}
		protected internal double GetFontBaseline()
		{
			double result = default(double);
			result = YI2U(FCursorYPos);
			return result;
		}
		protected internal void SetFontBaseline(double Value)
		{
			ResetLineHeight();
			FCursorYPos = YU2I(Value);
		}
		protected internal double GetFontBottom()
		{
			double result = default(double);
			result = YI2U(FCursorYPos + FDescentHeight);
			return result;
		}
		protected internal void SetFontBottom(double Value)
		{
			ResetLineHeight();
			FCursorYPos = YU2I(Value) - FDescentHeight;
		}
		protected internal double GetLineTop()
		{
			double result = default(double);
			// Line top is the font bottom minus the line height, so the line box ends at the
			// descent under the baseline.
			result = FontBottom - YI2U(FLineHeight);
			return result;
		}
		protected internal void SetLineTop(double Value)
		{
			ResetLineHeight();
			// Inverse of GetLineTop: baseline = top + line height - descent. With top 2 in, height
			// 0.2 in and descent 0.05 in the baseline lands at 2.15 in.
			FCursorYPos = YU2I(Value) + FLineHeight - FDescentHeight;
		}
		protected internal double GetLineMiddle()
		{
			double result = default(double);
			result = FontBottom - (YI2U(FLineHeight) / 2f);
			return result;
		}
		protected internal void SetLineMiddle(double Value)
		{
			ResetLineHeight();
			// Places the baseline so the line's vertical middle is at Value; with the numbers
			// above, a middle of 2 in gives 2.05 in.
			FCursorYPos = YU2I(Value) + (FLineHeight / 2f) - FDescentHeight;
		}
		protected internal double GetLineBottom()
		{
			double result = default(double);
			result = FontBottom;
			return result;
		}
		protected internal void SetLineBottom(double Value)
		{
			SetFontBottom(Value);
		}
		protected internal double GetLineHeight()
		{
			double result = default(double);
			result = YI2U(FLineHeight);
			return result;
		}
		/// <summary>
		/// Switching to lhmUser keeps ResetLineHeight from overwriting the value, since its switch
		/// has no case for that method.
		/// </summary>
		protected internal void SetLineHeight(double Value)
		{
			FLineHeightMethod = TLineHeightMethod.lhmUser;
			FLineHeight = YU2I(Value);
		}
		protected internal double GetAscentHeight()
		{
			double result = default(double);
			result = YI2U(FAscentHeight);
			return result;
		}
		protected internal double GetDescentHeight()
		{
			double result = default(double);
			result = YI2U(FDescentHeight);
			return result;
		}
		protected internal double GetFontHeight()
		{
			double result = default(double);
			result = YI2U(BaseFont.Height);
			return result;
		}
		/// <summary>
		/// User units go to inches and then to device pixels with scale and zoom: 0.1667 in at 600
		/// dpi with 100/100 gives 100 px. Results below 1 are raised to 1.
		/// </summary>
		protected internal void SetFontHeight(double Value)
		{
			int CalcHeight;
			CalcHeight = (int)Math.Round(YU2I(Value) * FYDPI * FScaleY * FZoom / 10000f);
			if(CalcHeight <= 0)
				CalcHeight = 1;
			Canvas.Font.Height = CalcHeight;
		}
		protected internal double GetFontWidth()
		{
			double result = default(double);
			result = BaseFont.Width;
			return result;
		}
		protected internal void SetFontWidth(double Value)
		{
			// Width lives only in BaseFont, stored in inches, so the change is flagged and
			// FontOnChange is called by hand.
			BaseFont.Width = XU2I(Value);
			BaseFontChanged = true;
			FontOnChange(this);
		}
		protected internal bool GetOutputInvalid()
		{
			bool result = default(bool);
			// Output is invalid when the page is invalid or the destination's bit is not set in
			// ValidDestination; a destination with ordinal 2 tests mask 4.
			result = (FPageInvalid == true) || ((((byte)ValidDestination & (1 << (int)Destination())) == 0));
			return result;
		}
		protected internal virtual void SetFrameMode(TFrameMode Value)
		{
			FFrameMode = Value;
		}
		protected internal TRpDeviceMode GetDevMode()
		{
			TRpDeviceMode result = default(TRpDeviceMode);
			if(RPDev() == null)
				result = null;
			else
				result = RPDev().DevMode;
			return result;
		}
		protected internal int GetPrinterIndex()
		{
			int result = default(int);
			// -1 means no usable printer or no device.
			if(NoPrinters() || (RPDev() == null))
				result = -1;
			else
				result = RPDev().DeviceIndex;
			return result;
		}
		/// <summary>
		/// Values below -1 are ignored; otherwise the index is stored, passed to the device when
		/// one is usable, and the printer settings are reloaded. Raises if a job is running.
		/// </summary>
		protected internal void SetPrinterIndex(int Value)
		{
			CheckNotPrinting();
			if(Value >= -1)
			{
				FPrinterIndex = Value;
				if(NoPrinters() == false && (RPDev() != null))
					RPDev().DeviceIndex = Value;
				ResetPrinter();
			}
		}
		protected internal string GetDeviceName()
		{
			string result = default(string);
			// Preview and a missing device return fixed translated names instead of device data.
			if(Destination() == TDestination.destPreview)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Preview");
			else if(RPDev() == null)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Render");
			else
				result = RPDev().Device;
			return result;
		}
		protected internal string GetDriverName()
		{
			string result = default(string);
			if(Destination() == TDestination.destPreview)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Preview");
			else if(RPDev() == null)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Render");
			else
				result = RPDev().Driver;
			return result;
		}
		protected internal string GetPort()
		{
			string result = default(string);
			if(Destination() == TDestination.destPreview)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Screen");
			else if(RPDev() == null)
				result = Taldara.Rave.Units.RpDefine.Trans.Invoke("Render");
			else
				result = RPDev().Output;
			return result;
		}
		protected internal double GetOriginX()
		{
			double result = default(double);
			result = XI2U(FOriginX);
			return result;
		}
		protected internal void SetOriginX(double Value)
		{
			FOriginX = XU2I(Value);
		}
		protected internal double GetOriginY()
		{
			double result = default(double);
			result = YI2U(FOriginY);
			return result;
		}
		protected internal void SetOriginY(double Value)
		{
			FOriginY = YU2I(Value);
		}
		protected internal Elrevia.Vcl.TColor GetBKColor()
		{
			Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
			CheckPrinting();
			// Reads the background colour straight from the device context, so a job must be
			// running.
			result = (Elrevia.Vcl.TColor)(int)Elrevia.Vcl.Units.Windows.GetBkColor(Canvas.Handle);
			return result;
		}
		protected internal virtual void SetBKColor(Elrevia.Vcl.TColor Value)
		{
			CheckPrinting();
			Elrevia.Vcl.Units.Windows.SetBkColor(Canvas.Handle ,(uint)Value);
		}
		protected internal virtual void SetScaleX(double Value)
		{
			FScaleX = Value;
		}
		protected internal virtual void SetScaleY(double Value)
		{
			FScaleY = Value;
		}
		protected internal virtual void SetTextBKMode(TBKMode Value)
		{
			FTextBKMode = Value;
		}
		protected internal double GetLeftSection()
		{
			double result = default(double);
			result = XI2U(FLeftSection);
			return result;
		}
		protected internal void SetLeftSection(double Value)
		{
			// Moving the section edge pulls the cursor inside it when it lies outside.
			FLeftSection = XU2I(Value);
			if(FCursorXPos < FLeftSection)
				FCursorXPos = FLeftSection;
		}
		protected internal double GetRightSection()
		{
			double result = default(double);
			result = XI2U(FRightSection);
			return result;
		}
		protected internal void SetRightSection(double Value)
		{
			FRightSection = XU2I(Value);
			if(FCursorXPos > FRightSection)
				FCursorXPos = FRightSection;
		}
		protected internal double GetTopSection()
		{
			double result = default(double);
			result = YI2U(FTopSection);
			return result;
		}
		protected internal void SetTopSection(double Value)
		{
			FTopSection = YU2I(Value);
			if(FCursorYPos < FTopSection)
				FCursorYPos = FTopSection;
		}
		protected internal double GetBottomSection()
		{
			double result = default(double);
			result = YI2U(FBottomSection);
			return result;
		}
		protected internal void SetBottomSection(double Value)
		{
			FBottomSection = YU2I(Value);
			if(FCursorYPos > FBottomSection)
				FCursorYPos = FBottomSection;
		}
		protected internal void SetStatusText(Elrevia.Vcl.TStrings Value)
		{
			// Copies the lines into the owned list rather than keeping Value.
			FStatusText.Assign(Value);
		}
		protected internal void SetMacroData(Elrevia.Vcl.TStrings Value)
		{
			FMacroData.Assign(Value);
		}
		/// <summary>
		/// Zero or negative values are ignored, which keeps the 1 / LinesPerInch division in
		/// ResetLineHeight defined.
		/// </summary>
		protected internal void SetLinesPerInch(int Value)
		{
			if(Value > 0)
			{
				FLinesPerInch = Value;
				ResetLineHeight();
			}
		}
		/// <summary>
		/// Sets the factor that turns inches into user units: 1, 25.4, 2.54 or 72. For unUser there
		/// is no case, so the current factor stays.
		/// </summary>
		protected internal void SetUnits(TPrintUnits Value)
		{
			FUnits = Value;
			switch(FUnits)
			{
				case TPrintUnits.unInch:
					FUnitsFactor = 1d;
					break;
				case TPrintUnits.unMM:
					FUnitsFactor = 25.4;
					break;
				case TPrintUnits.unCM:
					FUnitsFactor = 2.54;
					break;
				case TPrintUnits.unPoint:
					FUnitsFactor = 72d;
					break;
			}
		}
		/// <summary>
		/// Non-positive values are ignored. An exact match with a standard factor selects that
		/// unit; any other value becomes unUser, so 25.4000001 counts as a user unit.
		/// </summary>
		protected internal void SetUnitsFactor(double Value)
		{
			double[] FactorArr = new double[4];
			if(Value > 0.0)
			{
				FUnitsFactor = Value;
				FactorArr[0] = 1d;
				FactorArr[1] = 25.4;
				FactorArr[2] = 2.54;
				FactorArr[3] = 72d;
				if(FUnitsFactor == FactorArr[0])
					FUnits = TPrintUnits.unInch;
				else if(FUnitsFactor == FactorArr[1])
					FUnits = TPrintUnits.unMM;
				else if(FUnitsFactor == FactorArr[2])
					FUnits = TPrintUnits.unCM;
				else if(FUnitsFactor == FactorArr[3])
					FUnits = TPrintUnits.unPoint;
				else
					FUnits = TPrintUnits.unUser;
			}
		}
		protected internal double GetLeftMargin()
		{
			double result = default(double);
			result = FLeftMarginWidth;
			return result;
		}
		/// <summary>
		/// Keeps the margin both in inches (FLeftMargin) and as entered (FLeftMarginWidth), and
		/// moves SectionLeft to it, which also clamps the cursor.
		/// </summary>
		protected internal void SetLeftMargin(double Value)
		{
			FLeftMargin = XU2I(Value);
			SectionLeft = XI2U(FLeftMargin);
			FLeftMarginWidth = Value;
		}
		protected internal double GetRightMargin()
		{
			double result = default(double);
			result = FRightMarginWidth;
			return result;
		}
		/// <summary>
		/// The right margin is stored as a distance from the left page edge: full page width in
		/// inches minus the margin. A 10-inch printable width at 600 dpi (6000 px) plus 0.25 + 0.25
		/// in waste is 10.5 in; a 1-inch margin puts the edge at 9.5 in.
		/// </summary>
		protected internal void SetRightMargin(double Value)
		{
			if(NoPrinters())
				FRightMargin = XU2I(FNoPrinterPageWidth - Value);
			else
				FRightMargin = ((double)LocalDevice.PageWidth / (double)FXDPI) + FLeftWaste + FRightWaste - XU2I(Value);
			SectionRight = XI2U(FRightMargin);
			FRightMarginWidth = Value;
		}
		protected internal double GetTopMargin()
		{
			double result = default(double);
			result = FTopMarginWidth;
			return result;
		}
		protected internal void SetTopMargin(double Value)
		{
			FTopMargin = YU2I(Value);
			SectionTop = YI2U(FTopMargin);
			FTopMarginWidth = Value;
		}
		protected internal double GetBottomMargin()
		{
			double result = default(double);
			result = FBottomMarginWidth;
			return result;
		}
		protected internal void SetBottomMargin(double Value)
		{
			// As with the right margin, the bottom edge is measured from the top of the full page;
			// without a printer the stored no-printer height is used.
			if(NoPrinters())
				FBottomMargin = YU2I(FNoPrinterPageHeight - Value);
			else
				FBottomMargin = ((double)LocalDevice.PageHeight / (double)FYDPI) + FTopWaste + FBottomWaste - YU2I(Value);
			SectionBottom = YI2U(FBottomMargin);
			FBottomMarginWidth = Value;
		}
		/// <summary>
		/// Clamps the shade to 0..100.
		/// </summary>
		protected internal void SetTabShade(int Value)
		{
			if(Value >= 100)
				FTabShade = 100;
			else if(Value <= 0)
				FTabShade = 0;
			else
				FTabShade = Value;
		}
		/// <summary>
		/// The device copy count is set only with a usable printer and a positive value; FCopies
		/// always takes the value. Raises if a job is running.
		/// </summary>
		protected internal void SetCopies(int Value)
		{
			CheckNotPrinting();
			if(NoPrinters() == false && (Value > 0))
				LocalDevice.Copies = Value;
			FCopies = Value;
		}
		/// <summary>
		/// The new orientation is only pending while printing; SetOrientationActive applies it at
		/// the next NewPage.
		/// </summary>
		protected internal virtual void SetOrientation(TOrientation Value)
		{
			FNewOrientation = Value;
			if(Printing == false)
				SetOrientationActive();
		}
		/// <summary>
		/// Applies the pending orientation. With a printer, a non-default value is sent to the
		/// device and DPI and waste are reloaded. Without one, the stored page sizes are swapped
		/// when switching to or from landscape, so 8.5 x 11 becomes 11 x 8.5.
		/// </summary>
		protected internal void SetOrientationActive()
		{
			double I;
			if(NoPrinters() == false)
			{
				if(FNewOrientation != TOrientation.poDefault)
				{
					LocalDevice.Orientation = FNewOrientation;
					InitPrinter();
				}
			}
			else if(FNewOrientation != FOrientation)
			{
				if((FOrientation == TOrientation.poLandScape) || (FNewOrientation == TOrientation.poLandScape))
				{
					I = NoPrinterPageWidth;
					NoPrinterPageWidth = NoPrinterPageHeight;
					NoPrinterPageHeight = I;
				}
			}
			FOrientation = FNewOrientation;
		}
		/// <summary>
		/// Column geometry in user units: FColumnWidth includes the gap to the next column, so the
		/// usable end and width subtract FColumnBetween.
		/// </summary>
		protected internal double GetColumnStart()
		{
			double result = default(double);
			result = XI2U(LineStartPos());
			return result;
		}
		protected internal double GetColumnEnd()
		{
			double result = default(double);
			result = XI2U(LineStartPos() + FColumnWidth - FColumnBetween);
			return result;
		}
		protected internal double GetColumnWidth()
		{
			double result = default(double);
			result = XI2U(FColumnWidth - FColumnBetween);
			return result;
		}
		/// <summary>
		/// Takes effect only when a printer is usable; then it raises if a job is running and
		/// passes the name to the device.
		/// </summary>
		protected internal void SetOutputName(string Value)
		{
			if(NoPrinters() == false)
			{
				CheckNotPrinting();
				FOutputName = Value;
				if(RPDev() != null)
					RPDev().OutputFile = Value;
			}
		}
		protected internal Elrevia.Vcl.TStrings GetBins()
		{
			Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
			result = LocalDevice.Bins;
			return result;
		}
		protected internal Elrevia.Vcl.TStrings GetPapers()
		{
			Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
			result = LocalDevice.Papers;
			return result;
		}
		protected internal Elrevia.Vcl.TStrings GetFonts()
		{
			Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
			result = LocalDevice.Fonts;
			return result;
		}
		protected internal Elrevia.Vcl.TStrings GetPrinters()
		{
			Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
			result = LocalDevice.Printers;
			return result;
		}
		protected internal int GetMaxCopies()
		{
			int result = default(int);
			result = LocalDevice.MaxCopies;
			return result;
		}
		protected internal TDuplex GetDuplex()
		{
			TDuplex result = default(TDuplex);
			result = LocalDevice.Duplex;
			return result;
		}
		protected internal void SetDuplex(TDuplex Value)
		{
			LocalDevice.Duplex = Value;
		}
		protected internal bool GetCollate()
		{
			bool result = default(bool);
			result = LocalDevice.Collate;
			return result;
		}
		protected internal void SetCollate(bool Value)
		{
			LocalDevice.Collate = Value;
		}
		protected internal int GetRelativePage()
		{
			int result = default(int);
			result = CurrentPage + PageNumOffset;
			return result;
		}
		/// <summary>
		/// Falls back to the global device when no local device is assigned.
		/// </summary>
		protected internal TRPBaseDevice GetLocalDevice()
		{
			TRPBaseDevice result = default(TRPBaseDevice);
			if(FLocalDevice != null)
				result = FLocalDevice;
			else
				result = GlobalDevice();
			return result;
		}
		protected internal void ProcessMessages()
		{
			// Skipped when Threaded, so the UI message pump is not run from a worker thread.
			if(Threaded == false)
				Elrevia.Vcl.Units.Forms.Application.ProcessMessages();
		}
		/// <summary>
		/// Stores the link and calls the virtual WriteHyperlink.
		/// </summary>
		protected internal void SetHyperlink(string Value)
		{
			FHyperLink = Value;
			WriteHyperlink();
		}
		protected internal string Hyperlink
		{
			get
			{
				string result = default(string);
				result = FHyperLink;
				return result;
			}
			set { SetHyperlink(value); }
		}
		public TSaveFont GetBaseFont()
		{
			TSaveFont result = default(TSaveFont);
			result = BaseFont;
			return result;
		}
		/// <summary>
		/// Applies a saved font. DisableFontChange stops FontOnChange from updating BaseFont during
		/// the canvas font writes; it is cleared before the attributes that exist only in BaseFont,
		/// and a final FontOnChange syncs everything. Font.Height is in inches, so it is turned
		/// into units for the FontHeight setter.
		/// </summary>
		public void SetBaseFont(ref TSaveFont Font)
		{
			DisableFontChange = true;
			FontName = ShortStringToString(Font.Name);
			FontColor = Font.Color;
			FontPitch = Font.Pitch;
			FontCharset = (byte)Font.CharSet;
			FontHeight = YI2U(Font.Height);
			Bold = Font.Bold;
			Underline = Font.Underline;
			Italic = Font.Italic;
			Strikeout = Font.Strikeout;
			DisableFontChange = false;
			Subscript = Font.Subscript;
			Superscript = Font.Superscript;
			FontRotation = Font.Rotation;
			FontAlign = Font.Align;
			BaseFontChanged = true;
			FontOnChange(this);
		}
		public void SelectCanvasFont()
		{
			// Reselects the saved canvas font into the device context and sets its text colour
			// from the canvas font.
			Elrevia.Vcl.Units.Windows.SelectObject(Canvas.Handle ,SaveCanvasFont);
			Elrevia.Vcl.Units.Windows.SetTextColor(Canvas.Handle ,(uint)Elrevia.Vcl.Units.Graphics.ColorToRGB(Canvas.Font.Color));
		}
		/// <summary>
		/// Left edge of the current column in inches: left section + (column - 1) * column width.
		/// With 1 in and 3.25 in columns, column 2 starts at 4.25 in.
		/// </summary>
		public double LineStartPos()
		{
			double result = default(double);
			result = FLeftSection + ((ColumnNum - 1) * FColumnWidth);
			return result;
		}
		public void AddReportEvent(TReportEventType ReportEventType,Elrevia.Vcl.TNotifyEvent ReportEvent)
		{
		}
		public void RemoveReportEvent(TReportEventType ReportEventType,Elrevia.Vcl.TNotifyEvent ReportEvent)
		{
			// Removes a handler from the begin-page or end-page list; other event types are
			// ignored.
			switch(ReportEventType)
			{
				case TReportEventType.reBeginPage:
					RemoveEventFromList(ReportEvent ,BeginPageList);
					break;
				case TReportEventType.reEndPage:
					RemoveEventFromList(ReportEvent ,EndPageList);
					break;
			}
		}
		public virtual Elrevia.Vcl.TSize GetTextExtent(string Value)
		{
			Elrevia.Vcl.TSize result = default(Elrevia.Vcl.TSize);
			result.cx = 0;
			result.cy = 0;
			// Empty text is not measured and gives 0 by 0.
			if(CompareStrings(Value ,"") != 0)
			{
				result = Canvas.TextExtent(Value);
			}
			return result;
		}
		/// <summary>
		/// Keeps the graphic's aspect ratio: a 200 x 100 graphic drawn 1 unit high is 2 units wide.
		/// </summary>
		public double CalcGraphicWidth(double Height,Elrevia.Vcl.TGraphic Graphic)
		{
			double result = default(double);
			result = Graphic.Width * Height / Graphic.Height;
			return result;
		}
		public double CalcGraphicHeight(double Width,Elrevia.Vcl.TGraphic Graphic)
		{
			double result = default(double);
			result = Graphic.Height * Width / Graphic.Width;
			return result;
		}
		/// <summary>
		/// Printers count as present only with a local device and a device whose InvalidPrinter is
		/// false; with no device it is true, otherwise the device decides.
		/// </summary>
		public bool NoPrinters()
		{
			bool result = default(bool);
			if(((FLocalDevice != null) && (RPDev() != null) && (RPDev().InvalidPrinter() == false)))
				result = false;
			else if(RPDev() == null)
				result = true;
			else
				result = RPDev().InvalidPrinter();
			return result;
		}
		/// <summary>
		/// Copies a VCL font into the report font. Canvas font events are held off while the canvas
		/// font is rewritten and one FontOnChange syncs BaseFont at the end; subscript, superscript
		/// and rotation are reset since a VCL font carries none.
		/// </summary>
		public void AssignFont(Elrevia.Vcl.TFont Font)
		{
			DisableFontChange = true;
			FontName = Font.Name;
			FontColor = Font.Color;
			FontPitch = Font.Pitch;
			FontCharset = (byte)((int)Font.Charset);
			FontSize = Font.Size;
			Bold = (Font.Style & TFontStyles.fsBold) != 0;
			Underline = (Font.Style & TFontStyles.fsUnderline) != 0;
			Italic = (Font.Style & TFontStyles.fsItalic) != 0;
			Strikeout = (Font.Style & TFontStyles.fsStrikeOut) != 0;
			DisableFontChange = false;
			Subscript = false;
			Superscript = false;
			FontRotation = 0;
			BaseFontChanged = true;
			FontOnChange(this);
		}
		public virtual void UnregisterGraphic(int Index)
		{
		}
		public virtual void RegisterGraphic(int Index)
		{
		}
		public virtual void ReuseGraphic(int Index)
		{
		}
		/// <summary>
		/// Inches to device pixels: add the origin, apply scale and zoom, subtract the left waste,
		/// multiply by DPI and add AddX. With factor 1, origin 0, waste 0.25 in and 600 dpi, 1 in
		/// gives (1 - 0.25) * 600 = 450 plus AddX.
		/// </summary>
		public int XI2D(double Pos)
		{
			int result = default(int);
			result = (int)(Math.Round(((Pos + FOriginX) * (FScaleX * FZoom / 10000f) - FLeftWaste) * XDPI) + AddX);
			return result;
		}
		public int YI2D(double Pos)
		{
			int result = default(int);
			result = (int)(Math.Round(((Pos + FOriginY) * (FScaleY * FZoom / 10000f) - FTopWaste) * YDPI) + AddY);
			return result;
		}
		public int XU2D(double Pos)
		{
			int result = default(int);
			result = XI2D(XU2I(Pos));
			return result;
		}
		public int YU2D(double Pos)
		{
			int result = default(int);
			result = YI2D(YU2I(Pos));
			return result;
		}
		public double XD2I(int Pos)
		{
			double result = default(double);
			// Inverse of XI2D: with the numbers above, pixel 450 gives 450 / 600 + 0.25 = 1 in,
			// minus the origin.
			result = (((double)(Pos - AddX) / (double)FXDPI + FLeftWaste) * (10000f / (FScaleX * FZoom))) - FOriginX;
			return result;
		}
		public double YD2I(int Pos)
		{
			double result = default(double);
			result = (((double)(Pos - AddY) / (double)FYDPI + FTopWaste) * (10000f / (FScaleY * FZoom))) - FOriginY;
			return result;
		}
		public double XD2U(int Pos)
		{
			double result = default(double);
			result = XI2U(XD2I(Pos));
			return result;
		}
		public double YD2U(int Pos)
		{
			double result = default(double);
			result = YI2U(YD2I(Pos));
			return result;
		}
		public double XI2U(double Pos)
		{
			double result = default(double);
			// Internal positions are inches, so user units are inches times the factor: 2 in is
			// 50.8 with unMM.
			result = Pos * FUnitsFactor;
			return result;
		}
		public double YI2U(double Pos)
		{
			double result = default(double);
			result = Pos * FUnitsFactor;
			return result;
		}
		public double XU2I(double Pos)
		{
			double result = default(double);
			result = Pos / FUnitsFactor;
			return result;
		}
		public double YU2I(double Pos)
		{
			double result = default(double);
			result = Pos / FUnitsFactor;
			return result;
		}
		/// <summary>
		/// Releases everything the report owns once, guarded by Disposed_. This covers saved
		/// positions, fonts, line lists, the position, tab and font stacks (popped until Pop
		/// returns false), BaseFont, tab lists and string lists. A job still running on a usable
		/// printer is aborted at the device before base disposal.
		/// </summary>
		public virtual void Dispose()
		{
			if(Disposed_ == false)
			{
				ClearPosArrList();
				ClearFontArrList();
				ClearFontList();
				ClearLineLists();
				FreeEventList(EndPageList);
				FreeEventList(BeginPageList);
				while(PopPos());
				while(PopTabs());
				while(PopFont());
				if(BaseFont != null)
				{
					var obj = (object)(BaseFont);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					BaseFont = obj as TSaveFont;
				}
				ClearAllTabs();
				if(FStatusText != null)
				{
					var obj = (object)(FStatusText);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					FStatusText = obj as Elrevia.Vcl.TStrings;
				}
				if(FMacroData != null)
				{
					var obj = (object)(FMacroData);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					FMacroData = obj as Elrevia.Vcl.TStrings;
				}
				FDevice = null;
				FDriver = null;
				FPort = null;
				if((NoPrinters() == false) && LocalDevice.Printing)
					LocalDevice.Abort();
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Runs a job. OnPrint takes precedence; with only OnPrintPage, the handler is called while
		/// it returns true and the job is not aborted, with NewPage between calls; with neither
		/// handler, the virtual PrintEvent is still called. Finish runs in finally, so it also runs
		/// after an abort exception.
		/// </summary>
		public virtual void Execute()
		{
			try
			{
				SetOrientationActive();
				Start();
				if(FOnPrint != null)
					PrintEvent();
				else if(FOnPrintPage != null)
				{
					while(PrintPageEvent() && !Aborted)
						NewPage();
				}
				else
					PrintEvent();
			}
			finally
			{
				Finish();
			}
		}
		/// <summary>
		/// Starts the next page: applies a pending orientation, advances the counter and status,
		/// and decides whether this page is output. It then resets origin, tabs, sections and the
		/// cursor.
		/// </summary>
		public virtual void NewPage()
		{
			SetOrientationActive();
			CheckPrinting();
			FCurrentPage++;
			UpdateStatus();
			// A page outside FirstPage..LastPage or Selection, or any page after Abort, is marked
			// invalid; methods such as Tab check OutputInvalid and skip their drawing.
			this.FPageInvalid = ((PageInRange(FCurrentPage) == false) || (FAborted)) ? true : false;
			OriginX = 0;
			OriginY = 0;
			ResetTabs();
			// Right and bottom margins are recomputed from their stored widths because the
			// orientation applied above may have changed the page size.
			SetBottomMargin(FBottomMarginWidth);
			SetRightMargin(FRightMarginWidth);
			ResetSection();
			Home();
		}
		public virtual void NewPara()
		{
		}
		/// <summary>
		/// Marks the current page as not output and takes back its number once; a second call on
		/// the same page changes nothing.
		/// </summary>
		public virtual void AbortPage()
		{
			CheckPrinting();
			if(FPageInvalid == false)
			{
				FPageInvalid = true;
				FCurrentPage--;
			}
		}
		/// <summary>
		/// Shows the device print dialog filled from the current copies, collate and page range
		/// (LastPage also serves as the highest page). It then copies back collate, copies and
		/// range. Choosing all pages sets the range to 1..9999. Returns false with no device.
		/// </summary>
		public bool ShowPrintDialog()
		{
			bool result = default(bool);
			if(RPDev() == null)
				result = false;
			else
			{
				TPrintDialogRec MyRec = default(TPrintDialogRec);
				MyRec.Collate = LocalDevice.Collate;
				MyRec.Copies = LocalDevice.Copies;
				MyRec.FromPage = FirstPage;
				MyRec.ToPage = LastPage;
				MyRec.MinPage = 1;
				MyRec.MaxPage = LastPage;
				MyRec.Options = Elrevia.Vcl.TPrintDialogOptions.poWarning;
				MyRec.PrintToFile = false;
				MyRec.PrintRange = TPrintRange.prAllPages;
				result = RPDev().PrintDialog(ref MyRec);
				LocalDevice.Collate = MyRec.Collate;
				SetCopies(MyRec.Copies);
				if(MyRec.PrintRange == TPrintRange.prPageNums)
				{
					FirstPage = MyRec.FromPage;
					LastPage = MyRec.ToPage;
				}
				else if(MyRec.PrintRange == TPrintRange.prAllPages)
				{
					FirstPage = 1;
					LastPage = 9999;
				}
			}
			return result;
		}
		public bool ShowPrinterSetupDialog()
		{
			bool result = default(bool);
			if(RPDev() == null)
				result = false;
			else
				result = RPDev().PrinterSetupDialog();
			return result;
		}
		/// <summary>
		/// Only sets flags; the next CheckPrinting raises the abort exception and NewPage marks
		/// later pages invalid.
		/// </summary>
		public void Abort()
		{
			FAborted = true;
			FPageInvalid = true;
		}
		/// <summary>
		/// Builds the status label caption from StatusFormat. %0 to %9 insert that StatusText line
		/// if it exists, %C and %S the pass counters, %D, %R and %T the device, driver and port
		/// names, %F, %L and %P page numbers, %N a carriage return, and %% a literal percent. An
		/// unknown letter inserts an error token. For "Page %P" on page 3 the caption becomes "Page
		/// 3".
		/// </summary>
		public void UpdateStatus()
		{
			CaptionInfo TmpValue = default(CaptionInfo);
			if(FStatusLabel != null)
			{
				TmpValue.NewCaption = FStatusFormat;
				TmpValue.I1 = Pos("%" ,TmpValue.NewCaption);
				// Scanning stops before the last character, so a lone % at the very end is left as
				// it is.
				while(TmpValue.I1 > 0 && TmpValue.I1 < (TmpValue.NewCaption?.Length ?? 0))
				{
					if(TmpValue.NewCaption[TmpValue.I1 - 1] == '%')
					{
						char DelChar = Elrevia.Delphi.Units.System.UpCase(TmpValue.NewCaption[TmpValue.I1 + 1 - 1]);
						Delete(ref TmpValue.NewCaption ,TmpValue.I1 ,2);
						if(DelChar != '%')
						{
							if((DelChar >= '0') && (DelChar < 0x3A))
							{
								// A digit with no matching StatusText line simply removes the
								// token.
								if(FStatusText.Count > DelChar - 48)
									InsertCaptionText(ref TmpValue ,FStatusText.get_Strings(DelChar - 48));
							}
							else
							{
								switch(DelChar)
								{
									case 'C':
										InsertCaptionText(ref TmpValue ,IntToStr(CurrentPass));
										break;
									case 'D':
										InsertCaptionText(ref TmpValue ,GetDeviceName());
										break;
									case 'F':
										InsertCaptionText(ref TmpValue ,IntToStr(FFirstPage));
										break;
									case 'L':
										InsertCaptionText(ref TmpValue ,IntToStr(FLastPage));
										break;
									case 'N':
										InsertCaptionText(ref TmpValue ,"\r");
										break;
									case 'P':
										InsertCaptionText(ref TmpValue ,IntToStr(FCurrentPage));
										break;
									case 'R':
										InsertCaptionText(ref TmpValue ,GetDriverName());
										break;
									case 'S':
										InsertCaptionText(ref TmpValue ,IntToStr(TotalPasses));
										break;
									case 'T':
										InsertCaptionText(ref TmpValue ,GetPort());
										break;
									default:
										InsertCaptionText(ref TmpValue ,"<ERROR-%" + CharToString(DelChar) + ">");
										break;
								}
							}
						}
						else
							InsertCaptionText(ref TmpValue ,"%");
					}
					TmpValue.I1 = TmpValue.I1 + 1;
				}
				// The message pump runs after the caption change, unless Threaded, so the label
				// can repaint during the job.
				FStatusLabel.Caption = TmpValue.NewCaption;
				ProcessMessages();
			}
		}
		public void Reset()
		{
			SetBrush(Elrevia.Vcl.TColor.clBlack ,Elrevia.Vcl.TBrushStyle.bsClear ,null);
			SetPen(Elrevia.Vcl.TColor.clBlack ,Elrevia.Vcl.TPenStyle.psSolid ,1 ,Elrevia.Vcl.TPenMode.pmCopy);
			OriginX = 0;
			OriginY = 0;
			ClearColumns();
			ClearTabs();
			ResetSection();
			Home();
			TabJustify = TTabJustify.tjNone;
		}
		/// <summary>
		/// Sections are the working area; margins are their resting values, and this copies the
		/// margins back.
		/// </summary>
		public void ResetSection()
		{
			FLeftSection = FLeftMargin;
			FRightSection = FRightMargin;
			FTopSection = FTopMargin;
			FBottomSection = FBottomMargin;
		}
		/// <summary>
		/// Reloads the device and reassigns every margin from its stored width, so right and bottom
		/// edges follow a changed page size. Raises if a job is running.
		/// </summary>
		public void ResetPrinter()
		{
			CheckNotPrinting();
			InitPrinter();
			MarginLeft = FLeftMarginWidth;
			MarginRight = FRightMarginWidth;
			MarginTop = FTopMarginWidth;
			MarginBottom = FBottomMarginWidth;
			ResetSection();
		}
		/// <summary>
		/// Without a printer, only non-zero sizes replace the stored page size and the call reports
		/// success. With a printer the size goes to the device in tenths of a millimetre (inches *
		/// 254, so 8.5 in is 2159) and DPI and waste are reloaded.
		/// </summary>
		public bool SetPaperSize(int Size,double Width,double Height)
		{
			bool result = default(bool);
			CheckNotPrinting();
			if(NoPrinters())
			{
				if((Width != 0) && (Height != 0))
				{
					FNoPrinterPageWidth = Width;
					FNoPrinterPageHeight = Height;
				}
				result = true;
			}
			else
			{
				result = LocalDevice.SetPaperSize(Size ,(int)Math.Round(XU2I(Width) * 254f) ,(int)Math.Round(YU2I(Height) * 254f));
				InitPrinter();
			}
			return result;
		}
		public void ReleasePrinter()
		{
			// With a printer present these only require that no job is running.
			if(NoPrinters() == false)
				CheckNotPrinting();
		}
		public void RecoverPrinter()
		{
			if(NoPrinters() == false)
				CheckNotPrinting();
		}
		public virtual bool SelectBin(string BinName)
		{
			bool result = default(bool);
			result = LocalDevice.SelectBin(BinName ,false);
			return result;
		}
		public bool SelectPaper(string PaperName)
		{
			bool result = default(bool);
			CheckNotPrinting();
			result = LocalDevice.SelectPaper(PaperName ,false);
			return result;
		}
		/// <summary>
		/// Tries SelectPrinter with true first and with false if that fails; false with no device.
		/// Raises if a job is running.
		/// </summary>
		public bool SelectPrinter(string PrinterName)
		{
			bool result = default(bool);
			CheckNotPrinting();
			if(RPDev() == null)
				result = false;
			else
			{
				result = RPDev().SelectPrinter(PrinterName ,true);
				if(!result)
					result = RPDev().SelectPrinter(PrinterName ,false);
			}
			return result;
		}
		public bool SupportBin(int BinNum)
		{
			bool result = default(bool);
			result = LocalDevice.SupportBin(BinNum);
			return result;
		}
		public bool SupportPaper(int PaperNum)
		{
			bool result = default(bool);
			result = LocalDevice.SupportPaper(PaperNum);
			return result;
		}
		public bool SupportOrientation()
		{
			bool result = default(bool);
			result = LocalDevice.SupportOrientation();
			return result;
		}
		public bool SupportDuplex()
		{
			bool result = default(bool);
			result = LocalDevice.SupportDuplex();
			return result;
		}
		public bool SupportCollate()
		{
			bool result = default(bool);
			result = LocalDevice.SupportCollate();
			return result;
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings Bins
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = GetBins();
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings Papers
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = GetPapers();
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings Fonts
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = GetFonts();
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings Printers
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = GetPrinters();
				return result;
			}
		}
		[Browsable(false)]
		public int MaxCopies
		{
			get
			{
				int result = default(int);
				result = GetMaxCopies();
				return result;
			}
		}
		[Browsable(false)]
		public TDuplex Duplex
		{
			get
			{
				TDuplex result = default(TDuplex);
				result = GetDuplex();
				return result;
			}
			set { SetDuplex(value); }
		}
		[Browsable(false)]
		public bool Collate
		{
			get
			{
				bool result = default(bool);
				result = GetCollate();
				return result;
			}
			set { SetCollate(value); }
		}
		[Browsable(false)]
		public TDateTime ReportDateTime
		{
			get
			{
				TDateTime result = default(TDateTime);
				result = FReportDateTime;
				return result;
			}
			set { FReportDateTime = value; }
		}
		[Browsable(false)]
		public TFrameMode FrameMode
		{
			get
			{
				TFrameMode result = default(TFrameMode);
				result = FFrameMode;
				return result;
			}
			set { SetFrameMode(value); }
		}
		[Browsable(false)]
		public TRPBaseDevice LocalDevice
		{
			get
			{
				TRPBaseDevice result = default(TRPBaseDevice);
				result = GetLocalDevice();
				return result;
			}
			set { FLocalDevice = value; }
		}
		[Browsable(false)]
		public int JobPages
		{
			get
			{
				int result = default(int);
				result = FJobPages;
				return result;
			}
		}
		public void Cr()
		{
			// Returns the cursor to the start of the current column without changing the line.
			FCursorXPos = LineStartPos();
		}
		public void Lf()
		{
			// Line metrics are refreshed before the baseline moves down one line height.
			ResetLineHeight();
			FLineNum++;
			FCursorYPos = FCursorYPos + FLineHeight;
		}
		/// <summary>
		/// Refreshes ascent, descent and line height from the font, but only while printing.
		/// lhmLinesPerInch gives 1 / LinesPerInch (6 gives 0.1667 in); lhmFont gives Size / 60 in,
		/// so 12 pt gives 0.2 in, 1.2 times the font size. lhmUser keeps the set value.
		/// </summary>
		public virtual void ResetLineHeight()
		{
			if(Printing)
			{
				UpdateFont();
				FAscentHeight = BaseFont.Ascent;
				FDescentHeight = BaseFont.Descent;
				switch(LineHeightMethod)
				{
					case TLineHeightMethod.lhmLinesPerInch:
						FLineHeight = 1d / FLinesPerInch;
						break;
					case TLineHeightMethod.lhmFont:
						FLineHeight = BaseFont.Size / 60f;
						break;
				}
			}
		}
		public void AdjustLine()
		{
			// Writing LineTop back to itself re-derives the baseline with the current metrics, so
			// the top of the line stays put after a font change.
			if(Printing)
				LineTop = LineTop;
		}
		public void CrLf()
		{
			NewLine();
		}
		public void NewLine()
		{
			SoftLine();
			NewPara();
		}
		public void SoftLine()
		{
			if(ColumnNum < Columns && (LinesLeft() <= 1))
			{
				LineNum = 1;
				ColumnNum = ColumnNum + 1;
				NewColumnEvent();
			}
			else
			{
				Cr();
				Lf();
			}
			ResetTabs();
			if(LineBottom >= SectionBottom)
				EndOfSectionEvent();
		}
		/// <summary>
		/// Goes to the next column, or to a new page when on the last column.
		/// </summary>
		public void NewColumn()
		{
			if(ColumnNum < Columns)
			{
				LineNum = 1;
				ColumnNum = ColumnNum + 1;
				NewColumnEvent();
			}
			else
				NewPage();
		}
		public void GotoHeader()
		{
			ResetLineHeight();
			FCursorXPos = LineStartPos();
			FCursorYPos = FTopSection + (FLineHeight - FDescentHeight);
		}
		public void GotoFooter()
		{
			ResetLineHeight();
			FCursorXPos = LineStartPos();
			// Baseline placed so the font bottom sits exactly on the section bottom.
			FCursorYPos = FBottomSection - FDescentHeight;
		}
		public void GotoXY(double NewXPos,double NewYPos)
		{
			XPos = NewXPos;
			YPos = NewYPos;
		}
		public void Home()
		{
			ColumnNum = 1;
			LineNum = 1;
		}
		public void SetTopOfPage()
		{
			FTopSection = YU2I(FontBottom);
			LineNum = 0;
		}
		/// <summary>
		/// Counts whole lines that still fit, including the current one: bottom 10 in, font bottom
		/// 9.5 in and height 0.2 in give trunc(2.5) + 1 = 3. Once the font bottom is past the
		/// section bottom the result is 0.
		/// </summary>
		public int LinesLeft()
		{
			int result = default(int);
			if((YU2I(FontBottom) > FBottomSection))
				result = 0;
			else
				result = (int)(Trunc((FBottomSection - YU2I(FontBottom)) / FLineHeight) + 1);
			return result;
		}
		/// <summary>
		/// Adds the full lines of the columns after the current one to LinesLeft; with 2 columns
		/// left of 40 lines each, 80 more.
		/// </summary>
		public int ColumnLinesLeft()
		{
			int result = default(int);
			if((YU2I(FontBottom) > FBottomSection) && (ColumnNum >= Columns))
				result = 0;
			else
			{
				result = LinesLeft();
				if(ColumnNum < Columns)
					result += (int)(Trunc((FBottomSection - FTopSection) / FLineHeight) * (Columns - ColumnNum));
			}
			return result;
		}
		/// <summary>
		/// Restores the most recent PushPos position and frees it; the stack itself is freed when
		/// it empties, so a null PosStack means empty and the call returns false.
		/// </summary>
		public bool PopPos()
		{
			bool result = default(bool);
			if(PosStack != null)
			{
				TPosition MyPosition = PosStack.get_Items(PosStack.Count - 1) as TPosition;
				FCursorXPos = MyPosition.X;
				FCursorYPos = MyPosition.Y;
				if(MyPosition != null)
				{
					var obj = (object)(MyPosition);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					MyPosition = obj as TPosition;
				}
				PosStack.Delete(PosStack.Count - 1);
				if(PosStack.Count < 1)
				{
					if(PosStack != null)
					{
						var obj = (object)(PosStack);
						Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
						PosStack = obj as Elrevia.Vcl.TList;
					}
				}
				result = true;
			}
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Saves the cursor on a stack created on demand; always returns true.
		/// </summary>
		public bool PushPos()
		{
			bool result = default(bool);
			TPosition MyPosition = new TPosition();
			MyPosition.X = FCursorXPos;
			MyPosition.Y = FCursorYPos;
			if(PosStack == null)
				PosStack = new Elrevia.Vcl.TList();
			PosStack.Add(MyPosition);
			result = true;
			return result;
		}
		/// <summary>
		/// Slots run from 1 to 10 and are filled by SavePos; other indexes return false.
		/// </summary>
		public bool RestorePos(int Index)
		{
			bool result = default(bool);
			if((Index >= 1) && (Index <= 10))
			{
				FCursorXPos = SavePosArr[Index - 1].X;
				FCursorYPos = SavePosArr[Index - 1].Y;
				result = true;
			}
			else
				result = false;
			return result;
		}
		public bool SavePos(int Index)
		{
			TPosition MyPosition;
			bool result = default(bool);
			if((Index >= 1) && (Index <= 10))
			{
				// A slot's earlier position is freed before it is replaced.
				if(SavePosArr[Index - 1] != null)
					SavePosArr[Index - 1].Free();
				MyPosition = new TPosition();
				MyPosition.X = FCursorXPos;
				MyPosition.Y = FCursorYPos;
				SavePosArr[Index - 1] = MyPosition;
				result = true;
			}
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Frees the current tab list and replaces it with the most recently pushed copy, making
		/// its first tab the current one. The stack is freed when it empties, and false means
		/// nothing was pushed.
		/// </summary>
		public bool PopTabs()
		{
			bool result = default(bool);
			if(TabsStack != null)
			{
				ReleaseTabs(ref CurrentTabList);
				ResetTabs();
				CurrentTabList = TabsStack.get_Items(TabsStack.Count - 1) as TTabList;
				CurrentTab = CurrentTabList.get_Items(0) as TTab;
				TabsStack.Delete(TabsStack.Count - 1);
				if(TabsStack.Count <= 0)
				{
					if(TabsStack != null)
					{
						var obj = (object)(TabsStack);
						Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
						TabsStack = obj as Elrevia.Vcl.TList;
					}
				}
				result = true;
			}
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Pushes a copy of the tab list, so later SetTab calls do not change it; false when no
		/// tabs are set.
		/// </summary>
		public bool PushTabs()
		{
			TTabList MyTabList;
			bool result = default(bool);
			if(CurrentTabList == null)
				result = false;
			else
			{
				if(TabsStack == null)
					TabsStack = new Elrevia.Vcl.TList();
				MyTabList = new TTabList();
				MyTabList.Assign(CurrentTabList);
				TabsStack.Add(MyTabList);
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Replaces the current tabs with a copy of slot Index (1..10), leaving the slot intact for
		/// later restores; false for an empty or invalid slot.
		/// </summary>
		public bool RestoreTabs(int Index)
		{
			bool result = false;
			if((Index >= 1) && (Index <= 10) && (SaveTabsArr[Index - 1] != null))
			{
				ReleaseTabs(ref CurrentTabList);
				CurrentTabList = new TTabList();
				CurrentTabList.Assign(SaveTabsArr[Index - 1]);
				ResetTabs();
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Stores a copy of the current tabs in slot Index (1..10), freeing what the slot held.
		/// </summary>
		public bool SaveTabs(int Index)
		{
			TTabList MyTabList;
			bool result = false;
			if((CurrentTabList != null) && (Index >= 1) && (Index <= 10))
			{
				ReleaseTabs(ref SaveTabsArr[Index - 1]);
				MyTabList = new TTabList();
				MyTabList.Assign(CurrentTabList);
				SaveTabsArr[Index - 1] = MyTabList;
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Pops and applies the most recent PushFont copy, freeing it and freeing the stack when
		/// empty. While BlockTextOp is set it does nothing and still returns true; with nothing
		/// pushed it returns false.
		/// </summary>
		public bool PopFont()
		{
			bool result = true;
			if(BlockTextOp == false)
			{
				if(FontStack != null)
				{
					TSaveFont MyFont = FontStack.get_Items(FontStack.Count - 1) as TSaveFont;
					SetBaseFont(ref MyFont);
					if(MyFont != null)
					{
						var obj = (object)(MyFont);
						Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
						MyFont = obj as TSaveFont;
					}
					FontStack.Delete(FontStack.Count - 1);
					if(FontStack.Count < 1)
					{
						if(FontStack != null)
						{
							var obj = (object)(FontStack);
							Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
							FontStack = obj as Elrevia.Vcl.TList;
						}
					}
				}
				else
					result = false;
			}
			return result;
		}
		/// <summary>
		/// Pushes a copy of BaseFont unless BlockTextOp is set; the result is always true.
		/// </summary>
		public bool PushFont()
		{
			TSaveFont MyFont;
			bool result = true;
			if(BlockTextOp == false)
			{
				if(FontStack == null)
					FontStack = new Elrevia.Vcl.TList();
				MyFont = new TSaveFont();
				MyFont.Assign(BaseFont);
				FontStack.Add(MyFont);
			}
			return result;
		}
		/// <summary>
		/// Applies slot Index (1..10) through SetBaseFont; only a slot whose font name is non-empty
		/// counts.
		/// </summary>
		public bool RestoreFont(int Index)
		{
			bool result = default(bool);
			if((Index >= 1) && (Index <= 10) && CompareStrings(ShortStringToString(SaveFontArr[Index - 1].Name) ,"") != 0)
			{
				SetBaseFont(ref SaveFontArr[Index - 1]);
				result = true;
			}
			else
				result = false;
			return result;
		}
		/// <summary>
		/// The copy of BaseFont is made before the slot's old font is freed and replaced.
		/// </summary>
		public bool SaveFont(int Index)
		{
			TSaveFont MyFont;
			bool result = default(bool);
			if((Index >= 1) && (Index <= 10))
			{
				MyFont = new TSaveFont();
				MyFont.Assign(BaseFont);
				if(SaveFontArr[Index - 1] != null)
				{
					var obj = (object)(SaveFontArr[Index - 1]);
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					SaveFontArr[Index - 1] = obj as TSaveFont;
				}
				SaveFontArr[Index - 1] = MyFont;
				result = true;
			}
			else
				result = false;
			return result;
		}
		/// <summary>
		/// Splits the section into NewColumns equal columns (at least 1), each width including one
		/// gap. A 6-inch section, 2 columns and a 0.5 in gap give (6 + 0.5) / 2 = 3.25 in each,
		/// 2.75 in usable, so two columns plus one gap fill exactly 6 in.
		/// </summary>
		public void SetColumns(int NewColumns,double Between)
		{
			if(NewColumns < 1)
				NewColumns = 1;
			FColumnWidth = (FRightSection - FLeftSection + XU2I(Between)) / NewColumns;
			FColumnBetween = XU2I(Between);
			FColumns = NewColumns;
			ColumnNum = 1;
			NewColumnEvent();
		}
		/// <summary>
		/// Fixes the column width and fits as many columns as the section holds: 6 in with width 2
		/// and gap 0.5 gives trunc(6 / 2.5) = 2 columns. A non-positive total width falls back to
		/// one column spanning the section.
		/// </summary>
		public void SetColumnWidth(double Width,double Between)
		{
			FColumnWidth = XU2I(Width + Between);
			if(FColumnWidth <= 0.0)
				FColumnWidth = FRightSection - FLeftSection;
			FColumnBetween = XU2I(Between);
			FColumns = (int)Trunc((FRightSection - FLeftSection) / FColumnWidth);
			ColumnNum = 1;
			NewColumnEvent();
		}
		/// <summary>
		/// One column spanning the whole section with no gap.
		/// </summary>
		public void ClearColumns()
		{
			FColumnWidth = FRightSection - FLeftSection;
			FColumnBetween = 0;
			FColumns = 1;
			ColumnNum = 1;
		}
		/// <summary>
		/// Appends a tab stop and makes it current. A negative position follows the current tab
		/// (its position plus width) or the left margin. Width 0 means a plain stop with no box.
		/// Otherwise the margin is given in hundredths of an inch (5 becomes 0.05 in), NewLines
		/// bits 1, 2, 4 and 8 select left, right, top and bottom borders, and NewShade the fill.
		/// </summary>
		public void SetTab(double NewPos,TPrintJustify NewJustify,double NewWidth,double NewMargin,byte NewLines,byte NewShade)
		{
			TTab MyTab = new TTab();
			if(CurrentTabList == null)
			{
				CurrentTabList = new TTabList();
				BeforeTabs = true;
			}
			if(NewPos < 0.0)
			{
				int I = CurrentTabList.IndexOf(CurrentTab);
				if(I >= 0)
				{
					TTab STab = CurrentTabList.get_Items(I) as TTab;
					MyTab.Pos = STab.Pos + STab.Width;
				}
				else
					MyTab.Pos = FLeftMargin;
			}
			else
				MyTab.Pos = XU2I(NewPos);
			MyTab.Justify = NewJustify;
			MyTab.Width = 0;
			MyTab.Margin = 0;
			MyTab.Left = false;
			MyTab.Right = false;
			MyTab.Top = false;
			MyTab.Bottom = false;
			MyTab.Shade = 0;
			if(NewWidth > 0.0)
			{
				MyTab.Width = XU2I(NewWidth);
				MyTab.Margin = NewMargin / 100f;
				MyTab.Left = ((NewLines & 1) != 0);
				MyTab.Right = ((NewLines & 2) != 0);
				MyTab.Top = ((NewLines & 4) != 0);
				MyTab.Bottom = ((NewLines & 8) != 0);
				MyTab.Shade = NewShade;
			}
			CurrentTab = MyTab;
			CurrentTabList.Add(CurrentTab);
		}
		public void ClearTabs()
		{
			ReleaseTabs(ref CurrentTabList);
			ResetTabs();
		}
		public void ClearAllTabs()
		{
			ClearTabs();
			int I;
			for(int iter_166 = 1; iter_166 <= 10; iter_166++)
			{
				I = iter_166;
				ReleaseTabs(ref SaveTabsArr[I - 1]);
			}
		}
		/// <summary>
		/// Drops tab progress without freeing the list; the next Tab starts again at the first
		/// stop.
		/// </summary>
		public void ResetTabs()
		{
			CurrentTab = null;
			OnTab = false;
			BeforeTabs= true;
		}
		/// <summary>
		/// Advances to the next tab stop and draws its box. The first call after ResetTabs picks
		/// the first stop; passing the last stop leaves none current and OnTab false. Boxed tabs
		/// (width &gt; 0) are shaded and bordered across the current line, shifted by the column
		/// offset. The -32768 width and shade arguments mean use the tab's own settings. Nothing is
		/// drawn for an invalid page.
		/// </summary>
		public virtual void Tab(int LeftWidth,int RightWidth,int TopWidth,int BottomWidth,int ShadeOverride)
		{
			TTab StartTab;
			Elrevia.Vcl.TPen SavePen;
			int SaveMode;
			CheckPrinting();
			double StartTabPos;
			if(OutputInvalid == false)
			{
				if(BeforeTabs)
				{
					if(CurrentTabList != null)
						CurrentTab = CurrentTabList.get_Items(0) as TTab;
					else
						CurrentTab = null;
					BeforeTabs = false;
				}
				else if((CurrentTabList != null) && (CurrentTab != null) && (CurrentTabList.IndexOf(CurrentTab) < CurrentTabList.Count - 1))
					CurrentTab = CurrentTabList.get_Items(CurrentTabList.IndexOf(CurrentTab) + 1) as TTab;
				else
					CurrentTab = null;
				if(CurrentTab == null)
					OnTab = false;
				else
				{
					StartTab = CurrentTab;
					StartTabPos = FColumnWidth * (ColumnNum - 1);
					OnTab = true;
					if(StartTab.Width > 0.0)
					{
						// Shade priority: an explicit override, then the tab's own shade, then
						// TabShade; 0 means no fill.
						byte ShadeToUse = 0;
						if(ShadeOverride != -32768)
							ShadeToUse = (byte)ShadeOverride;
						else if(StartTab.Shade > 0)
							ShadeToUse = StartTab.Shade;
						else if(TabShade > 0)
							ShadeToUse = (byte)TabShade;
						if(ShadeToUse > 0)
						{
							// Brush, pen and background mode are saved and restored around the
							// fill, so drawing the rectangle does not change the caller's
							// settings.
							Elrevia.Vcl.TBrush SaveBrush = new Elrevia.Vcl.TBrush();
							SaveBrush.Assign(Canvas.Brush);
							SavePen = new Elrevia.Vcl.TPen();
							SavePen.Assign(Canvas.Pen);
							Elrevia.Vcl.TBrush MyBrush = new Elrevia.Vcl.TBrush();
							MyBrush.Color = ShadeToColor(TabColor ,ShadeToUse);
							MyBrush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
							Elrevia.Vcl.TPen TempPen = CreatePen(BoxLineColor ,Elrevia.Vcl.TPenStyle.psClear ,1 ,Elrevia.Vcl.TPenMode.pmMask);
							Canvas.Brush.Assign(MyBrush);
							MyBrush.Free();
							Canvas.Pen.Assign(TempPen);
							TempPen.Free();
							SaveMode = Elrevia.Vcl.Units.Windows.GetBkMode(Canvas.Handle);
							Elrevia.Vcl.Units.Windows.SetBkMode(Canvas.Handle ,1);
							TabRectangle(XI2U(StartTab.Pos + StartTabPos) ,LineTop ,XI2U(StartTab.Pos + StartTabPos + StartTab.Width) ,LineBottom);
							Elrevia.Vcl.Units.Windows.SetBkMode(Canvas.Handle ,SaveMode);
							Canvas.Brush.Assign(SaveBrush);
							SaveBrush.Free();
							Canvas.Pen.Assign(SavePen);
							SavePen.Free();
						}
						SavePen = new Elrevia.Vcl.TPen();
						try
						{
							SavePen.Assign(Canvas.Pen);
							// The four sides: left drawn upward, right downward, top left-to-right
							// and bottom right-to-left, each a full line height or tab width long.
							DrawTabLine(StartTab.Left ,LeftWidth ,StartTab.Pos + StartTabPos ,YU2I(LineBottom) ,0 ,-FLineHeight ,SavePen);
							DrawTabLine(StartTab.Right ,RightWidth ,StartTab.Pos + StartTabPos + StartTab.Width ,YU2I(LineTop) ,0 ,FLineHeight ,SavePen);
							DrawTabLine(StartTab.Top ,TopWidth ,StartTab.Pos + StartTabPos ,YU2I(LineTop) ,StartTab.Width ,0 ,SavePen);
							DrawTabLine(StartTab.Bottom ,BottomWidth ,StartTab.Pos + StartTabPos + StartTab.Width ,YU2I(LineBottom) ,-StartTab.Width ,0 ,SavePen);
							Canvas.Pen.Assign(SavePen);
						}
						finally
						{
							SavePen.Free();
						}
					}
				}
			}
		}
		/// <summary>
		/// Index 0 is the current tab; 1..Count are 1-based stops; anything else gives null.
		/// </summary>
		public TTab GetTab(int Index)
		{
			TTab result = null;
			if(Index == 0)
				result = CurrentTab;
			else if((CurrentTabList != null) && (Index <= CurrentTabList.Count))
				result = CurrentTabList.get_Items(Index - 1) as TTab;
			return result;
		}
		/// <summary>
		/// Inner edges of a tab in user units: a tab at 1 in, 2 in wide with a 0.05 in margin
		/// starts at 1.05, ends at 2.95 and is 1.9 wide. A missing tab gives 0.
		/// </summary>
		public double TabStart(int Index)
		{
			TTab TheTab = GetTab(Index);
			double result;
			if(TheTab != null)
				result = XI2U(TheTab.Pos + TheTab.Margin);
			else
				result = 0;
			return result;
		}
		public double TabEnd(int Index)
		{
			TTab TheTab = GetTab(Index);
			double result;
			if(TheTab != null)
				result = XI2U(TheTab.Pos + TheTab.Width - TheTab.Margin);
			else
				result = 0;
			return result;
		}
		public double TabWidth(int Index)
		{
			TTab TheTab = GetTab(Index);
			double result;
			if(TheTab != null)
				result = XI2U(TheTab.Width - (TheTab.Margin * 2));
			else
				result = 0;
			return result;
		}
		/// <summary>
		/// Walks every tab stop from the first, drawing only top borders of width Width, since the
		/// other sides are passed 0. OnTab is set so the loop starts and Tab clears it after the
		/// last stop.
		/// </summary>
		public void FinishTabBox(int Width)
		{
			CheckPrinting();
			if(OutputInvalid == false)
			{
				ResetTabs();
				OnTab = true;
				while(OnTab)
					Tab(0 ,0 ,Width ,0 ,0);
				ResetTabs();
			}
		}
		/// <summary>
		/// User-unit coordinates to device pixels through XU2D and YU2D.
		/// </summary>
		public Elrevia.Vcl.TPoint CreatePoint(double X,double Y)
		{
			Elrevia.Vcl.TPoint result;
			result.X = XU2D(X);
			result.Y = YU2D(Y);
			return result;
		}
		public Elrevia.Vcl.TRect CreateRect(double X1,double Y1,double X2,double Y2)
		{
			Elrevia.Vcl.TRect result;
			result.Left = XU2D(X1);
			result.Top = YU2D(Y1);
			result.Right = XU2D(X2);
			result.Bottom = YU2D(Y2);
			return result;
		}
		/// <summary>
		/// Text containing the \x0001 character is measured by RPTFTextWidth; plain text is
		/// measured by the device with the Rave font selected and the canvas font put back. Pixels
		/// become inches as width * 100 / (dpi * ScaleX), so 600 px at 600 dpi and ScaleX 100 is 1
		/// in. Empty text counts as 1 pixel.
		/// </summary>
		public virtual double TextWidth(string Text)
		{
			double result = default(double);
			CheckPrinting();
			int TempWidth;
			if(Pos("\x0001" ,Text) == 0)
			{
				if(CompareStrings(Text ,"") == 0)
					TempWidth = 1;
				else
				{
					SelectRPFont();
					TempWidth = LocalDevice.TextWidth(Text);
					SelectCanvasFont();
				}
			}
			else
				TempWidth = Taldara.Rave.Units.RpRPTF.RPTFTextWidth(this ,Text);
			result = XI2U(TempWidth * 100f / (FXDPI * FScaleX));
			return result;
		}
		public int MemoLines(TBaseMemoBuf MemoBuf)
		{
			int result = default(int);
			CheckPrinting();
			// The buffer is bound to this report before each call, so one buffer can serve the
			// report that asks.
			MemoBuf.BaseReport = this;
			result = MemoBuf.MemoLinesLeft();
			return result;
		}
		public string GetMemoLine(TBaseMemoBuf MemoBuf,ref bool Eol)
		{
			string result = default(string);
			CheckPrinting();
			MemoBuf.BaseReport = this;
			result = MemoBuf.GetNextLine(ref Eol);
			return result;
		}
		public virtual void PrintMemo(TBaseMemoBuf MemoBuf,int Lines,bool PrintTabs)
		{
			CheckPrinting();
			MemoBuf.BaseReport = this;
			MemoBuf.PrintLines(Lines ,PrintTabs);
		}
		/// <summary>
		/// Prints at xPos (inches) with the given alignment. Center uses the middle of Width, right
		/// ends at xPos + Width - Margin, and block fills Width minus both margins. Left also
		/// expands tab characters to fixed stops measured from xPos.
		/// </summary>
		public void PrintJustify(string Text,double xPos,TPrintJustify Justify,double Margin,double Width)
		{
			int TabPos;
			switch(Justify)
			{
				case TPrintJustify.pjCenter:
					PrintCenterInch(Text ,xPos + (Width / 2));
					break;
				case TPrintJustify.pjLeft:
					// BlockTextOp is set while tab-separated pieces print and cleared before the
					// final piece, which makes PushFont and PopFont no-ops in between.
					BlockTextOp = true;
					double xNext = xPos + Margin;
					TabPos = Pos("\t" ,Text);
					if(TabPos > 0)
					{
						do
						{
							if(TabPos > 1)
							{
								PrintLeftInch(Copy(Text, 1 ,TabPos - 1) ,xNext);
								xNext = FCursorXPos;
							}
							// Next stop after the printed piece: with FixedTabWidth 0.5 in, xPos 1
							// in and a piece ending at 1.2 in, 1 + (trunc(0.201 / 0.5) + 1) * 0.5
							// = 1.5 in. The 0.001 pushes a piece ending exactly on a stop to the
							// following one.
							xNext = xPos + ((Trunc((xNext - xPos + 0.001) / XU2I(FixedTabWidth)) + 1) * XU2I(FixedTabWidth));
							Delete(ref Text ,1 ,TabPos);
							TabPos = Pos("\t" ,Text);
						} while (!(TabPos <= 0));
					}
					BlockTextOp = false;
					PrintLeftInch(Text ,xNext);
					break;
				case TPrintJustify.pjRight:
					PrintRightInch(Text ,xPos + Width - Margin);
					break;
				case TPrintJustify.pjBlock:
					PrintBlockInch(Text ,xPos + Margin ,Width - (Margin * 2));
					break;
			}
		}
		/// <summary>
		/// Each tab character moves to the next tab stop through Tab with every argument -32768, so
		/// the stop's own borders and shading are used; text between tabs prints through
		/// PrintPiece.
		/// </summary>
		public void Print(string Text)
		{
			int TabPos;
			TabPos = Pos("\t" ,Text);
			if(TabPos > 0)
			{
				do
				{
					if(TabPos > 1)
						PrintPiece(Copy(Text, 1 ,TabPos - 1));
					Delete(ref Text ,1 ,TabPos);
					Tab(-32768 ,-32768 ,-32768 ,-32768 ,-32768);
					TabPos = Pos("\t" ,Text);
				} while (TabPos > 0);
			}
			PrintPiece(Text);
		}
		public void PrintCenter(string Text,double Pos)
		{
			// Public print methods take positions in user units and pass inches to PrintJustify.
			PrintJustify(Text ,XU2I(Pos) ,TPrintJustify.pjCenter ,0 ,0);
		}
		public void PrintHeader(string Text,TPrintJustify Justify)
		{
			GotoHeader();
			// Header and footer text is aligned within the whole section width.
			PrintJustify(Text ,FLeftSection ,Justify ,0 ,FRightSection - FLeftSection);
		}
		public void PrintFooter(string Text,TPrintJustify Justify)
		{
			GotoFooter();
			PrintJustify(Text ,FLeftSection ,Justify ,0 ,FRightSection - FLeftSection);
		}
		public void PrintLeft(string Text,double Pos)
		{
			PrintJustify(Text ,XU2I(Pos) ,TPrintJustify.pjLeft ,0 ,0);
		}
		public void PrintBlock(string Text,double Pos,double Width)
		{
			PrintJustify(Text ,XU2I(Pos) ,TPrintJustify.pjBlock ,0 ,XU2I(Width));
		}
		public void Println(string Text)
		{
			Print(Text);
			NewLine();
		}
		public void PrintRight(string Text,double Pos)
		{
			PrintJustify(Text ,XU2I(Pos) ,TPrintJustify.pjRight ,0 ,0);
		}
		public void PrintXY(double X,double Y,string Text)
		{
			// YPos is set first so the text prints at that height and the given X.
			YPos = Y;
			PrintJustify(Text ,XU2I(X) ,TPrintJustify.pjLeft ,0 ,0);
		}
		/// <summary>
		/// Aligns text on its first Ch: the part before it is right-justified to end at xPos and
		/// the rest, starting with Ch, is left-justified from xPos. "12.34" on '.' puts "12" left
		/// of xPos and ".34" right of it; with no Ch the whole text is right-justified.
		/// </summary>
		public void PrintCharJustify(string Text,char Ch,double xPos)
		{
			int I = Pos(CharToString(Ch) ,Text);
			if(I == 0)
				I = (Text?.Length ?? 0) + 1;
			PrintJustify(Copy(Text, 1 ,I - 1) ,XU2I(xPos) ,TPrintJustify.pjRight ,0 ,0);
			if(I <= (Text?.Length ?? 0))
				PrintJustify(Copy(Text, I ,(Text?.Length ?? 0) - I + 1) ,XU2I(xPos) ,TPrintJustify.pjLeft ,0 ,0);
		}
		public virtual void PrintTab(string Text)
		{
			// Advances to the next tab and prints the text cut to the width inside that tab's
			// margins.
			Tab(-32768 ,-32768 ,-32768 ,-32768 ,-32768);
			Print(TruncateText(Text ,TabWidth(0)));
		}
		/// <summary>
		/// Removes trailing characters until the text fits Width. Text containing a macro or
		/// variable marker is returned unchanged. A trailing code ending in \x04 is removed back
		/// through its \x01 as a unit, such as the codes MakeLink writes, before the next visible
		/// character goes.
		/// </summary>
		public string TruncateText(string Value,double Width)
		{
			string result = default(string);
			result = Value;
			if(Pos("\u00FD$RPC" ,Value) <= 0)
			{
				while(CompareStrings(result ,"") != 0 && TextWidth(result) > Width)
				{
					bool Emptied = false;
					while(CompareStrings(result ,"") != 0 && result[result.Length - 1] == '\x04')
					{
						do
						{
							result = result.Substring(0 ,result.Length - 1);
							if(CompareStrings(result ,"") == 0)
							{
								Emptied = true;
								break;
							}
						} while (result[result.Length - 1] != '\x01');
						if(Emptied)
							break;
						result = result.Substring(0 ,result.Length - 1);
					}
					if(Emptied)
						break;
					result = result.Substring(0 ,result.Length - 1);
				}
			}
			return result;
		}
		/// <summary>
		/// For file output a marker is written instead of the value, to be expanded later by
		/// ProcessString; midRelativePage is always resolved at once. "%.2d" pads the ordinal to
		/// two digits, so 5 becomes "05", matching the two characters ProcessString reads.
		/// </summary>
		public string Macro(TMacroID MacroID)
		{
			string result = default(string);
			if((Destination() == TDestination.destFile) && MacroID != TMacroID.midRelativePage)
				result = "\u00FD$RPCM" + Format("%.2d" ,new object[] { (sbyte)(byte) MacroID });
			else
				result = ConvertMacro(MacroID);
			return result;
		}
		public virtual string PIVar(string VarName)
		{
			string result = "";
			return result;
		}
		public virtual void SetPIVar(string VarName,string VarValue)
		{
		}
		/// <summary>
		/// Without an override a variable name expands to itself.
		/// </summary>
		public virtual string GetPIVar(string VarName)
		{
			string result = default(string);
			result = VarName;
			return result;
		}
		/// <summary>
		/// Returns a new brush that the caller owns and must free; the bitmap is set only when one
		/// is given.
		/// </summary>
		public Elrevia.Vcl.TBrush CreateBrush(Elrevia.Vcl.TColor NewColor,Elrevia.Vcl.TBrushStyle NewStyle,Elrevia.Vcl.TBitmap NewBitmap)
		{
			Elrevia.Vcl.TBrush result = new Elrevia.Vcl.TBrush();
			result.Color = NewColor;
			result.Style = NewStyle;
			if(NewBitmap != null)
				result.Bitmap = NewBitmap;
			return result;
		}
		public Elrevia.Vcl.TFont CreateFont(string NewName,int NewSize)
		{
			Elrevia.Vcl.TFont result = new Elrevia.Vcl.TFont();
			result.Name = NewName;
			result.Size = NewSize;
			result.Pitch = Elrevia.Vcl.TFontPitch.fpDefault;
			result.Color = Elrevia.Vcl.TColor.clBlack;
			result.Style = default(Elrevia.Vcl.TFontStyles);
			return result;
		}
		/// <summary>
		/// A negative width is in hundredths of an inch, as in SetPen, scaled to device pixels, with
		/// a minimum of 1. At scale and zoom 100, -1 at 600 dpi gives 6 px.
		/// </summary>
		public Elrevia.Vcl.TPen CreatePen(Elrevia.Vcl.TColor NewColor,Elrevia.Vcl.TPenStyle NewStyle,int NewWidth,Elrevia.Vcl.TPenMode NewMode)
		{
			Elrevia.Vcl.TPen result = new Elrevia.Vcl.TPen();
			result.Color = NewColor;
			result.Style = NewStyle;
			result.Mode = NewMode;
			if(NewWidth < 0)
			{
				result.Width = (int)Math.Round((Math.Abs(NewWidth) * XDPI) * FScaleX * FZoom / 1000000f);
				if(result.Width == 0)
					result.Width = 1;
			}
			else
				result.Width = NewWidth;
			return result;
		}
		public virtual void SetBrush(Elrevia.Vcl.TColor NewColor,Elrevia.Vcl.TBrushStyle NewStyle,Elrevia.Vcl.TBitmap NewBitmap)
		{
			Elrevia.Vcl.TBrush MyBrush = Canvas.Brush;
			MyBrush.Color = NewColor;
			MyBrush.Style = NewStyle;
			if(NewBitmap != null)
				MyBrush.Bitmap = NewBitmap;
		}
		/// <summary>
		/// Sets a plain font of NewSize points; a non-positive size is ignored. DisableFontChange
		/// holds off FontOnChange during the canvas writes. Then superscript, subscript, rotation,
		/// width and alignment are reset in BaseFont, and one FontOnChange call syncs the rest.
		/// </summary>
		public virtual void SetFont(string NewName,double NewSize)
		{
			if(NewSize > 0.0)
			{
				DisableFontChange = true;
				FontName = NewName;
				FontColor = Elrevia.Vcl.TColor.clBlack;
				FontPitch = Elrevia.Vcl.TFontPitch.fpDefault;
				FontCharset = 1;
				FontSize = NewSize;
				Bold = false;
				Underline = false;
				Italic = false;
				Strikeout = false;
				DisableFontChange = false;
				// TempBaseFont refers to BaseFont itself, so these writes change the report font.
				var TempBaseFont = BaseFont;
				TempBaseFont.Superscript = false;
				TempBaseFont.Subscript = false;
				TempBaseFont.Rotation = 0;
				TempBaseFont.Width = 0;
				TempBaseFont.Align = TFontAlign.faBaseline;
				FontOnChange(this);
			}
		}
		/// <summary>
		/// Sets the canvas pen directly. Negative widths are physical: below -10000 the excess is
		/// in ten-thousandths of an inch, otherwise hundredths. At 600 dpi with scale and zoom 100,
		/// -2 gives 0.02 in = 12 px and -10050 gives 0.005 in = 3 px. A physical width never rounds
		/// below 1 px.
		/// </summary>
		public virtual void SetPen(Elrevia.Vcl.TColor NewColor,Elrevia.Vcl.TPenStyle NewStyle,int NewWidth,Elrevia.Vcl.TPenMode NewMode)
		{
			Elrevia.Vcl.TPen MyPen = Canvas.Pen;
			MyPen.Color = NewColor;
			MyPen.Mode = NewMode;
			if(NewWidth < 0)
			{
				if(NewWidth < -10000)
					MyPen.Width = (int)Math.Round(((Math.Abs(NewWidth + 10000)) / 10000d) * XDPI * FScaleX * FZoom / 10000f);
				else
					MyPen.Width = (int)Math.Round((Math.Abs(NewWidth) / 100d) * XDPI * FScaleX * FZoom / 10000f);
				if(MyPen.Width == 0)
					MyPen.Width = 1;
			}
			else
				MyPen.Width = NewWidth;
			MyPen.Style = NewStyle;
		}
		public void StartLink(string AHyperlink)
		{
			Hyperlink = AHyperlink;
		}
		public void EndLink()
		{
			Hyperlink = "";
		}
		/// <summary>
		/// Wraps the display text between an opening code carrying the link and a closing code,
		/// both delimited by \x01 and \x04.
		/// </summary>
		public string MakeLink(string ADisplayText,string AHyperlink)
		{
			string result = "\x0001" + "A" + AHyperlink + "\x0004";
			result += ADisplayText + "\x0001" + "A" + "\x0004";
			return result;
		}
		[Browsable(false)]
		public double TextFieldWidth
		{
			get
			{
				double result = default(double);
				result = FTextFieldWidth;
				return result;
			}
			set { FTextFieldWidth = value; }
		}
		[Browsable(false)]
		public bool Threaded
		{
			get
			{
				bool result = default(bool);
				result = FThreaded;
				return result;
			}
			set { FThreaded = value; }
		}
		[Browsable(false)]
		public bool IgnoreRPTF
		{
			get
			{
				bool result = default(bool);
				result = FIgnoreRPTF;
				return result;
			}
			set { FIgnoreRPTF = value; }
		}
		/// <summary>
		/// Cursor X in device pixels; XPos gives the same cursor in user units.
		/// </summary>
		[Browsable(false)]
		public int CursorXPos
		{
			get
			{
				int result = default(int);
				result = GetCursorXPos();
				return result;
			}
		}
		[Browsable(false)]
		public int CursorYPos
		{
			get
			{
				int result = default(int);
				result = GetCursorYPos();
				return result;
			}
		}
		[Browsable(false)]
		public double XPos
		{
			get
			{
				double result = default(double);
				result = GetXPos();
				return result;
			}
			set { SetXPos(value); }
		}
		[Browsable(false)]
		public double YPos
		{
			get
			{
				double result = default(double);
				result = GetYPos();
				return result;
			}
			set { SetYPos(value); }
		}
		/// <summary>
		/// Valid only while the device is printing.
		/// </summary>
		[Browsable(false)]
		public Elrevia.Vcl.TCanvas Canvas
		{
			get
			{
				Elrevia.Vcl.TCanvas result = default(Elrevia.Vcl.TCanvas);
				result = GetCanvas();
				return result;
			}
		}
		[Browsable(false)]
		public int CurrentPage
		{
			get
			{
				int result = default(int);
				result = FCurrentPage;
				return result;
			}
		}
		[Browsable(false)]
		public int RelativePage
		{
			get
			{
				int result = default(int);
				result = GetRelativePage();
				return result;
			}
		}
		[Browsable(false)]
		public int PageNumOffset
		{
			get
			{
				int result = default(int);
				result = FPageNumOffset;
				return result;
			}
			set { FPageNumOffset = value; }
		}
		[Browsable(false)]
		public bool PageInvalid
		{
			get
			{
				bool result = default(bool);
				result = FPageInvalid;
				return result;
			}
		}
		/// <summary>
		/// True when drawing on the current page should be skipped.
		/// </summary>
		[Browsable(false)]
		public bool OutputInvalid
		{
			get
			{
				bool result = default(bool);
				result = GetOutputInvalid();
				return result;
			}
		}
		[Browsable(false)]
		public int XDPI
		{
			get
			{
				int result = default(int);
				result = FXDPI;
				return result;
			}
		}
		[Browsable(false)]
		public int YDPI
		{
			get
			{
				int result = default(int);
				result = FYDPI;
				return result;
			}
		}
		/// <summary>
		/// Setting LineNum moves the cursor to that line through SetLine.
		/// </summary>
		[Browsable(false)]
		public int LineNum
		{
			get
			{
				int result = default(int);
				result = FLineNum;
				return result;
			}
			set { SetLine(value); }
		}
		/// <summary>
		/// Setting ColumnNum moves the cursor to that column's start through SetColumn.
		/// </summary>
		[Browsable(false)]
		public int ColumnNum
		{
			get
			{
				int result = default(int);
				result = FColumnNum;
				return result;
			}
			set { SetColumn(value); }
		}
		[Browsable(false)]
		public int Columns
		{
			get
			{
				int result = default(int);
				result = FColumns;
				return result;
			}
		}
		[Browsable(false)]
		public double ColumnStart
		{
			get
			{
				double result = default(double);
				result = GetColumnStart();
				return result;
			}
		}
		[Browsable(false)]
		public double ColumnEnd
		{
			get
			{
				double result = default(double);
				result = GetColumnEnd();
				return result;
			}
		}
		[Browsable(false)]
		public double ColumnWidth
		{
			get
			{
				double result = default(double);
				result = GetColumnWidth();
				return result;
			}
		}
		[Browsable(false)]
		public double LeftWaste
		{
			get
			{
				double result = default(double);
				result = GetLeftWaste();
				return result;
			}
		}
		[Browsable(false)]
		public double RightWaste
		{
			get
			{
				double result = default(double);
				result = GetRightWaste();
				return result;
			}
		}
		[Browsable(false)]
		public double TopWaste
		{
			get
			{
				double result = default(double);
				result = GetTopWaste();
				return result;
			}
		}
		[Browsable(false)]
		public double BottomWaste
		{
			get
			{
				double result = default(double);
				result = GetBottomWaste();
				return result;
			}
		}
		[Browsable(false)]
		public double SectionLeft
		{
			get
			{
				double result = default(double);
				result = GetLeftSection();
				return result;
			}
			set { SetLeftSection(value); }
		}
		[Browsable(false)]
		public double SectionRight
		{
			get
			{
				double result = default(double);
				result = GetRightSection();
				return result;
			}
			set { SetRightSection(value); }
		}
		[Browsable(false)]
		public double SectionTop
		{
			get
			{
				double result = default(double);
				result = GetTopSection();
				return result;
			}
			set { SetTopSection(value); }
		}
		[Browsable(false)]
		public double SectionBottom
		{
			get
			{
				double result = default(double);
				result = GetBottomSection();
				return result;
			}
			set { SetBottomSection(value); }
		}
		[Browsable(false)]
		public double PageHeight
		{
			get
			{
				double result = default(double);
				result = GetPageHeight();
				return result;
			}
		}
		[Browsable(false)]
		public double PageWidth
		{
			get
			{
				double result = default(double);
				result = GetPageWidth();
				return result;
			}
		}
		[Browsable(false)]
		public bool Bold
		{
			get
			{
				bool result = default(bool);
				result = GetBold();
				return result;
			}
			set { SetBold(value); }
		}
		[Browsable(false)]
		public bool Underline
		{
			get
			{
				bool result = default(bool);
				result = GetUnderline();
				return result;
			}
			set { SetUnderline(value); }
		}
		[Browsable(false)]
		public bool Italic
		{
			get
			{
				bool result = default(bool);
				result = GetItalic();
				return result;
			}
			set { SetItalic(value); }
		}
		[Browsable(false)]
		public bool Strikeout
		{
			get
			{
				bool result = default(bool);
				result = GetStrikeout();
				return result;
			}
			set { SetStrikeout(value); }
		}
		[Browsable(false)]
		public bool Superscript
		{
			get
			{
				bool result = default(bool);
				result = GetSuperscript();
				return result;
			}
			set { SetSuperscript(value); }
		}
		[Browsable(false)]
		public bool Subscript
		{
			get
			{
				bool result = default(bool);
				result = GetSubscript();
				return result;
			}
			set { SetSubscript(value); }
		}
		[Browsable(false)]
		public int FontRotation
		{
			get
			{
				int result = default(int);
				result = GetFontRotation();
				return result;
			}
			set { SetFontRotation(value); }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TColor FontColor
		{
			get
			{
				Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
				result = GetFontColor();
				return result;
			}
			set { SetFontColor(value); }
		}
		[Browsable(false)]
		public string FontName
		{
			get
			{
				string result = default(string);
				result = GetFontName();
				return result;
			}
			set { SetFontName(value); }
		}
		[Browsable(false)]
		public double FontSize
		{
			get
			{
				double result = default(double);
				result = GetFontSize();
				return result;
			}
			set { SetFontSize(value); }
		}
		[Elrevia.Vcl.THandle]
		[Browsable(false)]
		public IntPtr FontHandle
		{
			[return: Elrevia.Vcl.THandle]
			get
			{
				IntPtr result = default(IntPtr);
				result = GetFontHandle();
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TFontPitch FontPitch
		{
			get
			{
				Elrevia.Vcl.TFontPitch result = default(Elrevia.Vcl.TFontPitch);
				result = GetFontPitch();
				return result;
			}
			set { SetFontPitch(value); }
		}
		[Browsable(false)]
		public byte FontCharset
		{
			get
			{
				byte result = default(byte);
				result = GetFontCharset();
				return result;
			}
			set { SetFontCharset(value); }
		}
		[Browsable(false)]
		public TFontAlign FontAlign
		{
			get
			{
				TFontAlign result = default(TFontAlign);
				result = GetFontAlign();
				return result;
			}
			set { SetFontAlign(value); }
		}
		[Browsable(false)]
		public double LineTop
		{
			get
			{
				double result = default(double);
				result = GetLineTop();
				return result;
			}
			set { SetLineTop(value); }
		}
		[Browsable(false)]
		public double LineMiddle
		{
			get
			{
				double result = default(double);
				result = GetLineMiddle();
				return result;
			}
			set { SetLineMiddle(value); }
		}
		[Browsable(false)]
		public double LineBottom
		{
			get
			{
				double result = default(double);
				result = GetLineBottom();
				return result;
			}
			set { SetLineBottom(value); }
		}
		[Browsable(false)]
		public double FontTop
		{
			get
			{
				double result = default(double);
				result = GetFontTop();
				return result;
			}
			set { SetFontTop(value); }
		}
		[Browsable(false)]
		public double FontBaseline
		{
			get
			{
				double result = default(double);
				result = GetFontBaseline();
				return result;
			}
			set { SetFontBaseline(value); }
		}
		[Browsable(false)]
		public double FontBottom
		{
			get
			{
				double result = default(double);
				result = GetFontBottom();
				return result;
			}
			set { SetFontBottom(value); }
		}
		[Browsable(false)]
		public TTabJustify TabJustify
		{
			get
			{
				TTabJustify result = default(TTabJustify);
				result = FTabJustify;
				return result;
			}
			set { FTabJustify = value; }
		}
		[Browsable(false)]
		public bool TransparentBitmaps
		{
			get
			{
				bool result = default(bool);
				result = FTransparentBitmaps;
				return result;
			}
			set { FTransparentBitmaps = value; }
		}
		[Browsable(false)]
		public TTabJustify ParaJustify
		{
			get
			{
				TTabJustify result = default(TTabJustify);
				result = FParaJustify;
				return result;
			}
			set { FParaJustify = value; }
		}
		/// <summary>
		/// While true, BufferLine returns false for every line.
		/// </summary>
		[Browsable(false)]
		public bool NoBufferLine
		{
			get
			{
				bool result = default(bool);
				result = FNoBufferLine;
				return result;
			}
			set { FNoBufferLine = value; }
		}
		[Browsable(false)]
		public bool NoNTColorFix
		{
			get
			{
				bool result = default(bool);
				result = FNoNTColorFix;
				return result;
			}
			set { FNoNTColorFix = value; }
		}
		[Browsable(false)]
		public bool UseDrawText
		{
			get
			{
				bool result = default(bool);
				result = FUseDrawText;
				return result;
			}
			set { FUseDrawText = value; }
		}
		[Browsable(false)]
		public int CurrentPass
		{
			get
			{
				int result = default(int);
				result = FCurrentPass;
				return result;
			}
			set { FCurrentPass = value; }
		}
		[Browsable(false)]
		public int TotalPasses
		{
			get
			{
				int result = default(int);
				result = FTotalPasses;
				return result;
			}
			set { FTotalPasses = value; }
		}
		[Browsable(false)]
		public double FixedTabWidth
		{
			get
			{
				double result = default(double);
				result = FFixedTabWidth;
				return result;
			}
			set { FFixedTabWidth = value; }
		}
		[Browsable(false)]
		public int PrinterIndex
		{
			get
			{
				int result = default(int);
				result = GetPrinterIndex();
				return result;
			}
			set { SetPrinterIndex(value); }
		}
		[Browsable(false)]
		public string DeviceName
		{
			get
			{
				string result = default(string);
				result = GetDeviceName();
				return result;
			}
		}
		[Browsable(false)]
		public string DriverName
		{
			get
			{
				string result = default(string);
				result = GetDriverName();
				return result;
			}
		}
		[Browsable(false)]
		public string Port
		{
			get
			{
				string result = default(string);
				result = GetPort();
				return result;
			}
		}
		[Browsable(false)]
		public bool Aborted
		{
			get
			{
				bool result = default(bool);
				result = FAborted;
				return result;
			}
		}
		[Browsable(false)]
		public bool Printing
		{
			get
			{
				bool result = default(bool);
				result = FPrinting;
				return result;
			}
		}
		[Browsable(false)]
		public double OriginX
		{
			get
			{
				double result = default(double);
				result = GetOriginX();
				return result;
			}
			set { SetOriginX(value); }
		}
		[Browsable(false)]
		public double OriginY
		{
			get
			{
				double result = default(double);
				result = GetOriginY();
				return result;
			}
			set { SetOriginY(value); }
		}
		[Browsable(false)]
		public TRpDeviceMode DevMode
		{
			get
			{
				TRpDeviceMode result = default(TRpDeviceMode);
				result = GetDevMode();
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TColor BKColor
		{
			get
			{
				Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
				result = GetBKColor();
				return result;
			}
			set { SetBKColor(value); }
		}
		[Browsable(false)]
		public double LineHeight
		{
			get
			{
				double result = default(double);
				result = GetLineHeight();
				return result;
			}
			set { SetLineHeight(value); }
		}
		[Browsable(false)]
		public double AscentHeight
		{
			get
			{
				double result = default(double);
				result = GetAscentHeight();
				return result;
			}
		}
		[Browsable(false)]
		public double DescentHeight
		{
			get
			{
				double result = default(double);
				result = GetDescentHeight();
				return result;
			}
		}
		[Browsable(false)]
		public double FontHeight
		{
			get
			{
				double result = default(double);
				result = GetFontHeight();
				return result;
			}
			set { SetFontHeight(value); }
		}
		[Browsable(false)]
		public double FontWidth
		{
			get
			{
				double result = default(double);
				result = GetFontWidth();
				return result;
			}
			set { SetFontWidth(value); }
		}
		[Browsable(false)]
		public string OutputName
		{
			get
			{
				string result = default(string);
				result = FOutputName;
				return result;
			}
			set { SetOutputName(value); }
		}
		[Browsable(false)]
		public double NoPrinterPageHeight
		{
			get
			{
				double result = default(double);
				result = FNoPrinterPageHeight;
				return result;
			}
			set { FNoPrinterPageHeight = value; }
		}
		[Browsable(false)]
		public double NoPrinterPageWidth
		{
			get
			{
				double result = default(double);
				result = FNoPrinterPageWidth;
				return result;
			}
			set { FNoPrinterPageWidth = value; }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings MacroData
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = FMacroData;
				return result;
			}
			set { SetMacroData(value); }
		}
		[Browsable(false)]
		public int FirstPage
		{
			get
			{
				int result = default(int);
				result = FFirstPage;
				return result;
			}
			set { FFirstPage = value; }
		}
		[Browsable(false)]
		public int LastPage
		{
			get
			{
				int result = default(int);
				result = FLastPage;
				return result;
			}
			set { FLastPage = value; }
		}
		[Browsable(false)]
		public string Selection
		{
			get
			{
				string result = default(string);
				result = FSelection;
				return result;
			}
			set { FSelection = value; }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TLabel StatusLabel
		{
			get
			{
				Elrevia.Vcl.TLabel result = default(Elrevia.Vcl.TLabel);
				result = FStatusLabel;
				return result;
			}
			set { SetStatusLabel(value); }
		}
		[Browsable(false)]
		public string StatusFormat
		{
			get
			{
				string result = default(string);
				result = FStatusFormat;
				return result;
			}
			set { FStatusFormat = value; }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings StatusText
		{
			get
			{
				Elrevia.Vcl.TStrings result = default(Elrevia.Vcl.TStrings);
				result = FStatusText;
				return result;
			}
			set { SetStatusText(value); }
		}
		[Browsable(false)]
		public TLineHeightMethod LineHeightMethod
		{
			get
			{
				TLineHeightMethod result = default(TLineHeightMethod);
				result = FLineHeightMethod;
				return result;
			}
			set { FLineHeightMethod = value; }
		}
		[Browsable(false)]
		public int LinesPerInch
		{
			get
			{
				int result = default(int);
				result = FLinesPerInch;
				return result;
			}
			set { SetLinesPerInch(value); }
		}
		[Browsable(false)]
		public TPrintUnits Units
		{
			get
			{
				TPrintUnits result = default(TPrintUnits);
				result = FUnits;
				return result;
			}
			set { SetUnits(value); }
		}
		[Browsable(false)]
		public double UnitsFactor
		{
			get
			{
				double result = default(double);
				result = FUnitsFactor;
				return result;
			}
			set { SetUnitsFactor(value); }
		}
		/// <summary>
		/// Margin getters return the values as entered in user units, not the inch values used for
		/// sections.
		/// </summary>
		[Browsable(false)]
		public double MarginLeft
		{
			get
			{
				double result = default(double);
				result = GetLeftMargin();
				return result;
			}
			set { SetLeftMargin(value); }
		}
		[Browsable(false)]
		public double MarginRight
		{
			get
			{
				double result = default(double);
				result = GetRightMargin();
				return result;
			}
			set { SetRightMargin(value); }
		}
		[Browsable(false)]
		public double MarginTop
		{
			get
			{
				double result = default(double);
				result = GetTopMargin();
				return result;
			}
			set { SetTopMargin(value); }
		}
		[Browsable(false)]
		public double MarginBottom
		{
			get
			{
				double result = default(double);
				result = GetBottomMargin();
				return result;
			}
			set { SetBottomMargin(value); }
		}
		[Browsable(false)]
		public int TabShade
		{
			get
			{
				int result = default(int);
				result = FTabShade;
				return result;
			}
			set { SetTabShade(value); }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TColor TabColor
		{
			get
			{
				Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
				result = FTabColor;
				return result;
			}
			set { FTabColor = value; }
		}
		[Browsable(false)]
		public  Elrevia.Vcl.TColor BoxLineColor
		{
			get
			{
				Elrevia.Vcl.TColor result = default(Elrevia.Vcl.TColor);
				result = FBoxLineColor;
				return result;
			}
			set { FBoxLineColor = value; }
		}
		[Browsable(false)]
		public string Title
		{
			get
			{
				string result = default(string);
				result = FTitle;
				return result;
			}
			set { FTitle = value; }
		}
		[Browsable(false)]
		public TBKMode TextBKMode
		{
			get
			{
				TBKMode result = default(TBKMode);
				result = FTextBKMode;
				return result;
			}
			set { SetTextBKMode(value); }
		}
		[Browsable(false)]
		public int Copies
		{
			get
			{
				int result = default(int);
				result = FCopies;
				return result;
			}
			set { SetCopies(value); }
		}
		/// <summary>
		/// Reads the active orientation; a value set while printing stays pending until
		/// SetOrientationActive.
		/// </summary>
		[Browsable(false)]
		public TOrientation Orientation
		{
			get
			{
				TOrientation result = default(TOrientation);
				result = FOrientation;
				return result;
			}
			set { SetOrientation(value); }
		}
		[Browsable(false)]
		public double ScaleX
		{
			get
			{
				double result = default(double);
				result = FScaleX;
				return result;
			}
			set { SetScaleX(value); }
		}
		[Browsable(false)]
		public double ScaleY
		{
			get
			{
				double result = default(double);
				result = FScaleY;
				return result;
			}
			set { SetScaleY(value); }
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrint()
        {
			TNotifyEvent result  = FOnPrint;
			return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrint(TNotifyEvent Value)
		{
			FOnPrint = Value;
		}
		/// <summary>
		/// Each event holds one handler: add replaces any previous one and remove clears it
		/// whatever handler is passed. The get_ and set_ methods and add are synchronized on the
		/// instance.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnPrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrint(value);
			}
			remove
			{
				set_OnPrint(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TPrintPageEvent get_OnPrintPage()
        {
			 TPrintPageEvent result  = FOnPrintPage;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintPage(TPrintPageEvent Value)
		{
			FOnPrintPage = Value;
		}
		[Browsable(false)]
		public event TPrintPageEvent OnPrintPage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintPage(value);
			}
			remove
			{
				set_OnPrintPage(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnBeforePrint()
        {
			 TNotifyEvent result  = FOnBeforePrint;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforePrint(TNotifyEvent Value)
		{
			FOnBeforePrint = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnBeforePrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnBeforePrint(value);
			}
			remove
			{
				this.set_OnBeforePrint(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterPrint()
        {
			 TNotifyEvent result  = FOnAfterPrint;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterPrint(TNotifyEvent Value)
		{
			FOnAfterPrint = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnAfterPrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterPrint(value);
			}
			remove
			{
				set_OnAfterPrint(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNewPage()
        {
			 TNotifyEvent result  = FOnNewPage;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNewPage(TNotifyEvent Value)
		{
			FOnNewPage = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnNewPage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnNewPage(value);
			}
			remove
			{
				this.set_OnNewPage(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNewColumn()
        {
			 TNotifyEvent result  = FOnNewColumn;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNewColumn(TNotifyEvent Value)
		{
			FOnNewColumn = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnNewColumn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnNewColumn(value);
			}
			remove
			{
				this.set_OnNewColumn(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrintHeader()
        {
			 TNotifyEvent result  = FOnPrintHeader;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintHeader(TNotifyEvent Value)
		{
			FOnPrintHeader = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnPrintHeader
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintHeader(value);
			}
			remove
			{
				set_OnPrintHeader(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrintFooter()
        {
			 TNotifyEvent result  = FOnPrintFooter;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFooter(TNotifyEvent Value)
		{
			FOnPrintFooter = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnPrintFooter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintFooter(value);
			}
			remove
			{
				set_OnPrintFooter(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEndOfSection()
        {
			 TNotifyEvent result  = FOnEndOfSection;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndOfSection(TNotifyEvent Value)
		{
			FOnEndOfSection = Value;
		}
		[Browsable(false)]
		public event TNotifyEvent OnEndOfSection
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEndOfSection(value);
			}
			remove
			{
				set_OnEndOfSection(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDecodeImageEvent get_OnDecodeImage()
        {
			 TDecodeImageEvent result  = FOnDecodeImage;
			 return result ;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDecodeImage(TDecodeImageEvent Value)
		{
			FOnDecodeImage = Value;
		}
		[Browsable(false)]
		public event TDecodeImageEvent OnDecodeImage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDecodeImage(value);
			}
			remove
			{
				set_OnDecodeImage(null);
			}
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class ReportClassFactory : TRPBaseComponent.RaveBaseComponentFactory
		{
			/// <summary>
			/// Describes TBaseReport to the factory chain, with the shared base factory as its
			/// parent.
			/// </summary>
			public ReportClassFactory():base()
			{
				FInstanceTypeHandle = typeof(TBaseReport).TypeHandle;
				FClassParent = TRPBaseComponent.RaveBaseComponentFactory.sharedInstance;
			}
			/// <summary>
			/// Creates the shared factory instance and makes sure TBaseReport's static constructor
			/// has run.
			/// </summary>
			static ReportClassFactory()
			{
				sf = new ReportClassFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseReport).TypeHandle);
			}
			/// <summary>
			/// Returns null; TBaseReport is abstract and cannot be created directly.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = null;
				return result;
			}
		}
	}
}
