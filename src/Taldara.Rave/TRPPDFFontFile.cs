using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The embedded font program (FontFile2) of a TrueType font. Where the Windows original asks
    /// GDI for the face's bytes, the face's file is found through fontconfig (fc-match).
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFFontFile : TRPPDFObject
    {
        public byte[] FontData;

        public TRPPDFFontFile(object AOwner) : base(AOwner)
        {
        }

        public void LoadFace(string AFontName, FontStyle AStyle)
        {
            try
            {
                string Pattern = AFontName + ((AStyle & FontStyle.Bold) != 0 ? ":bold" : "") + ((AStyle & FontStyle.Italic) != 0 ? ":italic" : "");
                ProcessStartInfo Info = new ProcessStartInfo("fc-match", "-f %{file} \"" + Pattern.Replace("\"", "") + "\"");
                Info.UseShellExecute = false;
                Info.RedirectStandardOutput = true;
                using (Process P = Process.Start(Info))
                {
                    string FileName = P.StandardOutput.ReadToEnd().Trim();
                    P.WaitForExit();
                    if (FileName.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && File.Exists(FileName))
                        FontData = File.ReadAllBytes(FileName);
                }
            }
            catch (Exception)
            {
                FontData = null; // no fontconfig: the font is not embedded
            }
        }

        /// <summary>AText as the hexadecimal string of its UTF-16 codes, the form a font with Identity encoding takes.</summary>
        public string ToUnicodeStr(string AText)
        {
            System.Text.StringBuilder Hex = new System.Text.StringBuilder();
            foreach (char Ch in AText ?? "")
                Hex.Append(((int)Ch).ToString("X4"));
            return Hex.ToString();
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
            RvRenderPDF.PrintLnF("<< /Length %d /Length1 %d >>", new object[] { FontData.Length, FontData.Length });
            RvRenderPDF.PrintLn("stream");
            DataStream.Write(FontData, FontData.Length);
            RvRenderPDF.PrintLn("");
            RvRenderPDF.PrintLn("endstream");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }
    }
}
