/*
 * Writes a report snapshot as an RTF file. Text calls append positioned frame paragraphs to the
 * in-memory Body and record each font name in Fonts. DocEnd then writes the header with the font
 * table and paper size, followed by the buffered body and the closing brace, and closes the file.
 * The body is buffered because in RTF the font table comes before the body, yet it is complete
 * only after the last text. DocBegin resets this state, and PageBegin puts a page break before
 * every page after the first.
 */
using System;
using System.ComponentModel;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Renders a report snapshot as an RTF document (unit RpRenderRTF): each text is a frame
    /// placed on the page in twips (1/1440 in), pages are separated by page breaks.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderRTF")]
    public class TRvRenderRTF : TRPRenderStream
    {
        /// <summary>
        /// A font's index here is the \fN number used in the body. DocEnd writes the table in the
        /// same order, so entries must not be removed or reordered while a document is being built.
        /// </summary>
        private readonly TStringList Fonts = new TStringList();
        private readonly StringBuilder Body = new StringBuilder();
        private int PageNo;

        public TRvRenderRTF(Component AOwner) : base(AOwner)
        {
            FFileExtension = "*.rtf";
            DisplayName = "Rich Text Format (RTF)";
        }

        public override void PrintRender(TStream NDRStream, string OutputFileName)
        {
            if (Elrevia.Delphi.Units.System.Pos(".", OutputFileName) < 1)
                OutputFileName += ".rtf";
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
        /// 1440 twips per inch, rounded to the nearest: 8.5in gives 12240.
        /// </summary>
        private static int Twips(double Inches)
        {
            return (int)Math.Round(Inches * 1440);
        }

        /// <summary>RTF text: the control characters escaped, characters above 127 as \'hh (code page 1252) or \uN.</summary>
        private static string Esc(string S)
        {
            StringBuilder B = new StringBuilder();
            foreach (char C in S ?? "")
            {
                if (C == '\\' || C == '{' || C == '}')
                    B.Append('\\').Append(C);
                else if (C < 128)
                    B.Append(C);
                else if (C < 256)
                    B.AppendFormat("\\'{0:x2}", (int)C);
                else
                    B.AppendFormat("\\u{0}?", (short)C);
            }
            return B.ToString();
        }

        protected internal override void DocBegin()
        {
            // Rendered through TRvSystem (Render) no file is open yet: the output file is opened here.
            if (FOutputStream == null)
                InitFileStream(OutputFileName);
            // Clearing this state lets one renderer write several documents in turn.
            Fonts.Clear();
            Body.Length = 0;
            PageNo = 0;
        }

        protected internal override void DocEnd()
        {
            StringBuilder Head = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl");
            for (int I = 0; I < Fonts.Count; I++)
                Head.AppendFormat("{{\\f{0} {1};}}", I, Esc(Fonts[I]));
            Head.Append("}");
            // Paper size is taken from the report header in inches, and all four margins are set
            // to zero.
            Head.AppendFormat("\\paperw{0}\\paperh{1}\\margl0\\margr0\\margt0\\margb0", Twips(Converter.ReportHeader.PaperWidth), Twips(Converter.ReportHeader.PaperHeight));
            PrintLn(Head.ToString());
            Print(Body.ToString());
            PrintLn("}");
            FreeFileStream();
        }

        protected internal override void PageBegin()
        {
            // Post-increment: the first page sees 0 and gets no break, so three pages get two
            // breaks.
            if (PageNo++ > 0)
                Body.Append("\\page\r\n");
        }

        private void Text(string AText, double X, double Y, int Align)
        {
            TFont F = Converter.Font;
            int FontNo = Fonts.IndexOf(F.Name);
            if (FontNo < 0)
                FontNo = Fonts.Add(F.Name);
            string Style = "";
            if ((F.Style & TFontStyles.fsBold) != 0) Style += "\\b";
            if ((F.Style & TFontStyles.fsItalic) != 0) Style += "\\i";
            if ((F.Style & TFontStyles.fsUnderline) != 0) Style += "\\ul";
            // Every frame is 8.5in wide. For center and right text the frame is shifted so that X
            // becomes its center or right edge: centered at X 4.25 gives left 0, and right-aligned
            // at X 8 gives left -0.5.
            double W = 8.5;
            double Left = Align == 0 ? X : (Align == 1 ? X - W / 2 : X - W);
            string Just = Align == 0 ? "\\ql" : (Align == 1 ? "\\qc" : "\\qr");
            // The frame top is the baseline minus 0.8 line heights. \fs takes half-points, so 10pt
            // gives 20.
            Body.AppendFormat("{{\\pard\\pvpg\\phpg\\posx{0}\\posy{1}\\absw{2}{3}\\f{4}\\fs{5}{6} {7}\\par}}\r\n",
                Twips(Left), Twips(Y - Converter.LineHeight * 0.8), Twips(W), Just, FontNo,
                (int)Math.Round(Converter.FontData.Size * 2), Style, Esc(AText));
        }

        protected internal override void LeftText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 0); }
        protected internal override void CenterText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 1); }
        protected internal override void RightText(string AText, double X1, double Y1) { Text(AText, X1, Y1, 2); }
        protected internal override void PrintSpaces(string AText, double X1, double Y1, double AWidth) { Text(AText, X1, Y1, 0); }
    }
}
