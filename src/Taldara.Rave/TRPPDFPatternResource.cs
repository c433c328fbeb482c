/*
 * Writes the resource dictionary of a tiling pattern. Its InitData neither assigns nor advances an
 * ID, so it writes whatever ID was set on it before, which TRPPDFPattern sets when unbuffered.
 */
using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>The resource dictionary of a tiling pattern (its procedure set).</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFPatternResource : TRPPDFObject
    {
        public TRPPDFPatternResource(object AOwner) : base(AOwner)
        {
        }

        protected internal override void InitData()
        {
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<< /ProcSet [/PDF] >>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
