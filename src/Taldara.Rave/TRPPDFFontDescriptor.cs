/*
 * Writes the FontDescriptor object of a font. TrueType fonts supply their measured ascent and
 * descent, any other font gets fixed values, and the style bits choose the italic flag, the angle
 * and the stem width. The FontFile2 reference is written only when the font is TrueType, the
 * renderer embeds fonts and the font file holds data.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The font descriptor object of a TrueType or composite font (metrics and, when embedded, the font program's reference).</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFFontDescriptor : TRPPDFObject
    {
        protected internal TRPPDFFont FFont;

        public TRPPDFFontDescriptor(object AOwner, TRPPDFFont AFont) : base(AOwner)
        {
            FFont = AFont;
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            TRPPDFFontTrueType TrueType = FFont as TRPPDFFontTrueType;
            // Non-TrueType fonts get ascent 880 and descent -120. A TrueType font that has not run
            // SetFontData reports 905 and -212, which gives FontBBox [0 -212 1000 905].
            int Ascent = TrueType != null ? TrueType.Ascent : 880;
            int Descent = TrueType != null ? TrueType.Descent : -120;
            // Flag 32 marks the font nonsymbolic, and 64 marks it italic when style bit 2 is set.
            // An italic font therefore writes Flags 96 and ItalicAngle -12.
            int Flags = 32 | (((int)FFont.FontStyles & 2) != 0 ? 64 : 0);
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /FontDescriptor");
            RvRenderPDF.PrintLnF("/FontName /%s", new object[] { FFont.PDFFontName });
            RvRenderPDF.PrintLnF("/Flags %d", new object[] { Flags });
            RvRenderPDF.PrintLnF("/FontBBox [0 %d 1000 %d]", new object[] { Descent, Ascent });
            RvRenderPDF.PrintLnF("/ItalicAngle %d", new object[] { (Flags & 64) != 0 ? -12 : 0 });
            RvRenderPDF.PrintLnF("/Ascent %d", new object[] { Ascent });
            RvRenderPDF.PrintLnF("/Descent %d", new object[] { Descent });
            RvRenderPDF.PrintLnF("/CapHeight %d", new object[] { Ascent });
            // Style bit 1, which TrueType's SetFontData maps to bold, raises StemV from 80 to 120.
            RvRenderPDF.PrintLnF("/StemV %d", new object[] { ((int)FFont.FontStyles & 1) != 0 ? 120 : 80 });
            // Unbuffered, the font file is taken to be the object written right after this
            // descriptor, with the next number.
            if (TrueType != null && RvRenderPDF.EmbedFonts && TrueType.IsEmbeddingAllowed)
                RvRenderPDF.PrintLnF("/FontFile2 %d 0 R", new object[] { RvRenderPDF.BufferDocument ? TrueType.FontFile.GetID() : GetID() + 1 });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
