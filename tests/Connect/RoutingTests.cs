/*
 * Calls Connect's jobs in-process rather than through Connect.exe, so routing to each web service
 * can be checked for many states, models, environments and emission types. Envia sets the static
 * Program.Config and Program.Modelo before each Enviar, and the constructor sets
 * Program.Certificado. The endpoint override is a static setting too, so each test sets
 * EnderecoSefaz itself.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Connect;
using Xunit;
using static Tests.Connect.ConnectFixture;

namespace Tests.Connect
{
    /// <summary>Which service a call goes to, and the reply written when the service fails.</summary>
    public class RoutingTests : IClassFixture<ConnectFixture>
    {
        readonly ConnectFixture f;

        public RoutingTests(ConnectFixture f)
        {
            this.f = f;
            Program.Certificado = new X509Certificate2(f.Certificado, "1234");
        }

        /// <summary>
        /// Config carries only UF, environment and the return folder; the reply is loaded from the
        /// file Enviar wrote, whatever Enviar returned.
        /// </summary>
        bool Envia(ClassBase job, string uf, string modelo, string ambiente, string tipoEmissao, string pedido, out XmlElement resposta)
        {
            Program.Config = new ClassConfig { UF = uf, Ambiente = ambiente, PastaXMLRetorno = Path.Combine(f.Pasta, "XML", "Retorno") };
            Program.Modelo = modelo;
            string remessa = Path.Combine(f.Pasta, "rota-ped.xml"), retorno = Path.Combine(f.Pasta, "rota-ret.xml");
            File.WriteAllText(remessa, pedido);
            bool ok = job.Enviar(tipoEmissao, remessa, retorno);
            XmlDocument doc = new XmlDocument();
            doc.Load(retorno);
            resposta = doc.DocumentElement;
            return ok;
        }

        /// <summary>
        /// The expected service is a settings key. For example, MG with model 55 in environment 2
        /// goes to SVCAN for emission type 6 and to SVRS for type 7, while BA's NFC-e goes to SVRS.
        /// </summary>
        [Theory]
        [InlineData("35 - SP", "55", "1", "1", "SPPROStatusServico_NFeStatusServico4")]
        [InlineData("35 - SP", "65", "2", "1", "SPHOMNFCEStatusServico_NFeStatusServico4")]
        [InlineData("29 - BA", "65", "1", "1", "SVRSPRONFCEStatusServico_NFeStatusServico4")]
        [InlineData("26 - PE", "55", "2", "1", "PEHOMStatusServico_NFeStatusServico4")]
        [InlineData("21 - MA", "55", "2", "1", "SVANHOMStatusServico_NFeStatusServico4")]
        [InlineData("33 - RJ", "55", "1", "1", "SVRSPROStatusServico_NfeStatusServico4")]
        [InlineData("31 - MG", "55", "2", "6", "SVCANHOMStatusServico_NFeStatusServico4")]
        [InlineData("31 - MG", "55", "2", "7", "SVRSHOMStatusServico_NfeStatusServico4")]
        public void RotaPorUFModeloAmbienteEContingencia(string uf, string modelo, string ambiente, string tipoEmissao, string servico)
        {
            global::Connect.Properties.Settings.Default["EnderecoSefaz"] = f.Sefaz.Endereco;
            XmlElement r;
            Assert.True(Envia(new ClassStatusServico(), uf, modelo, ambiente, tipoEmissao,
                "<consStatServ versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>" + ambiente + "</tpAmb><cUF>" + uf.Substring(0, 2) + "</cUF><xServ>STATUS</xServ></consStatServ>", out r));
            Assert.Equal("107", Campo(r, "cStat"));
            // The call reaches the local server, yet that server must report the host and path
            // stored under "Connect_" plus the service name, so the address choice is checked
            // without reaching the real host.
            Uri real = new Uri((string)global::Connect.Properties.Settings.Default["Connect_" + servico]);
            Assert.Equal(real.Host + real.AbsolutePath, f.Sefaz.UltimoServico);
        }

        [Theory]
        [InlineData("status", "retConsStatServ")]
        [InlineData("recepcao", "retEnviNFe")]
        public void ServicoForaDoArGeraRetornoErro(string job, string raiz)
        {
            // Nothing listens on port 1.
            global::Connect.Properties.Settings.Default["EnderecoSefaz"] = "http://127.0.0.1:1";
            XmlElement r;
            // The same consStatServ request serves both jobs. When the call fails, Enviar still
            // returns true and writes a reply whose root matches the job, with cStat 404, the cUF
            // from the configured UF and dhRecbto carrying a UTC offset.
            Assert.True(Envia(job == "status" ? (ClassBase)new ClassStatusServico() : new ClassRecepcao(), "35 - SP", "55", "2", "1",
                "<consStatServ versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>2</tpAmb></consStatServ>", out r));
            Assert.Equal(raiz, r.LocalName);
            Assert.Equal("404", Campo(r, "cStat"));
            Assert.Equal("35", Campo(r, "cUF"));
            Assert.NotEqual("", Campo(r, "xMotivo"));
            Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d[+-]\d\d:\d\d$", Campo(r, "dhRecbto"));
        }
    }
}
