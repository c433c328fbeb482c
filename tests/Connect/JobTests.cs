/*
 * Runs Connect.exe end to end for each job it accepts, through the fixture. Servico writes the
 * request under XML/Remessa, runs the program and loads the reply it wrote under XML/Retorno.
 * Meanwhile the fixture's local SEFAZ server answers and records in UltimoServico which host and
 * path were called. Keys come from Chave, so their state, model and number are set per test, and
 * NFeDoc and Evento wrap a key in the smallest documents the jobs take. Some tests rewrite
 * Integrador.cfg with email settings, so the constructor writes the default file again before each
 * test.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using MimeKit;
using Org.BouncyCastle.Asn1.X509;
using Xunit;
using static Tests.Connect.ConnectFixture;

namespace Tests.Connect
{
    /// <summary>Each job run from the command line untConnect builds, against the stand-in SEFAZ.</summary>
    public class JobTests : IClassFixture<ConnectFixture>
    {
        readonly ConnectFixture f;

        /// <summary>
        /// xUnit builds a new instance of this class for each test but shares one fixture across
        /// them, so this rewrite undoes the SMTP or sender settings an earlier test left in
        /// Integrador.cfg.
        /// </summary>
        public JobTests(ConnectFixture f)
        {
            this.f = f;
            f.EscreveConfig("35 - SP", "2 - Homologação");
        }

        /// <summary>
        /// The model is read back from the key: two digits of state, four of year and month and
        /// fourteen of CNPJ come first, so Substring(20, 2) gives "55" for Chave("55", 20).
        /// </summary>
        static string NFeDoc(string chave)
        {
            return "<NFe xmlns=\"" + NFe + "\"><infNFe versao=\"4.00\" Id=\"NFe" + chave + "\"><ide><cUF>35</cUF><tpAmb>2</tpAmb><mod>" + chave.Substring(20, 2) + "</mod></ide></infNFe></NFe>";
        }

        /// <summary>
        /// The event Id is "ID", the event type, the 44-digit key and "01", matching nSeqEvento 1;
        /// idLote, the date and the description are fixed values.
        /// </summary>
        static string Evento(string chave, string tpEvento, string cOrgao)
        {
            return "<envEvento versao=\"1.00\" xmlns=\"" + NFe + "\"><idLote>7</idLote><evento versao=\"1.00\"><infEvento Id=\"ID" + tpEvento + chave + "01\"><cOrgao>" + cOrgao +
                "</cOrgao><tpAmb>2</tpAmb><CNPJ>11222333000181</CNPJ><chNFe>" + chave + "</chNFe><dhEvento>2024-05-10T10:00:00-03:00</dhEvento><tpEvento>" + tpEvento +
                "</tpEvento><nSeqEvento>1</nSeqEvento><verEvento>1.00</verEvento><detEvento versao=\"1.00\"><descEvento>Evento</descEvento></detEvento></infEvento></evento></envEvento>";
        }

        [Fact]
        public void StatusServico()
        {
            // Besides the status, this checks that SP with environment 2, from the default
            // Integrador.cfg, sends the call to the SP homologation host and path.
            XmlElement r = f.Servico("55", "nfestatusservico", "1", "<consStatServ versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>2</tpAmb><cUF>35</cUF><xServ>STATUS</xServ></consStatServ>");
            Assert.Equal("retConsStatServ", r.LocalName);
            Assert.Equal("107", Campo(r, "cStat"));
            Assert.Equal("homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", f.Sefaz.UltimoServico);
        }

        [Fact]
        public void EnviaLoteEBuscaResultado()
        {
            string chave = Chave("55", 20);
            // With indSinc 0 the reply carries nRec, which the second call sends back to fetch the
            // result; that result's infProt must name the same key.
            XmlElement r = f.Servico("55", "nferecepcao", "1", "<enviNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><idLote>1</idLote><indSinc>0</indSinc>" + NFeDoc(chave) + "</enviNFe>");
            Assert.Equal("103", Campo(r, "cStat"));
            string nRec = Campo(r, "nRec");

            r = f.Servico("55", "nferetrecepcao", "1", "<consReciNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>2</tpAmb><nRec>" + nRec + "</nRec></consReciNFe>");
            Assert.Equal("retConsReciNFe", r.LocalName);
            Assert.Equal("104", Campo(r, "cStat"));
            Assert.Equal(chave, Campo(r, "chNFe"));
            Assert.Equal("100", ((XmlElement)r.GetElementsByTagName("infProt", NFe)[0])["cStat"].InnerText);
        }

        [Fact]
        public void ConsultaPelaChave()
        {
            // The key's state (43, RS) picks the service, not the configured one (SP); a key never authorized is not found (217).
            string chave = Chave("55", 21, "43");
            XmlElement r = f.Servico("55", "nfeconsulta", "1", "<consSitNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>2</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + chave + "</chNFe></consSitNFe>");
            Assert.Equal("217", Campo(r, "cStat"));
            Assert.StartsWith("nfe-homologacao.sefazrs.rs.gov.br/", f.Sefaz.UltimoServico);
        }

        [Fact]
        public void InutilizaFaixa()
        {
            // The Id is written out rather than built with Chave; the test checks that the reply
            // echoes the last number of the range 10 to 12.
            XmlElement r = f.Servico("55", "nfeinutilizacao", "1", "<inutNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><infInut Id=\"ID35241122233300018155001000000010000000012\"><tpAmb>2</tpAmb><xServ>INUTILIZAR</xServ><cUF>35</cUF><ano>24</ano>" +
                "<CNPJ>11222333000181</CNPJ><mod>55</mod><serie>1</serie><nNFIni>10</nNFIni><nNFFin>12</nNFFin><xJust>Falha de sistema na numeracao</xJust></infInut></inutNFe>");
            Assert.Equal("102", Campo(r, "cStat"));
            Assert.Equal("12", Campo(r, "nNFFin"));
        }

        /// <summary>
        /// Each row pairs an event function and the cOrgao in the request with the host the call
        /// must reach; the key is always for state 35, so here the function picks the service.
        /// </summary>
        [Theory]
        [InlineData("recepcaoevento", "110111", "35", "homologacao.nfe.fazenda.sp.gov.br/")]
        [InlineData("recepcaoeventoan", "210200", "91", "hom1.nfe.fazenda.gov.br/")]
        [InlineData("recepcaoeventors", "110110", "35", "nfe-homologacao.svrs.rs.gov.br/")]
        public void EnviaEvento(string funcao, string tpEvento, string cOrgao, string servico)
        {
            XmlElement r = f.Servico("55", funcao, "1", Evento(Chave("55", 30), tpEvento, cOrgao));
            Assert.Equal("128", Campo(r, "cStat"));
            Assert.Equal("135", ((XmlElement)r.GetElementsByTagName("retEvento", NFe)[0]).GetElementsByTagName("cStat", NFe)[0].InnerText);
            Assert.StartsWith(servico, f.Sefaz.UltimoServico);
        }

        [Fact]
        public void ConsultaCadastro()
        {
            // The reply's infCad must echo the CNPJ sent in infCons.
            XmlElement r = f.Servico("55", "cadconsultacadastro", "1", "<ConsCad versao=\"2.00\" xmlns=\"" + NFe + "\"><infCons><xServ>CONS-CAD</xServ><UF>SP</UF><CNPJ>11222333000181</CNPJ></infCons></ConsCad>");
            Assert.Equal("111", Campo(r, "cStat"));
            Assert.Equal("11222333000181", Campo((XmlElement)r.GetElementsByTagName("infCad", NFe)[0], "CNPJ"));
        }

        [Fact]
        public void DistribuicaoDFe()
        {
            string chave = Chave("55", 40);
            // Asks by key and expects exactly one docZip element in the reply.
            XmlElement r = f.Servico("55", "nfedistribuicaodfe", "1", "<distDFeInt versao=\"1.01\" xmlns=\"" + NFe + "\"><tpAmb>2</tpAmb><cUFAutor>35</cUFAutor><CNPJ>11222333000181</CNPJ><consChNFe><chNFe>" + chave + "</chNFe></consChNFe></distDFeInt>");
            Assert.Equal("138", Campo(r, "cStat"));
            Assert.Single(r.GetElementsByTagName("docZip", NFe));
        }

        [Fact]
        public void RecuperaAutorizacaoECancelamento()
        {
            // The recover job needs three things. The NF-e is saved under XML/Remessa in a
            // year/month/day folder for the event's date. It is then sent with indSinc 1, so the
            // reply holds nProt directly. Finally it gets event 110111, whose result ends up in
            // the -proccan.xml file.
            string chave = Chave("55", 50);
            string dia = Path.Combine(f.Pasta, "XML", "Remessa", "2024", "05", "10");
            Directory.CreateDirectory(dia);
            File.WriteAllText(Path.Combine(dia, chave + "-nfe.xml"), NFeDoc(chave));
            string nProt = Campo(f.Servico("55", "nferecepcao", "1", "<enviNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><idLote>1</idLote><indSinc>1</indSinc>" + NFeDoc(chave) + "</enviNFe>"), "nProt");
            f.Servico("55", "recepcaoevento", "1", Evento(chave, "110111", "35"));
            // The list holds one key per line; the job answers by rewriting the same file with the
            // paths of the files it produced.
            string lista = Path.Combine(f.Pasta, "TXT", "Remessa", "recover.txt");
            File.WriteAllLines(lista, new[] { chave });

            Assert.Equal(0, f.Executa("recover \"" + lista + "\""));

            // Two lines for one key: first the nfeProc file, named after nProt and layout 4.00 and
            // holding the NF-e with its protNFe, then the event file.
            string[] arquivos = File.ReadAllLines(lista);
            Assert.Equal(2, arquivos.Length);
            Assert.EndsWith("-procNfe.xml", arquivos[0]);
            XmlDocument proc = new XmlDocument();
            proc.Load(arquivos[0]);
            Assert.Equal("nfeProc", proc.DocumentElement.LocalName);
            Assert.Equal("NFe" + chave, ((XmlElement)proc.GetElementsByTagName("infNFe", NFe)[0]).GetAttribute("Id"));
            Assert.Equal(chave, Campo((XmlElement)proc.GetElementsByTagName("protNFe", NFe)[0], "chNFe"));
            Assert.EndsWith(nProt + "_v4.00-procNfe.xml", arquivos[0]);
            Assert.EndsWith("-proccan.xml", arquivos[1]);
            proc.Load(arquivos[1]);
            Assert.Equal("110111", Campo(proc.DocumentElement, "tpEvento"));
        }

        [Fact]
        public void EnviaEmailComAnexo()
        {
            // The SMTP server asks for STARTTLS with a certificate for localhost that the user's
            // Mono store trusts.
            string pfx = Path.Combine(f.Pasta, "smtp.pfx");
            // KeyCertSign lets this self-signed server certificate be trusted as its own root once
            // Confia adds it to the Mono store that Connect.exe reads through XDG_CONFIG_HOME.
            CriaCertificado(pfx, "1234", "CN=localhost", KeyUsage.DigitalSignature | KeyUsage.KeyCertSign);
            X509Certificate2 certificado = new X509Certificate2(pfx, "1234");
            f.Confia(certificado);
            using (SmtpOuvinte smtp = new SmtpOuvinte(certificado))
            {
                // UsarSSL is false, yet SmtpOuvinte offers AUTH only after STARTTLS, so a recorded
                // login shows the connection was upgraded. SenhaSMTP is given in plain form here
                // and EscreveConfig encrypts it, so Connect.exe must decrypt it to log in.
                f.EscreveConfig("35 - SP", "2 - Homologação", c =>
                {
                    c.ServidorSMTP = "localhost";
                    c.PortaSMTP = smtp.Porta;
                    c.UsarSSL = false;
                    c.UsuarioSMTP = "nfe@empresa.example";
                    c.SenhaSMTP = "segredo";
                    c.EmailRemetente = "nfe@empresa.example";
                    c.NomeRemetente = "Empresa Teste";
                });
                string anexo = Path.Combine(f.Pasta, "XML", "Retorno", Chave("55", 60) + "-procNfe.xml");
                File.WriteAllText(anexo, NFeDoc(Chave("55", 60)));
                // As untRotinas writes it: recipients, subject, body on one line, attachments.
                string parametros = Path.Combine(f.Pasta, "TXT", "Remessa", "140509042");
                File.WriteAllLines(parametros, new[] { "cliente@exemplo.example", "NF-e 60", "<b>Nota fiscal</b>[LF]Obrigado", anexo });

                Assert.Equal(0, f.Executa("email \"" + parametros + "\""));

                // PLAIN sends an empty authorization identity, then user and password, each after
                // a NUL; the password must equal the plain value given before encryption.
                Assert.Equal("\0nfe@empresa.example\0segredo", smtp.Login);
                MimeMessage msg = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(smtp.Mensagem)));
                Assert.Equal("cliente@exemplo.example", msg.To.Mailboxes.Single().Address);
                Assert.Equal("NF-e 60", msg.Subject);
                // The attachment must keep the file's name and, once its transfer encoding is
                // decoded, the exact bytes on disk.
                MimePart parte = (MimePart)msg.Attachments.Single();
                Assert.Equal(Path.GetFileName(anexo), parte.FileName);
                MemoryStream conteudo = new MemoryStream();
                parte.Content.DecodeTo(conteudo);
                Assert.Equal(File.ReadAllBytes(anexo), conteudo.ToArray());
            }
        }

        [Fact]
        public void EntraComGoogle()
        {
            f.EscreveConfig("35 - SP", "2 - Homologação", c =>
            {
                c.EmailRemetente = "empresa.teste@gmail.com";
                c.NomeRemetente = "Empresa Teste";
            });
            string gmail = Path.Combine(f.Pasta, "TXT", "Retorno", "gmail.txt");

            Assert.Equal(0, f.Executa("googleauth void"));

            // The job writes the configured sender address and name back as the two lines of
            // TXT/Retorno/gmail.txt.
            Assert.Equal(new[] { "empresa.teste@gmail.com", "Empresa Teste" }, File.ReadAllLines(gmail));
        }
    }
}
