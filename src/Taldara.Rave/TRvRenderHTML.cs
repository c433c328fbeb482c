/*
 * Writes a report snapshot as one HTML file. PrintRender opens the file and runs a TRPConverter
 * over the snapshot stream with this renderer, and frees both afterwards even when Generate fails.
 * The overridden callbacks write the markup: a head, one white box per page, and absolutely placed
 * texts and shapes. Those elements are styled from the converter's current font, pen and brush.
 * MoveTo and LineTo share the pen position.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Renders a report snapshot as one HTML file (unit RpRenderHTML): each page is a box of the
    /// paper's size, texts and shapes placed absolutely in inches.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderHTML")]
    public class TRvRenderHTML : TRPRenderStream
    {
        /// <summary>
        /// Invariant culture keeps the dot as decimal separator, which CSS needs whatever the
        /// machine's locale is.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Pen position in inches: MoveTo sets it, and LineTo draws from it and then moves it.
        /// </summary>
        private double PenX, PenY;

        public TRvRenderHTML(Component AOwner) : base(AOwner)
        {
            FFileExtension = "*.html";
            DisplayName = "Web Page (HTML)";
        }

        public override void PrintRender(TStream NDRStream, string OutputFileName)
        {
            // Pos returns 0 when no dot occurs anywhere in the path, so a dot in a folder name
            // also stops .html from being added.
            if (Elrevia.Delphi.Units.System.Pos(".", OutputFileName) < 1)
                OutputFileName += ".html";
            InitFileStream(OutputFileName);
            TRPConverter Conv = new TRPConverter(NDRStream, this);
            try
            {
                Conv.Generate(0, 0);
            }
            finally
            {
                Conv.Free();
                FreeFileStream();
            }
        }

        /// <summary>
        /// Inches as a CSS length, with at most four decimals and no trailing zeros: 8.5 gives
        /// 8.5in, 2 gives 2in and 0.123456 gives 0.1235in.
        /// </summary>
        private static string In(double V)
        {
            return V.ToString("0.####", Inv) + "in";
        }

        /// <summary>
        /// ColorToRGB resolves the color to a value whose low byte is red and bits 16-23 blue, so
        /// the bytes are written in reverse order: 0x0000FF gives #ff0000.
        /// </summary>
        private static string Css(TColor C)
        {
            int V = Elrevia.Vcl.Units.Graphics.ColorToRGB(C);
            return string.Format("#{0:x2}{1:x2}{2:x2}", V & 0xFF, (V >> 8) & 0xFF, (V >> 16) & 0xFF);
        }

        /// <summary>
        /// Null becomes empty. The result is also placed inside attribute values, where encoding
        /// the quotes keeps those values closed.
        /// </summary>
        private static string Esc(string S)
        {
            return System.Net.WebUtility.HtmlEncode(S ?? "");
        }

        protected internal override void DocBegin()
        {
            // Rendered through TRvSystem (Render) no file is open yet: the output file is opened here.
            if (FOutputStream == null)
                InitFileStream(OutputFileName);
            PrintLn("<!DOCTYPE html>");
            PrintLn("<html><head><meta charset=\"windows-1252\"><title>" + Esc(Converter.Title) + "</title></head>");
            PrintLn("<body style=\"background:#ddd\">");
        }

        protected internal override void DocEnd()
        {
            PrintLn("</body></html>");
            FreeFileStream();
        }

        protected internal override void PageBegin()
        {
            // Relative positioning makes this box the reference for its absolute children, so
            // their inch coordinates count from the page's top-left corner; auto side margins
            // center it.
            PrintLn("<div style=\"position:relative;background:#fff;margin:0.2in auto;width:" + In(Converter.PageWidth) + ";height:" + In(Converter.PageHeight) + "\">");
        }

        protected internal override void PageEnd()
        {
            PrintLn("</div>");
        }

        /// <summary>A text line whose baseline is at Y; Anchor moves the box left by its whole (1) or half (0.5) width.</summary>
        private void Text(string AText, double X, double Y, double Anchor)
        {
            TFont F = Converter.Font;
            // Y is the baseline, so the box top is raised by 0.8 of the line height: baseline 2in
            // with line height 0.25in gives top 1.8in. Pre keeps runs of spaces intact.
            string Style = "position:absolute;white-space:pre;left:" + In(X) + ";top:" + In(Y - Converter.LineHeight * 0.8)
                + ";font-family:'" + Esc(F.Name) + "';font-size:" + Converter.FontData.Size.ToString("0.##", Inv) + "pt;color:" + Css(F.Color);
            if ((F.Style & TFontStyles.fsBold) != 0) Style += ";font-weight:bold";
            if ((F.Style & TFontStyles.fsItalic) != 0) Style += ";font-style:italic";
            if ((F.Style & TFontStyles.fsUnderline) != 0) Style += ";text-decoration:underline";
            // The percent refers to the span's own width: 0.5 gives translateX(-50%), which puts X
            // at the text's center, and 1 gives -100%, which puts X at its right edge.
            if (Anchor != 0) Style += ";transform:translateX(-" + (Anchor * 100).ToString(Inv) + "%)";
            string Body = Esc(AText);
            if (Converter.Hyperlink != "")
                Body = "<a href=\"" + Esc(Converter.Hyperlink) + "\">" + Body + "</a>";
            PrintLn("<span style=\"" + Style + "\">" + Body + "</span>");
        }

        protected internal override void LeftText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 0); }
        protected internal override void CenterText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 0.5); }
        protected internal override void RightText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 1); }
        protected internal override void PrintSpaces(string AText, double X1, double Y1, double AWidth) { Text(AText, X1, Y1, 0); }

        /// <summary>
        /// Min and Abs make the corner order irrelevant: (3,2) to (1,1) gives left 1in, top 1in,
        /// width 2in and height 1in. Border-box keeps the border inside that size.
        /// </summary>
        private void Box(double X1, double Y1, double X2, double Y2, string Extra)
        {
            string Style = "position:absolute;box-sizing:border-box;left:" + In(Math.Min(X1, X2)) + ";top:" + In(Math.Min(Y1, Y2))
                + ";width:" + In(Math.Abs(X2 - X1)) + ";height:" + In(Math.Abs(Y2 - Y1)) + Extra;
            // The pen width is raised to at least 0.01in, so a zero-width pen still draws a
            // visible outline.
            if (Converter.Pen.Style != TPenStyle.psClear)
                Style += ";border:" + In(Math.Max(Converter.PenWidth, 0.01)) + " solid " + Css(Converter.Pen.Color);
            if (Converter.Brush.Style != TBrushStyle.bsClear)
                Style += ";background:" + Css(Converter.Brush.Color);
            PrintLn("<div style=\"" + Style + "\"></div>");
        }

        protected internal override void Rectangle(double X1, double Y1, double X2, double Y2) { Box(X1, Y1, X2, Y2, ""); }
        /// <summary>
        /// A 50% radius turns the box into the ellipse inscribed in it.
        /// </summary>
        protected internal override void Ellipse(double X1, double Y1, double X2, double Y2) { Box(X1, Y1, X2, Y2, ";border-radius:50%"); }
        /// <summary>
        /// X3 is taken as the corner's full width and halved into the radius: 0.5 gives 0.25in.
        /// </summary>
        protected internal override void RoundRect(double X1, double Y1, double X2, double Y2, double X3, double Y3) { Box(X1, Y1, X2, Y2, ";border-radius:" + In(X3 / 2)); }

        protected internal override void MoveTo(double X1, double Y1)
        {
            PenX = X1;
            PenY = Y1;
        }

        /// <summary>Lines are drawn as thin boxes, so only horizontal and vertical lines (the report's rules and frames) show.</summary>
        protected internal override void LineTo(double X1, double Y1)
        {
            double W = Math.Max(Converter.PenWidth, 0.01);
            // Only segments that are horizontal or vertical within 1e-6 inch are drawn, as a box
            // whose thickness is W: (1,2) to (4,2) gives width 3in and height W. Other segments
            // write nothing.
            if (Converter.Pen.Style != TPenStyle.psClear && (Math.Abs(X1 - PenX) < 1e-6 || Math.Abs(Y1 - PenY) < 1e-6))
                PrintLn("<div style=\"position:absolute;left:" + In(Math.Min(PenX, X1)) + ";top:" + In(Math.Min(PenY, Y1)) + ";width:" + In(Math.Max(Math.Abs(X1 - PenX), W))
                    + ";height:" + In(Math.Max(Math.Abs(Y1 - PenY), W)) + ";background:" + Css(Converter.Pen.Color) + "\"></div>");
            // The pen moves even when nothing was drawn, so the next segment starts from the right
            // point.
            PenX = X1;
            PenY = Y1;
        }
    }
}
