using System;
using System.IO;
using Taldara.Rave;

namespace RaveExample
{
    /// <summary>
    /// Runs the jobs of the Taldara.Rave report engine (issue 11) into an output folder:
    ///   RaveExample.exe code [folder]  - a code-based report (TRvSystem.OnPrint drawing with TBaseReport)
    ///                                    to PDF, text, HTML and RTF files and to the printer (PNG pages).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Job = args.Length > 0 ? args[0] : "code";
            string Folder = Path.GetFullPath(args.Length > 1 ? args[1] : "rave-out");
            Directory.CreateDirectory(Folder);
            switch (Job)
            {
                case "code":
                    CodeReport(TReportDest.rdFile, new TRvRenderPDF(null), Path.Combine(Folder, "code.pdf"));
                    CodeReport(TReportDest.rdFile, new TRvRenderText(null), Path.Combine(Folder, "code.txt"));
                    CodeReport(TReportDest.rdFile, new TRvRenderHTML(null), Path.Combine(Folder, "code.html"));
                    CodeReport(TReportDest.rdFile, new TRvRenderRTF(null), Path.Combine(Folder, "code.rtf"));
                    Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", Folder);
                    CodeReport(TReportDest.rdPrinter, null, "");
                    break;
                default:
                    Console.Error.WriteLine("usage: RaveExample.exe code [folder]");
                    return 2;
            }
            foreach (string File in Directory.GetFiles(Folder))
                Console.WriteLine(File);
            return 0;
        }

        /// <summary>Job 3: the report drawn from code, sent to Destination (a file through Render, or the printer).</summary>
        static void CodeReport(TReportDest Destination, TRPRender Render, string FileName)
        {
            TRvSystem System = new TRvSystem(null);
            System.DefaultDest = Destination;
            System.DoNativeOutput = false;
            System.RenderObject = Render;
            System.OutputFileName = FileName;
            System.SystemSetups = 0;
            System.SystemOptions = 0;
            System.TitlePreview = "Code report";
            System.OnPrint += Sender =>
            {
                TBaseReport Report = (TBaseReport)Sender;
                Report.SetFont("Arial", 14);
                Report.PrintCenter("Sales Report", Report.PageWidth / 2);
                Report.NewLine();
                Report.SetFont("Arial", 10);
                Report.PrintLeft("Printed on " + DateTime.Now.ToString("yyyy-MM-dd"), Report.MarginLeft);
                Report.PrintRight("Page " + Report.CurrentPage, Report.PageWidth - Report.MarginRight);
                Report.NewLine();
                Report.NewLine();
                Report.ClearTabs();
                Report.SetTab(1.0, TPrintJustify.pjLeft, 3.0, 0, 0, 0);
                Report.SetTab(4.5, TPrintJustify.pjRight, 1.5, 0, 0, 0);
                Report.SetTab(6.0, TPrintJustify.pjRight, 1.5, 0, 0, 0);
                Report.Print("\tItem\tQty\tPrice");
                Report.NewLine();
                string[] Items = { "Widget", "Gadget", "Sprocket" };
                for (int I = 0; I < Items.Length; I++)
                {
                    Report.Print("\t" + Items[I] + "\t" + (I + 1) * 3 + "\t" + ((I + 1) * 12.5).ToString("0.00"));
                    Report.NewLine();
                }
                Report.NewPage();
                Report.PrintCenter("Second page", Report.PageWidth / 2);
            };
            System.Execute();
        }
    }
}
