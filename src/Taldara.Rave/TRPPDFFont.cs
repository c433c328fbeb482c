/*
 * Models one standard Type 1 font of the PDF. The constructor names it from the renderer's font
 * count, GetTextWidth turns the FontWidths table into inches, and InitData writes the font
 * dictionary. InitData points the renderer's ActiveStream at this object's DataStream, so every
 * PrintLn lands there. Unlike the constructor, InitData needs RvRenderPDF to be set.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// A font of the PDF document, one of the fourteen standard Type 1 fonts: its resource name,
    /// its character widths (thousandths of the font size) and its font dictionary.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFFont : TRPPDFObject
    {
        public string FontName = "";
        public string PDFFontName = "";
        public TFontStyles FontStyles;
        public TFontCharset FontCharset;
        /// <summary>
        /// Indexed by character code 0..255; each entry is the advance in thousandths of the font
        /// size, and codes never filled stay 0.
        /// </summary>
        public int[] FontWidths = new int[256];
        protected internal string FObjectName;
        protected internal TRPPDFFontFile FFontFile;

        public TRPPDFFont(object AOwner) : base(AOwner)
        {
            // The name counts the fonts already listed: with two in FontList this font is F3, and
            // without a renderer it is F1.
            FObjectName = "F" + (RvRenderPDF != null ? RvRenderPDF.FontList.Count + 1 : 1);
        }

        /// <summary>Width of Text in inches at FontSize points.</summary>
        public virtual double GetTextWidth(double FontSize, string Text)
        {
            double Units = 0.0;
            // Characters above 255 are measured as a space. For example, two characters of width
            // 500 at 12 points give 1000 / 1000 * 12 / 72 = 0.1667 inches.
            foreach (char Ch in Text ?? "")
                Units += Ch < 256 ? FontWidths[Ch] : FontWidths[' '];
            return Units / 1000.0 * FontSize / 72.0;
        }

        protected internal string EncodingName()
        {
            switch (RvRenderPDF.FontEncoding)
            {
                case TPDFFontEncoding.feMacRomanEncoding: return "MacRomanEncoding";
                case TPDFFontEncoding.feMacExpertEncoding: return "MacExpertEncoding";
                case TPDFFontEncoding.fePDFDocEncoding: return "PDFDocEncoding";
                case TPDFFontEncoding.feStandardEncoding: return "StandardEncoding";
                default: return "WinAnsiEncoding";
            }
        }

        protected internal override void InitData()
        {
            // Buffered, the ID was assigned before this call; unbuffered, the object takes the
            // next number from the renderer's shared counter, so the order of InitData calls fixes
            // the numbers.
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /Font");
            RvRenderPDF.PrintLn("/Subtype /Type1");
            RvRenderPDF.PrintLnF("/Name /%s", new object[] { ObjectName });
            RvRenderPDF.PrintLnF("/BaseFont /%s", new object[] { PDFFontName });
            // Symbol and ZapfDingbats get no /Encoding entry, so they keep their built-in
            // encoding.
            if (PDFFontName != "Symbol" && PDFFontName != "ZapfDingbats")
                RvRenderPDF.PrintLnF("/Encoding /%s", new object[] { EncodingName() });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            // Rewinds the filled buffer so it can be read from its start.
            RvRenderPDF.ActiveStream.Position = 0;
        }

        /// <summary>The embedded font program; null for the standard fonts.</summary>
        public TRPPDFFontFile FontFile
        {
            get { return FFontFile; }
        }

        public string ObjectName
        {
            get { return FObjectName; }
        }
    }
}
