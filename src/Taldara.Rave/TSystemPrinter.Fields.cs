/*
 * Declares the fields for printer settings: the status text lines and their format, tab shading,
 * measuring units and their factor, page count, copies and first-to-last page range, line height
 * method and lines per inch, the four margins, orientation, horizontal and vertical scale, text
 * background mode, title, collation, duplex, and a flag for ignoring file settings.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The printer settings TSystemPrinter keeps and copies onto the report (InitPrinter); margins are in inches.</summary>
    public partial class TSystemPrinter
    {
        protected internal static TSystemPrinter.fd vc;
        protected internal bool Disposed_;
        protected internal TStrings FStatusText;
        protected internal int FTabShade;
        protected internal TPrintUnits FUnits;
        /// <summary>
        /// Factor paired with FUnits for the chosen unit.
        /// </summary>
        protected internal double FUnitsFactor;
        protected internal int FPages;
        protected internal int FCopies;
        /// <summary>
        /// First page of the range to print; FLastPage closes it.
        /// </summary>
        protected internal int FFirstPage;
        protected internal int FLastPage;
        protected internal TLineHeightMethod FLineHeightMethod;
        /// <summary>
        /// Lines per inch, paired with FLineHeightMethod.
        /// </summary>
        protected internal int FLinesPerInch;
        protected internal double FMarginBottom;
        protected internal double FMarginLeft;
        protected internal double FMarginRight;
        protected internal double FMarginTop;
        protected internal TOrientation FOrientation;
        protected internal double FScaleX;
        protected internal double FScaleY;
        protected internal string FStatusFormat;
        protected internal TBKMode FTextBKMode;
        protected internal string FTitle;
        protected internal bool FCollate;
        protected internal TDuplex FDuplex;
        protected internal bool FIgnoreFileSettings;
    }
}
