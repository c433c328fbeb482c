using System;
using System.IO;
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
            // Each test gets its own folder, so sales.rav and the .pdf and .txt written beside it
            // never collide.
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
            // Uncompressed output keeps "(Sales Report)" findable as plain text.
            Render.UseCompression = false;
            Program.ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, Render, Pdf);
            Program.ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderText(null), Txt);

            string PdfText = File.ReadAllText(Pdf, Encoding.GetEncoding(1252));
            Assert.Contains("(Sales Report)", PdfText);
            Assert.Contains("(End of report)", PdfText);
            string Text = File.ReadAllText(Txt);
            // The title must come before the end line.
            Assert.True(Text.IndexOf("Sales Report") >= 0 && Text.IndexOf("Sales Report") < Text.IndexOf("End of report"), Text);

            // the lookups 011 makes on a loaded project: "Report.Page1", then a control by name within the page
            TRvProject Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Open();
            // A page is found by its "Report.Page1" path. A control is found by its bare name,
            // with the page passed as parent.
            TRavePage Page = (TRavePage)Project.ProjMan.FindRaveComponent("Sales.Page1", null);
            Assert.Equal("Sales Report", ((TRaveText)Project.ProjMan.FindRaveComponent("Title", Page)).Text);
            // An unknown name gives null rather than an exception.
            Assert.Null(Project.ProjMan.FindRaveComponent("Missing", Page));
            Project.Close();
        }

        [Fact]
        public void PreviewFormShowsTheReportPage()
        {
            // The preview of the Sales report is expected to show exactly one page.
            Assert.Equal(1, Program.PreviewReport(NewProject(), "Sales", 500));
        }

        [Fact]
        public void RegisteredStoreRavEditorLoadsAndClearsTheBlobAndEngineEditorListsTheFormsEngine()
        {
            // Three values come back: the date from the loaded blob, "(none)" after clearing it,
            // then the engine's name.
            string[] Values = Program.ExeFormDates(NewProject(), 300);
            Assert.Matches(@"\d", Values[0]);
            Assert.NotEqual("(none)", Values[0]);
            Assert.Equal("(none)", Values[1]);
            Assert.Equal(3, Values.Length);
            Assert.Equal("RvSystem1", Values[2]);
        }
    }
}
