using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Taldara.Rave;
using Xunit;

namespace Tests.Rave
{
    /// <summary>Issue 11 job 3: a code-based report (TRvSystem.OnPrint drawing with TBaseReport) rendered to PDF and to text.</summary>
    public class CodeReportTests
    {
        static string Run(TRPRender Render, string Extension)
        {
            string FileName = Path.Combine(Path.GetTempPath(), "rave-code-" + Guid.NewGuid().ToString("N") + Extension);
            TRvSystem System = new TRvSystem(null);
            System.DefaultDest = TReportDest.rdFile;
            System.DoNativeOutput = false;
            System.RenderObject = Render;
            System.OutputFileName = FileName;
            System.SystemSetups = 0;
            System.SystemOptions = 0;
            System.OnPrint += Sender =>
            {
                TBaseReport Report = (TBaseReport)Sender;
                Report.PrintCenter("Sales Report", 4.25);
                Report.NewLine();
                Report.PrintLeft("Left side", 1.0);
                Report.PrintRight("Right side", 7.5);
                Report.NewLine();
                Report.ClearTabs();
                Report.SetTab(1.0, TPrintJustify.pjLeft, 2.0, 0, 0, 0);
                Report.SetTab(4.0, TPrintJustify.pjRight, 1.5, 0, 0, 0);
                Report.Print("\tWidget\t12.50");
                Report.NewLine();
                Report.NewPage();
                Report.PrintLeft("Second page", 1.0);
            };
            try
            {
                System.Execute();
                Assert.True(File.Exists(FileName), "no output written");
                return File.ReadAllText(FileName, Encoding.GetEncoding(1252));
            }
            finally
            {
                File.Delete(FileName);
            }
        }

        [Fact]
        public void PdfHoldsTheTextPagesAndExactXref()
        {
            TRvRenderPDF Pdf = new TRvRenderPDF(null);
            Pdf.UseCompression = false;
            string Text = Run(Pdf, ".pdf");

            foreach (string Word in new[] { "(Sales Report)", "(Left side)", "(Right side)", "(Widget)", "(12.50)", "(Second page)" })
                Assert.Contains(Word, Text);
            Assert.Matches(@"/Type\s*/Pages[^>]*/Count\s+2\b", Text);
            Assert.Equal(2, Regex.Matches(Text, @"/Type\s*/Page\b").Count);

            // every in-use xref entry points at the start of its object, and startxref at the table
            int XrefAt = int.Parse(Regex.Match(Text, @"startxref\s+(\d+)").Groups[1].Value);
            Assert.StartsWith("xref", Text.Substring(XrefAt));
            Match Table = Regex.Match(Text.Substring(XrefAt), @"xref\s+0\s+(\d+)\s+((?:\d{10} \d{5} [nf]\s*)+)");
            string[] Entries = Regex.Matches(Table.Groups[2].Value, @"(\d{10}) \d{5} ([nf])").Cast<Match>().Select(M => M.Value).ToArray();
            Assert.Equal(int.Parse(Table.Groups[1].Value), Entries.Length);
            for (int I = 1; I < Entries.Length; I++)
                Assert.StartsWith(I + " 0 obj", Text.Substring(int.Parse(Entries[I].Substring(0, 10))));
        }

        [Fact]
        public void TextHoldsTheLinesInOrder()
        {
            string Text = Run(new TRvRenderText(null), ".txt");
            string[] Words = { "Sales Report", "Left side", "Right side", "Widget", "12.50", "Second page" };
            int At = 0;
            foreach (string Word in Words)
            {
                int Found = Text.IndexOf(Word, At, StringComparison.Ordinal);
                Assert.True(Found >= At, Word + " missing or out of order:\n" + Text);
                At = Found;
            }
            Assert.True(Text.IndexOf("Left side") < Text.IndexOf("Right side"));
        }

        /// <summary>A printer job generated into an NDR file (SystemFiler in smFile mode): once Execute returns, the printer has let the file go.</summary>
        [Fact]
        public void PrinterJobFromAnNdrFileClosesTheFile()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "rave-ndr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string FileName = Path.Combine(Folder, "report.ndr");
            TRvSystem System = new TRvSystem(null);
            System.DefaultDest = TReportDest.rdPrinter;
            System.SystemSetups = 0;
            System.SystemOptions = 0;
            System.SystemFiler.StreamMode = TStreamMode.smFile;
            System.SystemFiler.FileName = FileName;
            System.OnPrint += Sender => ((TBaseReport)Sender).PrintLeft("Sales Report", 1.0);
            try
            {
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", Folder);
                System.Execute();
                Assert.Single(Directory.GetFiles(Folder, "*.png"));
                using (new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>RaveExample's code job run twice: the second job's printed pages stand beside the first's.</summary>
        [Fact]
        public void SecondPrintJobKeepsTheFirstJobsPages()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "rave-print-" + Guid.NewGuid().ToString("N"));
            try
            {
                RaveExample.Program.Main(new[] { "code", Folder });
                RaveExample.Program.Main(new[] { "code", Folder });
                Assert.Equal(4, Directory.GetFiles(Folder, "*.png").Length);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
                Directory.Delete(Folder, true);
            }
        }
    }
}
