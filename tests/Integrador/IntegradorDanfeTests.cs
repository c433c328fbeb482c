/*
 * Drives the program's DANFE, CC-e, viewer and e-mail switches end to end. Each test writes note,
 * batch-result or event XML into the program's folders and a job file under TXT/Remessa, then
 * starts the program and reads back what it produced. Nota, ProtNFe, Autorizada, Processada and
 * Evento build those files, all dated today through day and dayFolder, with receipts and protocols
 * taken from the key's last eight characters. PDFs are checked as text through pdftotext, printed
 * pages as PNG files in the folder named by TALDARA_PRINTER_DIR, and mail through a local SMTP
 * listener. Environment variables and configuration set on the shared program must be in place
 * before Run, and the variables are cleared afterwards, which is why the class sits in the
 * FormatGlobals collection, whose tests xUnit does not run in parallel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// The DANFE and CC-e jobs run as the ERP runs them: an authorized note (its -nfe.xml under
    /// XML/Remessa/yyyy/mm/dd and the batch's -pro-rec.xml under XML/Retorno/yyyy/mm/dd) named in a job file of
    /// TXT/Remessa, and the PDF or the printed pages read back.
    /// </summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorDanfeTests : IClassFixture<IntegradorProgram>
    {
        /// <summary>
        /// The tests look for this key printed in groups of four digits, and Recibo and Protocolo
        /// build this note's receipt and protocol from its last eight characters.
        /// </summary>
        private const string Key = "35261212345678000195550010000001231000000429";
        // each note has its own batch receipt and protocol (the PDF is named by the protocol)
        private static string Recibo(string key) { return "3510000" + key.Substring(36); }
        /// <summary>
        /// Recibo and Protocolo both take the key's last eight characters, so keys that differ
        /// there get distinct receipts and protocols: for Key, the receipt is 3510000 followed by
        /// 00000429 and the protocol is 1352600 followed by the same eight characters.
        /// </summary>
        private static string Protocolo(string key) { return "1352600" + key.Substring(36); }

        /// <summary>
        /// One instance is shared by every test of the class, so files written by one test can
        /// still be in its folders when the next runs.
        /// </summary>
        private readonly IntegradorProgram program;
        /// <summary>
        /// Every note, protocol and job line carries this date, so the notes always date from the
        /// day the tests run; dayFolder is the same date as the yyyy/MM/dd folders that hold the
        /// note files and the PDFs.
        /// </summary>
        private readonly string day = DateTime.Today.ToString("yyyy-MM-dd");
        private readonly string dayFolder = DateTime.Today.ToString("yyyy/MM/dd");

        /// <summary>
        /// xUnit passes in the class fixture, the same IntegradorProgram for all tests of the
        /// class.
        /// </summary>
        public IntegradorDanfeTests(IntegradorProgram program)
        {
            this.program = program;
        }

        /// <summary>
        /// The vProd values 15.00 + 10.00 + 25.00 give the 50.00 in Nota's totals, and the vICMS
        /// values 2.70 + 1.80 + 4.50 give its 9.00; only item 1 has infAdProd.
        /// </summary>
        private const string Items =
            "<det nItem=\"1\"><prod><cProd>PROD-001</cProd><cEAN>SEM GTIN</cEAN><xProd>PARAFUSO SEXTAVADO</xProd><NCM>73181500</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>10.0000</qCom><vUnCom>1.50</vUnCom><vProd>15.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>10.0000</qTrib><vUnTrib>1.50</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>15.00</vBC><pICMS>18.00</pICMS><vICMS>2.70</vICMS></ICMS00></ICMS></imposto><infAdProd>LOTE A1</infAdProd></det>" +
            "<det nItem=\"2\"><prod><cProd>PROD-002</cProd><cEAN>SEM GTIN</cEAN><xProd>PORCA M8</xProd><NCM>73181600</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>20.0000</qCom><vUnCom>0.50</vUnCom><vProd>10.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>20.0000</qTrib><vUnTrib>0.50</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>10.00</vBC><pICMS>18.00</pICMS><vICMS>1.80</vICMS></ICMS00></ICMS></imposto></det>" +
            "<det nItem=\"3\"><prod><cProd>PROD-003</cProd><cEAN>SEM GTIN</cEAN><xProd>ARRUELA LISA</xProd><NCM>73182200</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>50.0000</qCom><vUnCom>0.50</vUnCom><vProd>25.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>50.0000</qTrib><vUnTrib>0.50</vUnTrib><indTot>1</indTot></prod><imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>25.00</vBC><pICMS>18.00</pICMS><vICMS>4.50</vICMS></ICMS00></ICMS></imposto></det>";

        /// <summary>
        /// An invoice of 50.00 in two duplicates of 25.00 each with fixed due dates; the DANFE
        /// tests look for its nFat and nDup values.
        /// </summary>
        private const string Cobranca = "<cobr><fat><nFat>FAT-123</nFat><vOrig>50.00</vOrig><vDesc>0.00</vDesc><vLiq>50.00</vLiq></fat>" +
            "<dup><nDup>001</nDup><dVenc>2027-01-12</dVenc><vDup>25.00</vDup></dup><dup><nDup>002</nDup><dVenc>2027-02-11</dVenc><vDup>25.00</vDup></dup></cobr>";

        /// <summary>A signed-form note (model 55 or 65) of three items, with a carrier and a volume; with duplicates when asked.</summary>
        private string Nota(string key, string model, bool dups, string dest = "98765432000198", string items = Items)
        {
            // The totals stay 50.00 whatever items are passed, so a renamed copy of Items keeps
            // them matching; tpAmb 2 is what the DANFE prints as homologation.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe versao=\"4.00\" Id=\"NFe" + key + "\">" +
                "<ide><cUF>35</cUF><cNF>00000042</cNF><natOp>VENDA DE MERCADORIA</natOp><mod>" + model + "</mod><serie>1</serie><nNF>123</nNF><dhEmi>" + day + "T10:00:00-03:00</dhEmi>" +
                "<tpNF>1</tpNF><idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>9</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>" +
                "<emit><CNPJ>12345678000195</CNPJ><xNome>EMPRESA TESTE LTDA</xNome><enderEmit><xLgr>RUA DAS FLORES</xLgr><nro>100</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP><cPais>1058</cPais><xPais>BRASIL</xPais><fone>1133334444</fone></enderEmit><IE>111111111111</IE><CRT>3</CRT></emit>" +
                "<dest><CNPJ>" + dest + "</CNPJ><xNome>CLIENTE DESTINO SA</xNome><enderDest><xLgr>AVENIDA BRASIL</xLgr><nro>2000</nro><xBairro>JARDIM</xBairro><cMun>3304557</cMun><xMun>RIO DE JANEIRO</xMun><UF>RJ</UF><CEP>20000000</CEP><cPais>1058</cPais><xPais>BRASIL</xPais></enderDest><indIEDest>1</indIEDest><IE>22222222</IE></dest>" +
                items +
                "<total><ICMSTot><vBC>50.00</vBC><vICMS>9.00</vICMS><vICMSDeson>0.00</vICMSDeson><vBCST>0.00</vBCST><vST>0.00</vST><vProd>50.00</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>50.00</vNF></ICMSTot></total>" +
                "<transp><modFrete>0</modFrete><transporta><CNPJ>11222333000144</CNPJ><xNome>TRANSPORTADORA RAPIDA LTDA</xNome><IE>333333333</IE><xEnder>RODOVIA 1 KM 5</xEnder><xMun>CAMPINAS</xMun><UF>SP</UF></transporta>" +
                "<vol><qVol>2</qVol><esp>CAIXA</esp><marca>TESTE</marca><nVol>1</nVol><pesoL>12.500</pesoL><pesoB>13.000</pesoB></vol></transp>" +
                (dups ? Cobranca : "") +
                "<pag><detPag><tPag>15</tPag><vPag>50.00</vPag></detPag></pag><infAdic><infCpl>PEDIDO 4567</infCpl></infAdic></infNFe></NFe>";
        }

        private string ProtNFe(string key)
        {
            // A protocol with cStat 100 whose nProt is Protocolo(key); the same element goes into
            // the batch result and into the nfeProc files.
            return "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>SP_NFE_PL009_V4</verAplic><chNFe>" + key + "</chNFe><dhRecbto>" + day +
                "T10:05:00-03:00</dhRecbto>\n<nProt>" + Protocolo(key) + "</nProt><digVal>AAAA</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe>";
        }

        /// <summary>The note under XML/Remessa and its batch result under XML/Retorno, as /envianfe leaves them; returns the job line.</summary>
        private string Autorizada(string key, string model = "55", bool dups = true, string items = Items)
        {
            // Both day folders are made first, since File.WriteAllText does not create missing
            // directories.
            Directory.CreateDirectory(program.In("XML/Remessa/" + dayFolder));
            Directory.CreateDirectory(program.In("XML/Retorno/" + dayFolder));
            File.WriteAllText(program.In("XML/Remessa/" + dayFolder + "/" + key + "-nfe.xml"), Nota(key, model, dups, items: items));
            // The batch result is named by the receipt, not by the key, and holds only this note's
            // protNFe inside a retConsReciNFe with cStat 104, so a job line that gives another
            // note's receipt points to a file without that note's protocol.
            File.WriteAllText(program.In("XML/Retorno/" + dayFolder + "/" + Recibo(key) + "-pro-rec.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><tpAmb>2</tpAmb><verAplic>SP</verAplic><nRec>" + Recibo(key) +
                "</nRec><cStat>104</cStat><xMotivo>Lote processado</xMotivo><cUF>35</cUF><dhRecbto>" + day + "T10:05:00-03:00</dhRecbto>" + ProtNFe(key) + "</retConsReciNFe>");
            // The job line holds date, key and receipt, each followed by a bar; callers join lines
            // with CRLF.
            return day + "|" + key + "|" + Recibo(key) + "|";
        }

        /// <summary>An nfeProc file (note and protocol) under XML/Remessa, as /gerapdf and /email write them.</summary>
        private string Processada(string key, bool dups, string dest = "98765432000198")
        {
            // The bare -nfe.xml is written as well, beside the nfeProc file.
            Directory.CreateDirectory(program.In("XML/Remessa/" + dayFolder));
            File.WriteAllText(program.In("XML/Remessa/" + dayFolder + "/" + key + "-nfe.xml"), Nota(key, "55", dups, dest));
            // The nfeProc file is named by the key's last 14 characters, while the /gerapdf job
            // names its output by the protocol.
            string file = program.In("XML/Remessa/" + dayFolder + "/" + key.Substring(30) + "_v4.00-procNfe.xml");
            // The note's XML declaration is cut and its xmlns attribute dropped, so the NFe
            // element inherits the namespace declared once on nfeProc.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" +
                Nota(key, "55", dups, dest).Substring("<?xml version=\"1.0\" encoding=\"utf-8\"?>".Length).Replace(" xmlns=\"http://www.portalfiscal.inf.br/nfe\"", "") + ProtNFe(key) + "</nfeProc>");
            return file;
        }

        private static string PdfText(string file)
        {
            // With '-' as the output, pdftotext writes the text to standard output; -layout keeps
            // each printed row on one line, which the regexes over rows of values rely on.
            var info = new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to its end before WaitForExit, so a full pipe cannot
                // block the child while the parent waits for it to exit.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        /// <summary>Waits (at most 60 s) for File to be written.</summary>
        private static bool Appears(string file)
        {
            // 240 tries 250 ms apart make the 60 s limit.
            for (int i = 0; i < 240 && !File.Exists(file); i++)
                System.Threading.Thread.Sleep(250);
            // The extra half second comes even when the file was found at once, because a file
            // seen as soon as it is created may still be being written when the caller reads it or
            // closes the program.
            System.Threading.Thread.Sleep(500);
            return File.Exists(file);
        }

        /// <summary>A job whose form stays open when its work is done (the form's own Sair closes it).</summary>
        private IntegradorProgram.Result RunUntil(string Switch, string Args, string File)
        {
            // Set inside the callback, which runs while the program is up, and read only after Run
            // returns.
            bool written = false;
            // The callback waits for the file and then closes the form through Sair; 120 goes to
            // Run as its limit.
            var result = program.Run(Switch, Args, 120, p =>
            {
                written = Appears(File);
                Sair(p);
            });
            // Asserted after Run so the program's output can go into the failure message.
            Assert.True(written, File + " was not written\n" + result.Output);
            return result;
        }

        /// <summary>Clicks the job form's Sair: the windows so named from the newest on (the main form has one too) until the program ends.</summary>
        private static void Sair(Process p)
        {
            // The form's windows exist before it shows: its Sair is looked for until it is visible.
            string found;
            // Polls every 250 ms for up to 10 s for visible windows whose name is exactly Sair.
            DateTime end = DateTime.Now.AddSeconds(10);
            while ((found = IntegradorProgram.XDoTool("search --onlyvisible --name \"^Sair$\"").Trim()) == "" && DateTime.Now < end)
                System.Threading.Thread.Sleep(250);
            // The search prints one window id per line.
            string[] windows = found.Split('\n');
            // The last id is clicked at once, because a zero wait only checks whether the program
            // has exited; each earlier id is clicked only if the program has not ended within 3 s
            // of the previous click. With ids a, b and c, c is clicked first; if the program is
            // gone 3 s later the loop stops, otherwise b is clicked, and then a.
            for (int i = windows.Length - 1; i >= 0 && !p.WaitForExit(i == windows.Length - 1 ? 0 : 3000); i--)
                IntegradorProgram.Click(windows[i].Trim());
        }

        [Fact]
        public void GeraPdfWritesTheDanfeOfTheAuthorizedNote()
        {
            // The job file holds the single line from Autorizada ended by CRLF, as the other job
            // files here are.
            File.WriteAllText(program.In("TXT/Remessa/gerapdf.txt"), Autorizada(Key) + "\r\n");
            // The DANFE PDF is named by the protocol, not by the key, and sits under
            // PDF/yyyy/MM/dd.
            string pdf = program.In("PDF/" + dayFolder + "/" + Protocolo(Key) + "_v4.00-procNfe.pdf");
            RunUntil("/gerapdf", "gerapdf.txt", pdf);
            // the nfeProc the job wrote beside the note, and the DANFE made from it
            Assert.True(File.Exists(program.In("XML/Remessa/" + dayFolder + "/" + Protocolo(Key) + "_v4.00-procNfe.xml")));
            string text = PdfText(pdf);
            // The 44-digit key prints in eleven groups of four.
            Assert.Contains("3526 1212 3456 7800 0195 5500 1000 0001 2310 0000 0429", text);
            Assert.Contains("EMPRESA TESTE LTDA", text);
            Assert.Contains("CLIENTE DESTINO SA", text);
            foreach (string code in new[] { "PROD-001", "PROD-002", "PROD-003" })
                Assert.Contains(code, text);
            Assert.Contains("TRANSPORTADORA RAPIDA LTDA", text);
            // The invoice number and the duplicates come from Cobranca, which is present because
            // Autorizada defaults dups to true.
            Assert.Contains("Nº FATURA: FAT-123", text);
            Assert.Contains("Num.: 001", text);
            Assert.Contains("Num.: 002", text);
            Assert.Contains(Protocolo(Key), text);
            // tpAmb 2 in the note and in the protocol gives this notice.
            Assert.Contains("EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO", text);
            // the totals, printed with the Brazilian separators
            Assert.Matches(@"V\. TOTAL DA NOTA[\s\S]*\b50,00\b", text);
            Assert.Contains("Valor: 25,00", text);
            // quantities, unit prices and weights with the decimals the note gives them
            Assert.Matches(@"10,0000\s+1,50\s+15,00", text);
            // pesoB 13.000 keeps its three decimal places.
            Assert.Contains("PESO BRUTO: 13,000", text);
        }

        [Fact]
        public void DanfePrintsItsPagesOnThePrinter()
        {
            string printed = program.In("Impressos-danfe");
            Directory.CreateDirectory(printed);
            // Set on this process before Run so the started program inherits it, and cleared right
            // after Run so later runs in the collection do not print into this folder.
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printed);
            // printed at once on the printer the report engine selects (the "select printer" setting leaves .NET's printer list alone)
            program.Configure(c => { c.ImprimirDireto = true; c.Impressora = "SELECIONAR IMPRESSORA"; });
            File.WriteAllText(program.In("TXT/Remessa/danfe.txt"), Autorizada(Key) + "\r\n");
            // No callback is passed, so the job must end by itself within the limit, as the
            // TimedOut assertion requires.
            var result = program.Run("/danfe", "danfe.txt", 120);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            Assert.False(result.TimedOut, result.Output);
            // Each printed page leaves a PNG file in the folder.
            Assert.NotEmpty(Directory.GetFiles(printed, "*.png"));
            // The not-printed list is written even when the note printed, and here only its
            // heading is checked.
            Assert.Contains("NFe's Não Impressas:", File.ReadAllText(program.In("TXT/Remessa/NFesNaoImpressas.txt")));

            // "V" shows the pages in the report engine's preview instead
            bool previewed = false;
            // The process is killed once the one-page preview window has been found or the 60 s
            // wait has ended; previewed records only whether the window was found.
            program.Run("/danfe", "danfe.txt v", 120, p =>
            {
                previewed = IntegradorProgram.WaitWindow("^Page 1 of 1$", 60) != null;
                p.Kill();
            });
            Assert.True(previewed);
        }

        [Fact]
        public void AJobOfTwoNotesGivesEachNoteItsOwnDanfe()
        {
            // This key differs from Key in nNF (124 against 123) and in its last eight characters,
            // so it gets its own receipt, protocol and PDF.
            string other = "35261212345678000195550010000001241000000430";
            // The second note has no duplicates, and its item codes are renamed to ITEM-, so each
            // PDF can be told apart by its items and by whether it has Num.: rows.
            File.WriteAllText(program.In("TXT/Remessa/duas.txt"), Autorizada(Key) + "\r\n" + Autorizada(other, dups: false, items: Items.Replace("PROD-", "ITEM-")) + "\r\n");
            // printed in one run: a page each note
            string printed = program.In("Impressos-duas");
            Directory.CreateDirectory(printed);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printed);
            program.Configure(c => { c.ImprimirDireto = true; c.Impressora = "SELECIONAR IMPRESSORA"; });
            var result = program.Run("/danfe", "duas.txt", 120);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            Assert.False(result.TimedOut, result.Output);
            // Exactly two PNG files: one page per note, with neither note running onto a second
            // page.
            Assert.Equal(2, Directory.GetFiles(printed, "*.png").Length);

            // each note's DANFE with its own items, in the note's order
            RunUntil("/gerapdf", "duas.txt", program.In("PDF/" + dayFolder + "/" + Protocolo(other) + "_v4.00-procNfe.pdf"));
            string first = PdfText(program.In("PDF/" + dayFolder + "/" + Protocolo(Key) + "_v4.00-procNfe.pdf"));
            string second = PdfText(program.In("PDF/" + dayFolder + "/" + Protocolo(other) + "_v4.00-procNfe.pdf"));
            Assert.Matches(@"PROD-001[\s\S]*PROD-002[\s\S]*PROD-003", first);
            Assert.Matches(@"Num\.: 001[\s\S]*Num\.: 002", first);
            Assert.DoesNotContain("ITEM-", first);
            Assert.Matches(@"ITEM-001[\s\S]*ITEM-002[\s\S]*ITEM-003", second);
            Assert.DoesNotContain("PROD-", second);
            Assert.DoesNotContain("Num.:", second);
        }

        [Fact]
        public void ADanfeJobPrintsOnlyTheNotesItsReturnFilesAuthorize()
        {
            // a note whose return file is nowhere (told, then passed over), an authorized note, and a note whose
            // return file holds only the other note's protocol (not printed: listed as not printed)
            string missing = "35261212345678000195550010000009981000000998";
            string other = "35261212345678000195550010000001251000000431";
            // Autorizada runs first because it creates the day folder that the next line writes
            // into.
            string authorized = Autorizada(Key);
            // The other note's file exists, but no return file holds its protocol.
            File.WriteAllText(program.In("XML/Remessa/" + dayFolder + "/" + other + "-nfe.xml"), Nota(other, "55", false));
            // The third line gives Key's receipt, whose file holds only Key's protocol.
            File.WriteAllText(program.In("TXT/Remessa/sem-protocolo.txt"), day + "|" + missing + "|" + Recibo(missing) + "|\r\n" + authorized + "\r\n" + day + "|" + other + "|" + Recibo(Key) + "|\r\n");
            string printed = program.In("Impressos-sem-protocolo");
            Directory.CreateDirectory(printed);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printed);
            program.Configure(c => { c.ImprimirDireto = true; c.Impressora = "SELECIONAR IMPRESSORA"; });
            bool told = false, listed = false;
            program.Run("/danfe", "sem-protocolo.txt", 120, p =>
            {
                // The return-file message is answered first and the not-printed list box second;
                // the process is killed only if it is still running after both.
                told = IntegradorProgram.Answer("^Arquivo de retorno n");
                listed = IntegradorProgram.Answer("^NFe's n", "Return", 60);
                if (!p.HasExited)
                    p.Kill();
            });
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            Assert.True(told);
            Assert.True(listed);
            // A single PNG file: only the authorized note printed.
            Assert.Single(Directory.GetFiles(printed, "*.png"));
            // The list is read with the platform's default encoding; each note in it starts with
            // its key followed by ' - '.
            Assert.Contains(other + " - ", File.ReadAllText(program.In("TXT/Remessa/NFesNaoImpressas.txt"), System.Text.Encoding.Default));
        }

        [Fact]
        public void GeraPdfLoteMakesOnePdfANoteOfTheDayAndOfTheRecipient()
        {
            string other = "35261212345678000195550010000001241000000430";
            Processada(Key, true);
            // The second note goes to another recipient and has no duplicates.
            Processada(other, false, "11111111000191");
            // the destination folder exists (the job makes only its date folders; the switch's arguments come lower-cased)
            string dest = program.In("pdflote");
            Directory.CreateDirectory(dest);
            // In this job the PDFs are named by the key's last 14 characters, as the nfeProc files
            // are, and placed in date folders under the destination.
            var pdfs = new[] { Key, other }.Select(k => Path.Combine(dest, dayFolder, k.Substring(30) + "_v4.00-procNfe.pdf")).ToArray();
            // The dates go as dd/MM/yyyy, with today as both the start and the end.
            string dia = DateTime.Today.ToString("dd/MM/yyyy");

            // The arguments are start date, end date and the quoted destination; RunUntil waits
            // for the second note's PDF.
            RunUntil("/gerapdflote", dia + " " + dia + " \"" + dest + "\"", pdfs[1]);
            Assert.Contains("Num.: 001", PdfText(pdfs[0]));
            // the note without duplicates has no duplicate rows
            string semDuplicatas = PdfText(pdfs[1]);
            Assert.Contains("PROD-001", semDuplicatas);
            Assert.DoesNotContain("Num.:", semDuplicatas);

            // with a recipient's CNPJ, only that recipient's notes
            Directory.Delete(dest, true);
            // The folder is deleted and made again so that pdfs[0] from the first run is gone
            // before the filtered run.
            Directory.CreateDirectory(dest);
            // The recipient's CNPJ is the fourth argument, and the second note has that recipient,
            // so its PDF must appear while the first note's must not.
            RunUntil("/gerapdflote", dia + " " + dia + " \"" + dest + "\" 11111111000191", pdfs[1]);
            Assert.False(File.Exists(pdfs[0]));
        }

        /// <summary>
        /// Writes a processed correction letter for key (tpEvento 110110, sequence 1) directly into
        /// XML/Remessa rather than a day folder. The event protocol is the note's protocol followed
        /// by a 9, and both the file name and nProt use it.
        /// </summary>
        private string Evento(string key)
        {
            string file = program.In("XML/Remessa/" + Protocolo(key) + "9_v1.00-procCCE.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.00\">" +
                "<evento versao=\"1.00\"><infEvento Id=\"ID110110" + key + "01\"><cOrgao>35</cOrgao><tpAmb>2</tpAmb><CNPJ>12345678000195</CNPJ><chNFe>" + key + "</chNFe><dhEvento>" + day +
                "T11:00:00-03:00</dhEvento><tpEvento>110110</tpEvento><nSeqEvento>1</nSeqEvento><verEvento>1.00</verEvento><detEvento versao=\"1.00\"><descEvento>Carta de Correcao</descEvento>" +
                "<xCorrecao>O ENDERECO DO DESTINATARIO E AVENIDA BRASIL 2001</xCorrecao><xCondUso>A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N</xCondUso></detEvento></infEvento></evento>" +
                "<retEvento versao=\"1.00\"><infEvento><tpAmb>2</tpAmb><verAplic>SP</verAplic><cOrgao>35</cOrgao><cStat>135</cStat><xMotivo>Evento registrado e vinculado a NF-e</xMotivo><chNFe>" + key +
                "</chNFe><tpEvento>110110</tpEvento><xEvento>Carta de Correcao registrada</xEvento><nSeqEvento>1</nSeqEvento><dhRegEvento>" + day + "T11:00:05-03:00</dhRegEvento><nProt>" + Protocolo(key) + "9</nProt></infEvento></retEvento></procEventoNFe>");
            return file;
        }

        [Fact]
        public void GeraPdfCCeWritesTheCorrectionLetter()
        {
            // The CC-e job is given the note's nfeProc as well as the event, and both are written
            // before the run.
            Processada(Key, true);
            Evento(Key);
            // The job line for this switch holds only the key and a bar.
            File.WriteAllText(program.In("TXT/Remessa/gerapdfcce.txt"), Key + "|\r\n");
            // The letter's PDF is named by the key and lies directly under PDF, with no date
            // folder.
            string pdf = program.In("PDF/" + Key + "-procCCe.pdf");
            RunUntil("/gerapdfcce", "gerapdfcce.txt", pdf);
            string text = PdfText(pdf);
            Assert.Contains("CARTA DE CORREÇÃO ELETRÔNICA", text);
            Assert.Contains("O ENDERECO DO DESTINATARIO E AVENIDA BRASIL 2001", text);
            Assert.Contains(Protocolo(Key) + "9", text);
            Assert.Contains("EMPRESA TESTE LTDA", text);
            Assert.Contains("3526 1212 3456 7800 0195", text);
            // DateTime.Parse converts the registration time and its -03:00 offset to the machine's
            // local time, so the expected text follows the local time zone; in a UTC-3 zone, for
            // example, it reads 11:00:05.
            Assert.Contains(DateTime.Parse(day + "T11:00:05-03:00").ToString("dd/MM/yyyy HH:mm:ss"), text);
        }

        [Fact]
        public void CCePrintsTheLetterOnThePrinter()
        {
            // The same note and event files as in the PDF test; only the switch and the printing
            // differ.
            Processada(Key, true);
            Evento(Key);
            string printed = program.In("Impressos-cce");
            Directory.CreateDirectory(printed);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printed);
            // printed at once on the printer the report engine selects (the "select printer" setting leaves .NET's printer list alone)
            program.Configure(c => { c.ImprimirDireto = true; c.Impressora = "SELECIONAR IMPRESSORA"; });
            // The job line format is the same as for /gerapdfcce: the key and a bar.
            File.WriteAllText(program.In("TXT/Remessa/cce.txt"), Key + "|\r\n");
            var result = program.Run("/cce", "cce.txt", 120);
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            Assert.False(result.TimedOut, result.Output);
            Assert.NotEmpty(Directory.GetFiles(printed, "*.png"));
        }

        [Fact]
        public void VisualizaShowsTheViewerUntilClosed()
        {
            // a processed note in the folder the viewer opens (PastaXMLRemessa), chosen in its file list
            File.Copy(Processada(Key, true), program.In("XML/Remessa/" + Key.Substring(30) + "_v4.00-procNfe.xml"), true);
            bool shown = false, chave = false, cnpj = false;
            // The viewer gets no arguments and 90 as Run's limit.
            var result = program.Run("/visualiza", "", 90, p =>
            {
                shown = IntegradorProgram.WaitWindow("^Visualizador de NF-e$", 60) != null;
                // the note's key and the emitter's CNPJ as the note gives them (a click before the list is drawn is lost: clicked again)
                for (int i = 0; i < 10 && !chave; i++)
                {
                    // The click point inside the file-list window is fixed; each try then waits 2
                    // s for a window named with the key, for at most 10 tries.
                    IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Arquivos de NF-e$"), 47, 270);
                    chave = IntegradorProgram.WaitWindow("^" + Key + "$", 2) != null;
                }
                // The CNPJ 12345678000195 is expected formatted as 12.345.678/0001-95, ahead of
                // the emitter's name.
                cnpj = IntegradorProgram.WaitWindow(@"^12\.345\.678/0001-95 - EMPRESA TESTE LTDA$", 10) != null;
                Sair(p);
            });
            Assert.True(shown, result.Output);
            Assert.True(chave && cnpj, result.Output);
            Assert.False(result.TimedOut, result.Output);
        }

        [Fact]
        public void AnNFCeGetsTheConsumerReceiptWithItsQRCode()
        {
            // A model 65 key with nNF 125, which is why the printed key contains 6500.
            string key = "35261212345678000195650010000001251000000431";
            // The consumer-receipt layout and QR code settings are set on the shared program
            // before the job runs.
            program.Configure(c => { c.ModeloDANFENFCe = "03"; c.VersaoQRCode = "2"; c.IdCSC = "1"; c.CSC = "TOKEN-CSC"; });
            // The consumer note is written without duplicates.
            File.WriteAllText(program.In("TXT/Remessa/gerapdf-nfce.txt"), Autorizada(key, "65", false) + "\r\n");
            string pdf = program.In("PDF/" + dayFolder + "/" + Protocolo(key) + "_v4.00-procNfe.pdf");
            RunUntil("/gerapdf", "gerapdf-nfce.txt", pdf);
            string text = PdfText(pdf);
            Assert.Contains("Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica", text);
            Assert.Contains("PARAFUSO SEXTAVADO", text);
            Assert.Contains("3526 1212 3456 7800 0195 6500", text);
            // the QR code of the consultation link, drawn from the note's QRCode field
            var info = new ProcessStartInfo("pdfimages", "-list \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string[] images = p.StandardOutput.ReadToEnd().Split('\n').Skip(2).Where(l => l.Trim() != "").ToArray();
                p.WaitForExit();
                Assert.NotEmpty(images);
            }
        }

        [Fact]
        public void ANoteWhoseFileIsMissingGetsNoPdf()
        {
            // nNF 999; no note file is written for this key.
            string missing = "35261212345678000195550010000009991000000999";
            // The line gives Key's receipt, and no -nfe.xml exists for the missing key.
            File.WriteAllText(program.In("TXT/Remessa/gerapdf-falta.txt"), day + "|" + missing + "|" + Recibo(Key) + "|\r\n");
            bool shown = false;
            string told = null;
            var result = program.Run("/gerapdf", "gerapdf-falta.txt", 120, p =>
            {
                // the job stops at the missing file, told in an error box (OK answers it); its form stays until Sair
                shown = IntegradorProgram.WaitWindow("^Gera.*o de PDF$", 60) != null;
                // ClickVisible's result is kept so the test can assert that an OK button was found
                // and clicked.
                told = IntegradorProgram.ClickVisible("^OK$");
                // One second passes for the box to close before Sair is looked for.
                System.Threading.Thread.Sleep(1000);
                Sair(p);
            });
            Assert.True(shown, result.Output);
            Assert.NotNull(told);
            Assert.False(result.TimedOut, result.Output);
            // No file under PDF, in any date folder, may carry the missing key's last eight
            // characters.
            Assert.Empty(Directory.GetFiles(program.In("PDF"), "*" + missing.Substring(36) + "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void EmailSendsTheDanfeAndTheNoteToTheRecipient()
        {
            // The mail server offers STARTTLS with a certificate for localhost that the program's Mono store trusts.
            string certificado = program.In("smtp.pfx");
            // A self-signed certificate for CN localhost and its private key are written into the
            // program's folder.
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost -keyout smtp.key -out smtp.pem") { WorkingDirectory = program.Folder, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            // The key and certificate are packed into smtp.pfx under password 1234, with SHA1 and
            // 3DES algorithms for the packing.
            Process.Start(new ProcessStartInfo("openssl", "pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey smtp.key -in smtp.pem -out smtp.pfx -passout pass:1234") { WorkingDirectory = program.Folder, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            // cert-sync adds smtp.pem to the user store under this XDG_CONFIG_HOME, the same value
            // the program runs with below.
            var trust = new ProcessStartInfo("cert-sync", "--quiet --user smtp.pem") { WorkingDirectory = program.Folder, UseShellExecute = false };
            trust.EnvironmentVariables["XDG_CONFIG_HOME"] = program.In("xdg");
            Process.Start(trust).WaitForExit();
            // The listener serves with the pfx certificate and is disposed when the test ends.
            using (var smtp = new Tests.Connect.SmtpOuvinte(new System.Security.Cryptography.X509Certificates.X509Certificate2(certificado, "1234")))
            {
                program.Configure(c =>
                {
                    c.ServidorSMTP = "localhost";
                    c.PortaSMTP = smtp.Porta;
                    c.UsarSSL = false;
                    c.UsuarioSMTP = "nfe@empresa.example";
                    c.SenhaSMTP = "segredo";
                    c.EmailRemetente = "nfe@empresa.example";
                    c.NomeRemetente = "Empresa Teste";
                    c.EnviarPDF = true;
                });
                // The job line holds date, key, recipient address, receipt and S.
                File.WriteAllText(program.In("TXT/Remessa/email.txt"), day + "|" + Key + "|cliente@exemplo.example|" + Recibo(Key) + "|S|\r\n");
                // The note and its batch result only need to exist before the run, so writing them
                // after the job file makes no difference.
                Autorizada(Key);
                // Set on this process so the program inherits the store location; the finally
                // block clears it even when Run throws.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", program.In("xdg"));
                IntegradorProgram.Result result;
                try
                {
                    result = program.Run("/email", "email.txt", 180);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                }
                Assert.False(result.TimedOut, result.Output);
                string message = smtp.Mensagem;
                Assert.NotNull(message);
                Assert.Contains("cliente@exemplo.example", message);
                Assert.Contains(Protocolo(Key) + "_v4.00-procNfe.pdf", message);
                // The attachments are named by the protocol. The PDF check that follows compares
                // the first 60 base64 characters, which encode the file's first 45 bytes, with the
                // message after its CRLF line breaks are removed, since MIME wraps base64 text
                // into lines.
                Assert.Contains(Protocolo(Key) + "_v4.00-procNfe.xml", message);
                // the PDF went as it was written
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(program.In("PDF/" + dayFolder + "/" + Protocolo(Key) + "_v4.00-procNfe.pdf"))).Substring(0, 60), message.Replace("\r\n", ""));
            }
        }
    }
}
