/*
 * Writes one PDF link annotation object: the rectangle, given in inches, is converted into PDF
 * units by the current page, and a URI action is attached. InitData takes its object number from
 * the renderer's counter unless the document is buffered. It prints the dictionary into the
 * object's own DataStream and leaves that stream rewound.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A hyperlink of a PDF page: a link annotation over the rectangle AX1,AY1-AX2,AY2 (inches from the page's top-left) opening URI.</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TPDFLink : TRPPDFObject
    {
        public double AX1;
        public double AY1;
        public double AX2;
        public double AY2;
        public string URI = "";

        public TPDFLink(object AOwner) : base(AOwner)
        {
        }

        protected internal override void InitData()
        {
            // Only an unbuffered document numbers the object here, by bumping the renderer's
            // shared counter.
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            TRPPDFPage Page = RvRenderPDF.CurrentPage;
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /Annot");
            RvRenderPDF.PrintLn("/Subtype /Link");
            RvRenderPDF.PrintLnF("/Rect [%.2f %.2f %.2f %.2f]", new object[] {
                Page.InchesToUnitsX(AX1), Page.InchesToUnitsY(AY1), Page.InchesToUnitsX(AX2), Page.InchesToUnitsY(AY2) });
            // A border width of zero keeps the link area invisible on the page.
            RvRenderPDF.PrintLn("/Border [0 0 0]");
            RvRenderPDF.PrintLnF("/A << /S /URI /URI (%s) >>", new object[] { Page.FormatPdfText(URI) });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
