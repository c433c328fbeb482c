using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using untClasseConfig;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// Behind the licence check: the CF-e print routine the sale job calls with the device's answer
    /// (ImprimeCFe, here to PDF), in this process with the settings and report project beside the runner.
    /// </summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorCFePrintTests : IClassFixture<IntegradorSetup>
    {
        private readonly IntegradorSetup setup;

        public IntegradorCFePrintTests(IntegradorSetup setup)
        {
            this.setup = setup;
        }

        [Fact]
        public void CupomDaVendaEmPdfTemItensPagamentosETotal()
        {
            // The saved CF-e is found by its Id anywhere under the setup folder; [0] throws when
            // no such file was written.
            XmlDocument cfe = IntegradorSatTests.Sale(setup.Folder, Path.Combine(setup.Folder, "SAT"));
            string id = cfe.DocumentElement["infCFe"].GetAttribute("Id");
            string xml = Directory.GetFiles(setup.Folder, id + ".xml", SearchOption.AllDirectories)[0];

            // The program opens Report\Integrador.rav beside its executable: here, the runner.
            string runner = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string report = Path.Combine(runner, "Report", "Integrador.rav");
            // Only a report copied in here is removed afterwards; one already beside the runner is
            // left as it is.
            bool ownReport = !File.Exists(report);
            // Four levels up from the test assembly, then into the program's own bin/Integrador
            // build.
            string built = Path.Combine(Path.GetDirectoryName(typeof(IntegradorCFePrintTests).Assembly.Location), "..", "..", "..", "..", "bin", "Integrador", "Report", "Integrador.rav");
            Directory.CreateDirectory(Path.GetDirectoryName(report));
            if (ownReport)
                File.Copy(built, report);
            // DM2 is process-wide: made once and kept for later tests.
            if (DMCFe.Units.DMCFe.DM2 == null)
                DMCFe.Units.DMCFe.DM2 = new DMCFe.TDM2(null);
            // ImprimirEmPDF is a global; finally sets it back to false so the rest of the
            // collection prints as usual.
            untVars.Units.untVars.ImprimirEmPDF = true;
            try
            {
                var list = new Elrevia.Vcl.TStringList();
                // One job line: the CF-e path ended by the "|" separator.
                list.Add(xml + "|");
                untRotinas.Units.untRotinas.ImprimeCFe(list, "", "", "");
            }
            finally
            {
                untVars.Units.untVars.ImprimirEmPDF = false;
                if (ownReport)
                    Directory.Delete(Path.GetDirectoryName(report), true);
            }

            // The PDF is written beside the XML, under the same name.
            string text = PdfText(Path.ChangeExtension(xml, ".pdf"));
            Assert.Contains("001 CAFE TORRADO 500G", text);
            Assert.Contains("002 ACUCAR REFINADO 1KG", text);
            Assert.Contains("Dinheiro", text);
            Assert.Contains("Cartão de Crédito", text);
            // 21.49 total plus 3.51 change is 25.00 tendered.
            Assert.Matches(@"TOTAL R\$\s+21\.49", text);
            Assert.Matches(@"Troco R\$\s+3\.51", text);
        }

        private static string PdfText(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall pdftotext.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
