/*
 * Renders code-drawn reports with the Rave classes and checks the files they produce. Run sets up
 * a TRvSystem to write a temporary file through the given renderer, and installs an OnPrint
 * handler that either draws a fixed two-page sample or runs the caller's Body. It then executes
 * the job and returns the file read as code page 1252, deleting the file afterwards. The PDF test
 * parses the uncompressed cross-reference table to check its offsets; other tests cover text
 * order, printer jobs built from an NDR file, repeated print jobs, and memo edits.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Taldara.Rave;
using Xunit;

namespace Tests.Rave
{
    /// <summary>The code job: a code-based report (TRvSystem.OnPrint drawing with TBaseReport) rendered to PDF and to text.</summary>
    public class CodeReportTests
    {
        static string Run(TRPRender Render, string Extension, Action<TBaseReport> Body = null)
        {
            // A new GUID in the name keeps repeated runs from sharing a file.
            string FileName = Path.Combine(Path.GetTempPath(), "rave-code-" + Guid.NewGuid().ToString("N") + Extension);
            TRvSystem System = new TRvSystem(null);
            System.DefaultDest = TReportDest.rdFile;
            System.DoNativeOutput = false;
            // The report goes to a file, through the given render object, with DoNativeOutput off.
            System.RenderObject = Render;
            System.OutputFileName = FileName;
            System.SystemSetups = 0;
            System.SystemOptions = 0;
            System.OnPrint += Sender =>
            {
                TBaseReport Report = (TBaseReport)Sender;
                // A Body replaces the sample entirely.
                if (Body != null)
                {
                    Body(Report);
                    return;
                }
                // The sample holds a centred title, a left and a right text on one line, a
                // tab-stopped row and a second page. The text test looks for these in this order.
                Report.PrintCenter("Sales Report", 4.25);
                Report.NewLine();
                Report.PrintLeft("Left side", 1.0);
                Report.PrintRight("Right side", 7.5);
                Report.NewLine();
                Report.ClearTabs();
                // Two tab stops: left-justified at 1.0 and right-justified at 4.0. Each \t in
                // Print moves to the next stop.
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
                // Code page 1252 decodes one byte to one char, so string indexes equal byte
                // offsets for the xref checks.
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
            // Compression is off so that the text operators and objects stay readable.
            Pdf.UseCompression = false;
            string Text = Run(Pdf, ".pdf");

            foreach (string Word in new[] { "(Sales Report)", "(Left side)", "(Right side)", "(Widget)", "(12.50)", "(Second page)" })
                Assert.Contains(Word, Text);
            // The page tree's Count must be 2, and there must be exactly two Page objects; the \b
            // keeps /Pages from matching.
            Assert.Matches(@"/Type\s*/Pages[^>]*/Count\s+2\b", Text);
            Assert.Equal(2, Regex.Matches(Text, @"/Type\s*/Page\b").Count);

            // every in-use xref entry points at the start of its object, and startxref at the table
            int XrefAt = int.Parse(Regex.Match(Text, @"startxref\s+(\d+)").Groups[1].Value);
            Assert.StartsWith("xref", Text.Substring(XrefAt));
            // The header "0 N" is followed by entries, each a 10-digit offset, a 5-digit
            // generation and n or f. The check below requires exactly N entries.
            Match Table = Regex.Match(Text.Substring(XrefAt), @"xref\s+0\s+(\d+)\s+((?:\d{10} \d{5} [nf]\s*)+)");
            string[] Entries = Regex.Matches(Table.Groups[2].Value, @"(\d{10}) \d{5} ([nf])").Cast<Match>().Select(M => M.Value).ToArray();
            Assert.Equal(int.Parse(Table.Groups[1].Value), Entries.Length);
            // Entry 0 is the head of the free list, so checks start at 1: entry I's offset must
            // point at "I 0 obj".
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
                // Each search starts at the previous word's position, so a word found earlier or
                // not at all fails the order check.
                int Found = Text.IndexOf(Word, At, StringComparison.Ordinal);
                Assert.True(Found >= At, Word + " missing or out of order:\n" + Text);
                At = Found;
            }
            // On their shared line, the left text must come before the right text.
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
            // In file mode the generated report is written to report.ndr, which the printer job
            // then reads.
            System.SystemFiler.StreamMode = TStreamMode.smFile;
            System.SystemFiler.FileName = FileName;
            System.OnPrint += Sender => ((TBaseReport)Sender).PrintLeft("Sales Report", 1.0);
            try
            {
                // The printer output folder is given through this variable; one printed page must
                // leave exactly one PNG there.
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", Folder);
                System.Execute();
                Assert.Single(Directory.GetFiles(Folder, "*.png"));
                // Opening with FileShare.None fails while any handle to the NDR is still open, so
                // success shows the file was released.
                using (new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            }
            finally
            {
                // Cleared so later tests do not print into a deleted folder.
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
                // Two runs must leave 4 PNGs in the folder, two per job, so the second job has not
                // replaced the first's pages.
                Assert.Equal(4, Directory.GetFiles(Folder, "*.png").Length);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
                Directory.Delete(Folder, true);
            }
        }

        static void PrintMemo(TBaseReport Report, TMemoBuf Memo)
        {
            // The memo prints between positions 1.0 and 7.0.
            Memo.PrintStart = 1.0;
            Memo.PrintEnd = 7.0;
            Report.PrintMemo(Memo, 0, false);
        }

        /// <summary>A memo's text replaced (as a mail merge does, the token also at the end) and cut from the start prints as edited.</summary>
        [Fact]
        public void MemoReplaceAllAndDeletePrintTheEditedText()
        {
            string Text = Run(new TRvRenderText(null), ".txt", Report =>
            {
                TMemoBuf Memo = new TMemoBuf();
                Memo.Text = "Dear NAME, welcome to NAME";
                // ReplaceAll replaces both tokens, including the one at the very end. Delete(0, 5)
                // then removes "Dear ", which leaves "Bob, welcome to Bob".
                Memo.ReplaceAll("NAME", "Bob", true);
                Memo.Delete(0, 5);
                PrintMemo(Report, Memo);
            });
            Assert.Contains("Bob, welcome to Bob", Text);
            Assert.DoesNotContain("NAME", Text);
            Assert.DoesNotContain("Dear", Text);
        }

        /// <summary>A formatted memo put into a plain memo and in front of a formatted one prints its words with no stray characters.</summary>
        [Fact]
        public void FormattedMemoAppendedOrInsertedPrintsItsText()
        {
            string Text = Run(new TRvRenderText(null), ".txt", Report =>
            {
                TMemoBuf Plain = new TMemoBuf();
                Plain.Text = "Total ";
                TMemoBuf Bold = new TMemoBuf();
                Bold.Text = "\u0001B1\u0004due";
                Plain.AppendMemoBuf(Bold);
                PrintMemo(Report, Plain);
                TMemoBuf Letter = new TMemoBuf();
                Letter.Text = "\u0001B1\u0004Hello";
                TMemoBuf Greeting = new TMemoBuf();
                Greeting.Text = "\u0001I1\u0004Dear ";
                // Inserting at 0 puts the formatted greeting in front of the formatted letter.
                Letter.InsertMemoBuf(0, Greeting);
                PrintMemo(Report, Letter);
            });
            Assert.Contains("due", Text);
            Assert.Contains("Hello", Text);
            Assert.DoesNotContain("\u0000", Text);
            Assert.DoesNotContain("\u0002", Text);
        }
    }
}
