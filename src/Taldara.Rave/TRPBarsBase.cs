/*
 * Barcode geometry, layout and drawing shared by every symbology subclass. Print checks that there
 * is somewhere to draw and sets a black fill with no outline. It then starts the cursor
 * CurrX/CurrY at Left and BarTop and calls the subclass's PrintBars, which feeds patterns to
 * PrintBarPattern. Each element's size comes from ModifyBar, and each bar element goes through
 * DrawBar, which rotates it and emits a rectangle or an OverrideBar call. Width runs the same
 * PrintBars with FMeasuring set, so a subclass's PrintBars must lay out only through
 * PrintBarPattern, or it would draw while being measured.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Base of the barcode encoders (unit RpBars): holds the position, bar geometry and readable
    /// text settings, and draws a symbology's bar patterns as filled rectangles on BaseReport, or
    /// hands each bar to OverrideBar when the designer paints. Bars are laid out along the
    /// barcode from its start point and turned by BarCodeRotation around that point.
    /// </summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBarsBase
    {
        protected internal TBaseReport FBaseReport;
        protected internal string FText = "";
        /// <summary>
        /// The anchor position along the page; it means the left edge, centre or right edge
        /// depending on FBarCodeJustify.
        /// </summary>
        protected internal double FPos;
        protected internal double FTop;
        protected internal double FBarHeight = 0.5;
        protected internal double FBarWidth = 0.01;
        protected internal double FWideFactor = 2.0;
        protected internal bool FPrintReadable = true;
        protected internal bool FPrintChecksum;
        protected internal bool FPrintTop;
        protected internal bool FUseChecksum;
        protected internal TPrintJustify FTextJustify = TPrintJustify.pjCenter;
        protected internal TPrintJustify FBarCodeJustify = TPrintJustify.pjLeft;
        protected internal TBarCodeRotation FBarCodeRotation = TBarCodeRotation.Rot0;
        protected internal TOverrideBar FOverrideBar;
        /// <summary>
        /// The checksum modulus; subclasses set it in their constructors (10 for 2 of 5, 103 for
        /// Code 128).
        /// </summary>
        protected internal int Modulas;
        /// <summary>
        /// Layout cursor shared by PrintBarPattern, GetWidth and Print: CurrX advances by each
        /// element's width, and CurrY is the bar top passed to ModifyBar.
        /// </summary>
        protected internal double CurrX;
        protected internal double CurrY;
        /// <summary>
        /// True only inside GetWidth; PrintBarPattern then advances CurrX without drawing.
        /// </summary>
        private bool FMeasuring;
        /// <summary>
        /// Brush and pen colors and styles taken by SetupCanvas and put back by RestoreCanvas.
        /// </summary>
        private TColor FSaveBrushColor;
        private TBrushStyle FSaveBrushStyle;
        private TColor FSavePenColor;
        private TPenStyle FSavePenStyle;

        public TRPBarsBase(TBaseReport BaseRpt)
        {
            // BaseRpt may be null as long as OverrideBar is set before printing;
            // CheckForValidCanvas enforces this.
            FBaseReport = BaseRpt;
        }

        /// <summary>The bar/space pattern of one output character.</summary>
        protected internal virtual string GetBarMask(char Ch) { return ""; }

        protected internal virtual string GetChecksum() { return ""; }

        /// <summary>Width, height and top of one pattern element: '1' is a wide element, anything else narrow.</summary>
        protected internal virtual void ModifyBar(char BarCh, ref double Width, ref double Height, ref double Top)
        {
            // With BarWidth 0.01 and WideFactor 2, a '1' is 0.02 wide and any other character
            // 0.01; Height and Top arrive as BarHeight and CurrY and stay unchanged here.
            Width = (BarCh == '1') ? BarWidth * WideFactor : BarWidth;
        }

        /// <summary>Width of the whole symbol: the bars are laid out once without drawing.</summary>
        protected internal virtual double GetWidth()
        {
            FMeasuring = true;
            try
            {
                // Measuring starts at 0, so the final CurrX is the total advance; a pattern of
                // four narrow elements and one wide one gives 0.06. This overwrites CurrX and
                // CurrY.
                CurrX = 0.0;
                CurrY = 0.0;
                PrintBars();
                return CurrX;
            }
            finally
            {
                // Clearing the flag in finally keeps later prints drawing even if PrintBars
                // throws.
                FMeasuring = false;
            }
        }

        protected internal virtual string GetBarcodeText()
        {
            // The checksum is shown whenever PrintChecksum is set, whether or not UseChecksum put
            // it into the bars.
            return PrintChecksum ? Text + GetChecksum() : Text;
        }

        public virtual bool IsValidChar(char Ch) { return true; }

        /// <summary>Lays out the symbol's patterns from CurrX through PrintBarPattern.</summary>
        protected internal virtual void PrintBars() { }

        public virtual void Print()
        {
            // Throws when there is neither a report nor an OverrideBar.
            CheckForValidCanvas();
            try
            {
                SetupCanvas();
                CurrX = Left;
                CurrY = BarTop;
                PrintBars();
                PrintReadableText();
            }
            finally
            {
                // Runs even when layout throws, so the report's brush and pen are put back.
                RestoreCanvas();
            }
        }

        protected internal void CheckForValidCanvas()
        {
            if (FBaseReport == null && FOverrideBar == null)
                throw new EReportPrinter("Barcode has no report to print on");
        }

        protected internal void SetupCanvas()
        {
            // The designer path (OverrideBar) and the report-less case leave the canvas alone.
            if (FOverrideBar != null || FBaseReport == null)
                return;
            TCanvas Canvas = FBaseReport.Canvas;
            FSaveBrushColor = Canvas.Brush.Color;
            FSaveBrushStyle = Canvas.Brush.Style;
            FSavePenColor = Canvas.Pen.Color;
            FSavePenStyle = Canvas.Pen.Style;
            FBaseReport.SetBrush(TColor.clBlack, TBrushStyle.bsSolid, null);
            // A clear pen makes each Rectangle a pure black fill with no outline that would widen
            // the bars.
            FBaseReport.SetPen(TColor.clBlack, TPenStyle.psClear, 1, TPenMode.pmCopy);
        }

        protected internal void RestoreCanvas()
        {
            if (FOverrideBar != null || FBaseReport == null)
                return;
            FBaseReport.SetBrush(FSaveBrushColor, FSaveBrushStyle, null);
            // Only colors and styles were saved; pen width and mode come back as 1 and pmCopy.
            FBaseReport.SetPen(FSavePenColor, FSavePenStyle, 1, TPenMode.pmCopy);
        }

        /// <summary>
        /// Lays out a pattern from CurrX: its elements alternate bar and space, starting with a bar
        /// when BarFirst; AddSpace adds one narrow space after it.
        /// </summary>
        protected internal void PrintBarPattern(string Pattern, bool BarFirst, bool AddSpace)
        {
            bool IsBar = BarFirst;
            // A null pattern lays out nothing.
            foreach (char Ch in Pattern ?? "")
            {
                double W = BarWidth;
                double H = BarHeight;
                double T = CurrY;
                ModifyBar(Ch, ref W, ref H, ref T);
                // IsBar flips on every element, drawn or not, so odd elements are bars and even
                // ones spaces when BarFirst. For "0100" with the widths above, bars fall on
                // elements 1 and 3 and CurrX moves 0.05.
                if (IsBar && !FMeasuring)
                    DrawBar(CurrX, T, CurrX + W, T + H);
                CurrX += W;
                IsBar = !IsBar;
            }
            if (AddSpace)
                CurrX += BarWidth;
        }

        /// <summary>Turns a bar given along the symbol (X from the start point, Y down from Top) by the rotation and draws it.</summary>
        protected internal void DrawBar(double X1, double Y1, double X2, double Y2)
        {
            Rotate(ref X1, ref Y1);
            Rotate(ref X2, ref Y2);
            // Rotation can swap corners; for example, Rot180 turns X 1.2 to 1.5 into 0.8 to 0.5
            // when Left is 1. Ordering them keeps X1 ≤ X2 and Y1 ≤ Y2 for both consumers.
            if (X1 > X2) { double T = X1; X1 = X2; X2 = T; }
            if (Y1 > Y2) { double T = Y1; Y1 = Y2; Y2 = T; }
            if (FOverrideBar != null)
                FOverrideBar(X1, Y1, X2, Y2);
            else
                FBaseReport.Rectangle(X1, Y1, X2, Y2);
        }

        protected internal void Rotate(ref double X, ref double Y)
        {
            // The formulas use Left and FTop as the pivot. With Left 1 and Top 2, the point (1.5,
            // 2.3) becomes (2.3, 0.5) under Rot90 and (0.5, 1.7) under Rot180; Rot0 matches no
            // case and leaves it unchanged.
            double A = Left;
            double T = FTop;
            double P = X;
            double Q = Y;
            switch (FBarCodeRotation)
            {
                case TBarCodeRotation.Rot90: X = Q; Y = 2.0 * A - P; break;
                case TBarCodeRotation.Rot180: X = 2.0 * A - P; Y = 2.0 * T - Q; break;
                case TBarCodeRotation.Rot270: X = 2.0 * T - Q; Y = P; break;
            }
        }

        /// <summary>Prints the readable text above or below the bars, justified by TextJustify along the symbol.</summary>
        protected internal void PrintReadableText()
        {
            // Readable text needs the report's font, so it is skipped in the designer path and
            // without a report.
            if (!PrintReadable || FBaseReport == null || FOverrideBar != null)
                return;
            string S = GetBarcodeText();
            double TW = FBaseReport.TextWidth(S);
            double X;
            switch (FTextJustify)
            {
                case TPrintJustify.pjLeft:
                // Block justification is treated as left.
                case TPrintJustify.pjBlock:
                    X = Left;
                    break;
                case TPrintJustify.pjRight:
                    X = Right - TW;
                    break;
                default:
                    X = Center - TW / 2.0;
                    break;
            }
            // With PrintTop the text takes the band at FTop, which BarTop keeps clear. Otherwise
            // it starts right below the bars; faTop makes Y the text's top edge.
            double Y = PrintTop ? FTop : BarTop + BarHeight;
            Rotate(ref X, ref Y);
            int SaveRotation = FBaseReport.FontRotation;
            TFontAlign SaveAlign = FBaseReport.FontAlign;
            // The text is turned with the bars, and the report's rotation and alignment are
            // restored afterwards.
            FBaseReport.FontRotation = (int)FBarCodeRotation * 90;
            FBaseReport.FontAlign = TFontAlign.faTop;
            FBaseReport.PrintXY(X, Y, S);
            FBaseReport.FontAlign = SaveAlign;
            FBaseReport.FontRotation = SaveRotation;
        }

        public TBaseReport BaseReport
        {
            get { return FBaseReport; }
            set { FBaseReport = value; }
        }

        public string Text
        {
            get { return FText; }
            // Null is stored as an empty text, so subclasses can iterate it without a null check.
            set { FText = value ?? ""; }
        }

        /// <summary>The start of the symbol; setting it anchors the symbol there (left justified).</summary>
        public double Left
        {
            get
            {
                // With FPos 4 and Width 2, centre justification gives Left 3 and right
                // justification gives Left 2.
                switch (FBarCodeJustify)
                {
                    case TPrintJustify.pjCenter: return FPos - Width / 2.0;
                    case TPrintJustify.pjRight: return FPos - Width;
                    default: return FPos;
                }
            }
            set { FPos = value; FBarCodeJustify = TPrintJustify.pjLeft; }
        }

        public double Center
        {
            get { return Left + Width / 2.0; }
            set { FPos = value; FBarCodeJustify = TPrintJustify.pjCenter; }
        }

        public double Right
        {
            get { return Left + Width; }
            set { FPos = value; FBarCodeJustify = TPrintJustify.pjRight; }
        }

        public double Top
        {
            get { return FTop; }
            set { FTop = value; }
        }

        /// <summary>Setting the bottom keeps Top and gives the bars the height left over.</summary>
        public double Bottom
        {
            get { return FTop + Height; }
            // With Top 1, a new Bottom of 2 and ReadableHeight 0.15, the bar height becomes 0.85.
            set { FBarHeight = value - FTop - ReadableHeight; }
        }

        public double BarTop
        {
            // Text on top pushes the bars down by its height; the setter inverts this so that
            // reading back returns the value set.
            get { return PrintTop ? FTop + ReadableHeight : FTop; }
            set { FTop = PrintTop ? value - ReadableHeight : value; }
        }

        public double BarHeight
        {
            get { return FBarHeight; }
            set { FBarHeight = value; }
        }

        public double BarWidth
        {
            get { return FBarWidth; }
            set { FBarWidth = value; }
        }

        public double WideFactor
        {
            get { return FWideFactor; }
            set { FWideFactor = value; }
        }

        public double Width
        {
            // Measured on each read, which runs a full layout and moves CurrX.
            get { return GetWidth(); }
        }

        public double Height
        {
            get { return FBarHeight + ReadableHeight; }
            // The value set is the overall height; the readable band is subtracted, so the bars
            // get the rest.
            set { FBarHeight = value - ReadableHeight; }
        }

        /// <summary>The height the readable text takes: the report's font height, 0.15" without a report.</summary>
        public double ReadableHeight
        {
            get
            {
                if (!PrintReadable)
                    return 0.0;
                // Zero when no text is printed, so Height, Bottom and BarTop then concern the bars
                // alone.
                return FBaseReport != null ? FBaseReport.FontHeight : 0.15;
            }
        }

        public bool PrintReadable { get { return FPrintReadable; } set { FPrintReadable = value; } }
        public bool PrintChecksum { get { return FPrintChecksum; } set { FPrintChecksum = value; } }
        public bool PrintTop { get { return FPrintTop; } set { FPrintTop = value; } }
        public bool UseChecksum { get { return FUseChecksum; } set { FUseChecksum = value; } }
        public TPrintJustify TextJustify { get { return FTextJustify; } set { FTextJustify = value; } }

        /// <summary>Changing the justification keeps the symbol where it is.</summary>
        public TPrintJustify BarCodeJustify
        {
            get { return FBarCodeJustify; }
            set
            {
                // Left is read under the old justification before switching. With Left 3 and Width
                // 2, switching to pjRight stores FPos 5.
                double L = Left;
                FBarCodeJustify = value;
                switch (value)
                {
                    case TPrintJustify.pjCenter: FPos = L + Width / 2.0; break;
                    case TPrintJustify.pjRight: FPos = L + Width; break;
                    default: FPos = L; break;
                }
            }
        }

        public TBarCodeRotation BarCodeRotation { get { return FBarCodeRotation; } set { FBarCodeRotation = value; } }
        public TOverrideBar OverrideBar { get { return FOverrideBar; } set { FOverrideBar = value; } }
    }
}
