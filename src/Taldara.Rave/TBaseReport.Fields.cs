/*
 * Holds the state that TBaseReport's partial files share. This covers the current font and its
 * change flag, cursor and line metrics, section, margin and waste bounds, and scale and unit
 * settings. It also covers column and tab state, save stacks and slots, page counters, printer
 * names and event handlers. The initializers here give a new report 100 percent scale and zoom,
 * one column, one copy, a page range of 1 to 9999 and a printer index of -1. GetFontHandle reads
 * BaseFont and BaseFontChanged, so the canvas font is rebuilt only after a change.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The state fields of TBaseReport. Positions, sections, margins and waste are in inches from
    /// the paper's top-left corner; FScaleX/FScaleY and FZoom are percentages.
    /// </summary>
    public abstract partial class TBaseReport
    {
        private static ReportClassFactory sf;

        /// <summary>
        /// Name is a 61-byte short string. SelectRPFont copies the whole record onto the canvas
        /// font, then computes Ascent and Descent from Height and the family's design metrics.
        /// </summary>
        protected internal TSaveFont BaseFont = new TSaveFont();
        /// <summary>
        /// When set, GetFontHandle calls SelectRPFont and SelectCanvasFont before returning
        /// SaveCanvasFont; SelectRPFont clears it at its end.
        /// </summary>
        protected internal bool BaseFontChanged;
        /// <summary>
        /// SelectRPFont holds this true while it assigns the canvas font's properties, and resets
        /// it in a finally block even if an assignment throws.
        /// </summary>
        protected internal bool DisableFontChange;
        protected internal TNotifyEvent FontSaveOnChange;
        protected internal IntPtr SaveCanvasFont;

        protected internal double FCursorXPos;
        protected internal double FCursorYPos;
        protected internal double FLineHeight;
        protected internal double FAscentHeight;
        protected internal double FDescentHeight;
        protected internal int FLineNum;
        protected internal int FLinesPerInch = 6;
        protected internal TLineHeightMethod FLineHeightMethod;
        protected internal double LastLineX;
        protected internal double LastLineY;
        protected internal int AddX;
        protected internal int AddY;

        protected internal double FLeftSection;
        protected internal double FRightSection;
        protected internal double FTopSection;
        protected internal double FBottomSection;
        protected internal double FLeftMargin;
        protected internal double FRightMargin;
        protected internal double FTopMargin;
        protected internal double FBottomMargin;
        protected internal double FLeftMarginWidth;
        protected internal double FRightMarginWidth;
        protected internal double FTopMarginWidth;
        protected internal double FBottomMarginWidth;
        protected internal double FLeftWaste;
        protected internal double FRightWaste;
        protected internal double FTopWaste;
        protected internal double FBottomWaste;
        protected internal double FOriginX;
        protected internal double FOriginY;
        /// <summary>
        /// Defaults to 8.5 by 11 inches, a letter-size sheet.
        /// </summary>
        protected internal double FNoPrinterPageWidth = 8.5;
        protected internal double FNoPrinterPageHeight = 11.0;

        /// <summary>
        /// Percentages: 100 means no scaling or zoom.
        /// </summary>
        protected internal double FScaleX = 100.0;
        protected internal double FScaleY = 100.0;
        protected internal double FZoom = 100.0;
        protected internal TPrintUnits FUnits;
        protected internal double FUnitsFactor = 1.0;
        protected internal int FXDPI = 1;
        protected internal int FYDPI = 1;

        /// <summary>
        /// Column numbering starts at 1, with one column.
        /// </summary>
        protected internal int FColumns = 1;
        protected internal int FColumnNum = 1;
        protected internal double FColumnWidth;
        protected internal double FColumnBetween;

        protected internal TTabList CurrentTabList;
        protected internal TTab CurrentTab;
        protected internal bool OnTab;
        protected internal bool BeforeTabs;
        protected internal bool BlockTextOp;
        protected internal TTabJustify FTabJustify;
        protected internal TTabJustify FParaJustify;
        protected internal int FTabShade;
        protected internal TColor FTabColor;
        protected internal TColor FBoxLineColor;
        protected internal double FFixedTabWidth;
        protected internal double FTextFieldWidth;

        /// <summary>
        /// These lists start null; ClearFontList clears FontStack and sets it back to null.
        /// </summary>
        protected internal TList PosStack;
        protected internal TList TabsStack;
        protected internal TList FontStack;
        /// <summary>
        /// Each array has ten numbered save slots. ClearFontArrList sets every slot of SaveFontArr
        /// to null, while the array itself keeps its length of ten.
        /// </summary>
        protected internal TPosition[] SavePosArr = new TPosition[10];
        protected internal TTabList[] SaveTabsArr = new TTabList[10];
        protected internal TSaveFont[] SaveFontArr = new TSaveFont[10];
        protected internal TList HLineList;
        protected internal TList VLineList;
        protected internal TList BeginPageList;
        protected internal TList EndPageList;

        protected internal int FCurrentPage;
        /// <summary>
        /// The page range starts as first page 1 and last page 9999.
        /// </summary>
        protected internal int FFirstPage = 1;
        protected internal int FLastPage = 9999;
        protected internal int FPageNumOffset;
        protected internal bool FPageInvalid;
        protected internal int FJobPages;
        protected internal string FSelection = "";
        protected internal int FCurrentPass;
        protected internal int FTotalPasses;
        protected internal int FCopies = 1;
        protected internal bool FAborted;
        protected internal bool FPrinting;
        /// <summary>
        /// Starts with all five destination flags set.
        /// </summary>
        protected internal lw ValidDestination = lw.destPrinter | lw.destPreview | lw.destFile | lw.destNone | lw.destCustomFile;

        protected internal TOrientation FOrientation;
        protected internal TOrientation FNewOrientation;
        protected internal TFrameMode FFrameMode;
        protected internal TBKMode FTextBKMode;
        protected internal bool FTransparentBitmaps;
        protected internal bool FNoBufferLine;
        protected internal bool FNoNTColorFix;
        protected internal bool FUseDrawText;
        protected internal bool FIgnoreRPTF;
        protected internal bool FThreaded;
        protected internal int FPrinterIndex = -1;
        protected internal string FDevice;
        protected internal string FDriver;
        protected internal string FPort;
        protected internal TRPBaseDevice FLocalDevice;
        /// <summary>
        /// These strings start empty rather than null, unlike FDevice, FDriver and FPort.
        /// </summary>
        protected internal string FHyperLink = "";
        protected internal string FTitle = "";
        protected internal string FOutputName = "";
        protected internal TDateTime FReportDateTime;
        /// <summary>
        /// The constructor creates FMacroData and FStatusText as TStringLists, and sets
        /// FReportDateTime to the time of construction.
        /// </summary>
        protected internal TStrings FMacroData;

        protected internal TLabel FStatusLabel;
        protected internal string FStatusFormat = "";
        protected internal TStrings FStatusText;

        protected internal TNotifyEvent FOnPrint;
        protected internal TPrintPageEvent FOnPrintPage;
        protected internal TNotifyEvent FOnBeforePrint;
        protected internal TNotifyEvent FOnAfterPrint;
        protected internal TNotifyEvent FOnNewPage;
        protected internal TNotifyEvent FOnNewColumn;
        protected internal TNotifyEvent FOnPrintHeader;
        protected internal TNotifyEvent FOnPrintFooter;
        protected internal TNotifyEvent FOnEndOfSection;
        protected internal TDecodeImageEvent FOnDecodeImage;
    }
}
