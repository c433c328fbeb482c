/*
 * Turns a page's gathered drawing operators into a stream object. While the page renders, callers
 * write to PageStream. InitData then either copies it as is or passes it through the renderer's
 * OnCompress handler and writes the packed result with its filter name.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// A page's content stream: the page's drawing operators gather in PageStream while the page
    /// is rendered; InitData wraps them as a stream object (through the renderer's OnCompress
    /// event when UseCompression is set).
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFPageContent : TRPPDFObject
    {
        protected internal TMemoryStream FPageStream;

        public TRPPDFPageContent(object AOwner) : base(AOwner)
        {
            FPageStream = new TMemoryStream();
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            TStream Content = FPageStream;
            string Filter = null;
            // Compression needs both UseCompression and a handler. Without either, Filter stays
            // null and no /Filter entry is written.
            if (RvRenderPDF.UseCompression && RvRenderPDF.get_OnCompress() != null)
            {
                TMemoryStream Packed = new TMemoryStream();
                // The handler reads PageStream from its start into Packed and may change Method;
                // whatever name it leaves is written as the /Filter.
                FPageStream.Position = 0;
                string Method = "FlateDecode";
                RvRenderPDF.get_OnCompress()(FPageStream, Packed, ref Method);
                Content = Packed;
                Filter = Method;
            }
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            // /Length is the byte size of whatever is copied, whether packed or not.
            if (Filter != null)
                RvRenderPDF.PrintLnF("<< /Length %d /Filter /%s >>", new object[] { (int)Content.Size, Filter });
            else
                RvRenderPDF.PrintLnF("<< /Length %d >>", new object[] { (int)Content.Size });
            RvRenderPDF.PrintLn("stream");
            // Rewound so that CopyFrom copies the whole content.
            Content.Position = 0;
            DataStream.CopyFrom(Content, Content.Size);
            RvRenderPDF.PrintLn("");
            RvRenderPDF.PrintLn("endstream");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }

        public override void Dispose()
        {
            // PageStream is freed once, before the base frees DataStream.
            if (!Disposed_)
                FPageStream.Free();
            base.Dispose();
        }

        public TMemoryStream PageStream
        {
            get { return FPageStream; }
        }
    }
}
