/*
 * Runs the Integrador executable through its SEFAZ jobs and checks what each job leaves on disk.
 * Each test writes an input note or event file under TXT/Remessa with Note, NFCeBatch or FullNote,
 * and starts one switch through Run. It then reads the pipe-split lines the job wrote in
 * TXT/Retorno through Reply, and the XML filed under today's XML/Remessa folder through Today and
 * Authorized. Reply lines chain the steps: field 6 of a send reply's first line names the receipt
 * whose -pro-rec.txt holds the protocols, and field 7 of a protocol line names the procNfe file.
 * Tests that switch emission type, environment or the Connect address restore them in a finally
 * block.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>
    /// The jobs that send to SEFAZ, each started as the user starts it (mono Integrador.exe /switch ...) in the
    /// program folder of IntegradorProgram, through Connect and the SEFAZ stand-in. The notes are XML files in
    /// PastaTXTRemessa; the replies are read from the files the jobs write.
    /// </summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorSendTests : IClassFixture<IntegradorProgram>
    {
        /// <summary>
        /// Namespace written into every note built here and used for every element lookup, so
        /// lookups in another namespace would find nothing.
        /// </summary>
        private const string NFe = "http://www.portalfiscal.inf.br/nfe";
        private readonly IntegradorProgram program;

        /// <summary>
        /// xUnit builds a new instance for every test, so the flags below are switched off again
        /// before each one, whatever an earlier test left set.
        /// </summary>
        public IntegradorSendTests(IntegradorProgram program)
        {
            this.program = program;
            // Printing, PDF and e-mail after authorization belong to the DANFE jobs.
            program.Configure(c => { c.EmitirDANFE = c.EmitirDANFENFCe = c.EmitirCCe = c.SempreGerarPDF = false; c.EnviarEmailAutorizacao = c.EnviarEmailCancelamento = c.EnviarEmailCCe = false; });
        }

        /// <summary>An unsigned note of today (number nNF) in TXT/Remessa; its key is left to the job.</summary>
        private void Note(string file, int nNF, string model = "55", string cnpj = IntegradorProgram.Cnpj, bool withPag = true)
        {
            string dest = "<dest><CNPJ>11222333000181</CNPJ><xNome>CLIENTE TESTE</xNome><enderDest><xLgr>RUA B</xLgr><nro>2</nro><xBairro>CENTRO</xBairro>"
                + "<cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF></enderDest><indIEDest>9</indIEDest></dest>";
            // Id is written empty and cDV as 0, so the job has to build the access key and its
            // check digit itself. dhEmi is today's date so the note lands in the folder Today
            // points at. With withPag false the pag group is dropped, which the failure theory
            // uses to make the job fail.
            File.WriteAllText(program.In("TXT/Remessa/" + file),
                "<NFe xmlns=\"" + NFe + "\"><infNFe versao=\"4.00\" Id=\"\"><ide><cUF>35</cUF><cNF>00000042</cNF><natOp>VENDA</natOp><mod>" + model
                + "</mod><serie>1</serie><nNF>" + nNF + "</nNF><dhEmi>" + DateTime.Now.ToString("yyyy-MM-dd") + "T08:00:00-03:00</dhEmi><tpNF>1</tpNF>"
                + "<idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>0</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal>"
                + "<indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide><emit><CNPJ>" + cnpj + "</CNPJ><xNome>EMPRESA TESTE LTDA</xNome>"
                + "<enderEmit><xLgr>RUA A</xLgr><nro>1</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF></enderEmit>"
                + "<IE>111111111111</IE><CRT>3</CRT></emit>" + dest + "<det nItem=\"1\"><prod><cProd>1</cProd><cEAN>SEM GTIN</cEAN><xProd>PRODUTO</xProd>"
                + "<NCM>49019900</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom><vUnCom>10.00</vUnCom><vProd>10.00</vProd><cEANTrib>SEM GTIN</cEANTrib>"
                + "<uTrib>UN</uTrib><qTrib>1.0000</qTrib><vUnTrib>10.00</vUnTrib><indTot>1</indTot></prod></det><total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS>"
                + "<vST>0.00</vST><vProd>10.00</vProd><vNF>10.00</vNF></ICMSTot></total><transp><modFrete>9</modFrete></transp>"
                + (withPag ? "<pag><detPag><tPag>01</tPag><vPag>10.00</vPag></detPag></pag>" : "") + "</infNFe></NFe>");
        }

        /// <summary>The lines of a file the jobs write in TXT/Retorno, each split at "|".</summary>
        private string[][] Reply(string file)
        {
            // The byte order mark is trimmed so the first field of the first line compares equal.
            // Fields are indexed from 0, and a trailing '|' yields one extra empty field.
            return File.ReadAllLines(program.In("TXT/Retorno/" + file)).Select(l => l.TrimStart('\uFEFF').Split('|')).ToArray();
        }

        /// <summary>XML/Remessa\yyyy\mm\dd of today, where the notes and their nfeProc are kept.</summary>
        private string Today(string file)
        {
            // The folder is built from DateTime.Now at call time, the same clock Note and FullNote
            // use for dhEmi.
            return program.In("XML/Remessa/" + DateTime.Now.ToString("yyyy/MM/dd") + "/" + file);
        }

        private void Run(string Switch, string Args, Action<System.Diagnostics.Process> During = null)
        {
            // The limit 120 and During are passed to program.Run; During runs while the process is
            // alive, which the contingency steps use to drive the windows. A timeout fails the
            // test and shows the captured output.
            IntegradorProgram.Result r = program.Run(Switch, Args, 120, During);
            Assert.False(r.TimedOut, Switch + " did not end: " + r.Output);
        }

        /// <summary>The authorized note of a B line of a receipt reply (nfeProc named by its protocol).</summary>
        private static XmlElement Authorized(string procFile, string key)
        {
            // The file must have an nfeProc root and an infNFe whose Id is "NFe" plus the key;
            // infProt is returned so callers can check cStat.
            var doc = new XmlDocument();
            doc.Load(procFile);
            Assert.Equal("nfeProc", doc.DocumentElement.LocalName);
            Assert.Equal("NFe" + key, ((XmlElement)doc.GetElementsByTagName("infNFe", NFe)[0]).GetAttribute("Id"));
            return (XmlElement)doc.GetElementsByTagName("infProt", NFe)[0];
        }

        /// <summary>Sends a note (/nferecepcao) and gives its reply lines: 103 with the receipt, and the key.</summary>
        private string[][] Send(string file, int nNF, string cnpj = IntegradorProgram.Cnpj)
        {
            // The note uses model 55 and carries the pag group, so the job is expected to reach
            // the service.
            Note(file, nNF, cnpj: cnpj);
            Run("/nferecepcao", file);
            return Reply(file);
        }

        [Fact]
        public void StatusServicoWritesTheServiceStatus()
        {
            Run("/nfestatusservico", "55");

            // Last() takes the newest line; fields 3, 4 and 5 must hold status 107, its message
            // and the state code 35.
            string[] line = Reply("StatusServico.txt").Last();
            Assert.Equal("107", line[3]);
            Assert.Equal("Servico em Operacao", line[4]);
            Assert.Equal("35", line[5]);
        }

        [Fact]
        public void NFeRecepcaoSendsTheSignedBatchAndWritesTheReceipt()
        {
            string[][] reply = Send("recepcao.xml", 301);

            Assert.Equal("103", reply[0][3]);
            // Field 6 carries the receipt number, which the other tests use to name the
            // -pro-rec.txt file.
            Assert.NotEqual("", reply[0][6]);
            string key = reply[1][1];
            // For nNF 301 the first 43 digits are "35" + yyMM + the 14-digit CNPJ + model "55" +
            // series "001" + "000000301" + emission type "1" + cNF "00000042". The 44th digit must
            // be CalculaDV of those 43.
            Assert.Equal("35" + DateTime.Now.ToString("yyMM") + IntegradorProgram.Cnpj + "55001000000301100000042", key.Substring(0, 43));
            Assert.Equal(untRotinas.Units.untRotinas.CalculaDV(key.Substring(0, 43)), key.Substring(43));
            // The stored -nfe.xml must carry a signature that still verifies over the NFe element.
            Assert.True(IntegradorJobsTests.SignatureHolds(IntegradorJobsTests.Signed(Today(key + "-nfe.xml")), "NFe"));
        }

        /// <summary>A batch (enviNFe) of two NFC-e, numbers nNF and nNF + 100, in TXT/Remessa.</summary>
        private void NFCeBatch(string file, int nNF)
        {
            // For nNF 311 the notes are 311 and 411. Each file holds a whole NFe element, so
            // concatenating them inside enviNFe gives a two-note batch. The per-note files 1file
            // and 2file stay in TXT/Remessa.
            Note("1" + file, nNF, "65");
            Note("2" + file, nNF + 100, "65");
            File.WriteAllText(program.In("TXT/Remessa/" + file), "<enviNFe xmlns=\"" + NFe + "\" versao=\"4.00\"><idLote>1</idLote><indSinc>0</indSinc>"
                + File.ReadAllText(program.In("TXT/Remessa/1" + file)) + File.ReadAllText(program.In("TXT/Remessa/2" + file)) + "</enviNFe>");
        }

        /// <summary>The batch file holds both notes, each with its own valid signature.</summary>
        private static void EachSigned(string lotFile)
        {
            // Each NFe is copied into a document of its own before checking, so each signature is
            // verified with that note as the root.
            XmlNodeList notes = IntegradorJobsTests.Signed(lotFile).GetElementsByTagName("NFe", NFe);
            Assert.Equal(2, notes.Count);
            foreach (XmlElement note in notes)
            {
                var copy = new XmlDocument();
                copy.LoadXml(note.OuterXml);
                Assert.True(IntegradorJobsTests.SignatureHolds(copy, "NFe"));
            }
        }

        [Fact]
        public void EnviaNFeAuthorizesABatchOfTwoNFCeEachSigned()
        {
            // These QR code values are the same ones IntegradorSetup writes, so nothing needs
            // restoring afterwards.
            program.Configure(c => { c.VersaoQRCode = "2"; c.IdCSC = "1"; c.CSC = "TOKEN-CSC"; });
            NFCeBatch("lotenfce.xml", 311);

            Run("/envianfe", "lotenfce.xml");

            string[][] sent = Reply("lotenfce.xml");
            string[][] prot = Reply(sent[0][6] + "-pro-rec.txt");
            // Both protocol lines, one per note, must carry status 100 in field 9.
            Assert.Equal(new[] { "100", "100" }, new[] { prot[1][9], prot[2][9] });
            // Today's folder may hold lots from earlier tests, so the lot is picked by the second
            // note's number 411 (311 + 100). Single requires exactly one lot with that number.
            EachSigned(Directory.GetFiles(Path.GetDirectoryName(Today("x")), "*-lot.xml").Single(f => File.ReadAllText(f).Contains("<nNF>411<")));
        }

        [Fact]
        public void NFeRetRecepcaoWritesTheProtocolsAndTheAuthorizedNote()
        {
            string[][] sent = Send("retorno.xml", 302);

            // The receipt number from the send reply is passed with 55, and the protocols are then
            // written to the receipt's -pro-rec.txt.
            Run("/nferetrecepcao", sent[0][6] + " 55");

            string[][] reply = Reply(sent[0][6] + "-pro-rec.txt");
            Assert.Equal("104", reply[0][5]);
            // On a B line, field 5 holds the key, 9 the status, 10 the message and 11 the note
            // number. Field 7, the protocol, names the procNfe file read next.
            Assert.Equal(new[] { "B", sent[1][1], "100", "Autorizado o uso da NF-e", "302" }, new[] { reply[1][0], reply[1][5], reply[1][9], reply[1][10], reply[1][11] });
            XmlElement prot = Authorized(Today(reply[1][7] + "_v4.00-procNfe.xml"), sent[1][1]);
            Assert.Equal("100", prot["cStat", NFe].InnerText);
        }

        [Fact]
        public void EnviaNFeSendsAndAsksTheReceiptUntilTheNoteIsAuthorized()
        {
            Note("envia.xml", 303);

            // /envianfe both sends and queries the receipt, so no separate /nferetrecepcao run is
            // needed before reading -pro-rec.txt.
            Run("/envianfe", "envia.xml");

            string[][] sent = Reply("envia.xml");
            string[] prot = Reply(sent[0][6] + "-pro-rec.txt")[1];
            Assert.Equal("100", prot[9]);
            Authorized(Today(prot[7] + "_v4.00-procNfe.xml"), sent[1][1]);
        }

        /// <summary>
        /// An authorized note (nfeProc) of today of three items (ICMS 00 and 40; PIS and COFINS by rate, other and
        /// not taxed), with its carrier and volume, two duplicates, payment and additional information.
        /// </summary>
        private static string FullNote(int nNF)
        {
            // The number is padded to 9 digits (311 gives 000000311). The check digit is appended
            // and also written into cDV, so Id, cDV and chNFe agree.
            string key = "35" + DateTime.Now.ToString("yyMM") + IntegradorProgram.Cnpj + "55001" + nNF.ToString("000000000") + "100000042";
            key += untRotinas.Units.untRotinas.CalculaDV(key);
            // Item n has quantity n at a unit price of 5.0000, so vProd is 5.00, 10.00 and 15.00.
            // Only item 2 carries infAdProd.
            Func<int, string, string, string, string, string> item = (n, v, icms, pis, cofins) => "<det nItem=\"" + n + "\"><prod><cProd>P" + n + "</cProd><cEAN>SEM GTIN</cEAN>"
                + "<xProd>PRODUTO " + n + "</xProd><NCM>61091000</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>" + n + ".0000</qCom><vUnCom>5.0000</vUnCom><vProd>" + v + "</vProd>"
                + "<cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>" + n + ".0000</qTrib><vUnTrib>5.0000</vUnTrib><indTot>1</indTot></prod><imposto><ICMS>" + icms + "</ICMS>"
                + "<PIS>" + pis + "</PIS><COFINS>" + cofins + "</COFINS></imposto>" + (n == 2 ? "<infAdProd>LOTE 7</infAdProd>" : "") + "</det>";
            // Totals follow from the items: vBC 5.00 + 15.00 = 20.00 (item 2 has no ICMS base),
            // vICMS 0.90 + 1.80 = 2.70, vPIS 0.08 + 0.07 = 0.15 and vCOFINS 0.38 + 0.30 = 0.68
            // (item 3 not taxed). vNF 30.00 is split into two 15.00 duplicates. nProt is "135"
            // plus the number padded to 12 digits.
            return "<nfeProc versao=\"4.00\" xmlns=\"" + NFe + "\"><NFe><infNFe versao=\"4.00\" Id=\"NFe" + key + "\"><ide><cUF>35</cUF><cNF>00000042</cNF><natOp>VENDA</natOp>"
                + "<mod>55</mod><serie>1</serie><nNF>" + nNF + "</nNF><dhEmi>" + DateTime.Now.ToString("yyyy-MM-dd") + "T08:00:00-03:00</dhEmi><tpNF>1</tpNF><idDest>1</idDest>"
                + "<cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>" + key.Substring(43) + "</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>1</indFinal><indPres>1</indPres>"
                + "<procEmi>0</procEmi><verProc>1.0</verProc></ide><emit><CNPJ>" + IntegradorProgram.Cnpj + "</CNPJ><xNome>EMPRESA TESTE LTDA</xNome><enderEmit><xLgr>RUA A</xLgr>"
                + "<nro>1</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP></enderEmit><IE>111111111111</IE><CRT>3</CRT></emit>"
                + "<dest><CNPJ>11222333000181</CNPJ><xNome>CLIENTE TESTE</xNome><enderDest><xLgr>RUA B</xLgr><nro>2</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun>"
                + "<xMun>SAO PAULO</xMun><UF>SP</UF></enderDest><indIEDest>9</indIEDest><email>cliente@teste.com.br</email></dest>"
                + item(1, "5.00", "<ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>5.00</vBC><pICMS>18.00</pICMS><vICMS>0.90</vICMS></ICMS00>",
                    "<PISAliq><CST>01</CST><vBC>5.00</vBC><pPIS>1.65</pPIS><vPIS>0.08</vPIS></PISAliq>", "<COFINSAliq><CST>01</CST><vBC>5.00</vBC><pCOFINS>7.60</pCOFINS><vCOFINS>0.38</vCOFINS></COFINSAliq>")
                + item(2, "10.00", "<ICMS40><orig>0</orig><CST>41</CST></ICMS40>",
                    "<PISOutr><CST>99</CST><vBC>10.00</vBC><pPIS>0.65</pPIS><vPIS>0.07</vPIS></PISOutr>", "<COFINSOutr><CST>99</CST><vBC>10.00</vBC><pCOFINS>3.00</pCOFINS><vCOFINS>0.30</vCOFINS></COFINSOutr>")
                + item(3, "15.00", "<ICMS00><orig>1</orig><CST>00</CST><modBC>3</modBC><vBC>15.00</vBC><pICMS>12.00</pICMS><vICMS>1.80</vICMS></ICMS00>",
                    "<PISNT><CST>07</CST></PISNT>", "<COFINSNT><CST>07</CST></COFINSNT>")
                + "<total><ICMSTot><vBC>20.00</vBC><vICMS>2.70</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST>"
                + "<vFCPSTRet>0.00</vFCPSTRet><vProd>30.00</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol>"
                + "<vPIS>0.15</vPIS><vCOFINS>0.68</vCOFINS><vOutro>0.00</vOutro><vNF>30.00</vNF></ICMSTot></total>"
                + "<transp><modFrete>0</modFrete><transporta><CNPJ>99888777000166</CNPJ><xNome>TRANSPORTES TESTE</xNome><IE>222222222222</IE><xEnder>RUA C, 3</xEnder>"
                + "<xMun>SAO PAULO</xMun><UF>SP</UF></transporta><vol><qVol>3</qVol><esp>CAIXA</esp><pesoL>1.500</pesoL><pesoB>1.800</pesoB></vol></transp>"
                + "<cobr><fat><nFat>" + nNF + "</nFat><vOrig>30.00</vOrig><vDesc>0.00</vDesc><vLiq>30.00</vLiq></fat><dup><nDup>001</nDup><dVenc>" + DateTime.Now.AddDays(30).ToString("yyyy-MM-dd")
                + "</dVenc><vDup>15.00</vDup></dup><dup><nDup>002</nDup><dVenc>" + DateTime.Now.AddDays(60).ToString("yyyy-MM-dd") + "</dVenc><vDup>15.00</vDup></dup></cobr>"
                + "<pag><detPag><indPag>1</indPag><tPag>15</tPag><vPag>30.00</vPag></detPag></pag><infAdic><infCpl>PEDIDO " + nNF + "</infCpl></infAdic></infNFe></NFe>"
                + "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>SP_NFE</verAplic><chNFe>" + key + "</chNFe><dhRecbto>" + DateTime.Now.ToString("yyyy-MM-dd")
                + "T08:01:00-03:00</dhRecbto><nProt>135" + nNF.ToString("000000000000") + "</nProt><digVal>q83gkMdWlYbq/LaY8u+7jjMP2oM=</digVal><cStat>100</cStat>"
                + "<xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></nfeProc>";
        }

        /// <summary>Every element and attribute value of a note's infNFe with its path (items by number), in path order.</summary>
        private static string[] Values(XmlElement e, string path = "")
        {
            // Item elements get their nItem appended, as in /infNFe/det2/prod/xProd=PRODUTO 2.
            // Elements with child elements recurse, and leaves give path=text. Ordinal sorting
            // makes the comparison ignore element order.
            path += "/" + e.LocalName + (e.HasAttribute("nItem") ? e.GetAttribute("nItem") : "");
            return e.Attributes.Cast<XmlAttribute>().Select(a => path + "@" + a.Name + "=" + a.Value)
                .Concat(e.ChildNodes.OfType<XmlElement>().Any() ? e.ChildNodes.OfType<XmlElement>().SelectMany(c => Values(c, path)) : new[] { path + "=" + e.InnerText }).OrderBy(v => v, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void TheTxtRemittanceOfTwoImportedNotesIsValidatedAndSentAsABatchOfTwoWithTheirValues()
        {
            // Collects the TXT exports of both notes into a single remittance.
            string txt = "";
            foreach (int n in new[] { 311, 312 })
            {
                File.WriteAllText(program.In("XML/Importa/nota-" + n + ".xml"), FullNote(n));
                // /importa reads the XML from XML/Importa and writes the named TXT to TXT/Importa.
                // It is read and written back with Encoding.Default so both sides use the same
                // encoding.
                Run("/importa", "nota-" + n + ".xml nota-" + n + ".txt");
                txt += File.ReadAllText(program.In("TXT/Importa/nota-" + n + ".txt"), System.Text.Encoding.Default);
            }
            File.WriteAllText(program.In("TXT/Remessa/lote.txt"), txt, System.Text.Encoding.Default);

            Run("/valida", "lote.txt");
            // A clean validation writes exactly this one line.
            Assert.Equal(new[] { "Arquivo validado sem erros" }, File.ReadAllLines(program.In("TXT/Retorno/lote.txt")));

            Run("/envianfe", "lote.txt");
            string[][] sent = Reply("lote.txt");
            Assert.Equal(new[] { "103", "311", "312" }, new[] { sent[0][3], sent[1][2], sent[2][2] });
            // Skip(1) drops the header line, leaving one protocol line per note.
            string[][] prots = Reply(sent[0][6] + "-pro-rec.txt").Skip(1).ToArray();
            Assert.Equal(2, prots.Length);
            foreach (string[] prot in prots)
            {
                Assert.Equal("100", prot[9]);
                var original = new XmlDocument();
                // Field 11 is the note number, so FullNote rebuilds the exact XML imported. Equal
                // Values then mean every infNFe value, Id and key included, came back unchanged
                // after XML to TXT to XML.
                original.LoadXml(FullNote(int.Parse(prot[11])));
                var authorized = new XmlDocument();
                authorized.Load(Today(prot[7] + "_v4.00-procNfe.xml"));
                Assert.Equal(Values((XmlElement)original.GetElementsByTagName("infNFe", NFe)[0]), Values((XmlElement)authorized.GetElementsByTagName("infNFe", NFe)[0]));
            }
        }

        [Fact]
        public void RecepcaoEventoCancelsAnAuthorizedNote()
        {
            Note("cancelar.xml", 304);
            Run("/envianfe", "cancelar.xml");
            string key = Reply("cancelar.xml")[1][1];
            // Field 7 of the first protocol line is the authorization protocol the cancellation
            // must quote.
            string nProt = Reply(Reply("cancelar.xml")[0][6] + "-pro-rec.txt")[1][7];
            // CAN line: emitter CNPJ, key, 1, protocol and justification, ended by CRLF.
            File.WriteAllText(program.In("TXT/Remessa/cancela.txt"), "CAN|" + IntegradorProgram.Cnpj + "|" + key + "|1|" + nProt + "|Cancelamento por erro de digitacao\r\n");

            Run("/recepcaoevento", "cancela.txt");

            string[][] reply = Reply("cancela.txt");
            Assert.Equal("128", reply[0][5]);
            // Field 4 must be 135, field 6 the cancelled key and field 7 event type 110111. Field
            // 13 then names the proccan file.
            Assert.Equal(new[] { "135", key, "110111" }, new[] { reply[1][4], reply[1][6], reply[1][7] });
            Assert.True(File.Exists(Today(reply[1][13] + "_v1.00-proccan.xml")));
        }

        /// <summary>
        /// A note issued in contingency (TipoEmissao / TipoEmissaoNFCe) waits with its batch in
        /// XML\Remessa\contingencia\folder; back in normal emission the switch lists the batch, the user sends it
        /// (Enviar), and answers the two messages (sent; nothing left).
        /// </summary>
        private string[] Contingency(string emission, string model, string folder, string Switch, int nNF)
        {
            // The id names both the input file and the -cont-rec.txt and -cont-pro-rec.txt
            // replies.
            string id = "lote" + nNF;
            // Model 65 switches the NFC-e emission type and any other model the NF-e one. The QR
            // code values are needed for NFC-e.
            program.Configure(c => { if (model == "65") c.TipoEmissaoNFCe = emission; else c.TipoEmissao = emission; c.VersaoQRCode = "2"; c.IdCSC = "1"; c.CSC = "TOKEN-CSC"; });
            try
            {
                if (model == "65")
                    NFCeBatch(id + ".xml", nNF);
                else
                    Note(id + ".xml", nNF, model);
                Run("/nferecepcao", id + ".xml");
            }
            finally
            {
                // Restoring normal emission here lets the send switch run in normal emission, and
                // keeps a failure from leaking into later tests.
                program.Configure(c => { c.TipoEmissao = "1 - Normal"; c.TipoEmissaoNFCe = "1 - Normal"; });
            }
            string key = Reply(id + ".xml")[1][1];
            // Position 34 of the key is the emission type: 2 + 4 + 14 + 2 + 3 + 9 = 34. For "2 -
            // Contingência FS" it must be '2'.
            Assert.Equal(emission.Substring(0, 1), key.Substring(34, 1));
            Assert.True(File.Exists(program.In("XML/Remessa/contingencia/" + folder + "/" + key + "-nfe.xml")));

            // Single needs exactly one pending lot in this contingency folder; its name without
            // -lot.xml is the number the switch lists.
            string lot = Path.GetFileName(Directory.GetFiles(program.In("XML/Remessa/contingencia/" + folder), "*-lot.xml").Single()).Replace("-lot.xml", "");
            if (model == "65")
                EachSigned(program.In("XML/Remessa/contingencia/" + folder + "/" + lot + "-lot.xml"));
            // The callback drives the open windows. It clicks Enviar at offset 20,10, confirms the
            // two messages and clicks the last Sair window xdotool finds.
            Run(Switch, id, p =>
            {
                // The batch is listed (its number shown) before Enviar is pressed.
                Assert.NotNull(IntegradorProgram.WaitWindow("^" + lot + "$"));
                IntegradorProgram.Click(IntegradorProgram.WaitWindow("^Enviar$"), 20, 10);
                Assert.True(IntegradorProgram.Answer("^Lotes enviados$"));
                Assert.True(IntegradorProgram.Answer("existem lotes"));
                IntegradorProgram.Click(IntegradorProgram.XDoTool("search --name ^Sair$").Trim().Split('\n').Last());
            });

            string[] sent = Reply(id + "-cont-rec.txt")[0];
            // Field 9 of the contingency send reply names the note as "NFe" plus its key.
            Assert.Equal(new[] { "103", "NFe" + key }, new[] { sent[3], sent[9] });
            string[] prot = Reply(id + "-cont-pro-rec.txt")[1];
            Assert.Equal("100", prot[9]);
            Authorized(Today(prot[7] + "_v4.00-procNfe.xml"), key);
            return prot;
        }

        [Fact]
        public void EnviaContingenciaSendsTheNotesIssuedOffline()
        {
            // Each contingency test uses its own note number and folder, which keeps the Single
            // lookups in Contingency unambiguous.
            Contingency("2 - Contingência FS", "55", "nfe", "/enviacontingencia", 305);
        }

        [Fact]
        public void EnviaContingenciaNFCeSendsTheNFCeIssuedOffline()
        {
            Contingency("9 - Contingência offline NFC-e", "65", "nfce", "/enviacontingencianfce", 306);
        }

        [Fact]
        public void EnviaDPECSendsTheNotesWhoseEPECWasRegistered()
        {
            Contingency("4 - Contingência EPEC", "55", "epec", "/enviadpec", 307);

            // The EPEC reply file is named "epec-" plus the input file. Batch status 128, then
            // event status 136 and event type 110140.
            string[][] epec = Reply("epec-lote307.xml");
            Assert.Equal("128", epec[0][5]);
            Assert.Equal(new[] { "136", "110140" }, new[] { epec[1][4], epec[1][7] });
        }

        [Fact]
        public void EPECThatCannotReachTheServiceWritesStatus999()
        {
            // Connect finds no service at its address: the EPEC event gets no reply.
            string connectConfig = program.In("Connect/Connect.exe.config");
            // The original text is kept so the finally block can write it back unchanged.
            string saved = File.ReadAllText(connectConfig);
            program.Configure(c => { c.TipoEmissao = "4 - Contingência EPEC"; });
            try
            {
                Note("epecfalha.xml", 311);
                // Only the service address is replaced, with a local port where the test expects
                // nothing to answer.
                File.WriteAllText(connectConfig, saved.Replace(program.Sefaz.Endereco, "http://127.0.0.1:9"));
                Run("/nferecepcao", "epecfalha.xml");
            }
            finally
            {
                File.WriteAllText(connectConfig, saved);
                program.Configure(c => { c.TipoEmissao = "1 - Normal"; });
            }
            // Single requires the job to write exactly one line.
            string[] line = Reply("epecfalha.xml").Single();
            Assert.Equal("999", line[3]);
            Assert.Contains("EPEC", line[4]);
        }

        [Theory]
        [InlineData("naoexiste.xml", false, "encontrado")]
        [InlineData("sempag.xml", true, "Erro: ")]
        [InlineData("desconhecido.txt", true, "Linha 3, registro QQ: ")]
        public void NFeRecepcaoWritesTheFailureAsStatus999(string file, bool write, string reason)
        {
            // The .txt case writes a remittance whose third line has the unknown record QQ. The
            // XML case writes a note without pag. naoexiste.xml is never written, so the job
            // reports it was not found.
            if (write && file.EndsWith(".txt"))
            {
                File.WriteAllText(program.In("TXT/Remessa/" + file), "NOTA FISCAL|1|\r\nA|4.00||\r\nQQ|1|\r\n");
            }
            else if (write)
            {
                Note(file, 308, withPag: false);
            }

            Run("/nferecepcao", file);

            string[] line = Reply(file).Single();
            Assert.Equal("999", line[3]);
            Assert.Contains(reason, line[4]);
        }

        [Fact]
        public void NFeRecepcaoInProductionStopsAtTheLicenceRefusal()
        {
            // Production with both models enabled; only Ambiente is set back afterwards.
            program.Configure(c => { c.Ambiente = "1 - Produção"; c.HabilitaNFe = c.HabilitaNFCe = true; });
            try
            {
                Note("producao.xml", 310);
                Run("/nferecepcao", "producao.xml");
            }
            finally
            {
                program.Configure(c => c.Ambiente = "2 - Homologação");
            }

            Assert.Equal("999", Reply("producao.xml")[0][3]);
            // The refusal text is checked in the raw file, whatever field it lands in.
            Assert.Contains("Avalia", File.ReadAllText(program.In("TXT/Retorno/producao.xml")));
            // No lot under XML/Remessa may contain note 310, so the job stopped before batching.
            Assert.Empty(Directory.GetFiles(program.In("XML/Remessa"), "*-lot.xml", SearchOption.AllDirectories).Where(f => File.ReadAllText(f).Contains("<nNF>310<")));
        }

        [Fact]
        public void ANoteOfAnInvalidEmitterIsRejectedByTheService()
        {
            // The emitter CNPJ differs from the default one, and the service is expected to refuse
            // it with 207.
            Note("rejeitada.xml", 309, cnpj: "12345678000100");

            Run("/envianfe", "rejeitada.xml");

            string[] sent = Reply("rejeitada.xml")[0];
            string[] prot = Reply(sent[6] + "-pro-rec.txt")[1];
            // A refused note gets no protocol, so field 7 must be blank.
            Assert.Equal(new[] { "207", "Rejeicao: CNPJ do emitente invalido", "" }, new[] { prot[9], prot[10], prot[7].Trim() });
            // No procNfe of today may contain the refused key from field 5.
            Assert.DoesNotContain(Directory.GetFiles(Path.GetDirectoryName(Today("x")), "*-procNfe.xml"), f => File.ReadAllText(f).Contains(prot[5]));
        }
    }
}
