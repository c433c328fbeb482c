/*
 * Runs the program's SAT switches in the shared program folder and checks what they write to
 * SAT/TXTRetorno and SAT/XMLRetorno, to NeoSAT.dat and to a printer folder. xUnit builds a new
 * instance for each test, so the constructor sets the SAT settings again before every test. The
 * tests share the IntegradorProgram fixture and its Integrador.cfg, so a test that changes a
 * setting puts it back. Sale makes an earlier sale by calling the sale routine in this process,
 * for the test that cancels it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>The SAT jobs started as the ERP starts them, against the NeoSAT.dll stand-in in the program folder.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorSatTests : IClassFixture<IntegradorProgram>
    {
        /// <summary>
        /// Written to CodigoAtivacaoSAT and passed to the sale routine by Sale; the status test
        /// shows that another code is refused.
        /// </summary>
        private const string Ativacao = "12345678";
        private readonly IntegradorProgram program;

        public IntegradorSatTests(IntegradorProgram program)
        {
            this.program = program;
            File.WriteAllText(program.In("NeoSAT.dll"), "biblioteca do fabricante");
            program.Configure(c =>
            {
                c.DLLFabricanteSAT = program.In("NeoSAT.dll");
                c.CodigoAtivacaoSAT = Ativacao;
                c.CNPJSoftwareHouseSAT = "16716114000172";
                c.SignACSAT = "SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT";
                c.HabilitaSAT = true;
                c.ImprimirDiretoCFe = true;
            });
        }

        /// <summary>
        /// The fields of a reply file's first line, split on '|'; field 1 holds the code that the
        /// tests compare. A missing file or an empty file throws, which fails the test.
        /// </summary>
        private string[] Reply(string file)
        {
            return File.ReadAllLines(program.In("SAT/TXTRetorno/" + file))[0].Split('|');
        }

        /// <summary>A sale the device made before (as the sale job does after the licence check), stored where the job stores it.</summary>
        internal static XmlDocument Sale(string deviceFolder, string storeFolder)
        {
            // Set for this whole process only around the call and cleared in finally, so program
            // runs started later don't inherit it.
            Environment.SetEnvironmentVariable("NEOSAT_DIR", deviceFolder);
            try
            {
                // Field 1 must be 06000, and field 6 carries the CF-e as Base64 of UTF-8 XML.
                string[] reply = untSATEnviarDadosVenda.Units.untSATEnviarDadosVenda.EnviarDadosVenda(Ativacao, SaleXml).Split('|');
                Assert.Equal("06000", reply[1]);
                var cfe = new XmlDocument();
                cfe.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(reply[6])));
                // Saved as <store>/yyyy/MM/dd/<Id>.xml for today, where Id is the infCFe Id
                // attribute; the cancel test finds its -canc.xml in the same tree with a recursive
                // search.
                string folder = Path.Combine(storeFolder, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"));
                Directory.CreateDirectory(folder);
                cfe.Save(Path.Combine(folder, cfe.DocumentElement["infCFe"].GetAttribute("Id") + ".xml"));
                return cfe;
            }
            finally
            {
                Environment.SetEnvironmentVariable("NEOSAT_DIR", null);
            }
        }

        /// <summary>
        /// Item 1 is 2 × 8.50 = 17.00, which is the vBC of its PIS and COFINS. Item 2 is 4.99 −
        /// 0.50 = 4.49, so the two come to 21.49, the value that the cancel reply is expected to
        /// carry in field 9. The payments add up to 10.00 + 15.00 = 25.00, and the 12741 values add
        /// up to 1.20 + 0.60 = 1.80.
        /// </summary>
        internal const string SaleXml =
            "<CFe><infCFe versaoDadosEnt=\"0.07\"><ide><CNPJ>16716114000172</CNPJ><signAC>SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT</signAC>" +
            "<numeroCaixa>001</numeroCaixa></ide><emit><CNPJ>" + IntegradorProgram.Cnpj + "</CNPJ><IE>149626224113</IE><IM>123123</IM>" +
            "<cRegTribISSQN>3</cRegTribISSQN><indRatISSQN>N</indRatISSQN></emit><dest><CPF>12345678909</CPF><xNome>CONSUMIDOR TESTE</xNome></dest>" +
            "<det nItem=\"1\"><prod><cProd>001</cProd><xProd>CAFE TORRADO 500G</xProd><CFOP>5102</CFOP><uCom>UN</uCom><qCom>2.0000</qCom>" +
            "<vUnCom>8.50</vUnCom><indRegra>A</indRegra></prod><imposto><vItem12741>1.20</vItem12741><ICMS><ICMS00><Orig>0</Orig><CST>00</CST>" +
            "<pICMS>18.00</pICMS></ICMS00></ICMS><PIS><PISAliq><CST>01</CST><vBC>17.00</vBC><pPIS>0.0165</pPIS></PISAliq></PIS><COFINS><COFINSAliq>" +
            "<CST>01</CST><vBC>17.00</vBC><pCOFINS>0.0760</pCOFINS></COFINSAliq></COFINS></imposto></det>" +
            "<det nItem=\"2\"><prod><cProd>002</cProd><xProd>ACUCAR REFINADO 1KG</xProd><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom>" +
            "<vUnCom>4.99</vUnCom><indRegra>A</indRegra><vDesc>0.50</vDesc></prod><imposto><vItem12741>0.60</vItem12741><ICMS><ICMS40><Orig>0</Orig>" +
            "<CST>40</CST></ICMS40></ICMS><PIS><PISNT><CST>04</CST></PISNT></PIS><COFINS><COFINSNT><CST>04</CST></COFINSNT></COFINS></imposto></det>" +
            "<total><vCFeLei12741>1.80</vCFeLei12741></total><pgto><MP><cMP>01</cMP><vMP>10.00</vMP></MP><MP><cMP>03</cMP><vMP>15.00</vMP></MP></pgto>" +
            "<infAdic><infCpl>VOLTE SEMPRE</infCpl></infAdic></infCFe></CFe>";

        [Fact]
        public void ConsultaEStatusGravamARespostaDoSAT()
        {
            var result = program.Run("/satconsultarsat", "", 60);
            // The program's output is the assertion message, so a timeout shows what the program
            // printed.
            Assert.False(result.TimedOut, result.Output);
            string[] reply = Reply("ConsultarSAT.txt");
            Assert.Equal(new[] { "08000", "SAT em operação" }, reply.Skip(1).Take(2));

            result = program.Run("/satconsultarstatusoperacional", "", 60);
            Assert.False(result.TimedOut, result.Output);
            reply = Reply("ConsultarStatusOperacional.txt");
            Assert.Equal("10000", reply[1]);
            Assert.Equal("900004019", reply[5]);
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), reply[17]);

            // Another activation code than the device's: the device refuses and the form writes the refusal as it came.
            program.Configure(c => c.CodigoAtivacaoSAT = "87654321");
            try
            {
                program.Run("/satconsultarstatusoperacional", "", 60);
                // The result of this run isn't checked; the file last held 10000, so reading 10001
                // also proves that this run rewrote it.
                Assert.Equal(new[] { "10001", "Código de ativação inválido" }, Reply("ConsultarStatusOperacional.txt").Skip(1).Take(2));
            }
            finally
            {
                program.Configure(c => c.CodigoAtivacaoSAT = Ativacao);
            }
        }

        [Fact]
        public void VendaParaNaVerificacaoDaLicenca()
        {
            // A sale in the program's TXT layout, one record per line; the reply is written under
            // the same file name in SAT/TXTRetorno.
            File.WriteAllLines(program.In("SAT/TXTRemessa/venda.txt"), new[]
            {
                "CFe|1|", "B|001|", "C|" + IntegradorProgram.Cnpj + "|149626224113|123123|3|N|", "H|1|",
                "I|001||CAFE TORRADO 500G||||UN|2.0000|8.50|A|||", "W|1.20|", "WA|", "WA02|01|20.00||"
            });
            // Comparing the content, with null for no file, holds whether or not an earlier sale
            // left the file.
            Func<string> device = () => File.Exists(program.In("NeoSAT.dat")) ? File.ReadAllText(program.In("NeoSAT.dat")) : null;
            string before = device();
            var result = program.Run("/satenviardadosvenda", "venda.txt", 90);
            Assert.False(result.TimedOut, result.Output);
            Assert.Equal(0, result.ExitCode);
            string[] reply = Reply("venda.txt");
            // The refusal comes as all-nines codes in the first three fields, while the run still
            // exits with 0.
            Assert.Equal(new[] { "999999", "99999", "9999" }, reply.Take(3));
            Assert.StartsWith("EMISSÃO CFe: Esta é uma versão de Avaliação.", reply[3]);
            // Nothing reached the device and no CF-e was made.
            Assert.Equal(before, device());
            Assert.Empty(Directory.GetFiles(program.In("SAT/XMLRemessa"), "venda.txt.xml", SearchOption.AllDirectories));
        }

        [Fact]
        public void CancelaAUltimaVendaEImprimeOCupomDeCancelamento()
        {
            XmlDocument sale = Sale(program.Folder, program.In("SAT/XMLRetorno"));
            string id = sale.DocumentElement["infCFe"].GetAttribute("Id");
            string printer = program.In("impressora");
            // Each program run inherits this variable, because the started process takes its
            // environment from this one.
            Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", printer);
            try
            {
                // Not the last sale: the device refuses, nothing is stored or printed.
                string other = "CFe" + new string('1', 44);
                // CFe followed by 44 ones is not the sale just made, so the device refuses it with
                // 07002.
                var result = program.Run("/satcancelarultimavenda", other + " 1", 90);
                Assert.False(result.TimedOut, result.Output);
                Assert.Equal("07002", Reply(other + "-canc.txt")[1]);
                Assert.False(Directory.Exists(printer));

                result = program.Run("/satcancelarultimavenda", id + " 1", 120);
                Assert.False(result.TimedOut, result.Output);
                string[] reply = Reply(id + "-canc.txt");
                Assert.Equal("07000", reply[1]);
                Assert.Equal("21.49", reply[9]);
                // Single fails when there is no match and when there is more than one.
                string canc = Directory.GetFiles(program.In("SAT/XMLRetorno"), id + "-canc.xml", SearchOption.AllDirectories).Single();
                var doc = new XmlDocument();
                doc.Load(canc);
                Assert.Equal(id, doc.DocumentElement["infCFe"].GetAttribute("chCanc"));
                Assert.Equal("001", doc.DocumentElement["infCFe"]["ide"]["numeroCaixa"].InnerText);
                Assert.NotEmpty(Directory.GetFiles(printer, "*.png"));

                // The device cancels a sale once.
                program.Run("/satcancelarultimavenda", id + " 1", 90);
                Assert.Equal("07002", Reply(id + "-canc.txt")[1]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TALDARA_PRINTER_DIR", null);
            }
        }
    }
}
