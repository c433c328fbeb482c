/*
 * Calls the program's routines directly in this test process, without starting the program: SEFAZ
 * replies are read into their classes, settings are saved and read back through TConfig, and the
 * tests cover the NFC-e QR link, a licence check against a local LicenceService, and the
 * access-key check digit. The settings tests use the file that the IntegradorSetup fixture names
 * as CfgFile. The collection keeps these tests from running in parallel with the others in it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using untClasseBase;
using untClasseConfig;
using untClasseRetConsReciNFe;
using untClasseRetConsSitNFe;
using untClasseRetEnvEvento;
using untClasseRetEnvNFe;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>Replies, settings, the NFC-e QR link, the licence check and the access key.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorRulesTests : IClassFixture<IntegradorSetup>
    {
        /// <summary>
        /// Added to each reply's root element so that the document, and every element nested in it,
        /// is in the NF-e namespace that SEFAZ replies use.
        /// </summary>
        private const string Ns = " xmlns=\"http://www.portalfiscal.inf.br/nfe\"";

        private readonly IntegradorSetup setup;

        public IntegradorRulesTests(IntegradorSetup setup)
        {
            this.setup = setup;
        }

        /// <summary>
        /// LoadXml throws on malformed text, so a typo in a reply fails here and not inside
        /// GerarObjeto.
        /// </summary>
        private static XmlDocument Xml(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        [Fact]
        public void SefazRepliesAreReadBack()
        {
            // GerarObjeto returns an object that is cast to its reply class. Each reply then has
            // one nested value checked: the receipt number, the first protocol, the status and the
            // first event's status.
            var env = (TRetEnviNFe)new TRetEnviNFe().GerarObjeto(Xml("<retEnviNFe versao=\"4.00\"" + Ns + "><tpAmb>2</tpAmb><verAplic>SP_NFE_PL009</verAplic><cStat>103</cStat><xMotivo>Lote recebido com sucesso</xMotivo><cUF>35</cUF><dhRecbto>2026-12-13T10:00:05-03:00</dhRecbto><infRec><nRec>351000000012345</nRec><tMed>1</tMed></infRec></retEnviNFe>"));
            var reci = (TRetConsReciNFe)new TRetConsReciNFe().GerarObjeto(Xml("<retConsReciNFe versao=\"4.00\"" + Ns + "><tpAmb>2</tpAmb><verAplic>SP_NFE_PL009</verAplic><nRec>351000000012345</nRec><cStat>104</cStat><xMotivo>Lote processado</xMotivo><cUF>35</cUF><protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>SP_NFE_PL009</verAplic><chNFe>35261212345678000195550010000001231000000429</chNFe><dhRecbto>2026-12-13T10:00:06-03:00</dhRecbto><nProt>135260000001234</nProt><digVal>AAECAw==</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></retConsReciNFe>"));
            var sit = (TRetConsSitNFe)new TRetConsSitNFe().GerarObjeto(Xml("<retConsSitNFe versao=\"4.00\"" + Ns + "><tpAmb>2</tpAmb><verAplic>SP_NFE_PL009</verAplic><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo><cUF>35</cUF><chNFe>35261212345678000195550010000001231000000429</chNFe></retConsSitNFe>"));
            var evento = (TRetEnvEvento)new TRetEnvEvento().GerarObjeto(Xml("<retEnvEvento versao=\"1.00\"" + Ns + "><idLote>1</idLote><tpAmb>2</tpAmb><verAplic>SP_EVENTOS</verAplic><cOrgao>35</cOrgao><cStat>128</cStat><xMotivo>Lote de Evento Processado</xMotivo><retEvento versao=\"1.00\"><infEvento><tpAmb>2</tpAmb><verAplic>SP_EVENTOS</verAplic><cOrgao>35</cOrgao><cStat>135</cStat><xMotivo>Evento registrado e vinculado a NF-e</xMotivo><chNFe>35261212345678000195550010000001231000000429</chNFe><tpEvento>110110</tpEvento><nSeqEvento>1</nSeqEvento><dhRegEvento>2026-12-13T11:00:02-03:00</dhRegEvento><nProt>135260000005678</nProt></infEvento></retEvento></retEnvEvento>"));

            Assert.Equal("351000000012345", env.infRec.nRec);
            Assert.Equal("135260000001234", reci.protNFe[0].infProt.nProt);
            Assert.Equal("100", sit.cStat);
            Assert.Equal("135", evento.retEvento[0].infEvento.cStat);
        }

        [Fact]
        public void SettingsAreWrittenEncryptedAndReadBack()
        {
            // Without arguments GerarObjeto reads the current settings, and GeraXML writes them to
            // the file that CfgFile names.
            var config = (TConfig)new TConfig().GerarObjeto();
            config.SenhaSMTP = "SEGREDO-SMTP";
            config.SenhaCertificadoDigital = "teste";
            config.GeraXML();

            string stored = File.ReadAllText(setup.CfgFile);
            // Neither the plain secret nor the text <Config may show, so both the secret member
            // and the whole document must be encrypted.
            Assert.DoesNotContain("SEGREDO-SMTP", stored);
            Assert.DoesNotContain("<Config", stored);
            var read = (TConfig)new TConfig().GerarObjeto();
            Assert.Equal("SEGREDO-SMTP", read.SenhaSMTP);
            Assert.Equal("teste", read.SenhaCertificadoDigital);
        }

        [Fact]
        public void SettingsSavedTwiceKeepTheirSecrets()
        {
            var config = (TConfig)new TConfig().GerarObjeto();
            config.SenhaSMTP = "SEGREDO-SMTP";
            config.SenhaCertificadoDigital = "teste";
            // If the first save left the secrets encrypted on the object, the second save would
            // encrypt them again, and neither the object nor the reread file would hold
            // SEGREDO-SMTP.
            config.GeraXML();
            config.GeraXML();

            Assert.Equal("SEGREDO-SMTP", config.SenhaSMTP);
            var read = (TConfig)new TConfig().GerarObjeto();
            Assert.Equal("SEGREDO-SMTP", read.SenhaSMTP);
            Assert.Equal("teste", read.SenhaCertificadoDigital);
        }

        [Fact]
        public void NFCeQRCodeLink()
        {
            const string Key = "35261212345678000195650010000001231000000428";
            // The key goes in with the NFe prefix, and only its 44 digits are expected in the
            // link.
            string link = untQRCode.Units.untQRCode.GeraLinkQRCode("NFe" + Key, "2", TipoDocumento.tdNaoIdentificado, "", "2026-12-13T10:00:00-03:00", "10.00", "0.00", new byte[] { 1, 2 });

            string data = Key + "|2|2|1";
            // Uppercase hex SHA-1 of the data with TOKEN-CSC appended, with the dashes removed to
            // leave 40 characters, joined to the data by one more pipe.
            string hash = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.Default.GetBytes(data + "TOKEN-CSC"))).Replace("-", "");
            Assert.Equal("https://nfce.example/qrcode?p=" + data + "|" + hash, link);
        }

        [Fact]
        public void LicenceCheckIsRefused()
        {
            // The using block disposes the service on its fixed port even when an assertion fails.
            using (var service = new Stubs.Licence.LicenceService(18765))
            {
                var config = (TConfig)new TConfig().GerarObjeto();
                config.Autenticacao = service.Setting;
                config.Ambiente = "1 - Produção";
                config.HabilitaNFe = true;
                config.ValidacaoNFe = "1990-01-010";

                string answer = untRotinas.Units.untRotinas.ValidarCliente("98765432000198", "CLIENTE TESTE", config, "55");

                Assert.Contains("versão de Avaliação", answer);
            }
        }

        [Theory]
        [InlineData("3526121234567800019555001000000123100000042", "9")]
        [InlineData("3526121234567800019555001000000135100000042", "0")]
        public void AccessKeyCheckDigit(string key, string digit)
        {
            // The first key is the first 43 digits of the reply keys above, and 9 is their 44th
            // digit. Under the NF-e modulo-11 rule, with weights 2 to 9 repeating from the right,
            // the first key sums to 508, which leaves remainder 2, so 11 − 2 = 9. The second key
            // sums to 518, which leaves remainder 1, and the 10 that this gives becomes 0.
            Assert.Equal(digit, untRotinas.Units.untRotinas.CalculaDV(key));
        }
    }
}
