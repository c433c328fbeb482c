/*
 * Prints CF-e receipts to PDF and checks the extracted text. Each test makes a sale with
 * IntegradorSatTests.Sale in the fixture folder. The sale test finds the saved XML by its infCFe
 * Id; the cancellation test first cancels the sale and writes the decoded reply as "-canc.xml".
 * Either way, ToPdf runs a print routine on that one file and PdfText reads the PDF written beside
 * it through pdftotext. The tests change process-wide state (the PDF flag, the DM2 data module, an
 * environment variable), which is why the class sits in the "FormatGlobals" collection, whose
 * members xUnit does not run in parallel.
 */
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
    /// (ImprimeCFe, here to PDF), and the cancellation's, in this process with the settings and report
    /// project beside the runner.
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
            XmlDocument cfe = IntegradorSatTests.Sale(setup.Folder, Path.Combine(setup.Folder, "SAT"));
            string id = cfe.DocumentElement["infCFe"].GetAttribute("Id");
            // The folder is searched recursively and the first match is taken; no match throws on
            // [0].
            string xml = Directory.GetFiles(setup.Folder, id + ".xml", SearchOption.AllDirectories)[0];

            ToPdf(list => untRotinas.Units.untRotinas.ImprimeCFe(list, "", "", ""), xml);

            string text = PdfText(Path.ChangeExtension(xml, ".pdf"));
            Assert.Contains("001 CAFE TORRADO 500G", text);
            Assert.Contains("002 ACUCAR REFINADO 1KG", text);
            Assert.Contains("Dinheiro", text);
            Assert.Contains("Cartão de Crédito", text);
            // \s+ allows the padding that -layout puts between "R$" and the amount; a total of
            // 21.49 with change of 3.51 means 25.00 was paid.
            Assert.Matches(@"TOTAL R\$\s+21\.49", text);
            Assert.Matches(@"Troco R\$\s+3\.51", text);
        }

        /// <summary>The cancellation receipt the cancel job prints (ImprimeCFeCancelamento), here to PDF beside the device's answer.</summary>
        [Fact]
        public void CupomDeCancelamentoEmPdfVaiParaONomeDoCancelamento()
        {
            TConfig config = (TConfig)new TConfig().GerarObjeto();
            config.PastaXMLRetornoSAT = Path.Combine(setup.Folder, "SAT");
            config.GeraXML();
            string id = IntegradorSatTests.Sale(setup.Folder, config.PastaXMLRetornoSAT).DocumentElement["infCFe"].GetAttribute("Id");
            // The variable is set only around the cancel call and cleared in finally, so later
            // tests do not see it.
            Environment.SetEnvironmentVariable("NEOSAT_DIR", setup.Folder);
            string[] reply;
            try
            {
                reply = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CancelarUltimaVenda("12345678", id,
                    "<CFeCanc><infCFe chCanc=\"" + id + "\"><ide><numeroCaixa>001</numeroCaixa></ide></infCFe></CFeCanc>").Split('|');
            }
            finally
            {
                Environment.SetEnvironmentVariable("NEOSAT_DIR", null);
            }
            string canc = Path.Combine(setup.Folder, id + "-canc.xml");
            // The reply is split on '|', and its seventh field, decoded from Base64, is written as
            // the cancellation XML.
            File.WriteAllBytes(canc, Convert.FromBase64String(reply[6]));

            ToPdf(list => untRotinas.Units.untRotinas.ImprimeCFeCancelamento(list, "", "", ""), canc);

            string text = PdfText(Path.ChangeExtension(canc, ".pdf"));
            Assert.Contains("DADOS DO CUPOM FISCAL ELETRONICO CANCELADO", text);
            Assert.Matches(@"TOTAL R\$\s+21\.49", text);
        }

        /// <summary>Runs the print routine on the one file with ImprimirEmPDF on, as the program does beside its executable: here, the runner.</summary>
        private static void ToPdf(Action<Elrevia.Vcl.TStringList> print, string file)
        {
            string runner = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string report = Path.Combine(runner, "Report", "Integrador.rav");
            // The report is copied from the build output only when it is missing, and only then is
            // its folder removed afterwards. Note that the whole Report folder is deleted.
            bool ownReport = !File.Exists(report);
            string built = Path.Combine(Path.GetDirectoryName(typeof(IntegradorCFePrintTests).Assembly.Location), "..", "..", "..", "..", "bin", "Integrador", "Report", "Integrador.rav");
            Directory.CreateDirectory(Path.GetDirectoryName(report));
            if (ownReport)
                File.Copy(built, report);
            // The data module is created once and kept for later calls.
            if (DMCFe.Units.DMCFe.DM2 == null)
                DMCFe.Units.DMCFe.DM2 = new DMCFe.TDM2(null);
            untVars.Units.untVars.ImprimirEmPDF = true;
            try
            {
                var list = new Elrevia.Vcl.TStringList();
                // Each list entry is a file name followed by "|".
                list.Add(file + "|");
                print(list);
            }
            finally
            {
                // The flag is reset in finally, even when printing throws.
                untVars.Units.untVars.ImprimirEmPDF = false;
                if (ownReport)
                    Directory.Delete(Path.GetDirectoryName(report), true);
            }
        }

        private static string PdfText(string pdf)
        {
            // With "-" as the output, pdftotext writes to standard output. Reading it to the end
            // before WaitForExit keeps a full pipe from blocking the child.
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
