// Stand-in for Quricol (Quricol.Barcode), the QR-code library the CF-e printing calls
// (untRotinas.ImprimeCFeCancelamento). Quricol is not served; the work is handed to the
// served package QRCoder.
using System.Drawing;
using System.Drawing.Imaging;
using QRCoder;

namespace Quricol.Barcode
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H,
        Medium = M
    }

    public static class QRCode
    {
        /// <summary>Writes Text as a QR code into the bitmap file FileName: PixelSize pixels a module, with a quiet zone when Margin is above 0.</summary>
        public static void GenerateBitmap(string FileName, string Text, int Margin, int PixelSize, ErrorCorrectionLevel Level)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(Text, Ecc(Level)))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            using (Bitmap bitmap = code.GetGraphic(PixelSize, Color.Black, Color.White, Margin > 0))
            {
                bitmap.Save(FileName, ImageFormat.Bmp);
            }
        }

        private static QRCodeGenerator.ECCLevel Ecc(ErrorCorrectionLevel Level)
        {
            switch (Level)
            {
                case ErrorCorrectionLevel.L: return QRCodeGenerator.ECCLevel.L;
                case ErrorCorrectionLevel.Q: return QRCodeGenerator.ECCLevel.Q;
                case ErrorCorrectionLevel.H: return QRCodeGenerator.ECCLevel.H;
                default: return QRCodeGenerator.ECCLevel.M;
            }
        }
    }
}
