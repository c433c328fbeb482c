/*
 * Builds a report project in code into a fresh temporary folder, runs its Sales report to PDF and
 * text, and reopens the saved file to look up its page and controls by name. One test rewrites the
 * saved binary so the calc text's Controller is stored under the older name ControllerBand, then
 * checks it still resolves to the band. The other tests run the preview and the exeform editors
 * through Program's helpers on a new project.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using RaveExample;
using Taldara.Rave;
using Xunit;

namespace Tests.Rave
{
    /// <summary>The project and exeform jobs: a report project built in code, saved to .rav, reopened and run; 017's registered editors and TExeForm blob.</summary>
    public class ProjectReportTests
    {
        static string NewProject()
        {
            // A new GUID folder for each project, so no two tests share files.
            string Folder = Path.Combine(Path.GetTempPath(), "rave-project-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string FileName = Path.Combine(Folder, "sales.rav");
            Program.BuildProject(FileName);
            return FileName;
        }

        [Fact]
        public void SavedProjectRunsTheNamedReportToPdfAndText()
        {
            string ProjectFile = NewProject();
            string Pdf = Path.ChangeExtension(ProjectFile, ".pdf"), Txt = Path.ChangeExtension(ProjectFile, ".txt");
            TRvRenderPDF Render = new TRvRenderPDF(null);
            // Without compression the PDF's text stays readable, so the PDF strings "(Sales
            // Report)" and "(End of report)" can be found in the file.
            Render.UseCompression = false;
            Program.ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, Render, Pdf);
            Program.ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderText(null), Txt);

            // Code page 1252 maps each byte to one char, so PDF literals can be searched as text.
            string PdfText = File.ReadAllText(Pdf, Encoding.GetEncoding(1252));
            Assert.Contains("(Sales Report)", PdfText);
            Assert.Contains("(End of report)", PdfText);
            string Text = File.ReadAllText(Txt);
            // The title must be present and come before the end text.
            Assert.True(Text.IndexOf("Sales Report") >= 0 && Text.IndexOf("Sales Report") < Text.IndexOf("End of report"), Text);

            // the lookups 011 makes on a loaded project: "Report.Page1", then a control by name within the page
            TRvProject Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Open();
            // A dotted path searched from the project root (null) finds the page; a plain name is
            // then searched within that page.
            TRavePage Page = (TRavePage)Project.ProjMan.FindRaveComponent("Sales.Page1", null);
            Assert.Equal("Sales Report", ((TRaveText)Project.ProjMan.FindRaveComponent("Title", Page)).Text);
            Assert.Null(Project.ProjMan.FindRaveComponent("Missing", Page));
            Project.Close();
        }

        [Fact]
        public void OlderProjectFileStoringControllerBandKeepsTheCalcTextController()
        {
            string ProjectFile = NewProject();
            TRvProject Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Open();
            TRavePage Page = (TRavePage)Project.ProjMan.FindRaveComponent("Sales.Page1", null);
            TRaveDataBand Band = new TRaveDataBand(Page) { Parent = Page, Name = "ItemBand" };
            Taldara.Rave.Units.RvClass.AddComponent(Band);
            Taldara.Rave.Units.RvClass.AddComponent(new TRaveCalcText(Page) { Parent = Page, Name = "TotalText", Controller = Band });
            // Saves the band and calc text into the .rav before its bytes are edited.
            Project.Save();
            Project.Close();
            // an older file stores the calc text's Controller under the name ControllerBand; the
            // report's block, the file's last, is headed by its length, which grows by four
            byte[] Data = File.ReadAllBytes(ProjectFile);
            // ISO-8859-1 maps each byte to one char and back, so string indexes equal byte offsets
            // and the rewrite round-trips exactly.
            string Stored = Encoding.GetEncoding(28591).GetString(Data);
            // Property names are stored after a length byte: "\n" is 10, the length of
            // "Controller".
            int At = Stored.IndexOf("\nController\0");
            // The length header is the last offset before the property whose Int32 equals the
            // bytes after it; for a 1000-byte file with the header at 900, that value is 96.
            int Head = Enumerable.Range(0, At).Last(P => BitConverter.ToInt32(Data, P) == Data.Length - P - 4);
            // "\nController" (11 chars) becomes 0x0E (14) plus "ControllerBand", 15 chars, so the
            // block grows by four bytes.
            Data = Encoding.GetEncoding(28591).GetBytes(Stored.Substring(0, At) + "\u000EControllerBand" + Stored.Substring(At + 11));
            BitConverter.GetBytes(BitConverter.ToInt32(Data, Head) + 4).CopyTo(Data, Head);
            File.WriteAllBytes(ProjectFile, Data);

            Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Open();
            Page = (TRavePage)Project.ProjMan.FindRaveComponent("Sales.Page1", null);
            // Read back under the older name, the Controller must be the same band object.
            Assert.Same(Project.ProjMan.FindRaveComponent("ItemBand", Page), ((TRaveCalcText)Project.ProjMan.FindRaveComponent("TotalText", Page)).Controller);
            Project.Close();
        }

        [Fact]
        public void PreviewFormShowsTheReportPage()
        {
            Assert.Equal(1, Program.PreviewReport(NewProject(), "Sales", 500));
        }

        [Fact]
        public void RegisteredStoreRavEditorLoadsAndClearsTheBlobAndEngineEditorListsTheFormsEngine()
        {
            string[] Values = Program.ExeFormDates(NewProject(), 300);
            Assert.Matches(@"\d", Values[0]);
            Assert.NotEqual("(none)", Values[0]);
            Assert.Equal("(none)", Values[1]);
            Assert.Equal(3, Values.Length);
            Assert.Equal("RvSystem1", Values[2]);
        }
    }
}
