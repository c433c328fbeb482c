/*
 * Writes an image as a JPEG-compressed image XObject. InitData encodes Image with the JPEG encoder
 * at the renderer's ImageQuality, then writes the dictionary and the JPEG bytes into DataStream.
 * Image must be set before InitData runs, and Dispose releases it along with the object.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>An image of the PDF document (AddJPG): an image XObject holding the picture as JPEG (DCTDecode) at the renderer's ImageQuality.</summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFXObject : TRPPDFObject
    {
        public Image Image;
        public string ObjectName = "";

        public TRPPDFXObject(object AOwner) : base(AOwner)
        {
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            byte[] Jpeg;
            using (MemoryStream Buffer = new MemoryStream())
            {
                // The JPEG encoder is looked up among the installed encoders by its format GUID,
                // and ImageQuality is passed as the encoder's quality parameter.
                ImageCodecInfo Codec = Array.Find(ImageCodecInfo.GetImageEncoders(), C => C.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters Params = new EncoderParameters(1);
                Params.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)RvRenderPDF.ImageQuality);
                Image.Save(Buffer, Codec, Params);
                Jpeg = Buffer.ToArray();
            }
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /XObject");
            RvRenderPDF.PrintLn("/Subtype /Image");
            RvRenderPDF.PrintLnF("/Name /%s", new object[] { ObjectName });
            // Width and Height are the image's pixel size, while /Length counts the encoded bytes.
            // A 640 x 480 picture that encodes to 35000 bytes writes /Length 35000.
            RvRenderPDF.PrintLnF("/Width %d", new object[] { Image.Width });
            RvRenderPDF.PrintLnF("/Height %d", new object[] { Image.Height });
            RvRenderPDF.PrintLn("/ColorSpace /DeviceRGB");
            RvRenderPDF.PrintLn("/BitsPerComponent 8");
            // DCTDecode lets the JPEG bytes go into the stream unchanged.
            RvRenderPDF.PrintLn("/Filter /DCTDecode");
            RvRenderPDF.PrintLnF("/Length %d", new object[] { Jpeg.Length });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("stream");
            DataStream.Write(Jpeg, Jpeg.Length);
            RvRenderPDF.PrintLn("");
            RvRenderPDF.PrintLn("endstream");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }

        public override void Dispose()
        {
            // A null Image is skipped; otherwise the image is disposed once, before the base frees
            // DataStream.
            if (!Disposed_ && Image != null)
                Image.Dispose();
            base.Dispose();
        }
    }
}
