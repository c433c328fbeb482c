/*
 * Writes one of two PDF objects of a composite font, chosen by the AUnicode flag: a ToUnicode CMap
 * stream built from the font's used characters, or a CIDFontType2 descendant font dictionary. It
 * is numbered from the renderer's counter only when the document is not buffered. Its text goes
 * into its own DataStream, which is rewound at the end.
 */
using System;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The descendant CIDFontType2 font (AUnicode false) or the ToUnicode CMap stream (AUnicode true) of a composite font.</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFCompositePart : TRPPDFObject
    {
        protected internal TRPPDFFontComposite FFont;
        protected internal bool FUnicode;

        public TRPPDFCompositePart(object AOwner, TRPPDFFontComposite AFont, bool AUnicode) : base(AOwner)
        {
            FFont = AFont;
            FUnicode = AUnicode;
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            if (FUnicode)
            {
                StringBuilder Map = new StringBuilder();
                Map.Append("/CIDInit /ProcSet findresource begin 12 dict begin begincmap\n");
                Map.Append("/CMapName /Adobe-Identity-UCS def /CMapType 2 def\n");
                Map.Append("1 begincodespacerange <0000> <FFFF> endcodespacerange\n");
                int Count = 0;
                // The used characters are walked once to count them, because beginbfchar needs the
                // count before the entries.
                foreach (char Ch in FFont.UsedChars) Count++;
                Map.Append(Count).Append(" beginbfchar\n");
                foreach (char Ch in FFont.UsedChars)
                    Map.AppendFormat("<{0:X4}> <{0:X4}>\n", (int)Ch);
                Map.Append("endbfchar endcmap CMapName currentdict /CMap defineresource pop end end\n");
                RvRenderPDF.PrintLnF("<< /Length %d >>", new object[] { Map.Length });
                RvRenderPDF.PrintLn("stream");
                RvRenderPDF.Print(Map.ToString());
                RvRenderPDF.PrintLn("endstream");
            }
            else
            {
                RvRenderPDF.PrintLn("<<");
                RvRenderPDF.PrintLn("/Type /Font");
                RvRenderPDF.PrintLn("/Subtype /CIDFontType2");
                RvRenderPDF.PrintLnF("/BaseFont /%s", new object[] { FFont.PDFFontName });
                RvRenderPDF.PrintLnF("/CIDSystemInfo << /Registry (Adobe) /Ordering (%s) /Supplement 2 >>", new object[] { FFont.Ordering });
                // Unbuffered, the descriptor's number is taken as this object's ID plus one, which
                // expects the descriptor to be the next object numbered. Buffered, the
                // descriptor's own ID is read.
                RvRenderPDF.PrintLnF("/FontDescriptor %d 0 R", new object[] { RvRenderPDF.BufferDocument ? FFont.Descriptor.GetID() : GetID() + 1 });
                RvRenderPDF.PrintLn("/DW 1000");
                RvRenderPDF.PrintLn(">>");
            }
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
