/*
 * Writes the procedure-set array object for PDF, text and images. Unbuffered, it takes the next
 * number from the renderer's counter; buffered, it keeps the ID already set on it.
 */
using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>The document's procedure set array, shared by every page's resources.</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFProcSet : TRPPDFObject
    {
        public TRPPDFProcSet(object AOwner) : base(AOwner)
        {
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
            RvRenderPDF.PrintLn("[/PDF /Text /ImageB /ImageC /ImageI]");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
