using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Taldara.Rave;

namespace IntegradorRav
{
    /// <summary>
    /// Makes Report\Integrador.rav, the report project the Integrador program opens
    /// (DMDanfe.TDM.RvProject1, DMCFe.TDM2.RvProject1), with Taldara.Rave's own project classes.
    /// Each part adds its reports in its own file: AddDanfeReports (DANFE, NFC-e, CC-e) and
    /// AddCFeReports (SAT CF-e). The data views read the connections of the data modules' form
    /// files (their TRvDataSetConnection components and the persistent fields of their datasets).
    ///   IntegradorRav.exe &lt;Integrador.rav&gt; &lt;folder of 011's sources&gt;
    /// </summary>
    public static partial class Program
    {
        static string SourceFolder;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: IntegradorRav.exe <Integrador.rav> <011 src folder>");
                return 2;
            }
            string FileName = Path.GetFullPath(args[0]);
            SourceFolder = args[1];
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            TRvProject Project = new TRvProject(null);
            Project.New();
            TRaveReport First = Project.ProjMan.ActiveReport;
            AddDanfeReports(Project);
            AddCFeReports(Project);
            // the blank report New made holds nothing the program asks for
            Project.ProjMan.DeleteItem(First, true);
            Project.ProjectFile = FileName;
            Project.Save();
            Project.Close();
            File.Delete(Path.ChangeExtension(FileName, ".~ra"));
            return 0;
        }

        static partial void AddDanfeReports(TRvProject Project);
        static partial void AddCFeReports(TRvProject Project);

        /// <summary>A new report of the project named Name; its first page is Page1.</summary>
        static TRaveReport NewReport(TRvProject Project, string Name)
        {
            TRaveReport Report = Project.ProjMan.NewReport();
            Report.Name = Name;
            Report.FirstPage.Name = "Page1";
            return Report;
        }

        static readonly Dictionary<string, TRaveDataView> Views = new Dictionary<string, TRaveDataView>();

        /// <summary>
        /// The data view over the connection ConnectionName of the data module form file DfmPath
        /// (relative to 011's sources): one data field a persistent field of the connection's dataset.
        /// </summary>
        static TRaveDataView DataView(TRvProject Project, string DfmPath, string ConnectionName)
        {
            TRaveDataView View;
            if (Views.TryGetValue(ConnectionName, out View))
                return View;
            string Text = File.ReadAllText(Path.Combine(SourceFolder, DfmPath));
            Match Con = Regex.Match(Text, @"object " + ConnectionName + @": TRvDataSetConnection.*?DataSet = (\w+).*?\n  end", RegexOptions.Singleline);
            if (!Con.Success)
                throw new Exception("no connection " + ConnectionName + " in " + DfmPath);
            Match Set = Regex.Match(Text, @"\n  object " + Con.Groups[1].Value + @": TClientDataSet\r?\n(.*?)\n  end", RegexOptions.Singleline);
            View = (TRaveDataView)Project.ProjMan.NewDataObject(TRaveDataView.DataViewFactory.dataViewPrototype);
            View.Name = "dv" + ConnectionName.Substring(3);
            View.ConnectionName = ConnectionName;
            foreach (Match F in Regex.Matches(Set.Groups[1].Value, @"object \w+: T(\w+)Field\s+FieldName = '(\w+)'"))
            {
                TRaveDataField Field;
                switch (F.Groups[1].Value)
                {
                    case "Float": Field = new TRaveFloatField(View); break;
                    case "DateTime": case "Date": case "Time": Field = new TRaveDateTimeField(View); break;
                    case "Boolean": Field = new TRaveBooleanField(View); break;
                    case "Graphic": case "Blob": Field = new TRaveGraphicField(View); break;
                    default: Field = new TRaveStringField(View); break;
                }
                Field.Parent = View;
                Field.Name = View.Name + F.Groups[2].Value;
                Field.FieldName = F.Groups[2].Value;
                Taldara.Rave.Units.RvClass.AddComponent(Field);
            }
            Views[ConnectionName] = View;
            return View;
        }

        static T Add<T>(T Component, TRaveComponent Parent, string Name) where T : TRaveComponent
        {
            Component.Parent = Parent;
            Component.Name = Name;
            Taldara.Rave.Units.RvClass.AddComponent(Component);
            return Component;
        }

        static TRaveText Text(TRavePage Page, TRaveComponent Parent, string Name, string Value, double Left, double Top, double Size = 8)
        {
            TRaveText Result = Add(new TRaveText(Page), Parent, Name);
            Result.Text = Value;
            Result.Left = Left;
            Result.Top = Top;
            Result.Font.Size = (int)Size;
            return Result;
        }

        static TRaveDataText DataText(TRavePage Page, TRaveComponent Parent, string Name, TRaveDataView View, string Field, double Left, double Top, double Width, double Size = 8)
        {
            TRaveDataText Result = Add(new TRaveDataText(Page), Parent, Name);
            Result.DataView = View;
            Result.DataField = Field;
            Result.Left = Left;
            Result.Top = Top;
            Result.Width = Width;
            Result.Font.Size = (int)Size;
            return Result;
        }
    }
}
