/*
 * Runs the program's /valida, /importa and /contabilidade switches on files built here and checks
 * what each leaves behind: the validation report under TXT/Retorno, the TXT layout under
 * TXT/Importa, and the nfeProc files copied to a destination folder. Key, Note and Protocol build
 * a note from its nNF alone; they are internal so other code in the test assembly can call them.
 * GoodRemittance is one note in the TXT layout, and string replacements on it make the bad cases.
 * The class shares the FormatGlobals collection, and its tests share one program instance.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>The file jobs started as the ERP starts them: /valida, /importa, /contabilidade.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorFileJobsTests : IClassFixture<IntegradorProgram>
    {
        /// <summary>
        /// One instance is shared by all tests of the class.
        /// </summary>
        private readonly IntegradorProgram program;

        public IntegradorFileJobsTests(IntegradorProgram program)
        {
            this.program = program;
        }

        /// <summary>The access key of note nNF of the test emitter on day (yymm 2612), with its check digit.</summary>
        internal static string Key(int nNF)
        {
            // The key is built from 35, the year and month 2612, the emitter's CNPJ, 55, series
            // 001 and nNF in nine digits, then 1 (matching tpEmis in Note) and 00000042 (matching
            // cNF).
            string k = "35" + "2612" + IntegradorProgram.Cnpj + "55" + "001" + nNF.ToString("000000000") + "1" + "00000042";
            int sum = 0, weight = 2;
            // Modulo 11 over the digits from the right, with weights cycling 2 to 9: the rightmost
            // digit gets 2, the eighth from the right gets 9, and the ninth gets 2 again.
            for (int i = k.Length - 1; i >= 0; i--, weight = weight == 9 ? 2 : weight + 1)
                sum += (k[i] - '0') * weight;
            // A remainder of 0 or 1 gives 11 or 10, which becomes 0; for example, a sum of 220
            // leaves remainder 0, so the check digit is 0.
            int dv = 11 - sum % 11;
            return k + (dv >= 10 ? 0 : dv);
        }

        /// <summary>An authorized note (nfeProc) of day 2026-12-dd with one item, or its NFe alone.</summary>
        internal static string Note(int nNF, int day, bool withProtocol, string total = "10.00")
        {
            string key = Key(nNF);
            // cDV repeats the key from index 43 on, which is its check digit in a 44-character
            // key.
            string nfe = "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe versao=\"4.00\" Id=\"NFe" + key + "\"><ide><cUF>35</cUF><cNF>00000042</cNF><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>" + nNF + "</nNF>"
                + "<dhEmi>2026-12-" + day.ToString("00") + "T10:00:00-03:00</dhEmi><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>" + key.Substring(43) + "</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>"
                + "<emit><CNPJ>" + IntegradorProgram.Cnpj + "</CNPJ><xNome>EMPRESA TESTE LTDA</xNome><enderEmit><xLgr>RUA A</xLgr><nro>1</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP></enderEmit><IE>123456789012</IE><CRT>3</CRT></emit>"
                + "<dest><CNPJ>98765432000198</CNPJ><xNome>CLIENTE TESTE</xNome><indIEDest>9</indIEDest></dest>"
                + "<det nItem=\"1\"><prod><cProd>P1</cProd><cEAN>SEM GTIN</cEAN><xProd>CAMISETA AZUL</xProd><NCM>61091000</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>2.0000</qCom><vUnCom>5.0000</vUnCom><vProd>" + total + "</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>2.0000</qTrib><vUnTrib>5.0000</vUnTrib><indTot>1</indTot></prod>"
                + "<imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>" + total + "</vBC><pICMS>18.00</pICMS><vICMS>1.80</vICMS></ICMS00></ICMS></imposto></det>"
                + "<total><ICMSTot><vBC>" + total + "</vBC><vICMS>1.80</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>" + total + "</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.00</vPIS><vCOFINS>0.00</vCOFINS><vOutro>0.00</vOutro><vNF>" + total + "</vNF></ICMSTot></total>"
                + "<transp><modFrete>9</modFrete></transp><pag><detPag><tPag>01</tPag><vPag>" + total + "</vPag></detPag></pag></infNFe></NFe>";
            if (!withProtocol)
                return nfe;
            // In the nfeProc form, the inner NFe drops its own xmlns and inherits nfeProc's
            // namespace; the protocol reuses the note's day at 10:01.
            return "<nfeProc versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">" + nfe.Replace(" xmlns=\"http://www.portalfiscal.inf.br/nfe\"", "")
                + "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>SP_NFE</verAplic><chNFe>" + key + "</chNFe><dhRecbto>2026-12-" + day.ToString("00") + "T10:01:00-03:00</dhRecbto><nProt>" + Protocol(nNF) + "</nProt><digVal>AAAA</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></nfeProc>";
        }

        internal static string Protocol(int nNF)
        {
            // For example, 201 gives 13526 followed by 0000000201.
            return "13526" + nNF.ToString("0000000000");
        }

        /// <summary>
        /// A single CRLF-ended note whose values match those that Note builds for nNF 123 on day
        /// 13, with one item; the W02 line is padded with 27 further bars.
        /// </summary>
        private static readonly string GoodRemittance =
            "NOTA FISCAL|1|\r\nA|4.00||\r\nB|35|00000042|VENDA|55|1|123|2026-12-13T10:00:00-03:00|||1|1|3550308||1|1|9|2|1|||1|1|||0|1.0|||\r\n"
            + "C|EMPRESA TESTE LTDA||123456789012||||3||\r\nC02|12345678000195|\r\nC05|RUA A|1||CENTRO|3550308|SAO PAULO|SP|01001000||||\r\n"
            + "E|CLIENTE TESTE|9|||||\r\nE02|98765432000198|\r\nH|1||\r\n"
            + "I|P1|SEM GTIN||CAMISETA AZUL|61091000|||||||5102|UN|2.0000|5.0000|10.00|SEM GTIN||UN|2.0000|5.0000|||||1|||||\r\n"
            + "M||\r\nN|\r\nN02|0|00|3|10.00|18.00|1.80|||\r\nW|\r\nW02|10.00|1.80|" + new string('|', 27) + "\r\nX|9|\r\n";

        [Fact]
        public void ValidaReportsAGoodRemittanceAndNamesTheBadRecord()
        {
            File.WriteAllText(program.In("TXT/Remessa/nota-boa.txt"), GoodRemittance);
            var result = program.Run("/valida", "nota-boa.txt", 90);
            // The exit code is 0 for a bad file as well as a good one, so the outcome is read from
            // the report that has the input's name under TXT/Retorno.
            Assert.Equal(0, result.ExitCode);
            Assert.Equal(new[] { "Arquivo validado sem erros" }, File.ReadAllLines(program.In("TXT/Retorno/nota-boa.txt")));

            // A value with a comma in the item's product line, the item's ICMS line without its N group and a field
            // short, and a record the layout lacks.
            File.WriteAllText(program.In("TXT/Remessa/nota-ruim.txt"), GoodRemittance.Replace("|5.0000|10.00|SEM GTIN", "|5.0000|10,00|SEM GTIN").Replace("N|\r\n", "")
                .Replace("1.80|||\r\n", "1.80||\r\n") + "N99|1|\r\n");
            // Only the N02 line loses a bar, because in W02 the 1.80 is followed by 28 bars, so
            // '1.80|||' followed by CRLF matches nowhere else.
            result = program.Run("/valida", "nota-ruim.txt", 90);
            Assert.Equal(0, result.ExitCode);
            string[] report = File.ReadAllLines(program.In("TXT/Retorno/nota-ruim.txt"));
            // (Compared without the accents, whose bytes follow the program's locale.)
            Assert.Contains(report, l => l.StartsWith("001 - Registro I - Item 1 - vProd - ") && l.Contains(" , (v") && l.EndsWith(". (ponto)"));
            Assert.Contains(report, l => l.Contains(" - Registro N - Item 1 - Registro inexistente. ") && l.EndsWith(" pois existem outros registros N??"));
            Assert.Contains(report, l => l.Contains(" - Registro N02 - Item 1 - Quantidade de campos (7) difere da do leiaute (8)"));
            Assert.Contains(report, l => l.Contains(" - Registro N99 - Item 1 - Registro desconhecido: "));

            // A second note in the file (from its A record) whose item has no H record, which the send refuses.
            File.WriteAllText(program.In("TXT/Remessa/nota-sem-h.txt"), GoodRemittance + GoodRemittance.Substring(GoodRemittance.IndexOf("A|")).Replace("H|1||\r\n", ""));
            // The appended copy starts at its A record, so the NOTA FISCAL header appears only
            // once in the file.
            result = program.Run("/valida", "nota-sem-h.txt", 90);
            Assert.Equal(0, result.ExitCode);
            report = File.ReadAllLines(program.In("TXT/Retorno/nota-sem-h.txt"));
            Assert.Contains(report, l => l.Contains(" - Registro I - ") && l.EndsWith("Registro de item antes do registro H"));
            // Every line ends with the missing-H message, so nothing else is reported for either
            // note.
            Assert.All(report, l => Assert.EndsWith(" - Registro de item antes do registro H", l));
        }

        [Fact]
        public void ImportaWritesTheNoteInTheTxtLayout()
        {
            File.WriteAllText(program.In("XML/Importa/nota-123.xml"), Note(123, 13, true, "12.34"));
            var result = program.Run("/importa", "nota-123.xml nota-123.txt", 90);
            Assert.Equal(0, result.ExitCode);
            // Read with the platform's default encoding, the encoding the program writes the file
            // in.
            string[] txt = File.ReadAllLines(program.In("TXT/Importa/nota-123.txt"), System.Text.Encoding.Default);
            Assert.Equal("NOTA FISCAL|1|", txt[0]);
            // The A record carries the Id attribute: NFe followed by the key.
            Assert.Equal("A|4.00|NFe" + Key(123) + "|", txt[1]);
            Assert.StartsWith("I|P1|SEM GTIN||CAMISETA AZUL|61091000|", txt.Single(l => l.StartsWith("I|")));
            Assert.Contains("|12.34|", txt.Single(l => l.StartsWith("I|")));
            Assert.StartsWith("W02|12.34|1.80|", txt.Single(l => l.StartsWith("W02|")));
            // The last line holds the authorization, with the key first and the protocol and
            // digVal AAAA last.
            Assert.StartsWith("AUTORIZACAO|" + Key(123) + "|", txt.Last());
            Assert.EndsWith("|" + Protocol(123) + "|AAAA|", txt.Last());
        }

        [Fact]
        public void ContabilidadeCopiesTheAuthorizedNotesOfThePeriod()
        {
            foreach (int n in new[] { 201, 202, 203 })
            {
                // Notes 201, 202 and 203 fall on days 11, 12 and 13.
                int day = n - 190;
                string folder = program.In("XML/Remessa/2026/12/" + day.ToString("00"));
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, Key(n) + "-nfe.xml"), Note(n, day, false));
                // Each day folder holds the bare note and its nfeProc, named by the protocol.
                File.WriteAllText(Path.Combine(folder, Protocol(n) + "_v4.00-procNfe.xml"), Note(n, day, true));
            }
            string dest = program.In("contabil");
            // Days 11 and 12 of the three days 11, 12 and 13; the destination in folders by day.
            var result = program.Run("/contabilidade", "11/12/2026 12/12/2026 " + dest + " n n n", 120);
            Assert.Equal(0, result.ExitCode);
            // Paths are made relative to dest and sorted so they can be compared in order; only
            // the procNfe files of days 11 and 12 are expected, not the -nfe.xml files beside
            // them.
            string[] copied = Directory.GetFiles(dest, "*", SearchOption.AllDirectories).Select(f => f.Substring(dest.Length + 1)).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "2026/12/11/" + Protocol(201) + "_v4.00-procNfe.xml", "2026/12/12/" + Protocol(202) + "_v4.00-procNfe.xml" }, copied);
        }
    }
}
