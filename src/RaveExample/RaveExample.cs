/*
 * Runs one Taldara.Rave job, chosen by the first argument, into an output folder that it creates
 * first, then lists that folder's files. The project, preview and exeform jobs first write a small
 * .rav project with BuildProject and then open that file again from disk. The data job builds its
 * whole project and its data in memory. Every report that is run gets its own TRvSystem, made by
 * NewSystem or, for the code job, by CodeReport. That TRvSystem is set as the project's Engine
 * before the report runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Taldara.Rave;

namespace RaveExample
{
    /// <summary>
    /// Runs the jobs of the Taldara.Rave report engine into an output folder:
    ///   RaveExample.exe code [folder]  - a code-based report (TRvSystem.OnPrint drawing with TBaseReport)
    ///                                    to PDF, text, HTML and RTF files and to the printer (PNG pages).
    ///   RaveExample.exe data [folder]  - a data band over a TClientDataSet to data.txt and data.pdf.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the job is "code" and the folder is rave-out under the current
            // directory. For example, "RaveExample.exe data out" writes out\data.txt and
            // out\data.pdf.
            string Job = args.Length > 0 ? args[0] : "code";
            string Folder = Path.GetFullPath(args.Length > 1 ? args[1] : "rave-out");
            // CreateDirectory does nothing when the folder already exists, so files from an
            // earlier run stay and are overwritten by name.
            Directory.CreateDirectory(Folder);
            switch (Job)
            {
                case "code":
                    CodeReport(TReportDest.rdFile, new TRvRenderPDF(null), Path.Combine(Folder, "code.pdf"));
                    CodeReport(TReportDest.rdFile, new TRvRenderText(null), Path.Combine(Folder, "code.txt"));
                    CodeReport(TReportDest.rdFile, new TRvRenderHTML(null), Path.Combine(Folder, "code.html"));
                    CodeReport(TReportDest.rdFile, new TRvRenderRTF(null), Path.Combine(Folder, "code.rtf"));
                    // The variable is pointed at the output folder just before the printer run,
                    // and it stays set for the rest of the process.
                    Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", Folder);
                    // The printer run passes no renderer and an empty file name; only the rdFile
                    // runs above use them.
                    CodeReport(TReportDest.rdPrinter, null, "");
                    break;
                case "project":
                    // The .rav file is written once, and each ProjectReport call then reopens it
                    // with a fresh project and a fresh TRvSystem.
                    string ProjectFile = Path.Combine(Folder, "project.rav");
                    BuildProject(ProjectFile);
                    ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderPDF(null), Path.Combine(Folder, "project.pdf"));
                    ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderText(null), Path.Combine(Folder, "project.txt"));
                    ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderHTML(null), Path.Combine(Folder, "project.html"));
                    ProjectReport(ProjectFile, "Sales", TReportDest.rdFile, new TRvRenderRTF(null), Path.Combine(Folder, "project.rtf"));
                    break;
                case "data":
                    // Items and Prices are parallel arrays, paired by index. DataReport loops over
                    // Items.Length, so Prices must be at least as long as Items. These values give
                    // a total of 12.5 + 20.0 + 7.25 = 39.75.
                    DataReport(new TRvRenderText(null), Path.Combine(Folder, "data.txt"), new[] { "Widget", "Gadget", "Sprocket" }, new[] { 12.5, 20.0, 7.25 });
                    DataReport(new TRvRenderPDF(null), Path.Combine(Folder, "data.pdf"), new[] { "Widget", "Gadget", "Sprocket" }, new[] { 12.5, 20.0, 7.25 });
                    break;
                case "preview":
                    string PreviewFile = Path.Combine(Folder, "project.rav");
                    BuildProject(PreviewFile);
                    // The page count is -1 when the preview's timer never fired.
                    Console.WriteLine("preview pages: " + PreviewReport(PreviewFile, "Sales", 1500));
                    break;
                case "exeform":
                    string BlobFile = Path.Combine(Folder, "project.rav");
                    BuildProject(BlobFile);
                    // Values[0] is StoreRAV after the load and Values[1] is StoreRAV after the
                    // clear; the rest are the Engine editor's values. With no engines, Join is
                    // given a count of 0 and prints nothing after "engines: ".
                    string[] Values = ExeFormDates(BlobFile);
                    Console.WriteLine("stored project date: " + Values[0]);
                    Console.WriteLine("stored project date: " + Values[1]);
                    Console.WriteLine("engines: " + string.Join(", ", Values, 2, Values.Length - 2));
                    break;
                default:
                    Console.Error.WriteLine("usage: RaveExample.exe code|project|data|preview|exeform [folder]");
                    return 2;
            }
            // This is reached only for a known job, because the default branch returns 2 first.
            // Files left from earlier runs are listed too.
            foreach (string File in Directory.GetFiles(Folder))
                Console.WriteLine(File);
            return 0;
        }

        /// <summary>The project job: a report project built in code (a report "Sales", its page and two texts) saved to FileName.</summary>
        public static void BuildProject(string FileName)
        {
            // New gives the project an active report. Renaming it "Sales" is what lets
            // ProjectReport and PreviewReport find it by name later.
            TRvProject Project = new TRvProject(null);
            Project.New();
            TRaveReport Report = Project.ProjMan.ActiveReport;
            Report.Name = "Sales";
            TRavePage Page = Report.FirstPage;
            AddText(Page, "Title", "Sales Report", 1.0, 1.0);
            AddText(Page, "Footer", "End of report", 1.0, 2.0);
            // ProjectFile must be set before Save, because Save writes to that path; Close comes
            // after the save.
            Project.ProjectFile = FileName;
            Project.Save();
            Project.Close();
        }

        /// <summary>
        /// Parent is used both as the owner given to the constructor and as the Parent property.
        /// The text is registered with AddComponent only after its name, text and position are set.
        /// </summary>
        static TRaveText AddText(TRaveComponent Parent, string Name, string Text, double Left, double Top)
        {
            TRaveText Result = new TRaveText(Parent);
            Result.Parent = Parent;
            Result.Name = Name;
            Result.Text = Text;
            Result.Left = Left;
            Result.Top = Top;
            Taldara.Rave.Units.RvClass.AddComponent(Result);
            return Result;
        }

        /// <summary>The project job: opens the project file with TRvProject and runs the named report through TRvSystem.</summary>
        public static void ProjectReport(string ProjectFile, string ReportName, TReportDest Destination, TRPRender Render, string FileName)
        {
            // The system is built first and set as the project's Engine before ExecuteReport, so
            // the report goes to the Destination, Render and FileName given here.
            TRvSystem System = NewSystem(Destination, Render, FileName);
            TRvProject Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Engine = System;
            Project.ExecuteReport(ReportName);
            Project.Close();
        }

        /// <summary>
        /// The preview job: the named report shown in TRavePreviewForm, which is closed
        /// after Milliseconds; returns the page count the preview held.
        /// </summary>
        public static int PreviewReport(string ProjectFile, string ReportName, int Milliseconds)
        {
            TRvSystem System = NewSystem(TReportDest.rdPreview, null, "");
            // Pages is captured by the tick handler and read after ExecuteReport. It stays -1
            // unless the tick ran.
            int Pages = -1;
            // The handler gets the preview renderer as Sender and starts a WinForms timer. After
            // Milliseconds the timer records Preview.Pages and closes the form that owns the
            // preview.
            System.set_OnPreviewSetup(Sender =>
            {
                TRvRenderPreview Preview = (TRvRenderPreview)Sender;
                System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer();
                Timer.Interval = Milliseconds;
                Timer.Tick += (S, E) =>
                {
                    // The timer is stopped before anything else so the tick runs only once.
                    Timer.Stop();
                    Pages = Preview.Pages;
                    ((Elrevia.Vcl.TForm)Elrevia.Vcl.TComponentHelper.get_Owner(Preview)).Close();
                };
                Timer.Start();
            });
            TRvProject Project = new TRvProject(null);
            Project.ProjectFile = ProjectFile;
            Project.Engine = System;
            Project.ExecuteReport(ReportName);
            Project.Close();
            return Pages;
        }

        /// <summary>
        /// The exeform job, the form designer's part: 017's Register() records the property editors, and those for a
        /// TRvProject's ProjectFile, Engine and StoreRAV are used on a project placed on a form with a TRvSystem.
        /// The ProjectFile editor's dialog is cancelled after Milliseconds; the StoreRAV editor's Edit opens
        /// TExeForm, which loads ProjectFile into the stored project (after Milliseconds) and clears it (after
        /// as many again). Returns the StoreRAV value after the load and after the clear, then the Engine values.
        /// </summary>
        public static string[] ExeFormDates(string ProjectFile, int Milliseconds = 1500)
        {
            // Register records the property editors, so it must run before the designer asks for
            // any of them below.
            RaveRegNET.Units.RaveRegNET.Register();
            Elrevia.Vcl.TForm Form = new Elrevia.Vcl.TForm(null);
            TRvSystem Engine = new TRvSystem(Form);
            Elrevia.Vcl.TComponentHelper.set_Name(Engine, "RvSystem1");
            TRvProject Project = new TRvProject(Form);
            Elrevia.Vcl.TComponentHelper.set_Name(Project, "RvProject1");
            Project.ProjectFile = ProjectFile;
            // The form owns both RvSystem1 and RvProject1, which is where the Engine editor below
            // finds its values.
            Elrevia.Vcl.Design.TFormDesigner Designer = new Elrevia.Vcl.Design.TFormDesigner(Form);

            List<string> Engines = new List<string>();
            // GetValues calls Engines.Add once for each value the editor offers.
            Designer.GetPropertyEditor(Project, "Engine").GetValues(Engines.Add);

            System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = Milliseconds };
            Timer.Tick += (S, E) =>
            {
                // OpenForms is copied into an ArrayList so closing a dialog does not change the
                // collection being looped over. If no modal form is open yet, the timer keeps
                // ticking.
                foreach (System.Windows.Forms.Form Dialog in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                    if (Dialog.Modal)
                    {
                        Timer.Stop();
                        Dialog.Close();
                    }
            };
            Timer.Start();
            // Edit shows the ProjectFile dialog and returns once the timer has closed it. The
            // timer is then disposed before the next one is made.
            Designer.GetPropertyEditor(Project, "ProjectFile").Edit();
            Timer.Dispose();

            Elrevia.Vcl.Design.TPropertyEditor StoreRAV = Designer.GetPropertyEditor(Project, "StoreRAV");
            string Loaded = null;
            Timer = new System.Windows.Forms.Timer { Interval = Milliseconds };
            // This timer ticks twice while StoreRAV.Edit is open. On the first tick, with Loaded
            // still null, it clicks Load and reads the stored value. On the second tick it stops,
            // clicks Clear and closes TExeForm. When several forms are TExeForm, the last one in
            // Screen's list is used.
            Timer.Tick += (S, E) =>
            {
                TExeForm ExeForm = null;
                for (int I = 0; I < Elrevia.Vcl.Units.Forms.Screen.FormCount; I++)
                    ExeForm = Elrevia.Vcl.Units.Forms.Screen.get_Forms(I) as TExeForm ?? ExeForm;
                if (Loaded == null)
                {
                    ExeForm.LoadBtn.OnClick(ExeForm.LoadBtn);
                    Loaded = StoreRAV.GetValue();
                    return;
                }
                Timer.Stop();
                ExeForm.ClearBtn.OnClick(ExeForm.ClearBtn);
                ExeForm.Close();
            };
            Timer.Start();
            StoreRAV.Edit();
            Timer.Dispose();
            // The order is: the value after the load, the value after the clear, then the Engine
            // values.
            List<string> Result = new List<string> { Loaded, StoreRAV.GetValue() };
            Result.AddRange(Engines);
            return Result.ToArray();
        }

        /// <summary>
        /// The data job: a data band over a TClientDataSet (ITEM, PRICE) through TRvDataSetConnection
        /// "Items": a row a record (at most MaxRows when above 0), and the PRICE total below the band.
        /// </summary>
        public static void DataReport(TRPRender Render, string FileName, string[] Items, double[] Prices, int MaxRows = 0)
        {
            // The dataset has no owner and is created from its FieldDefs before any rows are
            // appended. ITEM holds strings of size 20.
            Elrevia.Vcl.TClientDataSet Data = new Elrevia.Vcl.TClientDataSet((System.ComponentModel.Component)null);
            Data.FieldDefs.Add("ITEM", Elrevia.Vcl.TFieldType.ftString, 20);
            Data.FieldDefs.Add("PRICE", Elrevia.Vcl.TFieldType.ftFloat);
            Data.CreateDataSet();
            // Each row is appended, filled and posted in turn, so the dataset holds the rows in
            // the order of Items.
            for (int I = 0; I < Items.Length; I++)
            {
                Data.Append();
                Data.FieldByName("ITEM").AsString = Items[I];
                Data.FieldByName("PRICE").AsFloat = Prices[I];
                Data.Post();
            }
            // The connection is named "Items", and the data view below finds it by that name
            // through ConnectionName.
            TRvDataSetConnection Connection = new TRvDataSetConnection(null);
            Elrevia.Vcl.TComponentHelper.set_Name(Connection, "Items");
            Connection.DataSet = Data;

            TRvProject Project = new TRvProject(null);
            Project.New();
            TRaveProjectManager ProjMan = Project.ProjMan;
            TRaveDataView View = (TRaveDataView)ProjMan.NewDataObject(TRaveDataView.DataViewFactory.dataViewPrototype);
            View.ConnectionName = "Items";
            // The field names come from View.Name, which is left as NewDataObject set it.
            AddField(new TRaveStringField(View), View, "ITEM");
            AddField(new TRaveFloatField(View), View, "PRICE");

            TRavePage Page = ProjMan.ActiveReport.FirstPage;
            TRaveRegion Region = new TRaveRegion(Page) { Parent = Page, Name = "Region1", Left = 0.5, Top = 0.5, Width = 7.5, Height = 9.5 };
            Taldara.Rave.Units.RvClass.AddComponent(Region);
            // MaxRows stays 0 unless the caller passes a limit.
            TRaveDataBand Band = new TRaveDataBand(Page) { Parent = Region, Name = "ItemBand", DataView = View, Height = 0.3, MaxRows = MaxRows };
            Taldara.Rave.Units.RvClass.AddComponent(Band);
            AddDataText(Page, Band, "ItemText", View, "ITEM", 0.1);
            AddDataText(Page, Band, "PriceText", View, "PRICE", 3.0);
            // ControllerBand ties the footer to ItemBand, and plBodyFooter places it below that
            // band's rows. TotalText sums PRICE over the rows the band prints. For the prices in
            // Main, that is 39.75, shown as "Total 39.75".
            TRaveBand Footer = new TRaveBand(Page) { Parent = Region, Name = "TotalBand", ControllerBand = Band, Height = 0.3 };
            Footer.BandStyle.PrintLoc = TBandPrintLocSet.plBodyFooter;
            Taldara.Rave.Units.RvClass.AddComponent(Footer);
            TRaveCalcText Total = new TRaveCalcText(Page) { Parent = Footer, Name = "TotalText", Controller = Band, DataView = View, DataField = "PRICE", CalcType = TRaveCalcType.ctSum, Left = 3.0, Top = 0.05, DisplayFormat = "Total 0.00" };
            Taldara.Rave.Units.RvClass.AddComponent(Total);

            TRvSystem System = NewSystem(TReportDest.rdFile, Render, FileName);
            Project.Engine = System;
            // The report that New created is run by whatever name it currently has.
            Project.ExecuteReport(ProjMan.ActiveReport.Name);
            Project.Close();
            // The connection was made with no owner, so it is freed here once the run and Close
            // are done.
            Elrevia.Delphi.TObjectHelper.Free(Connection);
        }

        static void AddField(TRaveDataField Field, TRaveDataView View, string FieldName)
        {
            Field.Parent = View;
            // For example, a view named "dvItems" and the field PRICE give a field named
            // "dvItemsPRICE".
            Field.Name = View.Name + FieldName;
            Field.FieldName = FieldName;
            Taldara.Rave.Units.RvClass.AddComponent(Field);
        }

        static void AddDataText(TRavePage Page, TRaveBand Band, string Name, TRaveDataView View, string Field, double Left)
        {
            TRaveDataText Text = new TRaveDataText(Page) { Parent = Band, Name = Name, DataView = View, DataField = Field, Left = Left, Top = 0.05 };
            Taldara.Rave.Units.RvClass.AddComponent(Text);
        }

        /// <summary>
        /// The project, preview and data jobs share this setup. CodeReport repeats the same
        /// settings and adds a preview title and an OnPrint handler.
        /// </summary>
        static TRvSystem NewSystem(TReportDest Destination, TRPRender Render, string FileName)
        {
            TRvSystem System = new TRvSystem(null);
            System.DefaultDest = Destination;
            System.DoNativeOutput = false;
            System.RenderObject = Render;
            System.OutputFileName = FileName;
            System.SystemSetups = 0;
            System.SystemOptions = 0;
            return System;
        }

        /// <summary>The code job: the report drawn from code, sent to Destination (a file through Render, or the printer).</summary>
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
            // Execute raises OnPrint, and the handler draws the whole report. The title is centred
            // at half the page width. The date sits at the left margin, and the page number ends
            // at the right margin.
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
                // There are three tab stops: a left-justified one at 1.0 with width 3.0, and
                // right-justified ones at 4.5 and 6.0 with width 1.5. The leading "\t" of each
                // printed line moves to the first stop.
                Report.SetTab(1.0, TPrintJustify.pjLeft, 3.0, 0, 0, 0);
                Report.SetTab(4.5, TPrintJustify.pjRight, 1.5, 0, 0, 0);
                Report.SetTab(6.0, TPrintJustify.pjRight, 1.5, 0, 0, 0);
                Report.Print("\tItem\tQty\tPrice");
                Report.NewLine();
                string[] Items = { "Widget", "Gadget", "Sprocket" };
                for (int I = 0; I < Items.Length; I++)
                {
                    // Quantity is (I+1)*3 and price is (I+1)*12.5, so the rows print as Widget 3
                    // 12.50, Gadget 6 25.00 and Sprocket 9 37.50.
                    Report.Print("\t" + Items[I] + "\t" + (I + 1) * 3 + "\t" + ((I + 1) * 12.5).ToString("0.00"));
                    Report.NewLine();
                }
                // NewPage ends the first page, so the text that follows is drawn on page 2, where
                // CurrentPage is 2.
                Report.NewPage();
                Report.PrintCenter("Second page", Report.PageWidth / 2);
            };
            System.Execute();
        }
    }
}
