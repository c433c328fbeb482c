/*
 * Builds fiscal messages with the program's own classes, writes each with GeraXML and checks the
 * result two ways. The first is the module-wide ValidationError text: empty means valid, and
 * "Erro:" starts a schema failure. The second is an XML digital signature check on the signed
 * element. Generate clears that shared text before each write, because it lasts across calls in
 * the test process. Batch makes a one-note NF-e batch whose emitter group can be left out to force
 * a schema error. SignatureHolds verifies the signature against a copy of just the signed element.
 */
using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using untClasseBase;
using untClasseEnviNFe;
using untClasseEnvEvento;
using untClasseInutNFe;
using untClasseConfig;
using Xunit;

namespace Tests.Integrador
{
    /// <summary>The jobs of the Integrador layer under the forms, each through the program's own classes.</summary>
    [Collection("FormatGlobals")]
    public sealed class IntegradorJobsTests : IClassFixture<IntegradorSetup>
    {
        // 35 (SP) 2612 12345678000195 55 001 000000123 1 00000042, check digit 9.
        private const string Key = "35261212345678000195550010000001231000000429";

        private readonly IntegradorSetup setup;

        public IntegradorJobsTests(IntegradorSetup setup)
        {
            this.setup = setup;
        }

        private static string Error()
        {
            // The text left by the last GeraXML call.
            return untClasseBase.Units.untClasseBase.ValidationError;
        }

        private static void Generate(TObjetoBase message, string file)
        {
            // Each job runs in a fresh process in the program, where no earlier report is left.
            untClasseBase.Units.untClasseBase.ValidationError = "";
            message.GeraXML(file);
        }

        internal static TEnviNFe Batch(string model, bool withEmit)
        {
            var lote = new TEnviNFe { versao = "4.00", idLote = "1", indSinc = "1" };
            // The batch is sized to one note before infNFe is set at index 0.
            lote.SetaOcorNFe(1);
            lote.NFe[0].infNFe = new TNFeInfNFe
            {
                versao = "4.00",
                Id = "NFe" + Key,
                ide = new TNFeInfNFeIde { cUF = "35", cNF = "00000042", natOp = "VENDA", modelo = model, serie = "1", nNF = "123", dhEmi = "2026-12-13T10:00:00-03:00", tpNF = "1", cDV = "9", tpAmb = "2", tpEmis = "1" },
                emit = withEmit ? new TNFeInfNFeEmit { Item = "12345678000195", ItemElementName = TipoDocumento.tdCNPJ, xNome = "EMPRESA TESTE LTDA", CRT = "3" } : null,
                det = new[] { new TNFeInfNFeDet { nItem = "1", infAdProd = "ITEM" } },
                total = new TNFeInfNFeTotal { ICMSTot = new TNFeInfNFeTotalICMSTot { vBC = "0.00", vICMS = "0.00", vProd = "10.00" } },
                transp = new TNFeInfNFeTransp { modFrete = "9" },
                pag = new TNFeInfNFePag { vTroco = "0.00" }
            };
            return lote;
        }

        internal static XmlDocument Signed(string file)
        {
            var doc = new XmlDocument { PreserveWhitespace = false };
            doc.Load(file);
            return doc;
        }

        internal static bool SignatureHolds(XmlDocument doc, string parent)
        {
            var element = (XmlElement)doc.GetElementsByTagName(parent)[0];
            // The signed element is loaded into a document of its own, so the enveloped signature
            // is checked against that element alone.
            var copy = new XmlDocument();
            copy.LoadXml(element.OuterXml);
            var check = new SignedXml(copy);
            check.LoadXml((XmlElement)copy.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // CheckSignature with no key uses the key carried in the signature's KeyInfo.
            return check.CheckSignature();
        }

        [Fact]
        public void NFeBatchIsSignedAndValid()
        {
            string file = Path.Combine(setup.Folder, "lote-nfe.xml");
            Generate(Batch("55", true), file);

            Assert.Equal("", Error());
            Assert.True(SignatureHolds(Signed(file), "NFe"));
        }

        [Fact]
        public void ANoteAddedToABatchKeepsTheNoteBefore()
        {
            TEnviNFe lote = Batch("55", true);
            lote.SetaOcorNFe(2);
            // The second note is copied from a fresh batch. Its Id keeps the first 43 characters
            // of Key and ends in "5" instead of "9", so the two Ids differ.
            lote.NFe[1].infNFe = Batch("55", true).NFe[0].infNFe;
            lote.NFe[1].infNFe.Id = "NFe" + Key.Substring(0, 43) + "5";
            string file = Path.Combine(setup.Folder, "lote-duas-notas.xml");
            Generate(lote, file);

            Assert.Equal("", Error());
            XmlNodeList notes = Signed(file).GetElementsByTagName("infNFe");
            // Both notes are written, and in the order they were added.
            Assert.Equal(new[] { "NFe" + Key, lote.NFe[1].infNFe.Id }, new[] { ((XmlElement)notes[0]).GetAttribute("Id"), ((XmlElement)notes[1]).GetAttribute("Id") });
        }

        [Fact]
        public void EventIsSignedAndValid()
        {
            var lote = new TEnvEvento { versao = "1.00", idLote = "1" };
            // The schema path comes from the default configuration's schema folder.
            lote.XMLSchema = Path.Combine(((TConfig)new TConfig().GerarObjeto()).PastaSchemas, "envCCe_v1.00.xsd");
            lote.evento = new[] { new TEvento { versao = "1.00" } };
            // The Id joins the tpEvento value 110110, the key and "01", which matches nSeqEvento
            // 1.
            lote.evento[0].infEvento = new TEventoInfEvento
            {
                Id = "ID110110" + Key + "01", cOrgao = "35", tpAmb = "2", Item = "12345678000195", ItemElementName = TipoDocumento.tdCNPJ,
                chNFe = Key, dhEvento = "2026-12-13T11:00:00-03:00", tpEvento = "110110", nSeqEvento = "1", verEvento = "1.00",
                detEvento = new TEventoInfEventoDetEvento { versao = "1.00" }
            };
            string file = Path.Combine(setup.Folder, "lote-cce.xml");
            Generate(lote, file);

            Assert.Equal("", Error());
            Assert.True(SignatureHolds(Signed(file), "evento"));
        }

        [Fact]
        public void VoidingIsSignedAndValid()
        {
            var inut = new TInutNFe { versao = "4.00" };
            inut.infInut = new TInutNFeInfInut
            {
                Id = "ID35261234567800019555001000000100000000110", tpAmb = "2", xServ = "INUTILIZAR", cUF = "35", ano = "26",
                CNPJ = "12345678000195", modelo = "55", serie = "1", nNFIni = "100", nNFFin = "110", xJust = "Numeracao pulada por falha no sistema"
            };
            string file = Path.Combine(setup.Folder, "inut.xml");
            Generate(inut, file);

            Assert.Equal("", Error());
            Assert.True(SignatureHolds(Signed(file), "inutNFe"));
        }

        [Fact]
        public void ASignedNFeFailsAfterAChange()
        {
            string file = Path.Combine(setup.Folder, "lote-alterado.xml");
            Generate(Batch("55", true), file);
            XmlDocument doc = Signed(file);
            // The lookup needs the NFe namespace because the elements are in it. Changing natOp
            // after signing has to break the digest.
            doc.GetElementsByTagName("natOp", "http://www.portalfiscal.inf.br/nfe")[0].InnerText = "DEVOLUCAO";

            Assert.False(SignatureHolds(doc, "NFe"));
        }

        [Fact]
        public void AMissingRequiredGroupIsASchemaError()
        {
            // Without emit, the error starts with "Erro:" and names the missing group.
            Generate(Batch("55", false), Path.Combine(setup.Folder, "lote-sem-emit.xml"));

            Assert.StartsWith("Erro:", Error());
            Assert.Contains("emit", Error());
        }
    }
}
