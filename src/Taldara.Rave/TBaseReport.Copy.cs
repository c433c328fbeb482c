using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName(@"Taldara.Rave.RpBase")]
    /// <summary>The TBaseReport class provides all the functionality of Rave independent of the vehicle which Rave is using to output the report.</summary>
    /// <seealso cref="TRPBaseComponent"/>
    public abstract partial class TBaseReport : TRPBaseComponent, IDisposable
    {
        /// <summary>
        /// Notifies the specified AComponent.
        /// </summary>
        /// <param name="AComponent">A component.</param>
        /// <param name="Operation">The operation.</param>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && object.Equals(AComponent, FStatusLabel))
            {
                {
                    // Clears the reference when the label is freed elsewhere, so UpdateStatus
                    // never writes to a destroyed label.
                    StatusLabel = null;
                }
            }
        }

        /// <summary>
        /// Sets the status label.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetStatusLabel(TLabel Value)
        {
            FStatusLabel = Value;
            if (Value != null)
            {
                {
                    // Registers for free notification so that Notification can clear the label.
                    Value.FreeNotification(this);
                }
            }
        }

        /// <summary>
        /// Prints the event.
        /// </summary>
        protected internal virtual void PrintEvent()
        {
            if (FOnPrint != null)
            {
                {
                    FOnPrint(this);
                }
            }
        }

        /// <summary>
        /// Prints the page event.
        /// </summary>
        protected internal virtual bool PrintPageEvent()
        {
            bool result;
            
            if (FOnPrintPage != null)
            {
                result = FOnPrintPage(this, ref FCurrentPage);
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Befores the print event.
        /// </summary>
        protected internal virtual void BeforePrintEvent()
        {
            if (FOnBeforePrint != null)
            {
                FOnBeforePrint(this);
                // After the before-print handler runs, orientation is reapplied if the handler
                // changed it or if any explicit orientation is set.
                if (FOrientation != FNewOrientation || FOrientation != TOrientation.poDefault)
                {
                    SetOrientationActive();
                }
            }
        }

        /// <summary>
        /// Afters the print event.
        /// </summary>
        protected internal virtual void AfterPrintEvent()
        {
            if (FOnAfterPrint != null)
            {
                FOnAfterPrint(this);
            }
        }

        /// <summary>
        /// News the page event.
        /// </summary>
        protected internal virtual void NewPageEvent()
        {
            if (FOnNewPage != null)
            {
                FOnNewPage(this);
            }
        }

        /// <summary>
        /// News the column event.
        /// </summary>
        protected internal virtual void NewColumnEvent()
        {
            if (FOnNewColumn != null)
            {
                FOnNewColumn(this);
            }
        }

        /// <summary>
        /// Prints the header event.
        /// </summary>
        protected internal virtual void PrintHeaderEvent()
        {
            if (FOnPrintHeader != null)
            {
                FOnPrintHeader(this);
            }
        }

        /// <summary>
        /// Prints the footer event.
        /// </summary>
        protected internal virtual void PrintFooterEvent()
        {
            if (FOnPrintFooter != null)
            {
                FOnPrintFooter(this);
            }
        }

        /// <summary>
        /// Ends the of section event.
        /// </summary>
        protected internal virtual void EndOfSectionEvent()
        {
            if (FOnEndOfSection != null)
            {
                FOnEndOfSection(this);
            }
        }

        /// <summary>
        /// Assigns to.
        /// </summary>
        /// <param name="Dest">The dest.</param>
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            // MacroData, StatusText and the other lists are copied through their setters, which
            // call Assign. Event handlers are shared, not copied.
            TBaseReport D = (TBaseReport)(Dest);
            D.FirstPage = this.FirstPage;
            D.LastPage = this.LastPage;
            D.Selection = this.Selection;
            D.StatusLabel = this.StatusLabel;
            D.StatusFormat = this.StatusFormat;
            D.StatusText = this.StatusText;
            D.LineHeightMethod = this.LineHeightMethod;
            D.FLineHeight = this.FLineHeight;
            D.LinesPerInch = this.LinesPerInch;
            D.Units = this.Units;
            D.UnitsFactor = this.UnitsFactor;
            D.MarginLeft = this.MarginLeft;
            D.MarginRight = this.MarginRight;
            D.MarginTop = this.MarginTop;
            D.MarginBottom = this.MarginBottom;
            D.TabShade = this.TabShade;
            D.TabColor = this.TabColor;
            D.BoxLineColor = this.BoxLineColor;
            D.Title = this.Title;
            D.TextBKMode = this.TextBKMode;
            D.Copies = this.Copies;
            D.Orientation = this.Orientation;
            D.ScaleX = this.ScaleX;
            D.ScaleY = this.ScaleY;
            D.MacroData = this.MacroData;
            D.set_OnPrint(this.get_OnPrint());
            D.set_OnPrintPage(this.get_OnPrintPage());
            D.set_OnBeforePrint(this.get_OnBeforePrint());
            D.set_OnAfterPrint(this.get_OnAfterPrint());
            D.set_OnNewPage(this.get_OnNewPage());
            D.set_OnNewColumn(this.get_OnNewColumn());
            D.set_OnPrintHeader(this.get_OnPrintHeader());
            D.set_OnPrintFooter(this.get_OnPrintFooter());
        }

        /// <summary>
        /// Executes the report event.
        /// </summary>
        /// <param name="ReportEventList">The report event list.</param>
        protected internal void ExecuteReportEvent(TList ReportEventList)
        {
            // Only the end-of-page list causes buffered lines to be drawn.
            if (object.Equals(ReportEventList, EndPageList))
            {
                DrawLineLists(this);
            }
        }

        /// <summary>
        /// Fonts the on change.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        protected internal virtual void FontOnChange(object Sender)
        {
            // Any handler that was on the canvas font before GrabFontOnChange is always chained
            // first.
            if (FontSaveOnChange != null)
            {
                FontSaveOnChange(Sender);
            }
            double TempNum;
            // DisableFontChange lets callers make several property changes without each one being
            // copied into BaseFont. The caller re-enables it and then calls this method once.
            if (!DisableFontChange)
            {
                TFont Font = Canvas.Font;
                if (!object.Equals(Font.Name, Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(BaseFont.Name)))
                {
                    {
                        BaseFontChanged = true;
                        byte[] ArrayString_1temp = new byte[256];
                        Elrevia.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ArrayString_1temp, 255, Font.Name);
                        Elrevia.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref BaseFont.Name, ArrayString_1temp, 60);
                    }
                }
                if (Font.Color != BaseFont.Color)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Color = Font.Color;
                    }
                }
                if ((int)Font.Charset != BaseFont.CharSet)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.CharSet = (int)Font.Charset;
                    }
                }
                if (Font.Pitch != BaseFont.Pitch)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Pitch = Font.Pitch;
                    }
                }
                // Font.Height is in device pixels and BaseFont.Height is in inches at 100% zoom.
                // The comparison therefore converts BaseFont.Height back to pixels with
                // YDPI*Zoom/100.
                if (System.Math.Abs(Font.Height) != System.Math.Round(BaseFont.Height * FYDPI * FZoom / 100))
                {
                    {
                        BaseFontChanged = true;
                        // Example: 50 px at 600 dpi and zoom 100 gives 50*100/(600*100) = 0.0833
                        // in. Line 271 turns that into 0.0833*72 = 6 pt.
                        BaseFont.Height = ((TempNum = System.Math.Abs(Font.Height) * 100.0 / (FYDPI * FZoom))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                        BaseFont.Size = ((TempNum = BaseFont.Height * 72)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                    }
                }
                if (((Font.Style & (TFontStyles.fsBold)) != 0) != BaseFont.Bold)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Bold = ((Font.Style & (TFontStyles.fsBold)) != 0);
                    }
                }
                if (((Font.Style & (TFontStyles.fsItalic)) != 0) != BaseFont.Italic)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Italic = ((Font.Style & (TFontStyles.fsItalic)) != 0);
                    }
                }
                if (((Font.Style & (TFontStyles.fsUnderline)) != 0) != BaseFont.Underline)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Underline = ((Font.Style & (TFontStyles.fsUnderline)) != 0);
                    }
                }
                if (((Font.Style & (TFontStyles.fsStrikeOut)) != 0) != BaseFont.Strikeout)
                {
                    {
                        BaseFontChanged = true;
                        BaseFont.Strikeout = ((Font.Style & (TFontStyles.fsStrikeOut)) != 0);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the hyperlink.
        /// </summary>
        protected internal virtual void WriteHyperlink()
        {
        }

        /// <summary>
        /// Grabs the font on change.
        /// </summary>
        protected internal virtual void GrabFontOnChange()
        {
            // The previous OnChange handler is kept so that ReleaseFontOnChange can restore it and
            // FontOnChange can chain to it.
            FontSaveOnChange = Canvas.Font.OnChange;
            Canvas.Font.OnChange = FontOnChange;
            DisableFontChange = false;
            // PixelsPerInch is set to the report's vertical DPI so that point sizes on the canvas
            // font convert at the device resolution.
            Canvas.Font.PixelsPerInch = FYDPI;
        }

        /// <summary>
        /// Releases the font on change.
        /// </summary>
        protected internal virtual void ReleaseFontOnChange()
        {
            Canvas.Font.OnChange = FontSaveOnChange;
        }

        /// <summary>
        /// Adjusts the X Y.
        /// </summary>
        /// <param name="Width">The width.</param>
        protected internal void AdjustXY(double Width)
        {
            if (BaseFont.Rotation == 0)
            {
                {
                    FCursorXPos = FCursorXPos + XU2I(Width) * 10000.0 / (FScaleX * FZoom);
                }
            }
            else
            {
                {
                    FCursorXPos = FCursorXPos + System.Math.Cos(3.1415926535897931 * BaseFont.Rotation / 180) * XU2I(Width) * 10000 / (FScaleX * FZoom);
                    FCursorYPos = FCursorYPos - System.Math.Sin(3.1415926535897931 * BaseFont.Rotation / 180) * XU2I(Width) * 10000 / (FScaleY * FZoom);
                }
            }
        }

        /// <summary>
        /// Releases the tabs.
        /// </summary>
        /// <param name="TabList">The tab list.</param>
        protected internal void ReleaseTabs(ref TTabList TabList)
        {
            if (TabList != null)
            {
                {
                    int _temp = 0;
                    int count = TabList.Count - 1;
                    int i = _temp;
                    if (i <= count)
                    {
                        count += 1;
                        do
                        {
                            (TabList.get_Items(i) as TTab).Free();
                        }
                        while ((++i != count));
                    }
                    object TempObj = TabList;
                    SysUtils.FreeAndNil(ref TempObj);
                    TabList = TempObj as TTabList;
                }
            }
        }

        /// <summary>
        /// Updates the font.
        /// </summary>
        protected internal void UpdateFont()
        {
            if (BaseFontChanged)
            {
                {
                    SelectRPFont();
                    SelectCanvasFont();
                }
            }
        }

        /// <summary>
        /// Initializes the printer.
        /// </summary>
        protected internal void InitPrinter()
        {
            double TempNum;
            FLeftWaste = 0;
            FRightWaste = 0;
            FTopWaste = 0;
            FBottomWaste = 0;
            if (NoPrinters())
            {
                {
                    FXDPI = LocalDevice.XDPI;
                    FYDPI = LocalDevice.YDPI;
                }
            }
            else
            {
                {
                    // Device waste and DPI are only read for printer and file destinations. Other
                    // destinations keep zero waste.
                    if (Destination() == TDestination.destPrinter || Destination() == TDestination.destFile || Destination() == TDestination.destCustomFile)
                    {
                        {
                            if (RpDevice.RPDev() != null)
                            {
                                // The device handle is reset before DPI and waste are read, so
                                // these values reflect the current device settings.
                                RpDevice.RPDev().ResetHandle(false);
                            }
                            FXDPI = LocalDevice.XDPI;
                            FYDPI = LocalDevice.YDPI;
                            TRect WasteRect = LocalDevice.Waste;
                            // Every (TempNum = ...) == 0 ? 0 : ... expression maps zero to zero
                            // and clamps results beyond float range to float.MaxValue or
                            // float.MinValue. Finite values pass through unchanged.
                            FLeftWaste = ((TempNum = (double)WasteRect.Left / FXDPI)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                            FRightWaste = ((TempNum = (double)WasteRect.Right / FXDPI)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                            FTopWaste = ((TempNum = (double)WasteRect.Top / FYDPI)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                            FBottomWaste = ((TempNum = (double)WasteRect.Bottom / FYDPI)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the line lists.
        /// </summary>
        protected internal void CreateLineLists()
        {
            if (VLineList == null)
            {
                {
                    VLineList = new TList();
                }
            }
            if (HLineList == null)
            {
                {
                    HLineList = new TList();
                }
            }
        }

        /// <summary>
        /// Clears the line lists.
        /// </summary>
        protected internal void ClearLineLists()
        {
            if (HLineList != null)
            {
                {
                    int _temp = 0;
                    int count = HLineList.Count - 1;
                    int i = _temp;
                    if (i <= count)
                    {
                        count += 1;
                        do
                        {
                            (HLineList.get_Items(i) as TLineList).Free();
                        }
                        while ((++i != count));
                    }
                    object TempObj = HLineList;
                    SysUtils.FreeAndNil(ref TempObj);
                    HLineList = TempObj as TList;
                }
            }
            if (VLineList != null)
            {
                {
                    int _temp = 0;
                    int count = VLineList.Count - 1;
                    int i = _temp;
                    if (i <= count)
                    {
                        count += 1;
                        do
                        {
                            (VLineList.get_Items(i) as TLineList).Free();
                        }
                        while ((++i != count));
                    }
                    object TempObj = VLineList;
                    SysUtils.FreeAndNil(ref TempObj);
                    VLineList = TempObj as TList;
                }
            }
        }

        /// <summary>
        /// Clears the line list.
        /// </summary>
        /// <param name="List">The list.</param>
        protected internal void ClearLineList(ref TList List)
        {
            if (List != null)
            {
                {
                    int _temp = 0;
                    int count = List.Count - 1;
                    int i = _temp;
                    if (i <= count)
                    {
                        count += 1;
                        do
                        {
                            (List.get_Items(i) as TLineList).Free();
                        }
                        while ((++i != count));
                    }
                }
            }
            object TempObj = List;
            SysUtils.FreeAndNil(ref TempObj);
            List = TempObj as TList;
        }

        /// <summary>
        /// Buffers the line.
        /// </summary>
        /// <param name="X1">The X1.</param>
        /// <param name="Y1">The Y1.</param>
        protected internal bool BufferLine(double X1, double Y1)
        {
            // Buffered lines are stored with the origin added. DrawLineLists2 subtracts the
            // current origin when drawing.
            X1 = X1 + OriginX;
            Y1 = Y1 + OriginY;
            bool result;
            if (NoBufferLine)
            {
                result = false;
            }
            else
            {
                // Only segments that continue from the previous line end and are exactly vertical
                // or horizontal are buffered. All others return false so the caller draws them
                // directly.
                if (X1 == LastLineX)
                {
                    {
                        result = true;
                        if (Y1 <= LastLineY)
                        {
                            {
                                InsertIntoBuffer(this, ref VLineList, Y1, LastLineY, X1);
                            }
                        }
                        else
                        {
                            {
                                InsertIntoBuffer(this, ref VLineList, LastLineY, Y1, X1);
                            }
                        }
                    }
                }
                else
                {
                    if (Y1 == LastLineY)
                    {
                        {
                            result = true;
                            if (X1 <= LastLineX)
                            {
                                {
                                    InsertIntoBuffer(this, ref HLineList, X1, LastLineX, Y1);
                                }
                            }
                            else
                            {
                                {
                                    InsertIntoBuffer(this, ref HLineList, LastLineX, X1, Y1);
                                }
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // The end point is always recorded, even for lines that are not buffered, so the next
            // segment is measured from here.
            LastLineX = X1;
            LastLineY = Y1;
            return result;
        }

        /// <summary>
        /// Draws the line lists.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        protected internal void DrawLineLists(object Sender)
        {
            // The pen is restored in finally because drawing each buffered line changes the canvas
            // pen.
            TPen SavePen = new TPen();
            try
            {
                SavePen.Color = Canvas.Pen.Color;
                SavePen.Mode = Canvas.Pen.Mode;
                SavePen.Style = Canvas.Pen.Style;
                SavePen.Width = Canvas.Pen.Width;
                DrawLineLists2(this, ref VLineList, true);
                DrawLineLists2(this, ref HLineList, false);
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
        /// Gets the cursor X pos.
        /// </summary>
        protected internal int GetCursorXPos()
        {
            int result = XI2D(FCursorXPos);
            return result;
        }

        /// <summary>
        /// Gets the cursor Y pos.
        /// </summary>
        protected internal int GetCursorYPos()
        {
            int result;
            result = YI2D(FCursorYPos);
            return result;
        }

        /// <summary>
        /// Destinations this instance.
        /// </summary>
        protected internal virtual TDestination Destination()
        {
            TDestination result;
            result = TDestination.destPrinter;
            return result;
        }

        /// <summary>
        /// Prints the piece.
        /// </summary>
        /// <param name="Text">The text.</param>
        protected internal void PrintPiece(string Text)
        {
            double TempNum;
            if (!OnTab || CurrentTabList.Count <= 0)
            {
                PrintJustify(Text, FCursorXPos, TPrintJustify.pjLeft, 0, 0);
            }
            else
            {
                TTab Tab = CurrentTab;
                TPrintJustify Justify = Tab.Justify;
                // A TabJustify other than none overrides each tab's own justification.
                if (TabJustify != TTabJustify.tjNone)
                {
                    Justify = (TPrintJustify)TabJustify;
                }
                PrintJustify(Text, ((TempNum = Tab.Pos + FColumnWidth * (ColumnNum - 1))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)), Justify, Tab.Margin, Tab.Width);
                OnTab = false;
            }
        }

        /// <summary>
        /// Draws the tab line.
        /// </summary>
        /// <param name="DrawLine">if set to <c>true</c> [draw line].</param>
        /// <param name="LineWidth">Width of the line.</param>
        /// <param name="X1">The x1.</param>
        /// <param name="Y1">The y1.</param>
        /// <param name="XAdd">The x add.</param>
        /// <param name="YAdd">The y add.</param>
        /// <param name="SavePen">The save pen.</param>
        protected internal void DrawTabLine(bool DrawLine, int LineWidth, double X1, double Y1, double XAdd, double YAdd, TPen SavePen)
        {
            // -32768 means no override: the line is drawn with the saved pen only if the tab has
            // this edge flag. Any other nonzero width draws the edge with that width even when the
            // flag is off. A width of 0 never draws.
            if ((DrawLine && LineWidth == -32768) || (LineWidth != 0 && LineWidth != -32768))
            {
                if (LineWidth != -32768)
                {
                    TPen TempPen = CreatePen(TColor.clBlack, TPenStyle.psSolid, LineWidth, TPenMode.pmCopy);
                    try
                    {
                        Canvas.Pen.Assign(TempPen);
                    }
                    finally
                    {
                        TempPen.Free();
                    }
                }
                else
                {
                    Canvas.Pen.Assign(SavePen);
                }
                MoveTo(XI2U(X1), YI2U(Y1));
                LineTo(XI2U(X1 + XAdd), YI2U(Y1 + YAdd));
            }
        }

        /// <summary>
        /// Converts the macro.
        /// </summary>
        /// <param name="MacroID">The macro ID.</param>
        protected internal string ConvertMacro(TMacroID MacroID)
        {
            int WhichMacro;
            string result;
            switch (MacroID)
            {
                case TMacroID.midCurrDateShort:
                    result = SysUtils.FormatDateTime("ddddd", ReportDateTime);
                    break;
                case TMacroID.midCurrDateLong:
                    result = SysUtils.FormatDateTime("dddddd", ReportDateTime);
                    break;
                case TMacroID.midCurrDateUS:
                    result = SysUtils.FormatDateTime("mm/dd/yy", ReportDateTime);
                    break;
                case TMacroID.midCurrDateInter:
                    result = SysUtils.FormatDateTime("dd/mm/yy", ReportDateTime);
                    break;
                case TMacroID.midCurrTimeShort:
                    result = SysUtils.FormatDateTime("t", ReportDateTime);
                    break;
                case TMacroID.midCurrTimeLong:
                    result = SysUtils.FormatDateTime("tt", ReportDateTime);
                    break;
                case TMacroID.midCurrTimeAMPM:
                    result = SysUtils.FormatDateTime("hh:nn ampm", ReportDateTime);
                    break;
                case TMacroID.midCurrTime24:
                    result = SysUtils.FormatDateTime("hh:nn", ReportDateTime);
                    break;
                case TMacroID.midFirstPage:
                    result = SysUtils.IntToStr(FFirstPage);
                    break;
                case TMacroID.midLastPage:
                    result = SysUtils.IntToStr(FLastPage);
                    break;
                case TMacroID.midTotalPages:
                    result = SysUtils.IntToStr(JobPages);
                    break;
                case TMacroID.midCurrentPage:
                    result = SysUtils.IntToStr(FCurrentPage);
                    break;
                case TMacroID.midRelativePage:
                    result = SysUtils.IntToStr(RelativePage);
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
                    // User macro slots map to MacroData by position: the index is the macro id
                    // minus 16. An index past the end of MacroData yields an empty string rather
                    // than raising.
                    WhichMacro = (sbyte)((byte)MacroID) - 16;
                    if (WhichMacro < MacroData.Count)
                    {
                        result = MacroData.get_Strings(WhichMacro);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Processes the string.
        /// </summary>
        /// <param name="Text">The text.</param>
        protected internal void ProcessString(ref string Text)
        {
            int StartOfMacro;
            int StartOfVar;
            int EndOfVar;
            // The loop runs until a pass finds neither a macro nor a variable token. An expansion
            // that itself contains a marker is therefore expanded again.
            do
            {
                {
                    // Macro tokens are eight characters long: the six-character marker followed by
                    // a two-digit macro id. Macro() writes them for file output, and this method
                    // expands them later.
                    StartOfMacro = Elrevia.Delphi.Units.System.Pos("\u00FD$RPCM", Text);
                    if (StartOfMacro > 0)
                    {
                        {
                            TMacroID MacroID;
                            string TempString = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Text, StartOfMacro, 8);
                            // Characters 7 and 8 of the token hold the id. For example, a token
                            // ending in "05" becomes macro id 5.
                            MacroID = (TMacroID)(byte)SysUtils.StrToInt(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(TempString, 7, 2));
                            // The token is removed first and the expansion is inserted at the same
                            // index. This keeps text before the token in place even when the
                            // expansion has a different length.
                            Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, StartOfMacro, 8);
                            Elrevia.Delphi.Units.System.__n82cadd7a30a501b551c24b94(ConvertMacro(MacroID), ref Text, StartOfMacro);
                        }
                    }
                    // Variable tokens are the marker, optionally followed by char 0xFC, a name,
                    // and a closing 0xFB. Without 0xFC the name is empty and only the marker is
                    // removed.
                    StartOfVar = Elrevia.Delphi.Units.System.Pos("\u00FD$RPCV", Text);
                    if (StartOfVar > 0)
                    {
                        {
                            EndOfVar = StartOfVar + 6;
                            string VarName = "";
                            // The name is only read when at least one character follows the marker
                            // and that character is 0xFC.
                            if (EndOfVar < Text.Length && Text[EndOfVar - 1] == 0xFC)
                            {
                                {
                                    EndOfVar += 1;
                                    while (EndOfVar <= Text.Length)
                                    {
                                        if (Text[EndOfVar - 1] == 0xFB)
                                        {
                                            break;
                                        }
                                        VarName += Elrevia.Delphi.Units.System.__n52585a4b315c98648166f32b(Text[EndOfVar - 1]);
                                        EndOfVar += 1;
                                    }
                                }
                            }
                            // If no closing 0xFB was found, everything from the marker to the end
                            // of the text is removed.
                            if (EndOfVar <= Text.Length)
                            {
                                Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, StartOfVar, EndOfVar - StartOfVar + 1);
                            }
                            else
                            {
                                Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Text, StartOfVar, Text.Length - StartOfVar + 1);
                            }
                            // In the base class GetPIVar returns the name itself, so an unresolved
                            // variable prints its own name.
                            Elrevia.Delphi.Units.System.__n82cadd7a30a501b551c24b94(GetPIVar(VarName), ref Text, StartOfVar);
                        }
                    }
                }
            }
            while (StartOfMacro != 0 || StartOfVar != 0);
        }

        /// <summary>
        /// Checks the printing.
        /// </summary>
        protected internal void CheckPrinting()
        {
            if (!Printing)
            {
                RpDefine.RaiseError(RpDefine.Trans("Invalid method call.  ReportPrinter is not printing."));
            }
            if (FAborted)
            {
                SysUtils.Abort();
            }
        }

        /// <summary>
        /// Checks the not printing.
        /// </summary>
        protected internal void CheckNotPrinting()
        {
            if (Printing)
            {
                RpDefine.RaiseError(RpDefine.Trans("Invalid method call.  ReportPrinter already printing."));
            }
        }

        /// <summary>
        /// Pages the in range.
        /// </summary>
        /// <param name="PageNum">The page num.</param>
        protected internal bool PageInRange(int PageNum)
        {
            int i;
            bool result;
            // With no Selection string, only the FirstPage..LastPage range applies.
            if (string.IsNullOrEmpty(FSelection))
            {
                if (PageNum < FFirstPage || PageNum > FLastPage)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                // Selection is a comma-separated list. Each item is "N", "A-B", "-B" (meaning
                // 1..B), "A-" (meaning A onward), "E"/"EVEN", "O"/"ODD" or "A"/"ALL", in any
                // letter case. "R" is accepted and skipped. For example, "1-3,7,10-" selects pages
                // 1, 2, 3, 7 and 10 onward.
                i = 0;
                int TempPage = -1;
                int CurrPage;
                string StrTmp = "";
                result = false;
                do
                {
                    i += 1;
                    // An item ends at a comma or at the end of the string. Index i is one-based,
                    // so i > Length marks the end.
                    if (i > FSelection.Length || FSelection[i - 1] == ',')
                    {
                        StrTmp = RpDefine.RaveUpperCase(StrTmp);
                        // An empty item after a dash is an open-ended range: page TempPage and
                        // every page after it.
                        if (string.IsNullOrEmpty(StrTmp))
                        {
                            if (TempPage > -1)
                            {
                                result = PageNum >= TempPage;
                            }
                        }
                        else if (StrTmp == "E" || StrTmp == "EVEN")
                        {
                            result = (PageNum & 1) == 0;
                        }
                        else if (StrTmp != "R")
                        {
                            if (StrTmp == "O" || StrTmp == "ODD")
                            {
                                result = (PageNum & 1) != 0;
                            }
                            else if (StrTmp == "A" || StrTmp == "ALL")
                            {
                                result = true;
                            }
                            else
                            {
                                // StrToInt raises on any token that is neither a number nor one of
                                // the keywords.
                                CurrPage = SysUtils.StrToInt(StrTmp);
                                if (TempPage > -1)
                                {
                                    if (PageNum >= TempPage && PageNum <= CurrPage)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    result = PageNum == CurrPage;
                                }
                            }
                        }
                        // The pending range start is cleared after every item, so a dash never
                        // carries over into the next item.
                        TempPage = -1;
                        StrTmp = "";
                    }
                    else if (FSelection[i - 1] == '-')
                    {
                        // A leading dash with no number before it starts the range at page 1.
                        if (string.IsNullOrEmpty(StrTmp))
                        {
                            TempPage = 1;
                        }
                        else
                        {
                            TempPage = SysUtils.StrToInt(StrTmp);
                        }
                        StrTmp = "";
                    }
                    else
                    {
                        StrTmp += Elrevia.Delphi.Units.System.__n52585a4b315c98648166f32b(FSelection[i - 1]);
                    }
                }
                while (!(i > FSelection.Length || result));
            }
            return result;
        }

        /// <summary>
        /// Clears the position arr list.
        /// </summary>
        protected internal void ClearPosArrList()
        {
            int i = 1;
            do
            {
                SavePosArr[i - 1].Free();
                i += 1;
            }
            while (i != 11);
        }

        /// <summary>
        /// Clears the font list.
        /// </summary>
        protected internal void ClearFontList()
        {
            // BaseFont.Handle is cleared before the handles are deleted, so BaseFont never keeps a
            // handle that has been freed.
            BaseFont.Handle = 0;
            while (FontList != null)
            {
                {
                    // Each saved font owns its GDI font handle. The handle is deleted before the
                    // wrapper is freed so the GDI object is not leaked.
                    if ((((TSaveFont)(FontList.get_Items(0))).Handle) != 0)
                    {
                        {
                            Windows.DeleteObject(((TSaveFont)(FontList.get_Items(0))).Handle);
                        }
                    }
                    ((TSaveFont)(FontList.get_Items(0))).Free();
                    FontList.Delete(0);
                    // The list object itself is freed once it becomes empty, which is what ends
                    // the loop.
                    if (FontList.Count < 1)
                    {
                        object TempObj = FontList;
                        SysUtils.FreeAndNil(ref TempObj);
                        FontList = TempObj as TList;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the font arr list.
        /// </summary>
        protected internal void ClearFontArrList()
        {
            int i = 1;
            do
            {
                if (SaveFontArr[i - 1] != null)
                {
                    {
                        if ((SaveFontArr[i - 1].Handle) != 0)
                        {
                            {
                                Windows.DeleteObject(SaveFontArr[i - 1].Handle);
                            }
                        }
                        object TempObj = SaveFontArr[i - 1];
                        SysUtils.FreeAndNil(ref TempObj);
                        SaveFontArr[i - 1] = TempObj as TSaveFont;
                    }
                }
                i += 1;
            }
            while (i != 11);
        }

        /// <summary>
        /// Gets the canvas.
        /// </summary>
        protected internal virtual TCanvas GetCanvas()
        {
            TCanvas result;
            // The canvas only exists while the device is printing. Reading Canvas at any other
            // time raises an error.
            if (LocalDevice.Printing)
            {
                result = LocalDevice.Canvas;
            }
            else
            {
                result = null;
                RpDefine.RaiseError(RpDefine.Trans("Error!  Canvas not yet active."));
            }
            return result;
        }

        /// <summary>
        /// Sets the line.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLine(int Value)
        {
            double TempNum;
            FLineNum = Value;
            ResetLineHeight();
            ResetTabs();
            FCursorXPos = LineStartPos();
            // The cursor Y is the text baseline. Line N's baseline is N line heights below the
            // section top, minus the descent. Example: top 1.0 in, line height 0.2 in, descent
            // 0.05 in, line 3 gives 1.55 in.
            FCursorYPos = ((TempNum = FTopSection + FLineHeight * FLineNum - FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Sets the column.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetColumn(int Value)
        {
            FColumnNum = Value;
            FCursorXPos = LineStartPos();
            ResetTabs();
        }

        /// <summary>
        /// Gets the left waste.
        /// </summary>
        protected internal double GetLeftWaste()
        {
            double result = XI2U(FLeftWaste);
            return result;
        }

        /// <summary>
        /// Gets the right waste.
        /// </summary>
        protected internal double GetRightWaste()
        {
            double result = XI2U(FRightWaste);
            return result;
        }

        /// <summary>
        /// Gets the top waste.
        /// </summary>
        protected internal double GetTopWaste()
        {
            double result = YI2U(FTopWaste);
            return result;
        }

        /// <summary>
        /// Gets the bottom waste.
        /// </summary>
        protected internal double GetBottomWaste()
        {
            double result = YI2U(FBottomWaste);
            return result;
        }

        /// <summary>
        /// Gets the X pos.
        /// </summary>
        protected internal double GetXPos()
        {
            double result = XI2U(FCursorXPos);
            return result;
        }

        /// <summary>
        /// Sets the X pos.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetXPos(double Value)
        {
            FCursorXPos = XU2I(Value);
        }

        /// <summary>
        /// Gets the Y pos.
        /// </summary>
        protected internal double GetYPos()
        {
            double result = YI2U(FCursorYPos);
            return result;
        }

        /// <summary>
        /// Sets the Y pos.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetYPos(double Value)
        {
            ResetLineHeight();
            FCursorYPos = YU2I(Value);
        }

        /// <summary>
        /// Gets the height of the page.
        /// </summary>
        protected internal double GetPageHeight()
        {
            double result;
            double TempNum;
            if (NoPrinters())
            {
                result = NoPrinterPageHeight;
            }
            else
            {
                result = YI2U(((TempNum = (double)LocalDevice.PageHeight / FYDPI + FTopWaste + FBottomWaste)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            return result;
        }

        /// <summary>
        /// Gets the width of the page.
        /// </summary>
        protected internal double GetPageWidth()
        {
            double result;
            double TempNum;
            if (NoPrinters())
            {
                result = NoPrinterPageWidth;
            }
            else
            {
                result = XI2U(((TempNum = (double)LocalDevice.PageWidth / FXDPI + FLeftWaste + FRightWaste)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            return result;
        }

        /// <summary>
        /// Gets the bold.
        /// </summary>
        protected internal bool GetBold()
        {
            bool result = BaseFont.Bold;
            return result;
        }

        /// <summary>
        /// Sets the bold.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetBold(bool Value)
        {
            TFont TempFont = Canvas.Font;
            if (Value)
            {
                TempFont.Style = TempFont.Style | TFontStyles.fsBold;
            }
            else
            {
                TempFont.Style = TempFont.Style & ~TFontStyles.fsBold;
            }
        }

        /// <summary>
        /// Gets the underline.
        /// </summary>
        protected internal bool GetUnderline()
        {
            bool result = BaseFont.Underline;
            return result;
        }

        /// <summary>
        /// Sets the underline.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetUnderline(bool Value)
        {
            TFont TempFont = Canvas.Font;
            if (Value)
            {
                TempFont.Style = TempFont.Style | TFontStyles.fsUnderline;
            }
            else
            {
                TempFont.Style = TempFont.Style & ~TFontStyles.fsUnderline;
            }
        }

        /// <summary>
        /// Gets the italic.
        /// </summary>
        protected internal bool GetItalic()
        {
            bool result = BaseFont.Italic;
            return result;
        }

        /// <summary>
        /// Sets the italic.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetItalic(bool Value)
        {
            TFont TempFont = Canvas.Font;
            if (Value)
            {
                TempFont.Style = TempFont.Style | TFontStyles.fsItalic;
            }
            else
            {
                TempFont.Style = TempFont.Style & ~TFontStyles.fsItalic;
            }
        }

        /// <summary>
        /// Gets the strikeout.
        /// </summary>
        protected internal bool GetStrikeout()
        {
            bool result = BaseFont.Strikeout;
            return result;
        }

        /// <summary>
        /// Sets the strikeout.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetStrikeout(bool Value)
        {
            TFont TempFont = Canvas.Font;
            if (Value)
            {
                TempFont.Style = TempFont.Style | TFontStyles.fsStrikeOut;
            }
            else
            {
                TempFont.Style = TempFont.Style & ~TFontStyles.fsStrikeOut;
            }
        }

        /// <summary>
        /// Gets the font rotation.
        /// </summary>
        protected internal int GetFontRotation()
        {
            int result = BaseFont.Rotation;
            return result;
        }

        /// <summary>
        /// Sets the font rotation.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontRotation(int Value)
        {
            // The remainder keeps the sign of Value, so -90 stays -90 and 450 becomes 90.
            BaseFont.Rotation = (short)(Value % 360);
            BaseFontChanged = true;
            FontOnChange(this);
        }

        /// <summary>
        /// Gets the color of the font.
        /// </summary>
        protected internal TColor GetFontColor()
        {
            TColor result = BaseFont.Color;
            return result;
        }

        /// <summary>
        /// Sets the color of the font.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontColor(TColor Value)
        {
            Canvas.Font.Color = Value;
        }

        /// <summary>
        /// Gets the name of the font.
        /// </summary>
        protected internal string GetFontName()
        {
            string result = Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(BaseFont.Name);
            return result;
        }

        /// <summary>
        /// Sets the name of the font.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontName(string Value)
        {
            Canvas.Font.Name = Value;
        }

        /// <summary>
        /// Gets the size of the font.
        /// </summary>
        protected internal double GetFontSize()
        {
            double result = BaseFont.Size;
            return result;
        }

        /// <summary>
        /// Sets the size of the font.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontSize(double Value)
        {
            // Points become device pixels at YDPI/72, scaled by ScaleY*Zoom/10000. Example: 12 pt
            // at 600 dpi with scale and zoom at 100 gives 12*600/72 = 100 px.
            Canvas.Font.Height = (int)(System.Math.Round(Value * FYDPI / 72 * FScaleY * FZoom / 10000));
        }

        /// <summary>
        /// Gets the font handle.
        /// </summary>
        [return: HFONT]
        protected internal uint GetFontHandle()
        {
            // A zero handle means no font has been realized yet, so one is selected first.
            if (BaseFont.Handle == 0)
            {
                SelectRPFont();
                SelectCanvasFont();
            }
            uint result = BaseFont.Handle;
            return result;
        }

        /// <summary>
        /// Gets the font pitch.
        /// </summary>
        protected internal TFontPitch GetFontPitch()
        {
            TFontPitch result = BaseFont.Pitch;
            return result;
        }

        /// <summary>
        /// Sets the font pitch.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontPitch(TFontPitch Value)
        {
            Canvas.Font.Pitch = Value;
        }

        /// <summary>
        /// Gets the font charset.
        /// </summary>
        protected internal byte GetFontCharset()
        {
            byte result = (byte)BaseFont.CharSet;
            return result;
        }

        /// <summary>
        /// Sets the font charset.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontCharset(byte Value)
        {
            Canvas.Font.Charset = (TFontCharset)Value;
        }

        /// <summary>
        /// Gets the font align.
        /// </summary>
        protected internal TFontAlign GetFontAlign()
        {
            TFontAlign result = BaseFont.Align;
            return result;
        }

        /// <summary>
        /// Sets the font align.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontAlign(TFontAlign Value)
        {
            BaseFont.Align = Value;
            FontOnChange(this);
        }

        /// <summary>
        /// Gets the superscript.
        /// </summary>
        protected internal bool GetSuperscript()
        {
            bool result = BaseFont.Superscript;
            return result;
        }

        /// <summary>
        /// Sets the superscript.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetSuperscript(bool Value)
        {
            // Superscript and subscript are exclusive. Turning one on clears the other, while
            // turning it off leaves the other untouched.
            if (Value)
            {
                BaseFont.Subscript = false;
            }
            BaseFont.Superscript = Value;
            BaseFontChanged = true;
            FontOnChange(this);
        }

        /// <summary>
        /// Gets the subscript.
        /// </summary>
        protected internal bool GetSubscript()
        {
            bool result = BaseFont.Subscript;
            return result;
        }

        /// <summary>
        /// Sets the subscript.
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetSubscript(bool Value)
        {
            if (Value)
            {
                BaseFont.Superscript = false;
            }
            BaseFont.Subscript = Value;
            BaseFontChanged = true;
            FontOnChange(this);
        }

        /// <summary>
        /// Gets the font top.
        /// </summary>
        protected internal double GetFontTop()
        {
            double result;
            double TempNum;
            result = YI2U(((TempNum = FCursorYPos - FAscentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            return result;
        }

        /// <summary>
        /// Sets the font top.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontTop(double Value)
        {
            double TempNum;
            ResetLineHeight();
            FCursorYPos = ((TempNum = YU2I(Value) + FAscentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gets the font baseline.
        /// </summary>
        protected internal double GetFontBaseline()
        {
            double result = YI2U(FCursorYPos);
            return result;
        }

        /// <summary>
        /// Sets the font baseline.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontBaseline(double Value)
        {
            ResetLineHeight();
            FCursorYPos = YU2I(Value);
        }

        /// <summary>
        /// Gets the font bottom.
        /// </summary>
        protected internal double GetFontBottom()
        {
            double result;
            double TempNum;
            result = YI2U(((TempNum = FCursorYPos + FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            return result;
        }

        /// <summary>
        /// Sets the font bottom.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontBottom(double Value)
        {
            double TempNum;
            ResetLineHeight();
            FCursorYPos = ((TempNum = YU2I(Value) - FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gets the line top.
        /// </summary>
        protected internal double GetLineTop()
        {
            double result;
            double TempNum;
            result = ((TempNum = FontBottom - YI2U(FLineHeight))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Sets the line top.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLineTop(double Value)
        {
            double TempNum;
            ResetLineHeight();
            FCursorYPos = ((TempNum = YU2I(Value) + FLineHeight - FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gets the line middle.
        /// </summary>
        protected internal double GetLineMiddle()
        {
            double result;
            double TempNum;
            result = ((TempNum = FontBottom - YI2U(FLineHeight) / 2)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Sets the line middle.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLineMiddle(double Value)
        {
            double TempNum;
            ResetLineHeight();
            FCursorYPos = ((TempNum = YU2I(Value) + FLineHeight / 2 - FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gets the line bottom.
        /// </summary>
        protected internal double GetLineBottom()
        {
            double result = FontBottom;
            return result;
        }

        /// <summary>
        /// Sets the line bottom.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLineBottom(double Value)
        {
            SetFontBottom(Value);
        }

        /// <summary>
        /// Gets the height of the line.
        /// </summary>
        protected internal double GetLineHeight()
        {
            double result = YI2U(FLineHeight);
            return result;
        }

        /// <summary>
        /// Sets the height of the line.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLineHeight(double Value)
        {
            FLineHeightMethod = TLineHeightMethod.lhmUser;
            FLineHeight = YU2I(Value);
        }

        /// <summary>
        /// Gets the height of the ascent.
        /// </summary>
        protected internal double GetAscentHeight()
        {
            double result = YI2U(FAscentHeight);
            return result;
        }

        /// <summary>
        /// Gets the height of the descent.
        /// </summary>
        protected internal double GetDescentHeight()
        {
            double result = YI2U(FDescentHeight);
            return result;
        }

        /// <summary>
        /// Gets the height of the font.
        /// </summary>
        protected internal double GetFontHeight()
        {
            double result = YI2U(BaseFont.Height);
            return result;
        }

        /// <summary>
        /// Sets the height of the font.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontHeight(double Value)
        {
            // Font height is given in report units, converted to inches and then to pixels.
            // Results of zero or less are raised to 1 px so that a tiny font never becomes a
            // zero-height font.
            int IValue = (int)(System.Math.Round(YU2I(Value) * FYDPI * FScaleY * FZoom / 10000));
            if (IValue <= 0)
            {
                IValue = 1;
            }
            Canvas.Font.Height = IValue;
        }

        /// <summary>
        /// Gets the width of the font.
        /// </summary>
        protected internal double GetFontWidth()
        {
            double result = BaseFont.Width;
            return result;
        }

        /// <summary>
        /// Sets the width of the font.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetFontWidth(double Value)
        {
            BaseFont.Width = XU2I(Value);
            BaseFontChanged = true;
            FontOnChange(this);
        }

        /// <summary>
        /// Gets the output invalid.
        /// </summary>
        protected internal bool GetOutputInvalid()
        {
            bool result;
            // Destination() is tested against ValidDestination as a bit set. Any destination value
            // of 8 or more counts as invalid output.
            result = FPageInvalid || !((((byte)Destination()) < 8) && (((byte)ValidDestination) & (1 << (byte)Destination())) != 0);
            return result;
        }

        /// <summary>
        /// Sets the frame mode.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetFrameMode(TFrameMode Value)
        {
            FFrameMode = Value;
        }

        /// <summary>
        /// Gets the dev mode.
        /// </summary>
        protected internal TRpDeviceMode GetDevMode()
        {
            TRpDeviceMode result;
            if (RpDevice.RPDev() == null)
            {
                result = null;
            }
            else
            {
                result = RpDevice.RPDev().DevMode;
            }
            return result;
        }

        /// <summary>
        /// Gets the index of the printer.
        /// </summary>
        protected internal int GetPrinterIndex()
        {
            int result;
            if (NoPrinters() || RpDevice.RPDev() == null)
            {
                result = -1;
            }
            else
            {
                result = RpDevice.RPDev().DeviceIndex;
            }
            return result;
        }

        /// <summary>
        /// Sets the index of the printer.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetPrinterIndex(int Value)
        {
            CheckNotPrinting();
            if (Value >= -1)
            {
                FPrinterIndex = Value;
                if (!NoPrinters() && RpDevice.RPDev() != null)
                {
                    RpDevice.RPDev().DeviceIndex = Value;
                }
                ResetPrinter();
            }
        }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        protected internal string GetDeviceName()
        {
            string result;
            if (Destination() == TDestination.destPreview)
            {
                result = RpDefine.Trans("Preview");
            }
            else if (RpDevice.RPDev() == null)
            {
                result = RpDefine.Trans("Render");
            }
            else
            {
                result = RpDevice.RPDev().Device;
            }
            return result;
        }

        /// <summary>
        /// Gets the name of the driver.
        /// </summary>
        protected internal string GetDriverName()
        {
            string result;
            if (Destination() == TDestination.destPreview)
            {
                result = RpDefine.Trans("Preview");
            }
            else if (RpDevice.RPDev() == null)
            {
                result = RpDefine.Trans("Render");
            }
            else
            {
                result = RpDevice.RPDev().Driver;
            }
            return result;
        }

        /// <summary>
        /// Gets the port.
        /// </summary>
        protected internal string GetPort()
        {
            string result;
            if (Destination() == TDestination.destPreview)
            {
                result = RpDefine.Trans("Screen");
            }
            else if (RpDevice.RPDev() == null)
            {
                result = RpDefine.Trans("Render");
            }
            else
            {
                result = RpDevice.RPDev().Output;
            }
            return result;
        }

        /// <summary>
        /// Gets the origin X.
        /// </summary>
        protected internal double GetOriginX()
        {
            double result = XI2U(FOriginX);
            return result;
        }

        /// <summary>
        /// Sets the origin X.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetOriginX(double Value)
        {
            FOriginX = XU2I(Value);
        }

        /// <summary>
        /// Gets the origin Y.
        /// </summary>
        protected internal double GetOriginY()
        {
            double result = YI2U(FOriginY);
            return result;
        }

        /// <summary>
        /// Sets the origin Y.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetOriginY(double Value)
        {
            FOriginY = YU2I(Value);
        }

        /// <summary>
        /// Gets the BK color.
        /// </summary>
        protected internal TColor GetBKColor()
        {
            CheckPrinting();
            TColor result = (TColor)(int)Windows.GetBkColor(Canvas.Handle);
            return result;
        }

        /// <summary>
        /// Sets the BK color.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetBKColor(TColor Value)
        {
            CheckPrinting();
            Windows.SetBkColor(Canvas.Handle, (uint)(int)Value);
        }

        /// <summary>
        /// Sets the scale X.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetScaleX(double Value)
        {
            FScaleX = Value;
        }

        /// <summary>
        /// Sets the scale Y.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetScaleY(double Value)
        {
            FScaleY = Value;
        }

        /// <summary>
        /// Sets the text BK mode.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetTextBKMode(TBKMode Value)
        {
            FTextBKMode = Value;
        }

        /// <summary>
        /// Gets the left section.
        /// </summary>
        protected internal double GetLeftSection()
        {
            double result = XI2U(FLeftSection);
            return result;
        }

        /// <summary>
        /// Sets the left section.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLeftSection(double Value)
        {
            FLeftSection = XU2I(Value);
            if (FCursorXPos < FLeftSection)
            {
                FCursorXPos = FLeftSection;
            }
        }

        /// <summary>
        /// Gets the right section.
        /// </summary>
        protected internal double GetRightSection()
        {
            double result = XI2U(FRightSection);
            return result;
        }

        /// <summary>
        /// Sets the right section.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetRightSection(double Value)
        {
            FRightSection = XU2I(Value);
            if (FCursorXPos > FRightSection)
            {
                FCursorXPos = FRightSection;
            }
        }

        /// <summary>
        /// Gets the top section.
        /// </summary>
        protected internal double GetTopSection()
        {
            double result = YI2U(FTopSection);
            return result;
        }

        /// <summary>
        /// Sets the top section.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetTopSection(double Value)
        {
            FTopSection = YU2I(Value);
            if (FCursorYPos < FTopSection)
            {
                FCursorYPos = FTopSection;
            }
        }

        /// <summary>
        /// Gets the bottom section.
        /// </summary>
        protected internal double GetBottomSection()
        {
            double result = YI2U(FBottomSection);
            return result;
        }

        /// <summary>
        /// Sets the bottom section.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetBottomSection(double Value)
        {
            FBottomSection = YU2I(Value);
            if (FCursorYPos > FBottomSection)
            {
                FCursorYPos = FBottomSection;
            }
        }

        /// <summary>
        /// Sets the status text.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetStatusText(TStrings Value)
        {
            FStatusText.Assign(Value);
        }

        /// <summary>
        /// Sets the macro data.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetMacroData(TStrings Value)
        {
            FMacroData.Assign(Value);
        }

        /// <summary>
        /// Sets the lines per inch.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLinesPerInch(int Value)
        {
            if (Value > 0)
            {
                FLinesPerInch = Value;
                ResetLineHeight();
            }
        }

        /// <summary>
        /// Sets the units.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetUnits(TPrintUnits Value)
        {
            FUnits = Value;
            switch (FUnits)
            {
                case TPrintUnits.unInch:
                    FUnitsFactor = 1;
                    break;
                case TPrintUnits.unMM:
                    FUnitsFactor = 25.4;
                    break;
                case TPrintUnits.unCM:
                    FUnitsFactor = 2.54;
                    break;
                case TPrintUnits.unPoint:
                    FUnitsFactor = 72;
                    break;
            }
        }

        /// <summary>
        /// Sets the units factor.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetUnitsFactor(double Value)
        {
            double[] TempUnits = new double[(int)TPrintUnits.unPoint + 1];
            if (Value > 0f)
            {
                FUnitsFactor = Value;
                TempUnits[(int)TPrintUnits.unInch] = 1;
                TempUnits[(int)TPrintUnits.unMM] = 25.4;
                TempUnits[(int)TPrintUnits.unCM] = 2.54;
                TempUnits[(int)TPrintUnits.unPoint] = 72;
                // Exact comparison is used, so only the factors 1, 25.4, 2.54 and 72 select a
                // named unit. Any other positive factor is treated as user units. Values of zero
                // or less are ignored.
                if (FUnitsFactor == TempUnits[(int)TPrintUnits.unInch])
                {
                    FUnits = TPrintUnits.unInch;
                }
                else if (FUnitsFactor == TempUnits[(int)TPrintUnits.unMM])
                {
                    FUnits = TPrintUnits.unMM;
                }
                else if (FUnitsFactor == TempUnits[(int)TPrintUnits.unCM])
                {
                    FUnits = TPrintUnits.unCM;
                }
                else if (FUnitsFactor == TempUnits[(int)TPrintUnits.unPoint])
                {
                    FUnits = TPrintUnits.unPoint;
                }
                else
                {
                    FUnits = TPrintUnits.unUser;
                }
            }
        }

        /// <summary>
        /// Gets the left margin.
        /// </summary>
        protected internal double GetLeftMargin()
        {
            double result = FLeftMarginWidth;
            return result;
        }

        /// <summary>
        /// Sets the left margin.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetLeftMargin(double Value)
        {
            FLeftMargin = XU2I(Value);
            SectionLeft = XI2U(FLeftMargin);
            FLeftMarginWidth = Value;
        }

        /// <summary>
        /// Gets the right margin.
        /// </summary>
        protected internal double GetRightMargin()
        {
            double result = FRightMarginWidth;
            return result;
        }

        /// <summary>
        /// Sets the right margin.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetRightMargin(double Value)
        {
            double TempNum;
            if (NoPrinters())
            {
                // Without a printer the page size comes from NoPrinterPageWidth, which is already
                // in report units, so the difference is converted to inches afterwards.
                FRightMargin = XU2I(((TempNum = FNoPrinterPageWidth - Value)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            else
            {
                // Right and bottom margins are stored as positions from the page's left or top
                // edge, not as widths. Example: an 8.5 in page with a 0.5 in margin gives
                // FRightMargin 8.0.
                FRightMargin = ((TempNum = (double)LocalDevice.PageWidth / FXDPI + FLeftWaste + FRightWaste - XU2I(Value))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            }
            SectionRight = XI2U(FRightMargin);
            FRightMarginWidth = Value;
        }

        /// <summary>
        /// Gets the top margin.
        /// </summary>
        protected internal double GetTopMargin()
        {
            double result = FTopMarginWidth;
            return result;
        }

        /// <summary>
        /// Sets the top margin.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetTopMargin(double Value)
        {
            FTopMargin = YU2I(Value);
            SectionTop = YI2U(FTopMargin);
            FTopMarginWidth = Value;
        }

        /// <summary>
        /// Gets the bottom margin.
        /// </summary>
        protected internal double GetBottomMargin()
        {
            double result = FBottomMarginWidth;
            return result;
        }

        /// <summary>
        /// Sets the bottom margin.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetBottomMargin(double Value)
        {
            double TempNum;
            if (NoPrinters())
            {
                FBottomMargin = YU2I(((TempNum = FNoPrinterPageHeight - Value)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            else
            {
                FBottomMargin = ((TempNum = (double)LocalDevice.PageHeight / FYDPI + FTopWaste + FBottomWaste - YU2I(Value))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            }
            SectionBottom = YI2U(FBottomMargin);
            FBottomMarginWidth = Value;
        }

        /// <summary>
        /// Sets the tab shade.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetTabShade(int Value)
        {
            // The shade is clamped to 0..100.
            if (Value >= 100)
            {
                FTabShade = 100;
            }
            else if (Value <= 0)
            {
                FTabShade = 0;
            }
            else
            {
                FTabShade = Value;
            }
        }

        /// <summary>
        /// Sets the copies.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetCopies(int Value)
        {
            CheckNotPrinting();
            // The copy count is stored even when there is no printer or it is not positive. It is
            // only passed to the device when a printer exists and the value is positive.
            if (!NoPrinters() && Value > 0)
            {
                LocalDevice.Copies = Value;
            }
            FCopies = Value;
        }

        /// <summary>
        /// Sets the orientation.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal virtual void SetOrientation(TOrientation Value)
        {
            // While printing, the new orientation is only recorded. It takes effect at the next
            // NewPage or BeforePrintEvent.
            FNewOrientation = Value;
            if (!Printing)
            {
                SetOrientationActive();
            }
        }

        /// <summary>
        /// Sets the orientation active.
        /// </summary>
        protected internal void SetOrientationActive()
        {
            double TempNum;
            if (!NoPrinters())
            {
                if (FNewOrientation != TOrientation.poDefault)
                {
                    {
                        LocalDevice.Orientation = FNewOrientation;
                        InitPrinter();
                    }
                }
            }
            else
            {
                if (FNewOrientation != FOrientation)
                {
                    {
                        // Without a printer, width and height swap whenever landscape is involved
                        // on either side of the change. poDefault therefore counts as portrait.
                        if (FOrientation == TOrientation.poLandScape || FNewOrientation == TOrientation.poLandScape)
                        {
                            TempNum = NoPrinterPageWidth;
                            NoPrinterPageWidth = NoPrinterPageHeight;
                            NoPrinterPageHeight = TempNum;
                        }
                    }
                }
            }
            FOrientation = FNewOrientation;
        }

        /// <summary>
        /// Gets the column start.
        /// </summary>
        protected internal double GetColumnStart()
        {
            double result = XI2U(LineStartPos());
            return result;
        }

        /// <summary>
        /// Gets the column end.
        /// </summary>
        protected internal double GetColumnEnd()
        {
            double result;
            double TempNum;
            // The column end excludes the gap, matching GetColumnWidth.
            result = XI2U(((TempNum = LineStartPos() + FColumnWidth - FColumnBetween)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            return result;
        }

        /// <summary>
        /// Gets the width of the column.
        /// </summary>
        protected internal double GetColumnWidth()
        {
            double result;
            double TempNum;
            result = XI2U(((TempNum = FColumnWidth - FColumnBetween)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            return result;
        }

        /// <summary>
        /// Sets the name of the output.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetOutputName(string Value)
        {
            if (!NoPrinters())
            {
                {
                    CheckNotPrinting();
                    FOutputName = Value;
                    if (RpDevice.RPDev() != null)
                    {
                        RpDevice.RPDev().OutputFile = Value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the bins.
        /// </summary>
        protected internal TStrings GetBins()
        {
            TStrings result = LocalDevice.Bins;
            return result;
        }

        /// <summary>
        /// Gets the papers.
        /// </summary>
        protected internal TStrings GetPapers()
        {
            TStrings result = LocalDevice.Papers;
            return result;
        }

        /// <summary>
        /// Gets the fonts.
        /// </summary>
        protected internal TStrings GetFonts()
        {
            TStrings result = LocalDevice.Fonts;
            return result;
        }

        /// <summary>
        /// Gets the printers.
        /// </summary>
        protected internal TStrings GetPrinters()
        {
            TStrings result = LocalDevice.Printers;
            return result;
        }

        /// <summary>
        /// Gets the max copies.
        /// </summary>
        protected internal int GetMaxCopies()
        {
            int result = LocalDevice.MaxCopies;
            return result;
        }

        /// <summary>
        /// Gets the duplex.
        /// </summary>
        protected internal TDuplex GetDuplex()
        {
            TDuplex result = LocalDevice.Duplex;
            return result;
        }

        /// <summary>
        /// Sets the duplex.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetDuplex(TDuplex Value)
        {
            LocalDevice.Duplex = Value;
        }

        /// <summary>
        /// Gets if set to <c>true</c> [collate].
        /// </summary>
        protected internal bool GetCollate()
        {
            bool result = LocalDevice.Collate;
            return result;
        }

        /// <summary>
        /// Sets if set to <c>true</c> [collate].
        /// </summary>
        /// <param name="Value">if set to <c>true</c> [value].</param>
        protected internal void SetCollate(bool Value)
        {
            LocalDevice.Collate = Value;
        }

        /// <summary>
        /// Gets the relative page.
        /// </summary>
        protected internal int GetRelativePage()
        {
            int result = CurrentPage + PageNumOffset;
            return result;
        }

        /// <summary>
        /// Gets the local device.
        /// </summary>
        protected internal TRPBaseDevice GetLocalDevice()
        {
            TRPBaseDevice result;
            if (FLocalDevice != null)
            {
                result = FLocalDevice;
            }
            else
            {
                // Without a report-specific device, the shared global device is used.
                result = RpDevice.GlobalDevice();
            }
            return result;
        }

        /// <summary>
        /// Processes the messages.
        /// </summary>
        protected internal void ProcessMessages()
        {
            if (!Threaded)
            {
                {
                    Forms.Application.ProcessMessages();
                }
            }
        }

        /// <summary>
        /// Sets the hyperlink.
        /// </summary>
        /// <param name="Value">The value.</param>
        protected internal void SetHyperlink(string Value)
        {
            FHyperLink = Value;
            WriteHyperlink();
        }

        /// <summary>
        /// Gets or sets the hyperlink.
        /// </summary>
        /// <value>The hyperlink.</value>
        protected internal string Hyperlink
        {
            get
            {
                string result = FHyperLink;
                return result;
            }
            set
            {
                SetHyperlink(value);
            }
        }

        /// <summary>
        /// Gets the base font.
        /// </summary>
        public TSaveFont GetBaseFont()
        {
            TSaveFont result = BaseFont;
            return result;
        }

        /// <summary>
        /// Sets the base font.
        /// </summary>
        /// <param name="Font">The font.</param>
        public void SetBaseFont(ref TSaveFont Font)
        {
            // Plain font properties are applied with change handling off. Subscript, superscript,
            // rotation and alignment are set after re-enabling because their setters write
            // BaseFont directly and call FontOnChange themselves.
            DisableFontChange = true;
            FontName = Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Font.Name);
            FontColor = Font.Color;
            FontPitch = Font.Pitch;
            FontCharset = (byte)Font.CharSet;
            // The stored height is in inches. YI2U turns it into report units for the FontHeight
            // setter, which converts it back.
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

        /// <summary>
        /// Selects the canvas font.
        /// </summary>
        public void SelectCanvasFont()
        {
            Windows.SelectObject(Canvas.Handle, SaveCanvasFont);
            Windows.SetTextColor(Canvas.Handle, (uint)Graphics.ColorToRGB(Canvas.Font.Color));
        }

        /// <summary>
        /// Lines the start pos.
        /// </summary>
        public double LineStartPos()
        {
            double result;
            double TempNum;
            // Column N starts (N-1) column widths right of the section's left edge. The width
            // already includes the gap.
            result = ((TempNum = FLeftSection + (ColumnNum - 1) * FColumnWidth)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Adds the report event.
        /// </summary>
        /// <param name="ReportEventType">Type of the report event.</param>
        /// <param name="ReportEvent">The report event.</param>
        public void AddReportEvent(TReportEventType ReportEventType, TNotifyEvent ReportEvent)
        {
        }

        /// <summary>
        /// Removes the report event.
        /// </summary>
        /// <param name="ReportEventType">Type of the report event.</param>
        /// <param name="ReportEvent">The report event.</param>
        public void RemoveReportEvent(TReportEventType ReportEventType, TNotifyEvent ReportEvent)
        {
            switch (ReportEventType)
            {
                case TReportEventType.reBeginPage:
                    EventListRemove(ReportEvent, BeginPageList);
                    break;
                case TReportEventType.reEndPage:
                    EventListRemove(ReportEvent, EndPageList);
                    break;
            }
        }

        /// <summary>
        /// Gets the text extent.
        /// </summary>
        /// <param name="Value">The value.</param>
        public virtual TSize GetTextExtent(string Value)
        {
            TSize result;
            result.cx = 0;
            result.cy = 0;
            if (!string.IsNullOrEmpty(Value))
            {
                result = Canvas.TextExtent(Value);
            }
            return result;
        }

        /// <summary>
        /// Calcs the width of the graphic.
        /// </summary>
        /// <param name="Height">The height.</param>
        /// <param name="Graphic">The graphic.</param>
        public double CalcGraphicWidth(double Height, TGraphic Graphic)
        {
            double result;
            double TempNum;
            result = ((TempNum = (double)Graphic.Width * Height / (double)Graphic.Height)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Calcs the height of the graphic.
        /// </summary>
        /// <param name="Width">The width.</param>
        /// <param name="Graphic">The graphic.</param>
        public double CalcGraphicHeight(double Width, TGraphic Graphic)
        {
            double result;
            double TempNum;
            result = ((TempNum = (double)Graphic.Height * Width / (double)Graphic.Width)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Nos the printers.
        /// </summary>
        public bool NoPrinters()
        {
            bool result;
            // A local device counts as a printer only when the shared device exists and is valid.
            // Otherwise the shared device's own validity decides.
            if (FLocalDevice != null && RpDevice.RPDev() != null && !RpDevice.RPDev().InvalidPrinter())
            {
                result = false;
            }
            else if (RpDevice.RPDev() == null)
            {
                result = true;
            }
            else
            {
                result = RpDevice.RPDev().InvalidPrinter();
            }
            return result;
        }

        /// <summary>
        /// Assigns the font.
        /// </summary>
        /// <param name="Font">The font.</param>
        public void AssignFont(TFont Font)
        {
            // Copies a VCL font. Subscript, superscript and rotation are always reset because
            // TFont has no equivalent of them.
            DisableFontChange = true;
            FontName = Font.Name;
            FontColor = Font.Color;
            FontPitch = Font.Pitch;
            FontCharset = (byte)Font.Charset;
            FontSize = Font.Size;
            Bold = (Font.Style & (TFontStyles.fsBold)) != 0;
            Underline = (Font.Style & (TFontStyles.fsUnderline)) != 0;
            Italic = (Font.Style & (TFontStyles.fsItalic)) != 0;
            Strikeout = (Font.Style & (TFontStyles.fsStrikeOut)) != 0;
            DisableFontChange = false;
            Subscript = false;
            Superscript = false;
            FontRotation = 0;
            BaseFontChanged = true;
            FontOnChange(this);
        }

        /// <summary>
        /// Unregisters the graphic.
        /// </summary>
        /// <param name="Index">The index.</param>
        public virtual void UnregisterGraphic(int Index)
        {
        }

        /// <summary>
        /// Registers the graphic.
        /// </summary>
        /// <param name="Index">The index.</param>
        public virtual void RegisterGraphic(int Index)
        {
        }

        /// <summary>
        /// Reuses the graphic.
        /// </summary>
        /// <param name="Index">The index.</param>
        public virtual void ReuseGraphic(int Index)
        {
        }

        /// <summary>
        /// Converts an X position in inches to a device coordinate.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public int XI2D(double Pos)
        {
            // Converts inches to device pixels. The position is offset by the origin and scaled by
            // ScaleX*Zoom/10000, so 100 and 100 give a factor of 1. The unprintable left margin is
            // then removed, and the result is converted at XDPI and shifted by AddX. Example: Pos
            // 1.0, origin 0, scale 100, zoom 100, left waste 0.25 in, 600 dpi gives (1.0-0.25)*600
            // = 450 plus AddX.
            int result = (int)System.Math.Round((((Pos + FOriginX) * (FScaleX * FZoom / 10000) - FLeftWaste) * XDPI) + AddX);
            return result;
        }

        /// <summary>
        /// Converts a Y position in inches to a device coordinate.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public int YI2D(double Pos)
        {
            int result = (int)System.Math.Round((((Pos + FOriginY) * (FScaleY * FZoom / 10000) - FTopWaste) * YDPI) + AddY);
            return result;
        }

        /// <summary>
        /// Converts an X position in report units to a device coordinate.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public int XU2D(double Pos)
        {
            int result = XI2D(XU2I(Pos));
            return result;
        }

        /// <summary>
        /// Converts a Y position in report units to a device coordinate.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public int YU2D(double Pos)
        {
            int result = YI2D(YU2I(Pos));
            return result;
        }

        /// <summary>
        /// Converts a device X coordinate to inches.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double XD2I(int Pos)
        {
            double result;
            double TempNum;
            // This is the exact inverse of XI2D apart from the rounding XI2D applies. Example: 450
            // px at 600 dpi with 0.25 in waste and no AddX returns 1.0 in.
            result = ((TempNum = ((double)(Pos - AddX) / FXDPI + FLeftWaste) * (10000 / (FScaleX * FZoom)) - FOriginX)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Converts a device Y coordinate to inches.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double YD2I(int Pos)
        {
            double result;
            double TempNum;
            result = ((TempNum = ((double)(Pos - AddY) / FYDPI + FTopWaste) * (10000 / (FScaleY * FZoom)) - FOriginY)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Converts a device X coordinate to report units.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double XD2U(int Pos)
        {
            double result = XI2U(XD2I(Pos));
            return result;
        }

        /// <summary>
        /// Converts a device Y coordinate to report units.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double YD2U(int Pos)
        {
            double result = YI2U(YD2I(Pos));
            return result;
        }

        /// <summary>
        /// Converts an X value in inches to report units.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double XI2U(double Pos)
        {
            double result;
            double TempNum;
            // Report units are inches times UnitsFactor. For example, 2 in becomes 50.8 when the
            // units are millimetres (factor 25.4).
            result = ((TempNum = Pos * FUnitsFactor)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Converts a Y value in inches to report units.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double YI2U(double Pos)
        {
            double result;
            double TempNum;
            result = ((TempNum = Pos * FUnitsFactor)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Converts an X value in report units to inches.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double XU2I(double Pos)
        {
            double result;
            double TempNum;
            // Dividing by UnitsFactor relies on SetUnitsFactor accepting only positive factors.
            result = ((TempNum = Pos / FUnitsFactor)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Converts a Y value in report units to inches.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        public double YU2I(double Pos)
        {
            double result;
            double TempNum;
            result = ((TempNum = Pos / FUnitsFactor)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            return result;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Saved arrays and lists are freed before the stacks are drained, and BaseFont is
                // freed last of the fonts. The running print job is aborted last, before the base
                // class is released.
                ClearPosArrList();
                ClearFontArrList();
                ClearFontList();
                ClearLineLists();
                ReleaseEventList(EndPageList);
                ReleaseEventList(BeginPageList);
                while (PopPos()) ;
                while (PopTabs()) ;
                while (PopFont()) ;
                {
                    object __temp_Obj1 = BaseFont;
                    SysUtils.FreeAndNil(ref __temp_Obj1);
                    BaseFont = (TSaveFont)__temp_Obj1;
                }
                ClearAllTabs();
                {
                    object __temp_Obj1 = FStatusText;
                    SysUtils.FreeAndNil(ref __temp_Obj1);
                    FStatusText = (TStrings)(TStrings)__temp_Obj1;
                }
                {
                    object __temp_Obj1 = FMacroData;
                    SysUtils.FreeAndNil(ref __temp_Obj1);
                    FMacroData = (TStrings)(TStrings)__temp_Obj1;
                }
                FDevice = null;
                FDriver = null;
                FPort = null;
                // A device that is still printing when the report is disposed has its job aborted.
                if (!NoPrinters() && LocalDevice.Printing)
                {
                    LocalDevice.Abort();
                }
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public virtual void Execute()
        {
            try
            {
                SetOrientationActive();
                Start();
                if (FOnPrint != null)
                {
                    PrintEvent();
                }
                else if (FOnPrintPage != null)
                {
                    // The page handler is called once per page and returns true while more pages
                    // follow. NewPage runs between calls, not after the last one.
                    while (PrintPageEvent() && !Aborted)
                    {
                        NewPage();
                    }
                }
                else
                {
                    PrintEvent();
                }
            }
            finally
            {
                // Finish always runs, even when a handler or CheckPrinting raises an exception.
                Finish();
            }
        }

        /// <summary>
        /// News the page.
        /// </summary>
        public virtual void NewPage()
        {
            SetOrientationActive();
            CheckPrinting();
            // The page number advances before the range check, so the page being started is the
            // one tested. Pages outside the selection are still laid out but marked invalid.
            FCurrentPage += 1;
            UpdateStatus();
            FPageInvalid = !(PageInRange(FCurrentPage) && !FAborted);
            OriginX = 0;
            OriginY = 0;
            ResetTabs();
            // Right and bottom margins are recomputed because the orientation applied above can
            // change the page size.
            SetBottomMargin(FBottomMarginWidth);
            SetRightMargin(FRightMarginWidth);
            ResetSection();
            Home();
        }

        /// <summary>
        /// News the para.
        /// </summary>
        public virtual void NewPara()
        {
        }

        /// <summary>
        /// Aborts the page.
        /// </summary>
        public virtual void AbortPage()
        {
            CheckPrinting();
            if (!FPageInvalid)
            {
                // The page count is decremented only once per page, even if AbortPage is called
                // repeatedly.
                FPageInvalid = true;
                FCurrentPage -= 1;
            }
        }

        /// <summary>
        /// Shows the print dialog.
        /// </summary>
        public bool ShowPrintDialog()
        {
            bool result;
            
            if (RpDevice.RPDev() == null)
            {
                result = false;
            }
            else
            {
                TPrintDialogRec PrintDialogRec;
                PrintDialogRec.Collate = LocalDevice.Collate;
                PrintDialogRec.Copies = LocalDevice.Copies;
                PrintDialogRec.FromPage = FirstPage;
                PrintDialogRec.ToPage = LastPage;
                PrintDialogRec.MinPage = 1;
                PrintDialogRec.MaxPage = LastPage;
                PrintDialogRec.Options = TPrintDialogOptions.poWarning;
                PrintDialogRec.PrintToFile = false;
                PrintDialogRec.PrintRange = TPrintRange.prAllPages;
                result = RpDevice.RPDev().PrintDialog(ref PrintDialogRec);
                LocalDevice.Collate = PrintDialogRec.Collate;
                SetCopies(PrintDialogRec.Copies);
                if (PrintDialogRec.PrintRange == TPrintRange.prPageNums)
                {
                    FirstPage = PrintDialogRec.FromPage;
                    LastPage = PrintDialogRec.ToPage;
                }
                else if (PrintDialogRec.PrintRange == TPrintRange.prAllPages)
                {
                    // Choosing all pages sets 9999 as an upper bound. Any other range choice
                    // leaves the existing FirstPage and LastPage as they were.
                    FirstPage = 1;
                    LastPage = 9999;
                }
            }
            return result;
        }

        /// <summary>
        /// Shows the printer setup dialog.
        /// </summary>
        public bool ShowPrinterSetupDialog()
        {
            bool result;
            if (RpDevice.RPDev() == null)
            {
                result = false;
            }
            else
            {
                result = RpDevice.RPDev().PrinterSetupDialog();
            }
            return result;
        }

        /// <summary>
        /// Aborts this instance.
        /// </summary>
        public void Abort()
        {
            // Sets the abort flag, which CheckPrinting turns into an exception, and invalidates
            // the current page.
            FAborted = true;
            FPageInvalid = true;
        }

        /// <summary>
        /// Updates the status.
        /// </summary>
        public void UpdateStatus()
        {
            TTempVar TempVar;
            // Format codes: %% gives a literal %, %0..%9 give the matching StatusText line
            // (nothing if it is missing), and letters give values, for example %P for the current
            // page and %N for a line break. Unknown letters produce an <ERROR-%x> marker.
            if(FStatusLabel != null)
            {
                TempVar.NewCaption = FStatusFormat;
                TempVar.I1 = Elrevia.Delphi.Units.System.Pos("%", TempVar.NewCaption);
                // A % as the last character is left as it is, because no code letter follows it.
                while (TempVar.I1 > 0 && TempVar.I1 < TempVar.NewCaption.Length)
                {
                    {
                        if (TempVar.NewCaption[TempVar.I1 - 1] == '%')
                        {
                            {
                                char Ch = Elrevia.Delphi.Units.System.UpCase(TempVar.NewCaption[TempVar.I1 + 1 - 1]);
                                // The two-character code is removed first, and the replacement is
                                // inserted at the same index.
                                Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref TempVar.NewCaption, TempVar.I1, 2);
                                if (Ch != '%')
                                {
                                    {
                                        if (Ch >= '0' && Ch <= '9')
                                        {
                                            {
                                                if (FStatusText.Count > Ch - '0')
                                                {
                                                    {
                                                        Update2(ref TempVar, FStatusText.get_Strings(Ch - '0'));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            switch (Ch)
                                            {
                                                case 'C':
                                                    Update2(ref TempVar, SysUtils.IntToStr(CurrentPass));
                                                    break;
                                                case 'D':
                                                    Update2(ref TempVar, GetDeviceName());
                                                    break;
                                                case 'F':
                                                    Update2(ref TempVar, SysUtils.IntToStr(FFirstPage));
                                                    break;
                                                case 'L':
                                                    Update2(ref TempVar, SysUtils.IntToStr(FLastPage));
                                                    break;
                                                case 'N':
                                                    Update2(ref TempVar, "\r");
                                                    break;
                                                case 'P':
                                                    Update2(ref TempVar, SysUtils.IntToStr(FCurrentPage));
                                                    break;
                                                case 'R':
                                                    Update2(ref TempVar, GetDriverName());
                                                    break;
                                                case 'S':
                                                    Update2(ref TempVar, SysUtils.IntToStr(TotalPasses));
                                                    break;
                                                case 'T':
                                                    Update2(ref TempVar, GetPort());
                                                    break;
                                                default:
                                                    Update2(ref TempVar, "<ERROR-%" + Ch + ">");
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    {
                                        Update2(ref TempVar, "%");
                                    }
                                }
                            }
                        }
                        TempVar.I1 += 1;
                    }
                }
                FStatusLabel.Caption = TempVar.NewCaption;
                // Lets the label repaint unless the report runs on its own thread.
                ProcessMessages();
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            SetBrush(TColor.clBlack, TBrushStyle.bsClear, null);
            SetPen(TColor.clBlack, TPenStyle.psSolid, 1, TPenMode.pmCopy);
            OriginX = 0;
            OriginY = 0;
            ClearColumns();
            ClearTabs();
            ResetSection();
            Home();
            TabJustify = TTabJustify.tjNone;
        }

        /// <summary>
        /// Resets the section.
        /// </summary>
        public void ResetSection()
        {
            FLeftSection = FLeftMargin;
            FRightSection = FRightMargin;
            FTopSection = FTopMargin;
            FBottomSection = FBottomMargin;
        }

        /// <summary>
        /// Resets the printer.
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
        /// Sets the size of the paper.
        /// </summary>
        /// <param name="Size">The size.</param>
        /// <param name="Width">The width.</param>
        /// <param name="Height">The height.</param>
        public bool SetPaperSize(int Size, double Width, double Height)
        {
            CheckNotPrinting();
            bool result;
            if (NoPrinters())
            {
                // Without a printer, a width or height of zero keeps the previous page size.
                if (Width != 0f && Height != 0f)
                {
                    FNoPrinterPageWidth = Width;
                    FNoPrinterPageHeight = Height;
                }
                result = true;
            }
            else
            {
                // The paper size goes to the device in tenths of a millimetre (inches times 254).
                // Example: 8.5 in gives 2159.
                result = LocalDevice.SetPaperSize(Size, (int)(System.Math.Round(XU2I(Width) * 254)), (int)(System.Math.Round(YU2I(Height) * 254)));
                InitPrinter();
            }
            return result;
        }

        /// <summary>
        /// Releases the printer.
        /// </summary>
        public void ReleasePrinter()
        {
            if (!NoPrinters())
            {
                CheckNotPrinting();
            }
        }

        /// <summary>
        /// Recovers the printer.
        /// </summary>
        public void RecoverPrinter()
        {
            if (!NoPrinters())
            {
                CheckNotPrinting();
            }
        }

        /// <summary>
        /// Selects the bin.
        /// </summary>
        /// <param name="BinName">Name of the bin.</param>
        public virtual bool SelectBin(string BinName)
        {

            bool result = LocalDevice.SelectBin(BinName, false);
            return result;
        }

        /// <summary>
        /// Selects the paper.
        /// </summary>
        /// <param name="PaperName">Name of the paper.</param>
        public bool SelectPaper(string PaperName)
        {
            CheckNotPrinting();
            bool result = LocalDevice.SelectPaper(PaperName, false);
            return result;
        }

        /// <summary>
        /// Selects the printer.
        /// </summary>
        /// <param name="PrinterName">Name of the printer.</param>
        public bool SelectPrinter(string PrinterName)
        {
            CheckNotPrinting();
            bool result;
            if (RpDevice.RPDev() == null)
            {
                result = false;
            }
            else
            {
                // Tries the printer lookup in the mode selected by true first, then falls back to
                // false.
                result = RpDevice.RPDev().SelectPrinter(PrinterName, true);
                if (result == false)
                {
                    result = RpDevice.RPDev().SelectPrinter(PrinterName, false);
                }
            }
            return result;
        }

        /// <summary>
        /// Supports the bin.
        /// </summary>
        /// <param name="BinNum">The bin num.</param>
        public bool SupportBin(int BinNum)
        {
            bool result = LocalDevice.SupportBin(BinNum);
            return result;
        }

        /// <summary>
        /// Supports the paper.
        /// </summary>
        /// <param name="PaperNum">The paper num.</param>
        public bool SupportPaper(int PaperNum)
        {
            bool result = LocalDevice.SupportPaper(PaperNum);
            return result;
        }

        /// <summary>
        /// Supports the orientation.
        /// </summary>
        public bool SupportOrientation()
        {
            bool result = LocalDevice.SupportOrientation();
            return result;
        }

        /// <summary>
        /// Supports the duplex.
        /// </summary>
        public bool SupportDuplex()
        {
            bool result = LocalDevice.SupportDuplex();
            return result;
        }

        /// <summary>
        /// Supports the collate.
        /// </summary>
        public bool SupportCollate()
        {
            bool result = LocalDevice.SupportCollate();
            return result;
        }

        /// <summary>
        /// Gets the bins.
        /// </summary>
        /// <value>The bins.</value>
        [Browsable(false)]
        public TStrings Bins
        {
            get
            {
                TStrings result = GetBins();
                return result;
            }
        }

        /// <summary>
        /// Gets the papers.
        /// </summary>
        /// <value>The papers.</value>
        [Browsable(false)]
        public TStrings Papers
        {
            get
            {
                TStrings result = GetPapers();
                return result;
            }
        }

        /// <summary>
        /// Gets the fonts.
        /// </summary>
        /// <value>The fonts.</value>
        [Browsable(false)]
        public TStrings Fonts
        {
            get
            {
                TStrings result = GetFonts();
                return result;
            }
        }
        /// <summary>
        /// Gets the printers.
        /// </summary>
        /// <value>The printers.</value>
        [Browsable(false)]
        public TStrings Printers
        {
            get
            {
                TStrings result = GetPrinters();
                return result;
            }
        }

        /// <summary>
        /// Gets the max copies.
        /// </summary>
        /// <value>The max copies.</value>
        [Browsable(false)]
        public int MaxCopies
        {
            get
            {
                int result = GetMaxCopies();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the duplex.
        /// </summary>
        /// <value>The duplex.</value>
        [Browsable(false)]
        public TDuplex Duplex
        {
            get
            {
                TDuplex result = GetDuplex();
                return result;
            }
            set
            {
                SetDuplex(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [collate].
        /// </summary>
        /// <value><c>true</c> if [collate]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool Collate
        {
            get
            {
                bool result = GetCollate();
                return result;
            }
            set
            {
                SetCollate(value);
            }
        }

        /// <summary>
        /// Gets or sets the report date time.
        /// </summary>
        /// <value>The report date time.</value>
        [Browsable(false)]
        public TDateTime ReportDateTime
        {
            get
            {
                TDateTime result = FReportDateTime;
                return result;
            }
            set
            {
                FReportDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the frame mode.
        /// </summary>
        /// <value>The frame mode.</value>
        [Browsable(false)]
        public TFrameMode FrameMode
        {
            get
            {
                TFrameMode result;
                result = FFrameMode;
                return result;
            }
            set
            {
                SetFrameMode(value);
            }
        }

        /// <summary>
        /// Gets the local device.
        /// </summary>
        /// <value>The local device.</value>
        [Browsable(false)]
        public TRPBaseDevice LocalDevice
        {
            get
            {
                TRPBaseDevice result = GetLocalDevice();
                return result;
            }
            set
            {
                FLocalDevice = value;
            }
        }

        /// <summary>
        /// Gets the job pages.
        /// </summary>
        /// <value>The job pages.</value>
        [Browsable(false)]
        public int JobPages
        {
            get
            {
                int result = FJobPages;
                return result;
            }
        }

        /// <summary>
        /// Crs this instance.
        /// </summary>
        public void Cr()
        {
            FCursorXPos = LineStartPos();
        }

        /// <summary>
        /// Lfs this instance.
        /// </summary>
        public void Lf()
        {
            double TempNum;
            ResetLineHeight();
            FLineNum += 1;
            FCursorYPos = ((TempNum = FCursorYPos + FLineHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Resets the height of the line.
        /// </summary>
        public virtual void ResetLineHeight()
        {
            double TempNum,TempNum1;
            // Outside printing there is no canvas, so heights stay as they are. User mode
            // (lhmUser) never changes FLineHeight here.
            if (Printing)
            {
                UpdateFont();
                FAscentHeight = BaseFont.Ascent;
                FDescentHeight = BaseFont.Descent;
                switch (LineHeightMethod)
                {
                    case TLineHeightMethod.lhmLinesPerInch:
                        // Lines-per-inch mode: 6 lines per inch gives a 1/6 in line height.
                        FLineHeight = ((TempNum = 1.0 / FLinesPerInch)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                        break;
                    case TLineHeightMethod.lhmFont:
                        // Font mode: the size in points divided by 60. For example, 12 pt gives
                        // 0.2 in, which is 1.2 times the 1/6 in a 12 pt font occupies.
                        FLineHeight = ((TempNum1 = BaseFont.Size / 60)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum1) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum1) ? float.MinValue : TempNum1));
                        break;
                }
            }
        }

        /// <summary>
        /// Adjusts the line.
        /// </summary>
        public void AdjustLine()
        {
            if (Printing)
            {
                // Assigning LineTop to itself recomputes the baseline from the current line height
                // and descent after a font change.
                LineTop = LineTop;
            }
        }

        /// <summary>
        /// Crs the lf.
        /// </summary>
        public void CrLf()
        {
            NewLine();
        }

        /// <summary>
        /// News the line.
        /// </summary>
        public void NewLine()
        {
            SoftLine();
            NewPara();
        }

        /// <summary>
        /// Softs the line.
        /// </summary>
        public void SoftLine()
        {
            // When one line or fewer is left and another column exists, output moves to the top of
            // the next column instead of advancing a line.
            if (ColumnNum < Columns && LinesLeft() <= 1)
            {
                LineNum = 1;
                ColumnNum += 1;
                NewColumnEvent();
            }
            else
            {
                Cr();
                Lf();
            }
            ResetTabs();
            // The end-of-section event fires after the move, once the line's bottom has reached
            // the section bottom.
            if (LineBottom >= SectionBottom)
            {
                EndOfSectionEvent();
            }
        }

        /// <summary>
        /// News the column.
        /// </summary>
        public void NewColumn()
        {
            if (ColumnNum < Columns)
            {
                LineNum = 1;
                ColumnNum += 1;
                NewColumnEvent();
            }
            else
            {
                NewPage();
            }
        }

        /// <summary>
        /// Gotoes the header.
        /// </summary>
        public void GotoHeader()
        {
            double TempNum;
            ResetLineHeight();
            FCursorXPos = LineStartPos();
            // The header baseline is one line below the section top, so the first line's
            // descenders end at top + line height.
            FCursorYPos = ((TempNum = FTopSection + (FLineHeight - FDescentHeight))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gotoes the footer.
        /// </summary>
        public void GotoFooter()
        {
            double TempNum;
            ResetLineHeight();
            FCursorXPos = LineStartPos();
            // The footer baseline sits one descent above the section bottom, so descenders touch
            // the bottom edge.
            FCursorYPos = ((TempNum = FBottomSection - FDescentHeight)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
        }

        /// <summary>
        /// Gotoes the X Y.
        /// </summary>
        /// <param name="NewXPos">The new X pos.</param>
        /// <param name="NewYPos">The new Y pos.</param>
        public void GotoXY(double NewXPos, double NewYPos)
        {
            XPos = NewXPos;
            YPos = NewYPos;
        }

        /// <summary>
        /// Homes this instance.
        /// </summary>
        public void Home()
        {
            ColumnNum = 1;
            LineNum = 1;
        }

        /// <summary>
        /// Sets the top of page.
        /// </summary>
        public void SetTopOfPage()
        {
            // The current font bottom becomes the new section top, and line 0 is the line that
            // ends there.
            FTopSection = YU2I(FontBottom);
            LineNum = 0;
        }

        /// <summary>
        /// Liness the left.
        /// </summary>
        public int LinesLeft()
        {
            int result;
            if (YU2I(FontBottom) > FBottomSection)
            {
                result = 0;
            }
            else
            {
                // The current line is counted, plus one more line for each full line height that
                // fits between the current font bottom and the section bottom.
                result = (int)(Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((FBottomSection - YU2I(FontBottom)) / FLineHeight) + 1);
            }
            return result;
        }

        /// <summary>
        /// Columns the lines left.
        /// </summary>
        public int ColumnLinesLeft()
        {
            int result;
            if (YU2I(FontBottom) > FBottomSection && ColumnNum >= Columns)
            {
                result = 0;
            }
            else
            {
                result = LinesLeft();
                if (ColumnNum < Columns)
                {
                    // Columns after the current one add their full height in lines each. For
                    // example, 10 lines left, 40 per column and 2 more columns gives 90.
                    result = (int)(result + Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((FBottomSection - FTopSection) / FLineHeight) * (Columns - ColumnNum));
                }
            }
            return result;
        }

        /// <summary>
        /// Pops the pos.
        /// </summary>
        public bool PopPos()
        {
            bool result;
            
            if (PosStack != null)
            {
                // Pops the most recently pushed position. The stack list is freed when it becomes
                // empty, so a null stack means nothing has been pushed.
                TPosition Position = PosStack.get_Items(PosStack.Count - 1) as TPosition;
                FCursorXPos = Position.X;
                FCursorYPos = Position.Y;
                object TempObj = Position;
                SysUtils.FreeAndNil(ref TempObj);
                Position = TempObj as TPosition;
                PosStack.Delete(PosStack.Count - 1);
                if (PosStack.Count < 1)
                {
                    object TempStack = PosStack;
                    SysUtils.FreeAndNil(ref TempStack);
                    PosStack = TempStack as TList;
                }
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pushes the pos.
        /// </summary>
        public bool PushPos()
        {
            TPosition Position = new TPosition();
            Position.X = FCursorXPos;
            Position.Y = FCursorYPos;
            if (PosStack == null)
            {
                PosStack = new TList();
            }
            PosStack.Add(Position);
            bool result = true;
            return result;
        }

        /// <summary>
        /// Restores the pos.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool RestorePos(int Index)
        {
            bool result;
            
            // Numbered save slots run from 1 to 10.
            if (Index >= 1 && Index <= 10)
            {
                FCursorXPos = SavePosArr[Index - 1].X;
                FCursorYPos = SavePosArr[Index - 1].Y;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Savings the pos.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool SavePos(int Index)
        {
            TPosition Position;
            bool result;
            if (Index >= 1 && Index <= 10)
            {
                if (SavePosArr[Index - 1] != null)
                {
                    SavePosArr[Index - 1].Free();
                }
                Position = new TPosition();
                Position.X = FCursorXPos;
                Position.Y = FCursorYPos;
                SavePosArr[Index - 1] = Position;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pops the tabs.
        /// </summary>
        public bool PopTabs()
        {
            bool result;
            
            if (TabsStack != null)
            {
                // The current tab list is freed and replaced by the popped list. That list is
                // owned from now on and is not copied.
                ReleaseTabs(ref CurrentTabList);
                ResetTabs();
                CurrentTabList = TabsStack.get_Items(TabsStack.Count - 1) as TTabList;
                CurrentTab = CurrentTabList.get_Items(0) as TTab;
                TabsStack.Delete(TabsStack.Count - 1);
                if (TabsStack.Count <= 0)
                {
                    object TempStack = TabsStack;
                    SysUtils.FreeAndNil(ref TempStack);
                    TabsStack = TempStack as TList;
                }
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pushes the tabs.
        /// </summary>
        public bool PushTabs()
        {
            TTabList TabList;
            bool result;
            if (CurrentTabList == null)
            {
                result = false;
            }
            else
            {
                if (TabsStack == null)
                {
                    TabsStack = new TList();
                }
                TabList = new TTabList();
                // A copy is pushed, so later edits to the current tabs do not change the saved
                // set.
                TabList.Assign(CurrentTabList);
                TabsStack.Add(TabList);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Restores the tabs.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool RestoreTabs(int Index)
        {
            bool result = false;
            if (Index >= 1 && Index <= 10 && SaveTabsArr[Index - 1] != null)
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
        /// Savings the tabs.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool SaveTabs(int Index)
        {
            TTabList TabList;
            bool result = false;
            if (CurrentTabList != null && Index >= 1 && Index <= 10)
            {
                ReleaseTabs(ref SaveTabsArr[Index - 1]);
                TabList = new TTabList();
                TabList.Assign(CurrentTabList);
                SaveTabsArr[Index - 1] = TabList;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Pops the font.
        /// </summary>
        public bool PopFont()
        {
            bool result = true;
            TSaveFont Font;
            if (!BlockTextOp)
            {
                if (FontStack != null)
                {
                    Font = FontStack.get_Items(FontStack.Count - 1) as TSaveFont;
                    SetBaseFont(ref Font);
                    object TempObj = Font;
                    SysUtils.FreeAndNil(ref TempObj);
                    Font = TempObj as TSaveFont;
                    FontStack.Delete(FontStack.Count - 1);
                    if (FontStack.Count < 1)
                    {
                        object TempStack = FontStack;
                        SysUtils.FreeAndNil(ref TempStack);
                        FontStack = TempStack as TList;
                    }
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Pushes the font.
        /// </summary>
        public bool PushFont()
        {
            TSaveFont SaveFont;
            bool result = true;
            if (!BlockTextOp)
            {
                if (FontStack == null)
                {
                    FontStack = new TList();
                }
                SaveFont = new TSaveFont();
                SaveFont.Assign(BaseFont);
                FontStack.Add(SaveFont);
            }
            return result;
        }

        /// <summary>
        /// Restores the font.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool RestoreFont(int Index)
        {
            bool result;
            // Slots whose font has an empty name count as empty.
            if (Index >= 1 && Index <= 10 && SaveFontArr[Index - 1] != null && !string.IsNullOrEmpty(Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(SaveFontArr[Index - 1].Name)))
            {
                SetBaseFont(ref SaveFontArr[Index - 1]);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Savings the font.
        /// </summary>
        /// <param name="Index">The index.</param>
        public bool SaveFont(int Index)
        {
            TSaveFont SaveFont;
            bool result;
            if (Index >= 1 && Index <= 10)
            {
                SaveFont = new TSaveFont();
                SaveFont.Assign(BaseFont);
                if (SaveFontArr[Index - 1] != null)
                {
                    object TempObj = SaveFontArr[Index - 1];
                    SysUtils.FreeAndNil(ref TempObj);
                    SaveFontArr[Index - 1] = TempObj as TSaveFont;
                }
                SaveFontArr[Index - 1] = SaveFont;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sets the columns.
        /// </summary>
        /// <param name="NewColumns">The new columns.</param>
        /// <param name="Between">The between.</param>
        public void SetColumns(int NewColumns, double Between)
        {
            double TempNum;
            if (NewColumns < 1)
            {
                NewColumns = 1;
            }
            // Each column's width includes one gap, and the gap is added once to the total so the
            // last column needs no trailing gap. Example: 7.5 in section, 0.5 in gap, 2 columns
            // gives (7.5+0.5)/2 = 4.0 in per column, 3.5 in of it usable.
            FColumnWidth = ((TempNum = (FRightSection - FLeftSection + XU2I(Between)) / NewColumns)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            FColumnBetween = XU2I(Between);
            FColumns = NewColumns;
            ColumnNum = 1;
            NewColumnEvent();
        }

        /// <summary>
        /// Sets the width of the column.
        /// </summary>
        /// <param name="Width">The width.</param>
        /// <param name="Between">The between.</param>
        public void SetColumnWidth(double Width, double Between)
        {
            double TempNum,TempNum1;
            FColumnWidth = XU2I(((TempNum = Width + Between)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            if (FColumnWidth <= 0f)
            {
                FColumnWidth = (TempNum1 = FRightSection - FLeftSection) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum1) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum1) ? float.MinValue : TempNum1));
            }
            FColumnBetween = XU2I(Between);
            // The number of columns is however many whole (width + gap) units fit in the section.
            // A width of zero or less falls back to one full-width column.
            FColumns = (int)Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((FRightSection - FLeftSection) / FColumnWidth);
            ColumnNum = 1;
            NewColumnEvent();
        }

        /// <summary>
        /// Clears the columns.
        /// </summary>
        public void ClearColumns()
        {
            double TempNum;
            FColumnWidth = (TempNum = FRightSection - FLeftSection) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
            FColumnBetween = 0;
            FColumns = 1;
            ColumnNum = 1;
        }

        /// <summary>
        /// Sets the tab.
        /// </summary>
        /// <param name="NewPos">The new pos.</param>
        /// <param name="NewJustify">The new justify.</param>
        /// <param name="NewWidth">Width of the new.</param>
        /// <param name="NewMargin">The new margin.</param>
        /// <param name="NewLines">The new lines.</param>
        /// <param name="NewShade">The new shade.</param>
        public void SetTab(double NewPos, TPrintJustify NewJustify, double NewWidth, double NewMargin, byte NewLines, byte NewShade)
        {
            double TempNum;
            TTab Tab = new TTab();
            if (CurrentTabList == null)
            {
                CurrentTabList = new TTabList();
                BeforeTabs = true;
            }
            // A negative position places the tab right after the current tab, or at the left
            // margin when there is no current tab.
            if (NewPos < 0)
            {
                int Index = CurrentTabList.IndexOf(CurrentTab);
                if (Index >= 0)
                {
                    TTab PTab = CurrentTabList.get_Items(Index) as TTab;
                    Tab.Pos = ((TempNum = PTab.Pos + PTab.Width)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                }
                else
                {
                    Tab.Pos = FLeftMargin;
                }
            }
            else
            {
                Tab.Pos = XU2I(NewPos);
            }
            Tab.Justify = NewJustify;
            Tab.Width = 0;
            Tab.Margin = 0;
            Tab.Left = false;
            Tab.Right = false;
            Tab.Top = false;
            Tab.Bottom = false;
            Tab.Shade = 0;
            // Box edges, margin and shade only apply to tabs with a positive width.
            if (NewWidth > 0f)
            {
                Tab.Width = XU2I(NewWidth);
                // The margin is given in hundredths of an inch. Example: 10 becomes 0.1 in.
                Tab.Margin = ((TempNum = NewMargin / 100)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                // NewLines is a bit mask: 1 for left, 2 for right, 4 for top and 8 for bottom.
                Tab.Left = (NewLines & 1) != 0;
                Tab.Right = (NewLines & 2) != 0;
                Tab.Top = (NewLines & 4) != 0;
                Tab.Bottom = (NewLines & 8) != 0;
                Tab.Shade = NewShade;
            }
            CurrentTab = Tab;
            CurrentTabList.Add(CurrentTab);
        }

        /// <summary>
        /// Clears the tabs.
        /// </summary>
        public void ClearTabs()
        {
            ReleaseTabs(ref CurrentTabList);
            ResetTabs();
        }

        /// <summary>
        /// Clears all tabs.
        /// </summary>
        public void ClearAllTabs()
        {
            ClearTabs();
            int i = 1;
            do
            {
                ReleaseTabs(ref SaveTabsArr[i - 1]);
                i += 1;
            }
            while (i != 11);
        }

        /// <summary>
        /// Resets the tabs.
        /// </summary>
        public void ResetTabs()
        {
            CurrentTab = null;
            OnTab = false;
            BeforeTabs = true;
        }

        /// <summary>
        /// Tabs the specified left width.
        /// </summary>
        /// <param name="LeftWidth">Width of the left.</param>
        /// <param name="RightWidth">Width of the right.</param>
        /// <param name="TopWidth">Width of the top.</param>
        /// <param name="BottomWidth">Width of the bottom.</param>
        /// <param name="ShadeOverride">The shade override.</param>
        public virtual void Tab(int LeftWidth, int RightWidth, int TopWidth, int BottomWidth, int ShadeOverride)
        {
            double TempNum;
            CheckPrinting();
            if (!OutputInvalid)
            {
                // The first Tab call after ResetTabs moves to the first tab. Later calls step to
                // the next one, and past the last tab there is no current tab.
                if (BeforeTabs)
                {
                    if (CurrentTabList != null)
                    {
                        CurrentTab = CurrentTabList.get_Items(0) as TTab;
                    }
                    else
                    {
                        CurrentTab = null;
                    }
                    BeforeTabs = false;
                }
                else if (CurrentTabList != null && CurrentTab != null && CurrentTabList.IndexOf(CurrentTab) < CurrentTabList.Count - 1)
                {
                    CurrentTab = CurrentTabList.get_Items(CurrentTabList.IndexOf(CurrentTab) + 1) as TTab;
                }
                else
                {
                    CurrentTab = null;
                }
                if (CurrentTab == null)
                {
                    OnTab = false;
                }
                else
                {
                    double ColumnAdd;
                    TPen TempPen;
                    TTab PTab = CurrentTab;
                    // Tab positions are relative to the first column and are shifted by one column
                    // width for each later column.
                    ColumnAdd = ((TempNum = FColumnWidth * (ColumnNum - 1))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum));
                    OnTab = true;
                    if (PTab.Width > 0f)
                    {
                        byte TabShade = 0;
                        // Shade precedence: the caller's override (anything but -32768), then the
                        // tab's own shade, then the report-wide TabShade.
                        if (ShadeOverride != -32768)
                        {
                            TabShade = (byte)ShadeOverride;
                        }
                        else if (PTab.Shade > 0)
                        {
                            TabShade = PTab.Shade;
                        }
                        else if (FTabShade > 0)
                        {
                            TabShade = (byte)FTabShade;
                        }
                        if (TabShade > 0)
                        {
                            TBrush SaveBrush = new TBrush();
                            SaveBrush.Assign(Canvas.Brush);
                            TempPen = new TPen();
                            TempPen.Assign(Canvas.Pen);
                            TBrush TabBrush = new TBrush();
                            TabBrush.Color = RpDefine.ShadeToColor(TabColor, TabShade);
                            TabBrush.Style = TBrushStyle.bsSolid;
                            TPen TabPen = CreatePen(BoxLineColor, TPenStyle.psClear, 1, TPenMode.pmMask);
                            Canvas.Brush.Assign(TabBrush);
                            TabBrush.Free();
                            Canvas.Pen.Assign(TabPen);
                            TabPen.Free();
                            int SaveBKMode = Windows.GetBkMode(Canvas.Handle);
                            // Transparent background mode (1) is used for the shaded box. The
                            // previous mode, brush and pen are restored afterwards.
                            Windows.SetBkMode(Canvas.Handle, 1);
                            TabRectangle(XI2U(PTab.Pos + ColumnAdd), LineTop, XI2U(PTab.Pos + ColumnAdd + PTab.Width), LineBottom);
                            Windows.SetBkMode(Canvas.Handle, SaveBKMode);
                            Canvas.Brush.Assign(SaveBrush);
                            SaveBrush.Free();
                            Canvas.Pen.Assign(TempPen);
                            TempPen.Free();
                        }
                        TempPen = new TPen();
                        try
                        {
                            TempPen.Assign(Canvas.Pen);
                            DrawTabLine(PTab.Left, LeftWidth, PTab.Pos + ColumnAdd, YU2I(LineBottom), 0, -FLineHeight, TempPen);
                            DrawTabLine(PTab.Right, RightWidth, PTab.Pos + ColumnAdd + PTab.Width, YU2I(LineTop), 0, FLineHeight, TempPen);
                            DrawTabLine(PTab.Top, TopWidth, PTab.Pos + ColumnAdd, YU2I(LineTop), PTab.Width, 0, TempPen);
                            DrawTabLine(PTab.Bottom, BottomWidth, PTab.Pos + ColumnAdd + PTab.Width, YU2I(LineBottom), -PTab.Width, 0, TempPen);
                            Canvas.Pen.Assign(TempPen);
                        }
                        finally
                        {
                            TempPen.Free();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the tab.
        /// </summary>
        /// <param name="Index">The index.</param>
        public TTab GetTab(int Index)
        {
            TTab result = null;
            if (Index == 0)
            {
                result = CurrentTab;
            }
            else if (CurrentTabList != null && Index <= CurrentTabList.Count)
            {
                result = CurrentTabList.get_Items(Index - 1) as TTab;
            }
            return result;
        }

        /// <summary>
        /// Tabs the start.
        /// </summary>
        /// <param name="Index">The index.</param>
        public double TabStart(int Index)
        {
            double result;
            TTab PTab;
            double TempNum;
            PTab = GetTab(Index);
            if (PTab != null)
            {
                result = XI2U(((TempNum = PTab.Pos + PTab.Margin)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Tabs the end.
        /// </summary>
        /// <param name="Index">The index.</param>
        public double TabEnd(int Index)
        {
            double result;
            TTab PTab;
            double TempNum;
            PTab = GetTab(Index);
            if (PTab != null)
            {
                result = XI2U(((TempNum = PTab.Pos + PTab.Width - PTab.Margin)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Tabs the width.
        /// </summary>
        /// <param name="Index">The index.</param>
        public double TabWidth(int Index)
        {
            double result;
            TTab PTab;
            double TempNum;
            PTab = GetTab(Index);
            if (PTab != null)
            {
                result = XI2U(((TempNum = PTab.Width - PTab.Margin * 2)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Finishes the tab box.
        /// </summary>
        /// <param name="Width">The width.</param>
        public void FinishTabBox(int Width)
        {
            CheckPrinting();
            if (!OutputInvalid)
            {
                ResetTabs();
                OnTab = true;
                // Calls Tab until it runs past the last tab, drawing each box with only its top
                // edge overridden by Width.
                while (OnTab)
                {
                    Tab(0, 0, Width, 0, 0);
                }
                ResetTabs();
            }
        }

        /// <summary>
        /// Creates the point.
        /// </summary>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        public TPoint CreatePoint(double X, double Y)
        {
            TPoint result;
            result.X = XU2D(X);
            result.Y = YU2D(Y);
            return result;
        }

        /// <summary>
        /// Creates the rect.
        /// </summary>
        /// <param name="X1">The x1.</param>
        /// <param name="Y1">The y1.</param>
        /// <param name="X2">The x2.</param>
        /// <param name="Y2">The y2.</param>
        public TRect CreateRect(double X1, double Y1, double X2, double Y2)
        {
            TRect result;
            result.Left = XU2D(X1);
            result.Top = YU2D(Y1);
            result.Right = XU2D(X2);
            result.Bottom = YU2D(Y2);
            return result;
        }

        /// <summary>
        /// Texts the width.
        /// </summary>
        /// <param name="Text">The text.</param>
        public virtual double TextWidth(string Text)
        {
            CheckPrinting();
            int CalcWidth;
            double result, TempNum;
            // Text containing \x01 command blocks is measured by the RPTF routine. Empty text is
            // given a width of one pixel.
            if (Elrevia.Delphi.Units.System.Pos("\x1", Text) == 0)
            {
                if (string.IsNullOrEmpty(Text))
                {
                    CalcWidth = 1;
                }
                else
                {
                    SelectRPFont();
                    CalcWidth = LocalDevice.TextWidth(Text);
                    SelectCanvasFont();
                }
            }
            else
            {
                CalcWidth = RpRPTF.RPTFTextWidth(this, Text);
            }
            // The pixel width is converted to inches at XDPI and divided by ScaleX*Zoom/10000, as
            // in XD2I. Example: 600 px at 600 dpi with scale and zoom 100 gives 1.0 in.
            result = XI2U(((TempNum = CalcWidth * 10000.0 / (FXDPI * FScaleX * FZoom))) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
            return result;
        }

        /// <summary>
        /// Memoes the lines.
        /// </summary>
        /// <param name="MemoBuf">The memo buf.</param>
        public int MemoLines(TBaseMemoBuf MemoBuf)
        {
            CheckPrinting();
            MemoBuf.BaseReport = this;
            int result = MemoBuf.MemoLinesLeft();
            return result;
        }

        /// <summary>
        /// Gets the memo line.
        /// </summary>
        /// <param name="MemoBuf">The memo buf.</param>
        /// <param name="Eol">if set to <c>true</c> [eol].</param>
        public string GetMemoLine(TBaseMemoBuf MemoBuf, ref bool Eol)
        {
            CheckPrinting();
            MemoBuf.BaseReport = this;
            string result = MemoBuf.GetNextLine(ref Eol);
            return result;
        }

        /// <summary>
        /// Prints the memo.
        /// </summary>
        /// <param name="MemoBuf">The memo buf.</param>
        /// <param name="Lines">The lines.</param>
        /// <param name="PrintTabs">if set to <c>true</c> [print tabs].</param>
        public virtual void PrintMemo(TBaseMemoBuf MemoBuf, int Lines, bool PrintTabs)
        {
            CheckPrinting();
            MemoBuf.BaseReport = this;
            MemoBuf.PrintLines(Lines, PrintTabs);
        }

        /// <summary>
        /// Prints the justify.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="xPos">The x pos.</param>
        /// <param name="Justify">The justify.</param>
        /// <param name="Margin">The margin.</param>
        /// <param name="Width">The width.</param>
        public void PrintJustify(string Text, double xPos, TPrintJustify Justify, double Margin, double Width)
        {
            double TempPos;
            string SaveText;
            int StrPos;
            switch (Justify)
            {
                case TPrintJustify.pjCenter:
                    PrintCenterInch(Text, xPos + Width / 2);
                    break;
                case TPrintJustify.pjLeft:
                    // BlockTextOp makes PushFont and PopFont do nothing while the tab-separated
                    // pieces of one call are printed.
                    BlockTextOp = true;
                    SaveText = Text;
                    TempPos = xPos + Margin;
                    StrPos = Elrevia.Delphi.Units.System.Pos("\x09", SaveText);
                    if (StrPos > 0)
                    {
                        do
                        {
                            if (StrPos > 1)
                            {
                                PrintLeftInch(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(SaveText, 1, StrPos - 1), TempPos);
                                TempPos = FCursorXPos;
                            }
                            // Moves to the next fixed tab stop measured from xPos. The 0.001 nudge
                            // makes text that ends exactly on a stop jump to the following one.
                            // Example: with 0.5 in stops and text ending at xPos+0.5, the next
                            // piece starts at xPos+1.0.
                            TempPos = xPos + (Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((TempPos - xPos + 0.001) / XU2I(FixedTabWidth)) + 1) * XU2I(FixedTabWidth);
                            Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref SaveText, 1, StrPos);
                            StrPos = Elrevia.Delphi.Units.System.Pos("\x09", SaveText);
                        }
                        while (StrPos > 0);
                    }
                    BlockTextOp = false;
                    PrintLeftInch(SaveText, TempPos);
                    break;
                case TPrintJustify.pjRight:
                    PrintRightInch(Text, xPos + Width - Margin);
                    break;
                case TPrintJustify.pjBlock:
                    PrintBlockInch(Text, xPos + Margin, Width - Margin * 2);
                    break;
            }
        }

        /// <summary>
        /// Prints the specified text.
        /// </summary>
        /// <param name="Text">The text.</param>
        public void Print(string Text)
        {
            int StrPos;
            string TempStr;
            TempStr = Text;
            StrPos = Elrevia.Delphi.Units.System.Pos("\x09", TempStr);
            if (StrPos > 0)
            {
                do
                {
                    if (StrPos > 1)
                    {
                        PrintPiece(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(TempStr, 1, StrPos - 1));
                    }
                    Elrevia.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref TempStr, 1, StrPos);
                    // Every tab character advances to the next defined tab using the default line
                    // widths and shade.
                    Tab(-32768, -32768, -32768, -32768, -32768);
                    StrPos = Elrevia.Delphi.Units.System.Pos("\x09", TempStr);
                }
                while (StrPos > 0);
            }
            PrintPiece(TempStr);
        }

        /// <summary>
        /// Prints the center.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Pos">The pos.</param>
        public void PrintCenter(string Text, double Pos)
        {
            PrintJustify(Text, XU2I(Pos), TPrintJustify.pjCenter, 0, 0);
        }

        /// <summary>
        /// Prints the header.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Justify">The justify.</param>
        public void PrintHeader(string Text, TPrintJustify Justify)
        {
            double TempNum;
            GotoHeader();
            PrintJustify(Text, FLeftSection, Justify, 0, ((TempNum = FRightSection - FLeftSection)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
        }

        /// <summary>
        /// Prints the footer.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Justify">The justify.</param>
        public void PrintFooter(string Text, TPrintJustify Justify)
        {
            double TempNum;
            GotoFooter();
            PrintJustify(Text, FLeftSection, Justify, 0, ((TempNum = FRightSection - FLeftSection)) == 0 ? 0 : (float.IsPositiveInfinity((float)TempNum) ? float.MaxValue : (float.IsNegativeInfinity((float)TempNum) ? float.MinValue : TempNum)));
        }

        /// <summary>
        /// Prints the left.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Pos">The pos.</param>
        public void PrintLeft(string Text, double Pos)
        {
            PrintJustify(Text, XU2I(Pos), TPrintJustify.pjLeft, 0, 0);
        }

        /// <summary>
        /// Prints the block.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Pos">The pos.</param>
        /// <param name="Width">The width.</param>
        public void PrintBlock(string Text, double Pos, double Width)
        {
            PrintJustify(Text, XU2I(Pos), TPrintJustify.pjBlock, 0, XU2I(Width));
        }

        /// <summary>
        /// Printlns the specified text.
        /// </summary>
        /// <param name="Text">The text.</param>
        public void Println(string Text)
        {
            Print(Text);
            NewLine();
        }

        /// <summary>
        /// Prints the right.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Pos">The pos.</param>
        public void PrintRight(string Text, double Pos)
        {
            PrintJustify(Text, XU2I(Pos), TPrintJustify.pjRight, 0, 0);
        }

        /// <summary>
        /// Prints the X Y.
        /// </summary>
        /// <param name="X">The X.</param>
        /// <param name="Y">The Y.</param>
        /// <param name="Text">The text.</param>
        public void PrintXY(double X, double Y, string Text)
        {
            YPos = Y;
            PrintJustify(Text, XU2I(X), TPrintJustify.pjLeft, 0, 0);
        }

        /// <summary>
        /// Prints the char justify.
        /// </summary>
        /// <param name="Text">The text.</param>
        /// <param name="Ch">The ch.</param>
        /// <param name="xPos">The x pos.</param>
        public void PrintCharJustify(string Text, char Ch, double xPos)
        {
            int StrPos;
            StrPos = Elrevia.Delphi.Units.System.Pos(Elrevia.Delphi.Units.System.__n52585a4b315c98648166f32b(Ch), Text);
            if (StrPos == 0)
            {
                StrPos = Text.Length + 1;
            }
            // The text before Ch is right-aligned at xPos, and the rest, including Ch, is
            // left-aligned from there. For example, decimal points line up when Ch is '.'.
            PrintJustify(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Text, 1, StrPos - 1), XU2I(xPos), TPrintJustify.pjRight, 0, 0);
            if (StrPos <= Text.Length)
            {
                PrintJustify(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Text, StrPos, Text.Length - StrPos + 1), XU2I(xPos), TPrintJustify.pjLeft, 0, 0);
            }
        }

        /// <summary>
        /// Prints the tab.
        /// </summary>
        /// <param name="Text">The text.</param>
        public virtual void PrintTab(string Text)
        {
            Tab(-32768, -32768, -32768, -32768, -32768);
            Print(TruncateText(Text, TabWidth(0)));
        }

        /// <summary>
        /// Truncates the text.
        /// </summary>
        /// <param name="Value">The value.</param>
        /// <param name="Width">The width.</param>
        public string TruncateText(string Value, double Width)
        {
            string result;
            result = Value;
            // Text containing any macro or variable token is returned untouched, since its printed
            // width is not known yet.
            if (Elrevia.Delphi.Units.System.Pos("\u00FD$RPC", Value) <= 0)
            {
                while (!string.IsNullOrEmpty(result) && TextWidth(result) > Width)
                {
                    // A trailing command block running from \x01 to \x04 is removed whole, so a
                    // command is never cut in half.
                    while (!string.IsNullOrEmpty(result) && result[result.Length - 1] == '\x04')
                    {
                        do
                        {
                            result = result.Substring(0, result.Length - 1);
                            if (result.Length == 0)
                            {
                                return result;
                            }
                        }
                        while (result[result.Length - 1] != '\x01');
                        result = result.Substring(0, result.Length - 1);
                    }
                    if (result.Length > 0)
                    {
                        result = result.Substring(0, result.Length - 1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Macroes the specified macro ID.
        /// </summary>
        /// <param name="MacroID">The macro ID.</param>
        public string Macro(TMacroID MacroID)
        {
            string result;
            // For file output, every macro except the relative page is written as a token and
            // resolved when the file is played back. The relative page is resolved now because it
            // depends on PageNumOffset at print time.
            if (Destination() == TDestination.destFile && MacroID != TMacroID.midRelativePage)
            {
                // The id is formatted as two digits because ProcessString reads exactly two
                // characters after the marker.
                result = "\u00FD$RPCM" + SysUtils.Format("%.2d", new object[] { (sbyte)(byte)MacroID });
            }
            else
            {
                result = ConvertMacro(MacroID);
            }
            return result;
        }

        /// <summary>
        /// PIs the var.
        /// </summary>
        /// <param name="VarName">Name of the var.</param>
        public virtual string PIVar(string VarName)
        {
            string result = "";
            return result;
        }

        /// <summary>
        /// Sets the PI var.
        /// </summary>
        /// <param name="VarName">Name of the var.</param>
        /// <param name="VarValue">The var value.</param>
        public virtual void SetPIVar(string VarName, string VarValue)
        {
        }

        /// <summary>
        /// Gets the PI var.
        /// </summary>
        /// <param name="VarName">Name of the var.</param>
        public virtual string GetPIVar(string VarName)
        {
            string result = VarName;
            return result;
        }

        /// <summary>
        /// Creates the brush.
        /// </summary>
        /// <param name="NewColor">The new color.</param>
        /// <param name="NewStyle">The new style.</param>
        /// <param name="NewBitmap">The new bitmap.</param>
        public TBrush CreateBrush(TColor NewColor, TBrushStyle NewStyle, TBitmap NewBitmap)
        {
            TBrush Brush = new TBrush();
            Brush.Color = NewColor;
            Brush.Style = NewStyle;
            if (NewBitmap != null)
            {
                Brush.Bitmap = NewBitmap;
            }
            return Brush;
        }

        /// <summary>
        /// Creates the font.
        /// </summary>
        /// <param name="NewName">The new name.</param>
        /// <param name="NewSize">The new size.</param>
        public TFont CreateFont(string NewName, int NewSize)
        {
            TFont Font = new TFont();
            Font.Name = NewName;
            Font.Size = NewSize;
            Font.Pitch = TFontPitch.fpDefault;
            Font.Color = TColor.clBlack;
            Font.Style = 0;
            return Font;
        }

        /// <summary>
        /// Creates the pen.
        /// </summary>
        /// <param name="NewColor">The new color.</param>
        /// <param name="NewStyle">The new style.</param>
        /// <param name="NewWidth">Width of the new.</param>
        /// <param name="NewMode">The new mode.</param>
        public TPen CreatePen(TColor NewColor, TPenStyle NewStyle, int NewWidth, TPenMode NewMode)
        {
            TPen Pen = new TPen();
            Pen.Color = NewColor;
            Pen.Style = NewStyle;
            Pen.Mode = NewMode;
            if (NewWidth < 0)
            {
                // A negative width is given in millionths of an inch at scale and zoom 100 (values
                // are divided by 1,000,000). Widths that round to zero are raised to 1 pixel.
                Pen.Width = (int)(System.Math.Round(System.Math.Abs(NewWidth) * XDPI * FScaleX * FZoom / 1000000));
                if (Pen.Width == 0)
                {
                    Pen.Width = 1;
                }
            }
            else
            {
                Pen.Width = NewWidth;
            }
            return Pen;
        }

        /// <summary>
        /// Sets the brush.
        /// </summary>
        /// <param name="NewColor">The new color.</param>
        /// <param name="NewStyle">The new style.</param>
        /// <param name="NewBitmap">The new bitmap.</param>
        public virtual void SetBrush(TColor NewColor, TBrushStyle NewStyle, TBitmap NewBitmap)
        {
            TBrush Brush;
            Brush = Canvas.Brush;
            Brush.Color = NewColor;
            Brush.Style = NewStyle;
            if (NewBitmap != null)
            {
                Brush.Bitmap = NewBitmap;
            }
        }

        /// <summary>
        /// Sets the font.
        /// </summary>
        /// <param name="NewName">The new name.</param>
        /// <param name="NewSize">The new size.</param>
        public virtual void SetFont(string NewName, double NewSize)
        {
            if (NewSize > 0f)
            {
                // Resets the font to a plain style at the given size. Sizes of zero or less are
                // ignored entirely.
                DisableFontChange = true;
                FontName = NewName;
                FontColor = TColor.clBlack;
                FontPitch = TFontPitch.fpDefault;
                FontCharset = 1;
                FontSize = NewSize;
                Bold = false;
                Underline = false;
                Italic = false;
                Strikeout = false;
                DisableFontChange = false;
                TSaveFont LocalBaseFont;
                LocalBaseFont = BaseFont;
                LocalBaseFont.Superscript = false;
                LocalBaseFont.Subscript = false;
                LocalBaseFont.Rotation = 0;
                LocalBaseFont.Width = 0;
                LocalBaseFont.Align = TFontAlign.faBaseline;
                FontOnChange(this);
            }
        }

        /// <summary>
        /// Sets the pen.
        /// </summary>
        /// <param name="NewColor">The new color.</param>
        /// <param name="NewStyle">The new style.</param>
        /// <param name="NewWidth">Width of the new.</param>
        /// <param name="NewMode">The new mode.</param>
        public virtual void SetPen(TColor NewColor, TPenStyle NewStyle, int NewWidth, TPenMode NewMode)
        {
            TPen Pen;
            Pen = Canvas.Pen;
            Pen.Color = NewColor;
            Pen.Mode = NewMode;
            if (NewWidth < 0)
            {
                // Negative widths are relative sizes. Below -10000, the part beyond -10000 is in
                // ten-thousandths of an inch. Otherwise the value is in hundredths of an inch.
                // Example: -50 at 600 dpi with scale and zoom 100 gives 0.5*600 = 300 px.
                if (NewWidth < -10000)
                {
                    Pen.Width = (int)(System.Math.Round(System.Math.Abs(NewWidth + 10000) / 10000.0 * XDPI * FScaleX * FZoom / 10000));
                }
                else
                {
                    Pen.Width = (int)(System.Math.Round(System.Math.Abs(NewWidth) / 100.0 * XDPI * FScaleX * FZoom / 10000));
                }
                if (Pen.Width == 0)
                {
                    Pen.Width = 1;
                }
            }
            else
            {
                Pen.Width = NewWidth;
            }
            Pen.Style = NewStyle;
        }

        /// <summary>
        /// Starts the link.
        /// </summary>
        /// <param name="AHyperlink">A hyperlink.</param>
        public void StartLink(string AHyperlink)
        {
            Hyperlink = AHyperlink;
        }

        /// <summary>
        /// Ends the link.
        /// </summary>
        public void EndLink()
        {
            Hyperlink = "";
        }

        /// <summary>
        /// Makes the link.
        /// </summary>
        /// <param name="ADisplayText">A display text.</param>
        /// <param name="AHyperlink">A hyperlink.</param>
        public string MakeLink(string ADisplayText, string AHyperlink)
        {
            // A link wraps its display text in two command blocks: one that opens the link with
            // its target and one that closes it.
            string result = "\u0001A" + AHyperlink + "\x04";
            result = result + ADisplayText + "\x1" + "A" + "\x04";
            return result;
        }

        /// <summary>
        /// Gets or sets the width of the text field.
        /// </summary>
        /// <value>The width of the text field.</value>
        [Browsable(false)]
        public double TextFieldWidth
        {
            get
            {
                double result = FTextFieldWidth;
                return result;
            }
            set
            {
                FTextFieldWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TBaseReport"/> is threaded.
        /// </summary>
        /// <value><c>true</c> if threaded; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool Threaded
        {
            get
            {
                bool result = FThreaded;
                return result;
            }
            set
            {
                FThreaded = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ignore RPTF].
        /// </summary>
        /// <value><c>true</c> if [ignore RPTF]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool IgnoreRPTF
        {
            get
            {
                bool result = FIgnoreRPTF;
                return result;
            }
            set
            {
                FIgnoreRPTF = value;
            }
        }

        /// <summary>
        /// Gets the cursor X pos.
        /// </summary>
        /// <value>The cursor X pos.</value>
        [Browsable(false)]
        public int CursorXPos
        {
            get
            {
                int result = GetCursorXPos();
                return result;
            }
        }

        /// <summary>
        /// Gets the cursor Y pos.
        /// </summary>
        /// <value>The cursor Y pos.</value>
        [Browsable(false)]
        public int CursorYPos
        {
            get
            {
                int result = GetCursorYPos();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the X pos.
        /// </summary>
        /// <value>The X pos.</value>
        [Browsable(false)]
        public double XPos
        {
            get
            {
                double result = GetXPos();
                return result;
            }
            set
            {
                SetXPos(value);
            }
        }

        /// <summary>
        /// Gets or sets the Y pos.
        /// </summary>
        /// <value>The Y pos.</value>
        [Browsable(false)]
        public double YPos
        {
            get
            {
                double result = GetYPos();
                return result;
            }
            set
            {
                SetYPos(value);
            }
        }

        /// <summary>
        /// Gets the canvas.
        /// </summary>
        /// <value>The canvas.</value>
        [Browsable(false)]
        public TCanvas Canvas
        {
            get
            {
                TCanvas result = GetCanvas();
                return result;
            }
        }

        /// <summary>
        /// Gets the current page.
        /// </summary>
        /// <value>The current page.</value>
        [Browsable(false)]
        public int CurrentPage
        {
            get
            {
                int result = FCurrentPage;
                return result;
            }
        }

        /// <summary>
        /// Gets the relative page.
        /// </summary>
        /// <value>The relative page.</value>
        [Browsable(false)]
        public int RelativePage
        {
            get
            {
                int result = GetRelativePage();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the page num offset.
        /// </summary>
        /// <value>The page num offset.</value>
        [Browsable(false)]
        public int PageNumOffset
        {
            get
            {
                int result = FPageNumOffset;
                return result;
            }
            set
            {
                FPageNumOffset = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [page invalid].
        /// </summary>
        /// <value><c>true</c> if [page invalid]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool PageInvalid
        {
            get
            {
                bool result = FPageInvalid;
                return result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [output invalid].
        /// </summary>
        /// <value><c>true</c> if [output invalid]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool OutputInvalid
        {
            get
            {
                bool result = GetOutputInvalid();
                return result;
            }
        }

        /// <summary>
        /// Gets the XDPI.
        /// </summary>
        /// <value>The XDPI.</value>
        [Browsable(false)]
        public int XDPI
        {
            get
            {
                int result = FXDPI;
                return result;
            }
        }

        /// <summary>
        /// Gets the YDPI.
        /// </summary>
        /// <value>The YDPI.</value>
        [Browsable(false)]
        public int YDPI
        {
            get
            {
                int result = FYDPI;
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the line num.
        /// </summary>
        /// <value>The line num.</value>
        [Browsable(false)]
        public int LineNum
        {
            get
            {
                int result = FLineNum;
                return result;
            }
            set
            {
                SetLine(value);
            }
        }

        /// <summary>
        /// Gets or sets the column num.
        /// </summary>
        /// <value>The column num.</value>
        [Browsable(false)]
        public int ColumnNum
        {
            get
            {
                int result = FColumnNum;
                return result;
            }
            set
            {
                SetColumn(value);
            }
        }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <value>The columns.</value>
        [Browsable(false)]
        public int Columns
        {
            get
            {
                int result = FColumns;
                return result;
            }
        }

        /// <summary>
        /// Gets the column start.
        /// </summary>
        /// <value>The column start.</value>
        [Browsable(false)]
        public double ColumnStart
        {
            get
            {
                double result = GetColumnStart();
                return result;
            }
        }

        /// <summary>
        /// Gets the column end.
        /// </summary>
        /// <value>The column end.</value>
        [Browsable(false)]
        public double ColumnEnd
        {
            get
            {
                double result = GetColumnEnd();
                return result;
            }
        }

        /// <summary>
        /// Gets the width of the column.
        /// </summary>
        /// <value>The width of the column.</value>
        [Browsable(false)]
        public double ColumnWidth
        {
            get
            {
                double result = GetColumnWidth();
                return result;
            }
        }

        /// <summary>
        /// Gets the left waste.
        /// </summary>
        /// <value>The left waste.</value>
        [Browsable(false)]
        public double LeftWaste
        {
            get
            {
                double result = GetLeftWaste();
                return result;
            }
        }

        /// <summary>
        /// Gets the right waste.
        /// </summary>
        /// <value>The right waste.</value>
        [Browsable(false)]
        public double RightWaste
        {
            get
            {
                double result = GetRightWaste();
                return result;
            }
        }

        /// <summary>
        /// Gets the top waste.
        /// </summary>
        /// <value>The top waste.</value>
        [Browsable(false)]
        public double TopWaste
        {
            get
            {
                double result = GetTopWaste();
                return result;
            }
        }

        /// <summary>
        /// Gets the bottom waste.
        /// </summary>
        /// <value>The bottom waste.</value>
        [Browsable(false)]
        public double BottomWaste
        {
            get
            {
                double result = GetBottomWaste();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the left section.
        /// </summary>
        /// <value>The left section.</value>
        [Browsable(false)]
        public double SectionLeft
        {
            get
            {
                double result = GetLeftSection();
                return result;
            }
            set
            {
                SetLeftSection(value);
            }
        }

        /// <summary>
        /// Gets or sets the right section.
        /// </summary>
        /// <value>The right section.</value>
        [Browsable(false)]
        public double SectionRight
        {
            get
            {
                double result = GetRightSection();
                return result;
            }
            set
            {
                SetRightSection(value);
            }
        }

        /// <summary>
        /// Gets or sets the top section.
        /// </summary>
        /// <value>The top section.</value>
        [Browsable(false)]
        public double SectionTop
        {
            get
            {
                double result = GetTopSection();
                return result;
            }
            set
            {
                SetTopSection(value);
            }
        }

        /// <summary>
        /// Gets or sets the bottom section.
        /// </summary>
        /// <value>The bottom section.</value>
        [Browsable(false)]
        public double SectionBottom
        {
            get
            {
                double result = GetBottomSection();
                return result;
            }
            set
            {
                SetBottomSection(value);
            }
        }

        /// <summary>
        /// Gets the height of the page.
        /// </summary>
        /// <value>The height of the page.</value>
        [Browsable(false)]
        public double PageHeight
        {
            get
            {
                double result = GetPageHeight();
                return result;
            }
        }

        /// <summary>
        /// Gets the width of the page.
        /// </summary>
        /// <value>The width of the page.</value>
        [Browsable(false)]
        public double PageWidth
        {
            get
            {
                double result = GetPageWidth();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the bold.
        /// </summary>
        /// <value>The bold.</value>
        [Browsable(false)]
        public bool Bold
        {
            get
            {
                bool result = GetBold();
                return result;
            }
            set
            {
                SetBold(value);
            }
        }

        /// <summary>
        /// Gets or sets the underline.
        /// </summary>
        /// <value>The underline.</value>
        [Browsable(false)]
        public bool Underline
        {
            get
            {
                bool result = GetUnderline();
                return result;
            }
            set
            {
                SetUnderline(value);
            }
        }

        /// <summary>
        /// Gets or sets the italic.
        /// </summary>
        /// <value>The italic.</value>
        [Browsable(false)]
        public bool Italic
        {
            get
            {
                bool result = GetItalic();
                return result;
            }
            set
            {
                SetItalic(value);
            }
        }

        /// <summary>
        /// Gets or sets the strikeout.
        /// </summary>
        /// <value>The strikeout.</value>
        [Browsable(false)]
        public bool Strikeout
        {
            get
            {
                bool result = GetStrikeout();
                return result;
            }
            set
            {
                SetStrikeout(value);
            }
        }

        /// <summary>
        /// Gets or sets the superscript.
        /// </summary>
        /// <value>The superscript.</value>
        [Browsable(false)]
        public bool Superscript
        {
            get
            {
                bool result = GetSuperscript();
                return result;
            }
            set
            {
                SetSuperscript(value);
            }
        }

        /// <summary>
        /// Gets or sets the subscript.
        /// </summary>
        /// <value>The subscript.</value>
        [Browsable(false)]
        public bool Subscript
        {
            get
            {
                bool result = GetSubscript();
                return result;
            }
            set
            {
                SetSubscript(value);
            }
        }

        /// <summary>
        /// Gets or sets the font rotation.
        /// </summary>
        /// <value>The font rotation.</value>
        [Browsable(false)]
        public int FontRotation
        {
            get
            {
                int result = GetFontRotation();
                return result;
            }
            set
            {
                SetFontRotation(value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the font.
        /// </summary>
        /// <value>The color of the font.</value>
        [Browsable(false)]
        public TColor FontColor
        {
            get
            {
                TColor result = GetFontColor();
                return result;
            }
            set
            {
                SetFontColor(value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the font.
        /// </summary>
        /// <value>The name of the font.</value>
        [Browsable(false)]
        public string FontName
        {
            get
            {
                string result = GetFontName();
                return result;
            }
            set
            {
                SetFontName(value);
            }
        }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        /// <value>The size of the font.</value>
        [Browsable(false)]
        public double FontSize
        {
            get
            {
                double result = GetFontSize();
                return result;
            }
            set
            {
                SetFontSize(value);
            }
        }

        /// <summary>
        /// Gets the font handle.
        /// </summary>
        /// <value>The font handle.</value>
        [Browsable(false)]
        public uint FontHandle
        {
            [return: HFONT]
            get
            {
                uint result = GetFontHandle();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the font pitch.
        /// </summary>
        /// <value>The font pitch.</value>
        [Browsable(false)]
        public TFontPitch FontPitch
        {
            get
            {
                TFontPitch result = GetFontPitch();
                return result;
            }
            set
            {
                SetFontPitch(value);
            }
        }

        /// <summary>
        /// Gets or sets the font charset.
        /// </summary>
        /// <value>The font charset.</value>
        [Browsable(false)]
        public byte FontCharset
        {
            get
            {
                byte result = GetFontCharset();
                return result;
            }
            set
            {
                SetFontCharset(value);
            }
        }

        /// <summary>
        /// Gets or sets the font align.
        /// </summary>
        /// <value>The font align.</value>
        [Browsable(false)]
        public TFontAlign FontAlign
        {
            get
            {
                TFontAlign result = GetFontAlign();
                return result;
            }
            set
            {
                SetFontAlign(value);
            }
        }

        /// <summary>
        /// Gets or sets the line top.
        /// </summary>
        /// <value>The line top.</value>
        [Browsable(false)]
        public double LineTop
        {
            get
            {
                double result = GetLineTop();
                return result;
            }
            set
            {
                SetLineTop(value);
            }
        }

        /// <summary>
        /// Gets or sets the line middle.
        /// </summary>
        /// <value>The line middle.</value>
        [Browsable(false)]
        public double LineMiddle
        {
            get
            {
                double result = GetLineMiddle();
                return result;
            }
            set
            {
                SetLineMiddle(value);
            }
        }

        /// <summary>
        /// Gets or sets the line bottom.
        /// </summary>
        /// <value>The line bottom.</value>
        [Browsable(false)]
        public double LineBottom
        {
            get
            {
                double result = GetLineBottom();
                return result;
            }
            set
            {
                SetLineBottom(value);
            }
        }

        /// <summary>
        /// Gets or sets the font top.
        /// </summary>
        /// <value>The font top.</value>
        [Browsable(false)]
        public double FontTop
        {
            get
            {
                double result = GetFontTop();
                return result;
            }
            set
            {
                SetFontTop(value);
            }
        }

        /// <summary>
        /// Gets or sets the font baseline.
        /// </summary>
        /// <value>The font baseline.</value>
        [Browsable(false)]
        public double FontBaseline
        {
            get
            {
                double result = GetFontBaseline();
                return result;
            }
            set
            {
                SetFontBaseline(value);
            }
        }

        /// <summary>
        /// Gets or sets the font bottom.
        /// </summary>
        /// <value>The font bottom.</value>
        [Browsable(false)]
        public double FontBottom
        {
            get
            {
                double result = GetFontBottom();
                return result;
            }
            set
            {
                SetFontBottom(value);
            }
        }

        /// <summary>
        /// Gets or sets the tab justify.
        /// </summary>
        /// <value>The tab justify.</value>
        [Browsable(false)]
        public TTabJustify TabJustify
        {
            get
            {
                TTabJustify result = FTabJustify;
                return result;
            }
            set
            {
                FTabJustify = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [transparent bitmaps].
        /// </summary>
        /// <value><c>true</c> if [transparent bitmaps]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool TransparentBitmaps
        {
            get
            {
                bool result;
                result = FTransparentBitmaps;
                return result;
            }
            set
            {
                FTransparentBitmaps = value;
            }
        }

        /// <summary>
        /// Gets or sets the para justify.
        /// </summary>
        /// <value>The para justify.</value>
        [Browsable(false)]
        public TTabJustify ParaJustify
        {
            get
            {
                TTabJustify result = FParaJustify;
                return result;
            }
            set
            {
                FParaJustify = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [no buffer line].
        /// </summary>
        /// <value><c>true</c> if [no buffer line]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool NoBufferLine
        {
            get
            {
                bool result;
                result = FNoBufferLine;
                return result;
            }
            set
            {
                FNoBufferLine = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [no NT color fix].
        /// </summary>
        /// <value><c>true</c> if [no NT color fix]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool NoNTColorFix
        {
            get
            {
                bool result;
                result = FNoNTColorFix;
                return result;
            }
            set
            {
                FNoNTColorFix = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use draw text].
        /// </summary>
        /// <value><c>true</c> if [use draw text]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool UseDrawText
        {
            get
            {
                bool result = FUseDrawText;
                return result;
            }
            set
            {
                FUseDrawText = value;
            }
        }

        /// <summary>
        /// Gets or sets the current pass.
        /// </summary>
        /// <value>The current pass.</value>
        [Browsable(false)]
        public int CurrentPass
        {
            get
            {
                int result = FCurrentPass;
                return result;
            }
            set
            {
                FCurrentPass = value;
            }
        }

        /// <summary>
        /// Gets or sets the total passes.
        /// </summary>
        /// <value>The total passes.</value>
        [Browsable(false)]
        public int TotalPasses
        {
            get
            {
                int result;
                result = FTotalPasses;
                return result;
            }
            set
            {
                FTotalPasses = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the fixed tab.
        /// </summary>
        /// <value>The width of the fixed tab.</value>
        [Browsable(false)]
        public double FixedTabWidth
        {
            get
            {
                double result;
                result = FFixedTabWidth;
                return result;
            }
            set
            {
                FFixedTabWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of the printer.
        /// </summary>
        /// <value>The index of the printer.</value>
        [Browsable(false)]
        public int PrinterIndex
        {
            get
            {
                int result = GetPrinterIndex();
                return result;
            }
            set
            {
                SetPrinterIndex(value);
            }
        }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        /// <value>The name of the device.</value>
        [Browsable(false)]
        public string DeviceName
        {
            get
            {
                string result = GetDeviceName();
                return result;
            }
        }

        /// <summary>
        /// Gets the name of the driver.
        /// </summary>
        /// <value>The name of the driver.</value>
        [Browsable(false)]
        public string DriverName
        {
            get
            {
                string result = GetDriverName();
                return result;
            }
        }

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>The port.</value>
        [Browsable(false)]
        public string Port
        {
            get
            {
                string result = GetPort();
                return result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="TBaseReport"/> is aborted.
        /// </summary>
        /// <value><c>true</c> if aborted; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool Aborted
        {
            get
            {
                bool result = FAborted;
                return result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="TBaseReport"/> is printing.
        /// </summary>
        /// <value><c>true</c> if printing; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool Printing
        {
            get
            {
                bool result = FPrinting;
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the origin X.
        /// </summary>
        /// <value>The origin X.</value>
        [Browsable(false)]
        public double OriginX
        {
            get
            {
                double result = GetOriginX();
                return result;
            }
            set
            {
                SetOriginX(value);
            }
        }

        /// <summary>
        /// Gets or sets the origin Y.
        /// </summary>
        /// <value>The origin Y.</value>
        [Browsable(false)]
        public double OriginY
        {
            get
            {
                double result = GetOriginY();
                return result;
            }
            set
            {
                SetOriginY(value);
            }
        }

        /// <summary>
        /// Gets the dev mode.
        /// </summary>
        /// <value>The dev mode.</value>
        [Browsable(false)]
        public TRpDeviceMode DevMode
        {
            get
            {
                TRpDeviceMode result = GetDevMode();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the BK color.
        /// </summary>
        /// <value>The BK color.</value>
        [Browsable(false)]
        public TColor BKColor
        {
            get
            {
                TColor result = GetBKColor();
                return result;
            }
            set
            {
                SetBKColor(value);
            }
        }

        /// <summary>
        /// Gets or sets the height of the line.
        /// </summary>
        /// <value>The height of the line.</value>
        [Browsable(false)]
        public double LineHeight
        {
            get
            {
                double result = GetLineHeight();
                return result;
            }
            set
            {
                SetLineHeight(value);
            }
        }

        /// <summary>
        /// Gets the height of the ascent.
        /// </summary>
        /// <value>The height of the ascent.</value>
        [Browsable(false)]
        public double AscentHeight
        {
            get
            {
                double result = GetAscentHeight();
                return result;
            }
        }

        /// <summary>
        /// Gets the height of the descent.
        /// </summary>
        /// <value>The height of the descent.</value>
        [Browsable(false)]
        public double DescentHeight
        {
            get
            {
                double result = GetDescentHeight();
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the height of the font.
        /// </summary>
        /// <value>The height of the font.</value>
        [Browsable(false)]
        public double FontHeight
        {
            get
            {
                double result = GetFontHeight();
                return result;
            }
            set
            {
                SetFontHeight(value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the font.
        /// </summary>
        /// <value>The width of the font.</value>
        [Browsable(false)]
        public double FontWidth
        {
            get
            {
                double result = GetFontWidth();
                return result;
            }
            set
            {
                SetFontWidth(value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the output.
        /// </summary>
        /// <value>The name of the output.</value>
        [Browsable(false)]
        public string OutputName
        {
            get
            {
                string result = FOutputName;
                return result;
            }
            set
            {
                SetOutputName(value);
            }
        }

        /// <summary>
        /// Gets or sets the height of the no printer page.
        /// </summary>
        /// <value>The height of the no printer page.</value>
        [Browsable(false)]
        public double NoPrinterPageHeight
        {
            get
            {
                double result = FNoPrinterPageHeight;
                return result;
            }
            set
            {
                FNoPrinterPageHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the no printer page.
        /// </summary>
        /// <value>The width of the no printer page.</value>
        [Browsable(false)]
        public double NoPrinterPageWidth
        {
            get
            {
                double result = FNoPrinterPageWidth;
                return result;
            }
            set
            {
                FNoPrinterPageWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the macro data.
        /// </summary>
        /// <value>The macro data.</value>
        [Browsable(false)]
        public TStrings MacroData
        {
            get
            {
                TStrings result;
                result = FMacroData;
                return result;
            }
            set
            {
                SetMacroData(value);
            }
        }

        /// <summary>
        /// Gets or sets the first page.
        /// </summary>
        /// <value>The first page.</value>
        [Browsable(false)]
        public int FirstPage
        {
            get
            {
                int result;
                result = FFirstPage;
                return result;
            }
            set
            {
                FFirstPage = value;
            }
        }

        /// <summary>
        /// Gets or sets the last page.
        /// </summary>
        /// <value>The last page.</value>
        [Browsable(false)]
        public int LastPage
        {
            get
            {
                int result;
                result = FLastPage;
                return result;
            }
            set
            {
                FLastPage = value;
            }
        }

        /// <summary>
        /// Gets or sets the selection.
        /// </summary>
        /// <value>The selection.</value>
        [Browsable(false)]
        public string Selection
        {
            get
            {
                string result = FSelection;
                return result;
            }
            set
            {
                FSelection = value;
            }
        }

        /// <summary>
        /// Gets or sets the status label.
        /// </summary>
        /// <value>The status label.</value>
        [Browsable(false)]
        public TLabel StatusLabel
        {
            get
            {
                TLabel result;
                result = FStatusLabel;
                return result;
            }
            set
            {
                SetStatusLabel(value);
            }
        }

        /// <summary>
        /// Gets or sets the status format.
        /// </summary>
        /// <value>The status format.</value>
        [Browsable(false)]
        public string StatusFormat
        {
            get
            {
                string result;
                result = FStatusFormat;
                return result;
            }
            set
            {
                FStatusFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the status text.
        /// </summary>
        /// <value>The status text.</value>
        [Browsable(false)]
        public TStrings StatusText
        {
            get
            {
                TStrings result;
                result = FStatusText;
                return result;
            }
            set
            {
                SetStatusText(value);
            }
        }

        /// <summary>
        /// Gets or sets the line height method.
        /// </summary>
        /// <value>The line height method.</value>
        [Browsable(false)]
        public TLineHeightMethod LineHeightMethod
        {
            get
            {
                TLineHeightMethod result = FLineHeightMethod;
                return result;
            }
            set
            {
                FLineHeightMethod = value;
            }
        }

        /// <summary>
        /// Gets or sets the lines per inch.
        /// </summary>
        /// <value>The lines per inch.</value>
        [Browsable(false)]
        public int LinesPerInch
        {
            get
            {
                int result = FLinesPerInch;
                return result;
            }
            set
            {
                SetLinesPerInch(value);
            }
        }

        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        [Browsable(false)]
        public TPrintUnits Units
        {
            get
            {
                TPrintUnits result;
                result = FUnits;
                return result;
            }
            set
            {
                SetUnits(value);
            }
        }

        /// <summary>
        /// Gets or sets the units factor.
        /// </summary>
        /// <value>The units factor.</value>
        [Browsable(false)]
        public double UnitsFactor
        {
            get
            {
                double result;
                result = FUnitsFactor;
                return result;
            }
            set
            {
                SetUnitsFactor(value);
            }
        }

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        /// <value>The left margin.</value>
        [Browsable(false)]
        public double MarginLeft
        {
            get
            {
                double result;
                result = GetLeftMargin();
                return result;
            }
            set
            {
                SetLeftMargin(value);
            }
        }

        /// <summary>
        /// Gets or sets the right margin.
        /// </summary>
        /// <value>The right margin.</value>
        [Browsable(false)]
        public double MarginRight
        {
            get
            {
                double result;
                result = GetRightMargin();
                return result;
            }
            set
            {
                SetRightMargin(value);
            }
        }

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        /// <value>The top margin.</value>
        [Browsable(false)]
        public double MarginTop
        {
            get
            {
                double result;
                result = GetTopMargin();
                return result;
            }
            set
            {
                SetTopMargin(value);
            }
        }

        /// <summary>
        /// Gets or sets the bottom margin.
        /// </summary>
        /// <value>The bottom margin.</value>
        [Browsable(false)]
        public double MarginBottom
        {
            get
            {
                double result;
                result = GetBottomMargin();
                return result;
            }
            set
            {
                SetBottomMargin(value);
            }
        }

        /// <summary>
        /// Gets or sets the tab shade.
        /// </summary>
        /// <value>The tab shade.</value>
        [Browsable(false)]
        public int TabShade
        {
            get
            {
                int result;
                result = FTabShade;
                return result;
            }
            set
            {
                SetTabShade(value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the tab.
        /// </summary>
        /// <value>The color of the tab.</value>
        [Browsable(false)]
        public TColor TabColor
        {
            get
            {
                TColor result;
                result = FTabColor;
                return result;
            }
            set
            {
                FTabColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the box line.
        /// </summary>
        /// <value>The color of the box line.</value>
        [Browsable(false)]
        public TColor BoxLineColor
        {
            get
            {
                TColor result;
                result = FBoxLineColor;
                return result;
            }
            set
            {
                FBoxLineColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        [Browsable(false)]
        public string Title
        {
            get
            {
                string result;
                result = FTitle;
                return result;
            }
            set
            {
                FTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the text BK mode.
        /// </summary>
        /// <value>The text BK mode.</value>
        [Browsable(false)]
        public TBKMode TextBKMode
        {
            get
            {
                TBKMode result;
                result = FTextBKMode;
                return result;
            }
            set
            {
                SetTextBKMode(value);
            }
        }

        /// <summary>
        /// Gets or sets the copies.
        /// </summary>
        /// <value>The copies.</value>
        [Browsable(false)]
        public int Copies
        {
            get
            {
                int result;
                result = FCopies;
                return result;
            }
            set
            {
                SetCopies(value);
            }
        }

        /// <summary>
        /// Gets or sets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        [Browsable(false)]
        public TOrientation Orientation
        {
            get
            {
                TOrientation result;
                result = FOrientation;
                return result;
            }
            set
            {
                SetOrientation(value);
            }
        }

        /// <summary>
        /// Gets or sets the scale X.
        /// </summary>
        /// <value>The scale X.</value>
        [Browsable(false)]
        public double ScaleX
        {
            get
            {
                double result;
                result = FScaleX;
                return result;
            }
            set
            {
                SetScaleX(value);
            }
        }

        /// <summary>
        /// Gets or sets the scale Y.
        /// </summary>
        /// <value>The scale Y.</value>
        [Browsable(false)]
        public double ScaleY
        {
            get
            {
                double result;
                result = FScaleY;
                return result;
            }
            set
            {
                SetScaleY(value);
            }
        }

        /// <summary>
        /// Gets the on print.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPrint()
        {
            TNotifyEvent result = FOnPrint;
            return result;
        }

        /// <summary>
        /// Sets the on print.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrint(TNotifyEvent Value)
        {
            FOnPrint = Value;
        }

        /// <summary>
        /// Occurs when [on print].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces any existing one, because each event holds a single
                // handler.
                set_OnPrint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing only clears the handler if it is the one currently set.
                if (get_OnPrint() == value)
                {
                    set_OnPrint(null);
                }
            }
        }

        /// <summary>
        /// Gets the on print page.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPrintPageEvent get_OnPrintPage()
        {
            TPrintPageEvent result = FOnPrintPage;
            return result;
        }

        /// <summary>
        /// Sets the on print page.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrintPage(TPrintPageEvent Value)
        {
            FOnPrintPage = Value;
        }

        /// <summary>
        /// Occurs when [on print page].
        /// </summary>
        [Browsable(false)]
        public event TPrintPageEvent OnPrintPage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrintPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPrintPage() == value)
                {
                    set_OnPrintPage(null);
                }
            }
        }

        /// <summary>
        /// Gets the on before print.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnBeforePrint()
        {
            TNotifyEvent result = FOnBeforePrint;
            return result;
        }

        /// <summary>
        /// Sets the on before print.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforePrint(TNotifyEvent Value)
        {
            FOnBeforePrint = Value;
        }

        /// <summary>
        /// Occurs when [on before print].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnBeforePrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnBeforePrint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnBeforePrint() == value)
                {
                    set_OnBeforePrint(null);
                }
            }
        }

        /// <summary>
        /// Gets the on after print.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnAfterPrint()
        {
            TNotifyEvent result = FOnAfterPrint;
            return result;
        }

        /// <summary>
        /// Sets the on after print.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterPrint(TNotifyEvent Value)
        {
            FOnAfterPrint = Value;
        }

        /// <summary>
        /// Occurs when [on after print].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnAfterPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAfterPrint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnAfterPrint() == value)
                {
                    set_OnAfterPrint(null);
                }
            }
        }

        /// <summary>
        /// Gets the on new page.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnNewPage()
        {
            TNotifyEvent result = FOnNewPage;
            return result;
        }

        /// <summary>
        /// Sets the on new page.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewPage(TNotifyEvent Value)
        {
            FOnNewPage = Value;
        }

        /// <summary>
        /// Occurs when [on new page].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnNewPage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnNewPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnNewPage() == value)
                {
                    set_OnNewPage(null);
                }
            }
        }

        /// <summary>
        /// Gets the on new column.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnNewColumn()
        {
            TNotifyEvent result = FOnNewColumn;
            return result;
        }

        /// <summary>
        /// Sets the on new column.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewColumn(TNotifyEvent Value)
        {
            FOnNewColumn = Value;
        }

        /// <summary>
        /// Occurs when [on new column].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnNewColumn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnNewColumn(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnNewColumn() == value)
                {
                    set_OnNewColumn(null);
                }
            }
        }

        /// <summary>
        /// Gets the on print header.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPrintHeader()
        {
            TNotifyEvent result = FOnPrintHeader;
            return result;
        }

        /// <summary>
        /// Sets the on print header.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrintHeader(TNotifyEvent Value)
        {
            FOnPrintHeader = Value;
        }

        /// <summary>
        /// Occurs when [on print header].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnPrintHeader
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrintHeader(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPrintHeader() == value)
                {
                    set_OnPrintHeader(null);
                }
            }
        }

        /// <summary>
        /// Gets the on print footer.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPrintFooter()
        {
            TNotifyEvent result = FOnPrintFooter;
            return result;
        }

        /// <summary>
        /// Sets the on print footer.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrintFooter(TNotifyEvent Value)
        {
            FOnPrintFooter = Value;
        }

        /// <summary>
        /// Occurs when [on print footer].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnPrintFooter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrintFooter(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPrintFooter() == value)
                {
                    set_OnPrintFooter(null);
                }
            }
        }

        /// <summary>
        /// Gets the on end of section.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEndOfSection()
        {
            TNotifyEvent result = FOnEndOfSection;
            return result;
        }

        /// <summary>
        /// Sets the on end of section.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndOfSection(TNotifyEvent Value)
        {
            FOnEndOfSection = Value;
        }

        /// <summary>
        /// Occurs when [on end of section].
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnEndOfSection
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnEndOfSection(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnEndOfSection() == value)
                {
                    set_OnEndOfSection(null);
                }
            }
        }
        /// <summary>
        /// Gets the on decode image.
        /// </summary>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDecodeImageEvent get_OnDecodeImage()
        {
            TDecodeImageEvent result = FOnDecodeImage;
            return result;
        }

        /// <summary>
        /// Sets the on decode image.
        /// </summary>
        /// <param name="Value">The value.</param>
        [Browsable(false)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDecodeImage(TDecodeImageEvent Value)
        {
            FOnDecodeImage = Value;
        }

        /// <summary>
        /// Occurs when [on decode image].
        /// </summary>
        [Browsable(false)]
        public event TDecodeImageEvent OnDecodeImage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDecodeImage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnDecodeImage() == value)
                {
                    set_OnDecodeImage(null);
                }
            }
        }

        #region Class Constructor/Destructor

        /// <summary>
        /// The static constructor forces the unit-level class constructor to run first, so
        /// unit-wide state is ready before any TBaseReport member is used.
        /// </summary>
        static TBaseReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
        }

        #endregion Class Constructor/Destructor

        #region Private helpers

        /// <summary>
        /// Caption being built while the status format is expanded.
        /// </summary>
        private struct TTempVar
        {
            public string NewCaption;
            public int I1;
        }

        /// <summary>
        /// Releases a report event list.
        /// </summary>
        /// <param name="List">The list.</param>
        private static void ReleaseEventList(TList List)
        {
        }

        /// <summary>
        /// Removes a report event from an event list.
        /// </summary>
        /// <param name="ReportEvent">The report event.</param>
        /// <param name="EventList">The event list.</param>
        private static void EventListRemove(TNotifyEvent ReportEvent, TList EventList)
        {
        }

        /// <summary>
        /// Inserts text into the status caption at the current position.
        /// </summary>
        /// <param name="TempVar">The caption state.</param>
        /// <param name="Text">The text.</param>
        private static void Update2(ref TTempVar TempVar, string Text)
        {
            Elrevia.Delphi.Units.System.__n82cadd7a30a501b551c24b94(Text, ref TempVar.NewCaption, TempVar.I1);
            // The index is moved to the last inserted character because the caller adds one
            // afterwards. Example: inserting "12" at position 5 leaves I1 at 6, and scanning
            // resumes at 7.
            TempVar.I1 = TempVar.I1 + ((Text == null ? 0 : Text.Length) - 1);
        }

        /// <summary>
        /// Adds a line to a line buffer, merging it with overlapping lines of the same pen.
        /// </summary>
        /// <param name="Self">The report.</param>
        /// <param name="LineList">The line list.</param>
        /// <param name="X1">The start.</param>
        /// <param name="X2">The end.</param>
        /// <param name="Common">The shared coordinate.</param>
        private static void InsertIntoBuffer(TBaseReport Self, ref TList LineList, double X1, double X2, double Common)
        {
            if (LineList == null)
            {
                LineList = new TList();
            }
            TLineList LineItem;
            // The list is walked backwards because matching items are deleted during the walk.
            for (int i = LineList.Count - 1; i >= 0; i--)
            {
                LineItem = LineList.get_Items(i) as TLineList;
                // Lines merge only if they lie on the same coordinate within 0.0001 in and use an
                // identical pen.
                if (System.Math.Abs(Common - LineItem.C1) <= 0.0001 && Self.Canvas.Pen.Color == LineItem.Color && Self.Canvas.Pen.Mode == LineItem.Mode && Self.Canvas.Pen.Style == LineItem.Style && Self.Canvas.Pen.Width == LineItem.Width)
                {
                    bool StartInside = (LineItem.P1 - X1 <= 0.0001) && (X1 - LineItem.P2 <= 0.0001);
                    bool EndInside = (LineItem.P1 - X2 <= 0.0001) && (X2 - LineItem.P2 <= 0.0001);
                    // A segment already fully covered by an existing line adds nothing.
                    if (StartInside && EndInside)
                    {
                        return;
                    }
                    // Partial overlaps widen the new segment to take in the old one, and the old
                    // one is then removed. Example: an existing segment 1..3 and a new one 2..5
                    // become 1..5.
                    if (StartInside)
                    {
                        X1 = LineItem.P1;
                        (LineList.get_Items(i) as TLineList).Free();
                        LineList.Delete(i);
                    }
                    else if (EndInside)
                    {
                        X2 = LineItem.P2;
                        (LineList.get_Items(i) as TLineList).Free();
                        LineList.Delete(i);
                    }
                    else if (X1 < LineItem.P1 && X2 > LineItem.P2)
                    {
                        (LineList.get_Items(i) as TLineList).Free();
                        LineList.Delete(i);
                    }
                }
            }
            LineItem = new TLineList();
            LineItem.P1 = X1;
            LineItem.P2 = X2;
            LineItem.C1 = Common;
            LineItem.Color = Self.Canvas.Pen.Color;
            LineItem.Mode = Self.Canvas.Pen.Mode;
            LineItem.Style = Self.Canvas.Pen.Style;
            LineItem.Width = Self.Canvas.Pen.Width;
            LineList.Add(LineItem);
        }

        /// <summary>
        /// Draws the buffered lines of a list and clears the list.
        /// </summary>
        /// <param name="Self">The report.</param>
        /// <param name="LineList">The line list.</param>
        /// <param name="Vertical">if set to <c>true</c> the lines are vertical.</param>
        private static void DrawLineLists2(TBaseReport Self, ref TList LineList, bool Vertical)
        {
            bool SaveNoBufferLine = Self.NoBufferLine;
            // Buffering is off while drawing so that MoveTo and LineTo do not add the same lines
            // back into the buffer.
            Self.NoBufferLine = true;
            if (LineList != null)
            {
                int count = LineList.Count;
                for (int i = 0; i < count; i++)
                {
                    TLineList LineItem = LineList.get_Items(i) as TLineList;
                    Self.Canvas.Pen.Color = LineItem.Color;
                    Self.Canvas.Pen.Mode = LineItem.Mode;
                    Self.Canvas.Pen.Style = LineItem.Style;
                    Self.Canvas.Pen.Width = LineItem.Width;
                    if (Vertical)
                    {
                        Self.MoveTo(LineItem.C1 - Self.OriginX, LineItem.P1 - Self.OriginY);
                        Self.LineTo(LineItem.C1 - Self.OriginX, LineItem.P2 - Self.OriginY);
                    }
                    else
                    {
                        Self.MoveTo(LineItem.P1 - Self.OriginX, LineItem.C1 - Self.OriginY);
                        Self.LineTo(LineItem.P2 - Self.OriginX, LineItem.C1 - Self.OriginY);
                    }
                }
                // The list is freed after drawing, so each buffered line is drawn once per flush.
                Self.ClearLineList(ref LineList);
            }
            Self.NoBufferLine = SaveNoBufferLine;
        }

        #endregion Private helpers

        #region Nested type: dc

        /// <summary>Class reference type for TBaseReport.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class dc : TRPBaseComponent.dd
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="T:dc"/> class.
            /// </summary>
            public dc()
            {
                FInstanceTypeHandle = typeof(TBaseReport).TypeHandle;
                FClassParent = TRPBaseComponent.dd.td;
            }

            #endregion Constructors

            #region Class Constructor/Destructor

            static dc()
            {
                tc = new TBaseReport.dc();
                RuntimeHelpers.RunClassConstructor(typeof(TBaseReport).TypeHandle);
            }

            #endregion Class Constructor/Destructor

            /// <summary>
            /// Creates an instance of the class for the given owner.
            /// </summary>
            /// <param name="AOwner">The owner.</param>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // Creates the instance through reflection by calling the constructor that takes
                // the owner component.
                object result = Activator.CreateInstance(typeof(TBaseReport), new object[] { AOwner });
                return result;
            }
        }

        #endregion
    }
}
