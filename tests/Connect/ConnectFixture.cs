using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Xml.Serialization;
using Connect;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Tests.Connect
{
    /// <summary>
    /// The folder the Integrador program runs in (Integrador.cfg, Connect\Connect.exe, XML and TXT
    /// folders), a test certificate, and the stand-in SEFAZ server that Connect.exe.config points at.
    /// </summary>
    public sealed class ConnectFixture : IDisposable
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), "connect-" + Guid.NewGuid().ToString("N"), "Integrador");
        public readonly SefazStub.Servidor Sefaz = new SefazStub.Servidor(PortaLivre());
        public readonly string Certificado;

        public ConnectFixture()
        {
            string connect = Path.Combine(Pasta, "Connect");
            Directory.CreateDirectory(connect);
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (f.EndsWith(".dll") || f.EndsWith("Connect.exe"))
                    File.Copy(f, Path.Combine(connect, Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(connect, "Connect.exe.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Connect.exe.config"))
                .Replace("<value></value>", "<value>" + Sefaz.Endereco + "</value>"));
            foreach (string d in new[] { "XML/Remessa", "XML/Retorno", "TXT/Remessa", "TXT/Retorno" })
                Directory.CreateDirectory(Path.Combine(Pasta, d));
            Certificado = Path.Combine(Pasta, "certificado.pfx");
            CriaCertificado(Certificado, "1234");
            EscreveConfig("35 - SP", "2 - Homologação");
        }

        public void Dispose()
        {
            Sefaz.Dispose();
            Directory.Delete(Path.GetDirectoryName(Pasta), true);
        }

        static int PortaLivre()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        // Self-signed certificate in a password-protected PKCS#12 file, as the certificate
        // authorities hand them out (by default the company's signing certificate; a server
        // certificate trusted as its own root also signs certificates).
        public static void CriaCertificado(string arquivo, string senha, string sujeito = "CN=EMPRESA TESTE LTDA:11222333000181", int usos = KeyUsage.DigitalSignature)
        {
            RsaKeyPairGenerator gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair chaves = gen.GenerateKeyPair();
            X509V3CertificateGenerator cg = new X509V3CertificateGenerator();
            X509Name nome = new X509Name(sujeito);
            cg.SetSerialNumber(BigInteger.One);
            cg.SetIssuerDN(nome);
            cg.SetSubjectDN(nome);
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(chaves.Public);
            cg.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(usos));
            Org.BouncyCastle.X509.X509Certificate cert = cg.Generate(new Asn1SignatureFactory("SHA256WITHRSA", chaves.Private));
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("teste", new AsymmetricKeyEntry(chaves.Private), new[] { new X509CertificateEntry(cert) });
            using (FileStream fs = File.Create(arquivo))
                store.Save(fs, senha.ToCharArray(), new SecureRandom());
        }

        /// <summary>
        /// Writes Integrador.cfg the way the Integrador program saves it (TConfig.GeraXML): the
        /// secret members encrypted one by one, then the whole document encrypted on one line.
        /// </summary>
        public void EscreveConfig(string uf, string ambiente, Action<ClassConfig> ajuste = null)
        {
            ClassConfig c = new ClassConfig();
            c.UF = uf;
            c.Ambiente = ambiente;
            c.ArqCertificadoDigital = Certificado;
            c.SenhaCertificadoDigital = "1234";
            c.PastaXMLRemessa = Path.Combine(Pasta, "XML", "Remessa");
            c.PastaXMLRetorno = Path.Combine(Pasta, "XML", "Retorno");
            c.PastaTXTRemessa = Path.Combine(Pasta, "TXT", "Remessa");
            c.PastaTXTRetorno = Path.Combine(Pasta, "TXT", "Retorno");
            c.EmailCabec = "";
            c.SenhaSMTP = c.SenhaProxy = c.dhCont = c.xJust = c.ValidacaoNFe = c.ValidacaoNFCe = "";
            ajuste?.Invoke(c);
            c.SenhaCertificadoDigital = Cripto.Encriptar(c.SenhaCertificadoDigital);
            c.SenhaSMTP = Cripto.Encriptar(c.SenhaSMTP);
            c.SenhaProxy = Cripto.Encriptar(c.SenhaProxy);
            c.dhCont = Cripto.Encriptar(c.dhCont);
            c.xJust = Cripto.Encriptar(c.xJust);
            c.ValidacaoNFe = Cripto.Encriptar(c.ValidacaoNFe);
            c.ValidacaoNFCe = Cripto.Encriptar(c.ValidacaoNFCe);
            MemoryStream xml = new MemoryStream();
            new XmlSerializer(typeof(ClassConfig)).Serialize(new XmlTextWriter(xml, new System.Text.UTF8Encoding()), c);
            xml.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            File.WriteAllText(Path.Combine(Pasta, "Integrador.cfg"), Cripto.Encriptar(doc.InnerXml) + "\r\n");
        }

        /// <summary>Runs Connect.exe from the Integrador folder as untConnect does; gives the exit code.</summary>
        public int Executa(string argumentos)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "Connect/Connect.exe SENHA_PLACEHOLDER " + argumentos);
            info.WorkingDirectory = Pasta;
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The user's Mono certificate store lives here (see Confia).
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Configuracao;
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        string Configuracao
        {
            get { return Path.Combine(Path.GetDirectoryName(Pasta), "config"); }
        }

        /// <summary>
        /// Adds a certificate to the trusted roots of the user that Connect.exe runs as here, the
        /// way Mono's own tool (cert-sync, package ca-certificates-mono) does it.
        /// </summary>
        public void Confia(System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            string pem = Path.Combine(Path.GetDirectoryName(Pasta), "confia.pem");
            File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificado.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            ProcessStartInfo info = new ProcessStartInfo("cert-sync", "--quiet --user \"" + pem + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Configuracao;
            using (Process p = Process.Start(info))
                p.WaitForExit();
        }

        /// <summary>Writes the request, runs one web-service job and gives the reply's root element.</summary>
        public XmlElement Servico(string modelo, string funcao, string tipoEmissao, string pedido)
        {
            string remessa = Path.Combine(Pasta, "XML", "Remessa", funcao + "-ped.xml");
            string retorno = Path.Combine(Pasta, "XML", "Retorno", funcao + "-ret.xml");
            File.WriteAllText(remessa, pedido);
            File.Delete(retorno);
            Executa(modelo + " " + funcao + " " + tipoEmissao + " \"" + remessa + "\" \"" + retorno + "\"");
            XmlDocument doc = new XmlDocument();
            doc.Load(retorno);
            return doc.DocumentElement;
        }

        public static string Campo(XmlElement e, string nome)
        {
            return e.GetElementsByTagName(nome, NFe)[0].InnerText;
        }

        // State 35, May 2024, CNPJ 11222333000181, the model given, series 1, number nNF.
        // The key ends in its check digit: modulo 11 of the other 43, weights 2..9 from the right.
        public static string Chave(string modelo, int nNF, string uf = "35")
        {
            string chave = uf + "2405" + "11222333000181" + modelo + "001" + nNF.ToString("D9") + "1" + "12345678";
            int soma = 0;
            for (int i = 0; i < 43; i++)
                soma += (chave[42 - i] - '0') * (2 + i % 8);
            return chave + (soma % 11 < 2 ? 0 : 11 - soma % 11);
        }
    }
}
