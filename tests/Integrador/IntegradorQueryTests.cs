/*
 * Runs the program's query, voiding, registry lookup, return-recovery, validity-report and DF-e
 * download jobs as separate processes through the shared IntegradorProgram fixture, then reads the
 * pipe-separated files and XML those jobs leave under TXT/Retorno, TXT/Remessa, XML and Downloads.
 * Many tests first make real authorized notes with Authorized, which sends a note through
 * /envianfe and reads its key and protocol back, so those tests rely on that send working. Each
 * such test uses its own note number, so no two tests produce the same key. Tests of the
 * FormatGlobals collection never run in parallel with each other, because they share one program
 * folder and configuration. A test that changes the configuration puts it back in a finally block.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// The SEFAZ queries, voiding and DF-e download of the Integrador program, each started as the ERP starts it
    /// (<c>mono Integrador.exe /switch args</c>): the files each job writes hold the SEFAZ stand-in's reply to what
    /// the job sent. File names go in lower case: the program lowers its file arguments.
    /// </summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorQueryTests : IClassFixture<IntegradorProgram>
    {
        // 35 (SP) 2612 12345678000195 55 001 000000123 1 00000042, check digit 9 (a key the SEFAZ stand-in never authorized).
        private const string Key = "35261212345678000195550010000001231000000429";
        /// <summary>
        /// The issuer's CNPJ as the fixture defines it; job arguments, file names and reply fields
        /// are all checked against this same value.
        /// </summary>
        private const string Cnpj = IntegradorProgram.Cnpj;

        /// <summary>
        /// One fixture instance shared by every test of the class, so configuration changes made
        /// through it reach later tests.
        /// </summary>
        private readonly IntegradorProgram program;

        /// <summary>
        /// xUnit builds the IntegradorProgram once for the class and hands the same instance to
        /// each test.
        /// </summary>
        public IntegradorQueryTests(IntegradorProgram program)
        {
            this.program = program;
        }

        // Today's folder under the XML folders (year\month\day, as the jobs make it).
        private static string Today(string folder)
        {
            // In a custom date format "/" stands for the current culture's date separator, so this
            // yields slashes only where that separator is "/"; for 5 March 2026 it gives
            // "XML/Remessa/2026/03/05".
            return folder + "/" + DateTime.Now.ToString("yyyy/MM/dd");
        }

        private string[] Lines(string file)
        {
            // Strips a leading BOM and every CR, then trims trailing newlines before splitting, so
            // "a|\r\nb|\r\n" gives two lines; an empty file gives one empty string, not an empty
            // array.
            return File.ReadAllText(program.In(file)).TrimStart('\uFEFF').Replace("\r", "").TrimEnd('\n').Split('\n');
        }

        private void Ran(IntegradorProgram.Result result)
        {
            // The timeout is checked first, with the job's output as the message, so a job that
            // hangs shows what it printed.
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        // The number the stand-in's document download gives a key it never authorized: 1, the state, the note's number and series, 0001.
        private static string Protocol(string key)
        {
            // With the class's Key: "1" + "35" + "000000123" + "0001" gives "1350000001230001",
            // the protocol expected in the DF-e summary.
            return "1" + key.Substring(0, 2) + key.Substring(25, 9) + "0001";
        }

        // Note nNF of today sent as the program sends it (/envianfe) and authorized by the stand-in: its key and protocol.
        internal static string[] Authorized(IntegradorProgram program, int nNF)
        {
            // Turns off the DANFE, NFC-e DANFE, PDF and authorization e-mail settings before the
            // send.
            program.Configure(c => { c.EmitirDANFE = c.EmitirDANFENFCe = c.SempreGerarPDF = c.EnviarEmailAutorizacao = false; });
            File.WriteAllText(program.In("TXT/Remessa/nota-" + nNF + ".txt"), IntegradorFileJobsTests.Note(nNF, DateTime.Now.Day, false));
            // Only the exit code is checked here. A failed send makes the return files below
            // missing and fails the caller instead.
            Assert.Equal(0, program.Run("/envianfe", "nota-" + nNF + ".txt", 120).ExitCode);
            // Field 6 of the first line of the send's return file is the receipt number, which
            // names the processing reply file.
            string nRec = File.ReadAllLines(program.In("TXT/Retorno/nota-" + nNF + ".txt"))[0].Split('|')[6];
            // The second line of <receipt>-pro-rec.txt holds the note's protocol line; fields 5
            // and 7 are taken as its key and protocol.
            string[] prot = File.ReadAllLines(program.In("TXT/Retorno/" + nRec + "-pro-rec.txt"))[1].Split('|');
            // Callers rely on this order: index 0 is the key, index 1 the protocol.
            return new[] { prot[5], prot[7] };
        }

        [Fact]
        public void NFeInutilizacaoVoidsTheRange()
        {
            // Arguments are year 26, model 55, series 1, numbers 10 through 12, the reason quoted
            // as one argument, then the CNPJ.
            Ran(program.Run("/nfeinutilizacao", "26 55 1 10 12 \"Numeracao pulada por falha no sistema\" " + Cnpj, 90));
            // The expected Id: ID, state 35, year 26, CNPJ, model 55, series 001, first number
            // 000000010 and last 000000012, each zero-padded.
            string id = "ID3526" + Cnpj + "55001000000010000000012";
            string[] f = Lines("TXT/Retorno/" + id + "-inu.txt");
            // A single range gives exactly one return line.
            Assert.Single(f);
            f = f[0].Split('|');
            // Checks version 4.00, environment 2, status 102, state 35, year 26, CNPJ, model,
            // series and the range 10 to 12, all read from their fixed field positions.
            Assert.Equal(new[] { "4.00", "2", "102", "35", "26", Cnpj, "55", "1", "10", "12" }, new[] { f[0], f[2], f[4], f[6], f[7], f[8], f[9], f[10], f[11], f[12] });
            // Field 14 carries the protocol, and field 1 must repeat it with an ID prefix.
            Assert.StartsWith("13526", f[14]);
            Assert.Equal("ID" + f[14], f[1]);
            // The request went signed, with the number range padded into its Id.
            string request = File.ReadAllText(program.In(Today("XML/Remessa") + "/" + id + "-ped-inu.xml"));
            // Inside the element the first number stays unpadded (10), while the Id carries
            // 000000010.
            Assert.Contains("<nNFIni>10</nNFIni>", request);
            Assert.Contains("<SignatureValue>", request);
        }

        [Fact]
        public void NFeInutilizacaoLoteVoidsEachRangeOfTheFile()
        {
            // Two ranges on two lines: model 55 series 1 numbers 20 to 25, and model 65 series 2
            // for the single number 7.
            File.WriteAllText(program.In("TXT/Remessa/inutiliza.txt"), "26|55|1|20|25|Falha na emissao da serie 1|\r\n26|65|2|7|7|Numero pulado no caixa 2|\r\n");
            // The batch takes the file name first and the CNPJ after it.
            Ran(program.Run("/nfeinutilizacaolote", "inutiliza.txt " + Cnpj, 90));
            string[] f = Lines("TXT/Retorno/inutiliza.txt");
            // One return line per input line, in the input's order, whatever the model.
            Assert.Equal(2, f.Length);
            Assert.Contains("|102|Inutilizacao de numero homologado|35|26|" + Cnpj + "|55|1|20|25|", f[0]);
            Assert.Contains("|102|Inutilizacao de numero homologado|35|26|" + Cnpj + "|65|2|7|7|", f[1]);
        }

        [Fact]
        public void NFeConsultaWritesTheStateOfTheKey()
        {
            // A key the service never authorized is not found (217); an authorized one answers the protocol of its authorization.
            Ran(program.Run("/nfeconsulta", Key, 90));
            // The reply is named <key>-sit.txt; field 6 is the state code taken from the key's
            // first two digits.
            string[] f = Lines("TXT/Retorno/" + Key + "-sit.txt")[0].Split('|');
            Assert.Equal(new[] { "4.00", "2", "217", "Rejeicao: NF-e nao consta na base de dados da SEFAZ", "35", Key }, new[] { f[0], f[2], f[4], f[5], f[6], f[7] });
            // Number 501 is used by this test alone, so its key exists only through this send.
            string[] note = Authorized(program, 501);
            Ran(program.Run("/nfeconsulta", note[0], 90));
            f = Lines("TXT/Retorno/" + note[0] + "-sit.txt")[0].Split('|');
            // Field 9 holds the authorization protocol, which must match the one read back by
            // Authorized.
            Assert.Equal(new[] { "100", "Autorizado o uso da NF-e", note[0], note[1] }, new[] { f[4], f[5], f[7], f[9] });
            // Besides the text reply, the XML reply is kept in today's XML/Retorno folder under
            // the key.
            Assert.True(File.Exists(program.In(Today("XML/Retorno") + "/" + note[0] + "-sit.xml")));
        }

        [Fact]
        public void NFeConsultaRefusesAKeyOfWrongLengthOrCheckDigit()
        {
            // The last digit is not the check digit of the other 43: refused (236).
            string wrongDigit = Key.Substring(0, 43) + "8";
            // Key ends in 9; ending it in 8 instead leaves the length at 44 but breaks the check
            // digit.
            Ran(program.Run("/nfeconsulta", wrongDigit, 90));
            string[] f = Lines("TXT/Retorno/" + wrongDigit + "-sit.txt")[0].Split('|');
            // A refused key gets an empty protocol field 9, and the reply still echoes the key it
            // was given.
            Assert.Equal(new[] { "236", "Rejeicao: Chave de Acesso com digito verificador invalido", wrongDigit, "" }, new[] { f[4], f[5], f[7], f[9] });

            // A key of 43 digits fails the schema (215).
            string shortKey = Key.Substring(0, 43);
            // Removing the last digit gives 43 digits, so this fails a length rule before any
            // check digit is computed.
            Ran(program.Run("/nfeconsulta", shortKey, 90));
            f = Lines("TXT/Retorno/" + shortKey + "-sit.txt")[0].Split('|');
            // Even a key that fails the schema names its reply file and field 7 after itself.
            Assert.Equal(new[] { "215", "Rejeicao: Falha no schema XML", shortKey }, new[] { f[4], f[5], f[7] });
        }

        [Fact]
        public void NFeConsultaLoteWritesOneLinePerKey()
        {
            // Two distinct notes, 502 and 506, so the batch must answer two different keys.
            string[] note = Authorized(program, 502), other = Authorized(program, 506);
            // Each input line is a key followed by "|".
            File.WriteAllText(program.In("TXT/Remessa/consulta.txt"), note[0] + "|\r\n" + other[0] + "|\r\n");
            Ran(program.Run("/nfeconsultalote", "consulta.txt", 90));
            string[] lines = Lines("TXT/Retorno/consulta.txt");
            Assert.Equal(2, lines.Length);
            // Status, key and protocol of each line must follow the input order: first line first
            // key.
            Assert.Equal(new[] { "100", note[0], note[1] }, new[] { lines[0].Split('|')[4], lines[0].Split('|')[7], lines[0].Split('|')[9] });
            Assert.Equal(new[] { "100", other[0], other[1] }, new[] { lines[1].Split('|')[4], lines[1].Split('|')[7], lines[1].Split('|')[9] });
        }

        [Fact]
        public void ABatchFileWithoutLinesGivesAnEmptyResult()
        {
            File.WriteAllText(program.In("TXT/Remessa/vazio.txt"), "");
            Ran(program.Run("/nfeconsultalote", "vazio.txt", 90));
            // The return file must exist and be empty; ReadAllText is used because Lines would
            // turn an empty file into one empty line.
            Assert.Equal("", File.ReadAllText(program.In("TXT/Retorno/vazio.txt")));
        }

        [Fact]
        public void CadConsultaCadastroWritesTheTaxpayerOfTheState()
        {
            // Arguments are state, document number and document type.
            Ran(program.Run("/cadconsultacadastro", "SP " + Cnpj + " CNPJ", 90));
            // The reply name joins the three arguments without separators, then today's date as
            // yyyy-MM-dd, where "-" is literal.
            string[] lines = Lines("TXT/Retorno/SP" + Cnpj + "CNPJ" + DateTime.Now.ToString("yyyy-MM-dd") + "-ret-cons-cad.txt");
            // One A header line and one B line for the single registration found.
            Assert.Equal(2, lines.Length);
            string[] a = lines[0].Split('|'), b = lines[1].Split('|');
            // Status 111 in field 3 and state code 35 in field 8.
            Assert.Equal(new[] { "A", "2.00", "111", "SP", Cnpj, "35" }, new[] { a[0], a[1], a[3], a[5], a[6], a[8] });
            Assert.Equal(new[] { "B", Cnpj, "SP", "CONTRIBUINTE SP" }, new[] { b[0], b[2], b[3], b[5] });
        }

        [Fact]
        public void CadConsultaCadastroOfAStateThatDoesNotExistIsRefused()
        {
            // XX is no state code, so the request fails the schema rather than finding no
            // taxpayer.
            Ran(program.Run("/cadconsultacadastro", "XX " + Cnpj + " CNPJ", 90));
            string[] lines = Lines("TXT/Retorno/XX" + Cnpj + "CNPJ" + DateTime.Now.ToString("yyyy-MM-dd") + "-ret-cons-cad.txt");
            // A refusal has only the header line, no B line.
            Assert.Single(lines);
            Assert.StartsWith("A|2.00|STUB-1.00|215|Rejeicao: Falha no schema XML|XX|" + Cnpj + "|", lines[0]);
        }

        [Fact]
        public void CadConsultaCadastroLoteQueriesEachLine()
        {
            // The MG CPF differs from the RJ one only in its last digit.
            File.WriteAllText(program.In("TXT/Remessa/cadastro.txt"), "SP|" + Cnpj + "|CNPJ|\r\nRJ|11144477735|CPF|\r\nMG|11144477736|CPF|\r\n");
            Ran(program.Run("/cadconsultacadastrolote", "cadastro.txt", 90));
            string[] lines = Lines("TXT/Retorno/cadastro.txt");
            // Five lines: header plus registration for SP and RJ, and a header alone for the
            // refused MG query.
            Assert.Equal(5, lines.Length);
            Assert.StartsWith("A|2.00|STUB-1.00|111|Consulta cadastro com uma ocorrencia|SP|" + Cnpj + "|", lines[0]);
            Assert.StartsWith("B|ISENTO|" + Cnpj + "|SP|", lines[1]);
            Assert.StartsWith("A|2.00|STUB-1.00|111|Consulta cadastro com uma ocorrencia|RJ|11144477735|", lines[2]);
            Assert.StartsWith("B|ISENTO|11144477735|RJ|", lines[3]);
            // A CPF whose check digits do not match is refused, with no registration.
            Assert.StartsWith("A|2.00|STUB-1.00|263|Rejeicao: CPF da consulta invalido|MG|11144477736|", lines[4]);
        }

        [Fact]
        public void RecuperaRetornoRebuildsTheReturnFilesOfTheNote()
        {
            // The note the send kept (<key>-nfe.xml), its processed note gone.
            string[] note = Authorized(program, 503);
            // The processed note is named after the protocol, not the key.
            string procFile = program.In(Today("XML/Remessa") + "/" + note[1] + "_v4.00-procNfe.xml");
            // Removing it makes the recovery rebuild the file, not leave an old one in place.
            File.Delete(procFile);
            Ran(program.Run("/recuperaretorno", note[0], 90));
            // Substring(31) keeps the key's last 13 digits, so the expected receipt is "35" plus
            // those; with the class's Key it would be 351231000000429.
            string nRec = "35" + note[0].Substring(31);
            // Field 1 and the trailing empty field are dropped, so f[0] key, f[1] receipt, f[2]
            // protocol, f[4] status and f[5] message line up.
            string[] f = Without(Lines("TXT/Retorno/" + note[0] + "-rec-ret.txt")[0].Split('|'), 1);
            Assert.Equal(new[] { note[0], nRec, note[1], "100", "Autorizado o uso da NF-e" }, new[] { f[0], f[1], f[2], f[4], f[5] });
            // The rebuilt processing reply is saved under the receipt number in today's
            // XML/Retorno.
            Assert.Contains("<nRec>" + nRec + "</nRec>", File.ReadAllText(program.In(Today("XML/Retorno") + "/" + nRec + "-pro-rec.xml")));
            // The processed note: the stored note with its signature, and the protocol of its authorization.
            string proc = File.ReadAllText(procFile);
            Assert.Contains("<nfeProc versao=\"4.00\"", proc);
            Assert.Contains("Id=\"NFe" + note[0] + "\"", proc);
            Assert.Contains("<SignatureValue>", proc);
            Assert.Contains("<nProt>" + note[1] + "</nProt>", proc);
        }

        [Fact]
        public void RecuperaRetornoOfANoteNotStoredTellsItAndEnds()
        {
            // A separate note, 509, so removing its files touches no other test.
            string[] note = Authorized(program, 509);
            string procFile = program.In(Today("XML/Remessa") + "/" + note[1] + "_v4.00-procNfe.xml");
            // Both the stored note and the processed note are removed, so nothing is left to
            // rebuild from.
            File.Delete(program.In(Today("XML/Remessa") + "/" + note[0] + "-nfe.xml"));
            File.Delete(procFile);
            string shown = null;
            // The callback runs while the job is running; it waits for the message box and answers
            // it so the job can go on.
            var result = program.Run("/recuperaretorno", note[0], 120, p =>
            {
                // ".*" in the title pattern matches the accented letter however it is encoded.
                shown = IntegradorProgram.WaitWindow("^NF-e n.*o encontrada$", 90);
                IntegradorProgram.Answer("^NF-e n.*o encontrada$");
            });
            // The job still exits with 0 once the box is answered.
            Ran(result);
            Assert.NotNull(shown);
            // The query's reply is still written; with no note there is no processed note.
            Assert.Contains("|100|Autorizado o uso da NF-e|", File.ReadAllText(program.In("TXT/Retorno/" + note[0] + "-rec-ret.txt")));
            // With no stored note the processed note is not made again.
            Assert.False(File.Exists(procFile));
        }

        /// <summary>
        /// Drops the field at index, then the last field; "a|b|c|" splits to a, b, c and an empty
        /// string, and Without(..., 1) gives a and c. Fields must have more than index elements, or
        /// RemoveAt throws.
        /// </summary>
        private static string[] Without(string[] fields, int index)
        {
            var list = new System.Collections.Generic.List<string>(fields);
            list.RemoveAt(index);
            list.RemoveAt(list.Count - 1);
            return list.ToArray();
        }

        [Fact]
        public void RecuperaRetornoLoteRebuildsEachNoteOfTheFile()
        {
            // Three separate notes, so the batch's per-key handling can be told apart.
            string[][] notes = { Authorized(program, 504), Authorized(program, 507), Authorized(program, 508) };
            // Keys one per line with no trailing "|", unlike the consultation batch.
            File.WriteAllText(program.In("TXT/Remessa/recupera.txt"), string.Join("\r\n", notes[0][0], notes[1][0], notes[2][0]) + "\r\n");
            // The second key's stored note is gone: the box tells it, and that key alone gets no processed note.
            File.Delete(program.In(Today("XML/Remessa") + "/" + notes[1][0] + "-nfe.xml"));
            // Set only by the callback; stays null if the box never appears.
            string shown = null;
            Ran(program.Run("/recuperaretornolote", "recupera.txt", 120, p =>
            {
                shown = IntegradorProgram.WaitWindow("^NF-e n.*o encontrada$", 90);
                IntegradorProgram.Answer("^NF-e n.*o encontrada$");
            }));
            Assert.NotNull(shown);
            // The missing note's processed file, named here from "35" and the last 13 key digits,
            // must not appear.
            Assert.False(File.Exists(program.In(Today("XML/Remessa") + "/35" + notes[1][0].Substring(31) + "_v4.00-procNfe.xml")));
            // The third key is still handled after the box for the second one has been answered.
            Assert.Contains("<nProt>" + notes[2][1] + "</nProt>", File.ReadAllText(program.In(Today("XML/Remessa") + "/35" + notes[2][0].Substring(31) + "_v4.00-procNfe.xml")));
            string[] note = notes[0];
            string nRec = "35" + note[0].Substring(31);
            string[] f = Without(Lines("TXT/Retorno/recupera.txt")[0].Split('|'), 1);
            Assert.Equal(new[] { note[0], nRec, note[1], "100", "Autorizado o uso da NF-e" }, new[] { f[0], f[1], f[2], f[4], f[5] });
            // The batch also writes DANFE-recupera.txt under TXT/Remessa, with today's date, the
            // key and the receipt on the first line.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + "|" + note[0] + "|" + nRec + "|", Lines("TXT/Remessa/DANFE-recupera.txt")[0]);
            // The first key's processed note carries its own protocol.
            Assert.Contains("<nProt>" + note[1] + "</nProt>", File.ReadAllText(program.In(Today("XML/Remessa") + "/" + nRec + "_v4.00-procNfe.xml")));
            // Every key's replies go in XML\Retorno\yyyy\mm\dd, none in a folder under it.
            foreach (string[] n in notes)
                Assert.True(File.Exists(program.In(Today("XML/Retorno") + "/" + n[0] + "-sit.xml")), n[0]);
            // No key's replies may go into a subfolder.
            Assert.Empty(Directory.GetDirectories(program.In(Today("XML/Retorno"))));
        }

        [Fact]
        public void VerificaValidadeReportsEachNoteOfTheFolder()
        {
            // Only the key is needed; the folder's note file is built by hand around it.
            string key = Authorized(program, 505)[0];
            string folder = program.In("validade");
            Directory.CreateDirectory(folder);
            // A minimal processed note holding just the key, number 505, environment 2 and the
            // issuer's name, which the report must show.
            File.WriteAllText(folder + "/nota.xml", "<nfeProc versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe versao=\"4.00\" Id=\"NFe" + key +
                "\"><ide><nNF>505</nNF><tpEmis>1</tpEmis><tpAmb>2</tpAmb></ide><emit><CNPJ>" + Cnpj + "</CNPJ><xNome>EMPRESA TESTE LTDA</xNome></emit></infNFe></NFe></nfeProc>");
            // Well-formed XML that is not a note.
            File.WriteAllText(folder + "/outro.xml", "<outro/>");
            // Text that is not XML is one of the other files too.
            File.WriteAllText(folder + "/quebrado.xml", "<nfeProc><NFe>");
            // Where the report is expected in the scanned folder.
            string report = folder + "/result.txt";
            var result = program.Run("/verificavalidade", folder, 90, p =>
            {
                // The report is handed to the system to be shown; with nothing here to show it, the error is told in a
                // box (its OK answers it) and the form stays until Sair.
                for (int i = 0; i < 120 && !(File.Exists(report) && File.ReadAllText(report).Contains("outro.xml")); i++)
                    Thread.Sleep(500);
                // Answers the error box with OK.
                IntegradorProgram.ClickVisible("^OK$");
                // Gives the form a second to close before checking whether it is still up.
                Thread.Sleep(1000);
                if (!p.HasExited)
                    IntegradorProgram.ClickVisible("^Sair$");
            });
            // Only the timeout is checked here, not the exit code.
            Assert.False(result.TimedOut, result.Output);
            string text = File.ReadAllText(report);
            Assert.Contains("NOTAS VALIDAS", text);
            // The line shows key, eight-digit number, environment, status and issuer; ".*" takes
            // the accented letter.
            Assert.Matches(key + " - 00000505 - 2-Homologa.*o - 100-Autorizado o uso da NF-e - EMPRESA TESTE LTDA", text);
            Assert.Contains("Total de notas autorizadas: 1", text);
            // Both outro.xml and quebrado.xml count as other files, giving two.
            Assert.Matches("Outros 2 arquivos n.*o foram consultados", text);
            Assert.Contains("quebrado.xml", text);
        }

        [Fact]
        public void NFeDownloadNFDownloadsWhatTheKeysHave()
        {
            // An A line queries by CNPJ, a B line by the class's Key.
            File.WriteAllText(program.In("TXT/Remessa/download.txt"), "A|" + Cnpj + "|\r\nB|" + Key + "|\r\n");
            Ran(program.Run("/nfedownloadnf", "download.txt", 90));
            string[] lines = Lines("TXT/Retorno/download.txt");
            Assert.Equal(2, lines.Length);
            // Status 138 in the header means documents were found.
            Assert.StartsWith("A|2|STUB-1.00|138|Documento localizado|", lines[0]);
            // Only the summary came (no recipient's acknowledgement), written unzipped beside the full notes.
            Assert.StartsWith("B|" + Key + "|997|", lines[1]);
            // The summary is saved in Downloads as <key>-resumo.xml and contains the key.
            Assert.Contains("<chNFe>" + Key + "</chNFe>", File.ReadAllText(program.In("Downloads/" + Key + "-resumo.xml")));
        }

        [Fact]
        public void DFeConsultaUltNSUWithNoDocumentsWritesOnlyTheHeader()
        {
            // Arguments are the CNPJ and the last NSU, here 0.
            Ran(program.Run("/dfeconsultaultnsu", Cnpj + " 0", 90));
            // The reply file is named after the NSU given.
            string[] lines = Lines("TXT/Retorno/0-consultaultnsu.txt");
            Assert.Single(lines);
            Assert.StartsWith("A|2|STUB-1.00|137|Nenhum documento localizado|", lines[0]);
            // The request pads the NSU to 15 digits.
            Assert.Contains("<ultNSU>000000000000000</ultNSU>", File.ReadAllText(program.In(Today("XML/Remessa") + "/0-ped-consultaultnsu.xml")));
        }

        [Fact]
        public void DFeConsultaNSUAsksForThatNumber()
        {
            // Asks for NSU 7.
            Ran(program.Run("/dfeconsultansu", Cnpj + " 7", 90));
            Assert.StartsWith("A|2|STUB-1.00|137|", Lines("TXT/Retorno/7-consultansu.txt")[0]);
            // 7 is sent padded as 000000000000007.
            Assert.Contains("<NSU>000000000000007</NSU>", File.ReadAllText(program.In(Today("XML/Remessa") + "/7-ped-consultansu.xml")));
        }

        [Fact]
        public void DFeConsultaNFeWritesTheSummaryOfTheKey()
        {
            // The CNPJ comes first, then the key.
            Ran(program.Run("/dfeconsultanfe", Cnpj + " " + Key, 90));
            string[] lines = Lines("TXT/Retorno/" + Key + "-consultanfe.txt");
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("A|2|STUB-1.00|138|Documento localizado|", lines[0]);
            string[] b = lines[1].Split('|');
            // The reply records the folder and file joined with a backslash, so the expected path
            // is built the same way.
            string file = program.In("Downloads") + "\\" + Key + "-resNFe.xml";
            // Field 9 holds the protocol, which for the class's Key is 1350000001230001.
            Assert.Equal(new[] { "B", Key, Cnpj, Protocol(Key), file }, new[] { b[0], b[1], b[2], b[9], b[11] });
            Assert.Contains("<nProt>" + Protocol(Key) + "</nProt>", File.ReadAllText(program.In("Downloads/" + Key + "-resNFe.xml")));
        }

        [Fact]
        public void ABatchJobInProductionStopsAtTheLicenceRefusal()
        {
            // One key to query, in a batch file of its own.
            File.WriteAllText(program.In("TXT/Remessa/licenca.txt"), Key + "|\r\n");
            // Production environment with both models on and messages shown, so the licence box
            // appears.
            program.Configure(c => { c.Ambiente = "1 - Produção"; c.HabilitaNFe = true; c.HabilitaNFCe = true; c.ExibirMensagens = true; });
            // The finally block puts back homologation and hidden messages for the tests that
            // follow.
            try
            {
                string shown = null;
                var result = program.Run("/nfeconsultalote", "licenca.txt", 90, p =>
                {
                    // Waits for the licence box before answering it.
                    shown = IntegradorProgram.WaitWindow("^Valida.*o de Licen.*a$", 60);
                    // Answers the box with the Return key.
                    IntegradorProgram.Answer("^Valida.*o de Licen.*a$", "Return", 30);
                });
                // The job still ends normally after the refusal.
                Ran(result);
                Assert.NotNull(shown);
                // The licence service knows no such client: both models refused, nothing asked of SEFAZ, no result.
                Assert.False(File.Exists(program.In("TXT/Retorno/licenca.txt")));
            }
            finally
            {
                // Puts back only the environment and message settings; both models stay enabled.
                program.Configure(c => { c.Ambiente = "2 - Homologação"; c.ExibirMensagens = false; });
            }
        }
    }
}
