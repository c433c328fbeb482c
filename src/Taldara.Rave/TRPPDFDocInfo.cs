using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>The document information the PDF renderer writes as its Info dictionary (WriteDocInfo).</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFDocInfo
    {
        public string Title = "";
        public string Author = "";
        public string Subject = "";
        public string KeyWords = "";
        public string Creator = "";
        public string Producer = "Taldara Rave";

        public void Free()
        {
        }
    }
}
