// Stand-in for the Windows printer behind the Printers unit (Vcl Printers.pas / TPrinter): there is no
// printer here, so the one printer is a page printer that draws each printed page on a System.Drawing
// bitmap (Canvas) and writes it as a PNG file: <OutputFile or folder/Title>-<page>.png, the folder from the
// setting TALDARA_PRINTER_DIR (default: <temp>/TaldaraPrinter). A later job whose first page would overwrite an
// earlier job's takes the first free job number N (2, 3, ...): <OutputFile or folder/Title>-jobN-<page>.png.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
    [TUnitName("Elrevia.Vcl.Printers")]
    internal class TPrinter
    {
        internal const string PrinterName = "Taldara Page Printer";
        internal const string PortName = "FILE:";
        /// <summary>The printer's resolution in dots per inch.</summary>
        internal const int Dpi = 150;

        string FDevice = PrinterName, FDriver = "", FPort = PortName;
        IntPtr FDeviceMode;
        Bitmap FPage;
        _devicemode FDevMode = DefaultDevMode();
        public readonly TCanvas Canvas = new TCanvas();
        public string Title = "";
        /// <summary>The file name the pages are written under; empty for the printer folder.</summary>
        public string OutputFile = "";
        public int PageNumber;
        public bool Printing;
        /// <summary>The job's part of the page file names: empty, or "-jobN" beside an earlier job's pages.</summary>
        string FJob = "";

        /// <summary>Letter, portrait, one copy, automatic bin.</summary>
        internal static _devicemode DefaultDevMode()
        {
            _devicemode D = new _devicemode();
            D.dmDeviceName = PrinterName;
            D.dmSize = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(typeof(_devicemode));
            D.dmFields = 0x1 | 0x2 | 0x100 | 0x200 | 0x400 | 0x1000 | 0x8000;
            D.dmOrientation = 1;
            D.dmPaperSize = 1;
            D.dmCopies = 1;
            D.dmDefaultSource = 7;
            D.dmPrintQuality = Dpi;
            D.dmDuplex = 1;
            D.dmYResolution = Dpi;
            return D;
        }

        /// <summary>The page settings the next pages take (orientation, paper).</summary>
        public _devicemode DevMode { get { return FDevMode; } set { FDevMode = value; } }

        /// <summary>Page size in dots: the DEVMODE's custom size (tenths of mm) or paper, turned for landscape.</summary>
        public Size PageSize
        {
            get
            {
                double W = 8.5, H = 11;
                if (FDevMode.dmPaperWidth > 0 && FDevMode.dmPaperLength > 0)
                {
                    W = FDevMode.dmPaperWidth / 254.0;
                    H = FDevMode.dmPaperLength / 254.0;
                }
                else if (FDevMode.dmPaperSize == 5)
                    H = 14;
                else if (FDevMode.dmPaperSize == 9)
                {
                    W = 210 / 25.4;
                    H = 297 / 25.4;
                }
                Size S = new Size((int)Math.Round(W * Dpi), (int)Math.Round(H * Dpi));
                return FDevMode.dmOrientation == 2 ? new Size(S.Height, S.Width) : S;
            }
        }

        public int PageWidth { get { return PageSize.Width; } }
        public int PageHeight { get { return PageSize.Height; } }

        public void SetPrinter(string ADevice, string ADriver, string APort, IntPtr ADeviceMode)
        {
            FDevice = ADevice;
            FDriver = ADriver;
            FPort = APort;
            FDeviceMode = ADeviceMode;
        }

        public void GetPrinter(ref string ADevice, ref string ADriver, ref string APort, ref IntPtr ADeviceMode)
        {
            ADevice = FDevice;
            ADriver = FDriver;
            APort = FPort;
            ADeviceMode = FDeviceMode;
        }

        public void BeginDoc()
        {
            Printing = true;
            PageNumber = 0;
            StartPage();
        }

        /// <summary>Ends the page in hand and starts the next.</summary>
        public void NewPage()
        {
            EndPage();
            StartPage();
        }

        public void EndDoc()
        {
            EndPage();
            Printing = false;
        }

        public void Abort()
        {
            Printing = false;
        }

        /// <summary>The page bitmap at the DEVMODE's size; the same one (and so the same Canvas.Graphics) serves every page of that size.</summary>
        internal void EnsurePage()
        {
            Size S = PageSize;
            if (FPage != null && FPage.Size == S)
                return;
            if (FPage != null)
            {
                Canvas.Graphics.Dispose();
                FPage.Dispose();
            }
            FPage = new Bitmap(S.Width, S.Height);
            FPage.SetResolution(Dpi, Dpi);
            Canvas.Graphics = Graphics.FromImage(FPage);
            Canvas.Graphics.Clear(Color.White);
        }

        /// <summary>A blank page to draw on.</summary>
        internal void StartPage()
        {
            EnsurePage();
            Canvas.Graphics.Clear(Color.White);
            PageNumber++;
            if (PageNumber == 1)
            {
                FJob = "";
                for (int N = 2; File.Exists(PageFile(1)); N++)
                    FJob = "-job" + N;
            }
        }

        /// <summary>Writes the page drawn as a PNG file.</summary>
        internal void EndPage()
        {
            if (FPage == null || PageNumber == 0)
                return;
            Canvas.Graphics.Flush();
            FPage.Save(PageFile(PageNumber), ImageFormat.Png);
        }

        /// <summary>Lets the page bitmap go.</summary>
        internal void Close()
        {
            if (FPage == null)
                return;
            Canvas.Graphics.Dispose();
            Canvas.Graphics = null;
            FPage.Dispose();
            FPage = null;
        }

        /// <summary>The file the given page is written to.</summary>
        public string PageFile(int Page)
        {
            string Base = OutputFile;
            if (string.IsNullOrEmpty(Base))
            {
                string Folder = Environment.GetEnvironmentVariable("TALDARA_PRINTER_DIR");
                if (string.IsNullOrEmpty(Folder))
                    Folder = Path.Combine(Path.GetTempPath(), "TaldaraPrinter");
                Directory.CreateDirectory(Folder);
                string Name = string.IsNullOrEmpty(Title) ? "Document" : Title;
                foreach (char C in Path.GetInvalidFileNameChars())
                    Name = Name.Replace(C, '_');
                Base = Path.Combine(Folder, Name);
            }
            return Base + FJob + "-" + Page + ".png";
        }
    }
}
