/*
 * Holds the settings read from an encrypted configuration file and maps each one to an XML element
 * for XmlSerializer. GerarObjeto does the loading. It reads one encrypted line from
 * Integrador.cfg, one folder above the application's startup folder, and decrypts it with
 * Cripto.Decriptar into XML. It deserializes that XML into a new ClassConfig, then decrypts seven
 * string properties that are stored encrypted a second time inside the XML. Every other member is
 * a plain get/set property over a private field. Callers must use the returned object, because the
 * instance GerarObjeto is called on is left unchanged.
 */
namespace Connect
{
    /// <summary>
    /// The root element must be named Config in the namespace given here, otherwise
    /// XmlSerializer.Deserialize throws InvalidOperationException. DebuggerStepThrough makes the
    /// debugger step over this class's members rather than into them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.nfe-config.example/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("Config", Namespace = "http://www.nfe-config.example/nfe", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClassConfig
    {
        /// <summary>
        /// Each private field backs one public property named without the f prefix. XmlSerializer
        /// ignores private fields, so XML element names come only from the properties.
        /// </summary>
        private string fUF;
        private string fAmbiente;
        private string fProtocolo;

        private string fVersaoLayoutNFe;

        /// <summary>
        /// Numeric and boolean fields start at 0 or false and keep that value when their element is
        /// absent from the XML.
        /// </summary>
        private int fModoCertificado;

        private string fArqCertificadoDigital;

        /// <summary>
        /// Holds Cripto hex text right after deserialization and plain text once GerarObjeto has
        /// decrypted it. SenhaSMTP, SenhaProxy, dhCont, xJust, ValidacaoNFe and ValidacaoNFCe
        /// follow the same two-stage pattern.
        /// </summary>
        private string fSenhaCertificadoDigital;

        private string fPastaXMLRemessa;

        private string fPastaXMLRetorno;

        private string fPastaTXTRemessa;

        private string fPastaTXTRetorno;

        private string fPastaSchemas;

        private string fPastaDownloads;

        private bool fHabilitaNFe;

        /// <summary>
        /// URL strings are kept exactly as read; nothing in this class checks their format.
        /// </summary>
        private string fURLNFeAutorizacao;
        private string fURLNFeRetAutorizacao;
        private string fURLNFeCancelamento;
        private string fURLNFeInutilizacao;
        private string fURLNFeEvvoNextocolo;
        private string fURLNFeStatusServico;
        private string fURLCadConsultaCadastro;
        private string fURLRecepcaoEvento;
        private string fURLRecepcaoEventoAN;
        private string fURLNFeConsultaDest;
        private string fURLNFeDownloadNF;
        private string fURLNFeDistribuicaoDFe;
        private bool fHabilitaNFCe;
        private string fURLNFCeAutorizacao;
        private string fURLNFCeRetAutorizacao;
        private string fURLNFCeInutilizacao;
        private string fURLNFCeEvvoNextocolo;
        private string fURLNFCeStatusServico;
        private string fURLNFCeRecepcaoEvento;
        private string fURLNFCeConsultaPublica;
        private string fURLNFCeConsultaQRCode;
        /// <summary>
        /// Unlike the fields that GerarObjeto decrypts, these two never pass through Decriptar, so
        /// the XML must hold them in their final form.
        /// </summary>
        private string fIdCSC;
        private string fCSC;
        /// <summary>
        /// Counters read from the file as integers; no member of this class increments them or
        /// writes them back.
        /// </summary>
        private int fUltimoLote;
        private int fUltimoLoteCCe;
        private string fLogomarca;
        private string fLogomarcaDANFE;
        private string fLogomarcaDANFENFCe;
        private bool fExibirTelas;
        private bool fExibirMensagens;
        private bool fControlarChaveNFe;
        private bool fNaoGerarDigVal;
        private string fPrefixoPDF;
        private string fCamposPDF;
        private string fSufixoPDF;
        private bool fUsarNomeNaCopia;
        private bool fEmitirDANFE;
        private bool fEmitirDANFENFCe;
        private bool fEmitirCCe;
        private bool fImprimirHoraDANFE;
        private string fTipoEmissao;
        private string fNumeroCopiasDANFE;
        private string fNumeroCopiasDANFENFCe;
        private bool fEnviarEmailAutorizacao;
        private bool fEnviarEmailCancelamento;
        private bool fEnviarEmailCCe;
        private string fServidorSMTP;
        private int fPortaSMTP;
        private bool fUsarSSL;
        private string fUsuarioSMTP;
        private string fSenhaSMTP;
        private string fTentativasEnvioEmail;
        private string fTempoTentativasEnvioEmail;
        private string fEmailCabec;
        private string fEmailRemetente;
        private string fNomeRemetente;
        private string fAssunto;
        private string fTexto;
        private string fAssuntoCanc;
        private string fTextoCanc;
        private string fAssuntoCCe;
        private string fTextoCCe;
        private bool fUsarProxy;
        private string fEnderecoProxy;
        private int fPortaProxy;
        private string fUsuarioProxy;
        private string fSenhaProxy;
        private string fModeloDANFE;
        private string fModeloDANFENFCe;
        private int fArredondarCantos;
        private float fLarguraBorda;
        private float fLarguraBordaNFCe;
        private string fImpressora;
        private string fImpressoraB;
        private string fImpressoraC;
        private string fImpressoraD;
        private string fImpressoraE;
        private string fImpressoraNFCe;
        private string fImpressoraNFCeB;
        private string fImpressoraNFCeC;
        private string fImpressoraNFCeD;
        private string fImpressoraNFCeE;
        private bool fImprimirRodape;
        private bool fEnviarPDF;
        private bool fEnviarPDFCCe;
        private string fPastaXMLImportacao;
        private string fPastaTXTImportacao;
        private string fEmitSite;
        private string fEmitEmail;
        private string fEmitTelefoneAdicional;
        private bool fImprimirNomeFantasia;
        private bool fImprimirDireto;
        private bool fImprimirDiretoNFCe;

        private string fdhCont;
        private string fxJust;
        private string fObsConferencia;
        private bool fNaoImprimirInfAdProd;
        private bool fNaoImprimirInfAdProdNFCe;
        private bool fLimitarDescricaoNFCe;
        private string fAutenticacao;
        private int fGerenciadorTempoAtualizacao;
        private string fQuebraLinha;
        private string fQuebraLinhaNFCe;
        private string fValidacaoNFe;
        private string fValidacaoNFCe;
        private bool fHabilitarLog;
        private bool fConsultaImpressao;


        /// <summary>
        /// String properties tagged with DataType token map to the XML Schema token type. Each
        /// element is named after its property, so renaming a property changes which element it is
        /// read from.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string UF
        {
            get
            {
                return this.fUF;
            }
            set
            {
                this.fUF = value;
            }
        }
        /// <summary>
        /// No setter in this class validates, trims or converts its value; whatever XmlSerializer
        /// reads is stored as is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Ambiente
        {
            get
            {
                return this.fAmbiente;
            }
            set
            {
                this.fAmbiente = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Protocolo
        {
            get
            {
                return this.fProtocolo;
            }
            set
            {
                this.fProtocolo = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string VersaoLayoutNFe
        {
            get
            {
                return this.fVersaoLayoutNFe;
            }
            set
            {
                this.fVersaoLayoutNFe = value;
            }
        }
        /// <summary>
        /// Int element: text that is not a valid integer makes Deserialize throw
        /// InvalidOperationException wrapping the parse error.
        /// </summary>
        public int ModoCertificado
        {
            get
            {
                return this.fModoCertificado;
            }
            set
            {
                this.fModoCertificado = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ArqCertificadoDigital
        {
            get
            {
                return this.fArqCertificadoDigital;
            }
            set
            {
                this.fArqCertificadoDigital = value;
            }
        }
        /// <summary>
        /// In the XML this element holds Cripto.Encriptar output. Code that writes the class back
        /// must encrypt this value first, or the next GerarObjeto will throw or return different
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string SenhaCertificadoDigital
        {
            get
            {
                return this.fSenhaCertificadoDigital;
            }
            set
            {
                this.fSenhaCertificadoDigital = value;
            }
        }
        /// <summary>
        /// Folder paths are kept as given; nothing here checks that they exist or end with a
        /// separator.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaXMLRemessa
        {
            get
            {
                return this.fPastaXMLRemessa;
            }
            set
            {
                this.fPastaXMLRemessa = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaXMLRetorno
        {
            get
            {
                return this.fPastaXMLRetorno;
            }
            set
            {
                this.fPastaXMLRetorno = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaTXTRemessa
        {
            get
            {
                return this.fPastaTXTRemessa;
            }
            set
            {
                this.fPastaTXTRemessa = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaTXTRetorno
        {
            get
            {
                return this.fPastaTXTRetorno;
            }
            set
            {
                this.fPastaTXTRetorno = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaSchemas
        {
            get
            {
                return this.fPastaSchemas;
            }
            set
            {
                this.fPastaSchemas = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaDownloads
        {
            get
            {
                return this.fPastaDownloads;
            }
            set
            {
                this.fPastaDownloads = value;
            }
        }
        /// <summary>
        /// Bool elements accept the XML Schema forms true, false, 1 and 0; any other text makes
        /// Deserialize throw.
        /// </summary>
        public bool HabilitaNFe
        {
            get
            {
                return this.fHabilitaNFe;
            }
            set
            {
                this.fHabilitaNFe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeAutorizacao
        {
            get
            {
                return this.fURLNFeAutorizacao;
            }
            set
            {
                this.fURLNFeAutorizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeRetAutorizacao
        {
            get
            {
                return this.fURLNFeRetAutorizacao;
            }
            set
            {
                this.fURLNFeRetAutorizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeCancelamento
        {
            get
            {
                return this.fURLNFeCancelamento;
            }
            set
            {
                this.fURLNFeCancelamento = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeInutilizacao
        {
            get
            {
                return this.fURLNFeInutilizacao;
            }
            set
            {
                this.fURLNFeInutilizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeEvvoNextocolo
        {
            get
            {
                return this.fURLNFeEvvoNextocolo;
            }
            set
            {
                this.fURLNFeEvvoNextocolo = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeStatusServico
        {
            get
            {
                return this.fURLNFeStatusServico;
            }
            set
            {
                this.fURLNFeStatusServico = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLCadConsultaCadastro
        {
            get
            {
                return this.fURLCadConsultaCadastro;
            }
            set
            {
                this.fURLCadConsultaCadastro = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLRecepcaoEvento
        {
            get
            {
                return this.fURLRecepcaoEvento;
            }
            set
            {
                this.fURLRecepcaoEvento = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLRecepcaoEventoAN
        {
            get
            {
                return this.fURLRecepcaoEventoAN;
            }
            set
            {
                this.fURLRecepcaoEventoAN = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeConsultaDest
        {
            get
            {
                return this.fURLNFeConsultaDest;
            }
            set
            {
                this.fURLNFeConsultaDest = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeDownloadNF
        {
            get
            {
                return this.fURLNFeDownloadNF;
            }
            set
            {
                this.fURLNFeDownloadNF = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFeDistribuicaoDFe
        {
            get
            {
                return this.fURLNFeDistribuicaoDFe;
            }
            set
            {
                this.fURLNFeDistribuicaoDFe = value;
            }
        }
        public bool HabilitaNFCe
        {
            get
            {
                return this.fHabilitaNFCe;
            }
            set
            {
                this.fHabilitaNFCe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeAutorizacao
        {
            get
            {
                return this.fURLNFCeAutorizacao;
            }
            set
            {
                this.fURLNFCeAutorizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeRetAutorizacao
        {
            get
            {
                return this.fURLNFCeRetAutorizacao;
            }
            set
            {
                this.fURLNFCeRetAutorizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeInutilizacao
        {
            get
            {
                return this.fURLNFCeInutilizacao;
            }
            set
            {
                this.fURLNFCeInutilizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeEvvoNextocolo
        {
            get
            {
                return this.fURLNFCeEvvoNextocolo;
            }
            set
            {
                this.fURLNFCeEvvoNextocolo = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeStatusServico
        {
            get
            {
                return this.fURLNFCeStatusServico;
            }
            set
            {
                this.fURLNFCeStatusServico = value;
            }
        }
        /// <summary>
        /// The element name is URLNFCERecepcaoEvento, with uppercase CE, unlike the other URLNFCe
        /// elements. Element matching is case-sensitive, so a file spelling it
        /// URLNFCeRecepcaoEvento leaves this property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCERecepcaoEvento
        {
            get
            {
                return this.fURLNFCeRecepcaoEvento;
            }
            set
            {
                this.fURLNFCeRecepcaoEvento = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeConsultaPublica
        {
            get
            {
                return this.fURLNFCeConsultaPublica;
            }
            set
            {
                this.fURLNFCeConsultaPublica = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string URLNFCeConsultaQRCode
        {
            get
            {
                return this.fURLNFCeConsultaQRCode;
            }
            set
            {
                this.fURLNFCeConsultaQRCode = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string IdCSC
        {
            get
            {
                return this.fIdCSC;
            }
            set
            {
                this.fIdCSC = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string CSC
        {
            get
            {
                return this.fCSC;
            }
            set
            {
                this.fCSC = value;
            }
        }
        public int UltimoLote
        {
            get
            {
                return this.fUltimoLote;
            }
            set
            {
                this.fUltimoLote = value;
            }
        }
        public int UltimoLoteCCe
        {
            get
            {
                return this.fUltimoLoteCCe;
            }
            set
            {
                this.fUltimoLoteCCe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Logomarca
        {
            get
            {
                return this.fLogomarca;
            }
            set
            {
                this.fLogomarca = value;
            }
        }
        /// <summary>
        /// Has no XmlElement attribute, so it maps to the default string type, as
        /// LogomarcaDANFENFCe does; Logomarca above is typed as token instead.
        /// </summary>
        public string LogomarcaDANFE
        {
            get
            {
                return this.fLogomarcaDANFE;
            }
            set
            {
                this.fLogomarcaDANFE = value;
            }
        }
        public string LogomarcaDANFENFCe
        {
            get
            {
                return this.fLogomarcaDANFENFCe;
            }
            set
            {
                this.fLogomarcaDANFENFCe = value;
            }
        }
        public bool ExibirTelas
        {
            get
            {
                return this.fExibirTelas;
            }
            set
            {
                this.fExibirTelas = value;
            }
        }
        public bool ExibirMensagens
        {
            get
            {
                return this.fExibirMensagens;
            }
            set
            {
                this.fExibirMensagens = value;
            }
        }
        public bool ControlarChaveNFe
        {
            get
            {
                return this.fControlarChaveNFe;
            }
            set
            {
                this.fControlarChaveNFe = value;
            }
        }
        public bool NaoGerarDigVal
        {
            get
            {
                return this.fNaoGerarDigVal;
            }
            set
            {
                this.fNaoGerarDigVal = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PrefixoPDF
        {
            get
            {
                return this.fPrefixoPDF;
            }
            set
            {
                this.fPrefixoPDF = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string CamposPDF
        {
            get
            {
                return this.fCamposPDF;
            }
            set
            {
                this.fCamposPDF = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string SufixoPDF
        {
            get
            {
                return this.fSufixoPDF;
            }
            set
            {
                this.fSufixoPDF = value;
            }
        }
        public bool UsarNomeNaCopia
        {
            get
            {
                return this.fUsarNomeNaCopia;
            }
            set
            {
                this.fUsarNomeNaCopia = value;
            }
        }
        public bool EmitirDANFE
        {
            get
            {
                return this.fEmitirDANFE;
            }
            set
            {
                this.fEmitirDANFE = value;
            }
        }
        public bool EmitirDANFENFCe
        {
            get
            {
                return this.fEmitirDANFENFCe;
            }
            set
            {
                this.fEmitirDANFENFCe = value;
            }
        }
        public bool EmitirCCe
        {
            get
            {
                return this.fEmitirCCe;
            }
            set
            {
                this.fEmitirCCe = value;
            }
        }
        public bool ImprimirHoraDANFE
        {
            get
            {
                return this.fImprimirHoraDANFE;
            }
            set
            {
                this.fImprimirHoraDANFE = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TipoEmissao
        {
            get
            {
                return this.fTipoEmissao;
            }
            set
            {
                this.fTipoEmissao = value;
            }
        }
        /// <summary>
        /// Stored as text, like NumeroCopiasDANFENFCe, TentativasEnvioEmail and
        /// TempoTentativasEnvioEmail, so any numeric use has to parse it first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string NumeroCopiasDANFE
        {
            get
            {
                return this.fNumeroCopiasDANFE;
            }
            set
            {
                this.fNumeroCopiasDANFE = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string NumeroCopiasDANFENFCe
        {
            get
            {
                return this.fNumeroCopiasDANFENFCe;
            }
            set
            {
                this.fNumeroCopiasDANFENFCe = value;
            }
        }
        public bool EnviarEmailAutorizacao
        {
            get
            {
                return this.fEnviarEmailAutorizacao;
            }
            set
            {
                this.fEnviarEmailAutorizacao = value;
            }
        }
        public bool EnviarEmailCancelamento
        {
            get
            {
                return this.fEnviarEmailCancelamento;
            }
            set
            {
                this.fEnviarEmailCancelamento = value;
            }
        }
        public bool EnviarEmailCCe
        {
            get
            {
                return this.fEnviarEmailCCe;
            }
            set
            {
                this.fEnviarEmailCCe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ServidorSMTP
        {
            get
            {
                return this.fServidorSMTP;
            }
            set
            {
                this.fServidorSMTP = value;
            }
        }
        public int PortaSMTP
        {
            get
            {
                return this.fPortaSMTP;
            }
            set
            {
                this.fPortaSMTP = value;
            }
        }
        public bool UsarSSL
        {
            get
            {
                return this.fUsarSSL;
            }
            set
            {
                this.fUsarSSL = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string UsuarioSMTP
        {
            get
            {
                return this.fUsuarioSMTP;
            }
            set
            {
                this.fUsuarioSMTP = value;
            }
        }
        /// <summary>
        /// Decrypted in GerarObjeto just like SenhaCertificadoDigital. An absent element leaves it
        /// null, and that decryption then throws NullReferenceException on Texto.Length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string SenhaSMTP
        {
            get
            {
                return this.fSenhaSMTP;
            }
            set
            {
                this.fSenhaSMTP = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TentativasEnvioEmail
        {
            get
            {
                return this.fTentativasEnvioEmail;
            }
            set
            {
                this.fTentativasEnvioEmail = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TempoTentativasEnvioEmail
        {
            get
            {
                return this.fTempoTentativasEnvioEmail;
            }
            set
            {
                this.fTempoTentativasEnvioEmail = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EmailCabec
        {
            get
            {
                return this.fEmailCabec;
            }
            set
            {
                this.fEmailCabec = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EmailRemetente
        {
            get
            {
                return this.fEmailRemetente;
            }
            set
            {
                this.fEmailRemetente = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string NomeRemetente
        {
            get
            {
                return this.fNomeRemetente;
            }
            set
            {
                this.fNomeRemetente = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Assunto
        {
            get
            {
                return this.fAssunto;
            }
            set
            {
                this.fAssunto = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Texto
        {
            get
            {
                return this.fTexto;
            }
            set
            {
                this.fTexto = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AssuntoCanc
        {
            get
            {
                return this.fAssuntoCanc;
            }
            set
            {
                this.fAssuntoCanc = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TextoCanc
        {
            get
            {
                return this.fTextoCanc;
            }
            set
            {
                this.fTextoCanc = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AssuntoCCe
        {
            get
            {
                return this.fAssuntoCCe;
            }
            set
            {
                this.fAssuntoCCe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TextoCCe
        {
            get
            {
                return this.fTextoCCe;
            }
            set
            {
                this.fTextoCCe = value;
            }
        }
        public bool UsarProxy
        {
            get
            {
                return this.fUsarProxy;
            }
            set
            {
                this.fUsarProxy = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EnderecoProxy
        {
            get
            {
                return this.fEnderecoProxy;
            }
            set
            {
                this.fEnderecoProxy = value;
            }
        }
        public int PortaProxy
        {
            get
            {
                return this.fPortaProxy;
            }
            set
            {
                this.fPortaProxy = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string UsuarioProxy
        {
            get
            {
                return this.fUsuarioProxy;
            }
            set
            {
                this.fUsuarioProxy = value;
            }
        }
        /// <summary>
        /// Decrypted in GerarObjeto after deserialization, along with SenhaCertificadoDigital and
        /// SenhaSMTP.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string SenhaProxy
        {
            get
            {
                return this.fSenhaProxy;
            }
            set
            {
                this.fSenhaProxy = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ModeloDANFE
        {
            get
            {
                return this.fModeloDANFE;
            }
            set
            {
                this.fModeloDANFE = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ModeloDANFENFCe
        {
            get
            {
                return this.fModeloDANFENFCe;
            }
            set
            {
                this.fModeloDANFENFCe = value;
            }
        }
        public int ArredondarCantos
        {
            get
            {
                return this.fArredondarCantos;
            }
            set
            {
                this.fArredondarCantos = value;
            }
        }
        /// <summary>
        /// Single-precision value parsed as XML Schema float, which always uses a period as the
        /// decimal separator whatever the machine's culture; LarguraBordaNFCe is parsed the same
        /// way.
        /// </summary>
        public float LarguraBorda
        {
            get
            {
                return this.fLarguraBorda;
            }
            set
            {
                this.fLarguraBorda = value;
            }
        }
        public float LarguraBordaNFCe
        {
            get
            {
                return this.fLarguraBordaNFCe;
            }
            set
            {
                this.fLarguraBordaNFCe = value;
            }
        }
        /// <summary>
        /// Impressora and ImpressoraB to ImpressoraE are independent strings, as are the five
        /// ImpressoraNFCe ones; nothing here relates them or requires any to be set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Impressora
        {
            get
            {
                return this.fImpressora;
            }
            set
            {
                this.fImpressora = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraB
        {
            get
            {
                return this.fImpressoraB;
            }
            set
            {
                this.fImpressoraB = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraC
        {
            get
            {
                return this.fImpressoraC;
            }
            set
            {
                this.fImpressoraC = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraD
        {
            get
            {
                return this.fImpressoraD;
            }
            set
            {
                this.fImpressoraD = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraE
        {
            get
            {
                return this.fImpressoraE;
            }
            set
            {
                this.fImpressoraE = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraNFCe
        {
            get
            {
                return this.fImpressoraNFCe;
            }
            set
            {
                this.fImpressoraNFCe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraNFCeB
        {
            get
            {
                return this.fImpressoraNFCeB;
            }
            set
            {
                this.fImpressoraNFCeB = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraNFCeC
        {
            get
            {
                return this.fImpressoraNFCeC;
            }
            set
            {
                this.fImpressoraNFCeC = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraNFCeD
        {
            get
            {
                return this.fImpressoraNFCeD;
            }
            set
            {
                this.fImpressoraNFCeD = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ImpressoraNFCeE
        {
            get
            {
                return this.fImpressoraNFCeE;
            }
            set
            {
                this.fImpressoraNFCeE = value;
            }
        }
        public bool ImprimirRodape
        {
            get
            {
                return this.fImprimirRodape;
            }
            set
            {
                this.fImprimirRodape = value;
            }
        }
        public bool EnviarPDF
        {
            get
            {
                return this.fEnviarPDF;
            }
            set
            {
                this.fEnviarPDF = value;
            }
        }
        public bool EnviarPDFCCe
        {
            get
            {
                return this.fEnviarPDFCCe;
            }
            set
            {
                this.fEnviarPDFCCe = value;
            }
        }
        /// <summary>
        /// The accessors from here on omit this., but they behave exactly like the ones above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaXMLImportacao
        {
            get
            {
                return fPastaXMLImportacao;
            }
            set
            {
                fPastaXMLImportacao = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PastaTXTImportacao
        {
            get
            {
                return fPastaTXTImportacao;
            }
            set
            {
                fPastaTXTImportacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EmitSite
        {
            get
            {
                return fEmitSite;
            }
            set
            {
                fEmitSite = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EmitEmail
        {
            get
            {
                return fEmitEmail;
            }
            set
            {
                fEmitEmail = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string EmitTelefoneAdicional
        {
            get
            {
                return fEmitTelefoneAdicional;
            }
            set
            {
                fEmitTelefoneAdicional = value;
            }
        }
        public bool ImprimirNomeFantasia
        {
            get
            {
                return fImprimirNomeFantasia;
            }
            set
            {
                fImprimirNomeFantasia = value;
            }
        }
        public bool ImprimirDireto
        {
            get
            {
                return fImprimirDireto;
            }
            set
            {
                fImprimirDireto = value;
            }
        }
        public bool ImprimirDiretoNFCe
        {
            get
            {
                return fImprimirDiretoNFCe;
            }
            set
            {
                fImprimirDiretoNFCe = value;
            }
        }
        /// <summary>
        /// Read as stored, without Decriptar, unlike dhCont and xJust below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ObsConferencia
        {
            get
            {
                return fObsConferencia;
            }

            set
            {
                fObsConferencia = value;
            }
        }
        public bool NaoImprimirInfAdProd
        {
            get
            {
                return fNaoImprimirInfAdProd;
            }

            set
            {
                fNaoImprimirInfAdProd = value;
            }
        }
        public bool NaoImprimirInfAdProdNFCe
        {
            get
            {
                return fNaoImprimirInfAdProdNFCe;
            }

            set
            {
                fNaoImprimirInfAdProdNFCe = value;
            }
        }
        public bool LimitarDescricaoNFCe
        {
            get
            {
                return fLimitarDescricaoNFCe;
            }

            set
            {
                fLimitarDescricaoNFCe = value;
            }
        }
        /// <summary>
        /// Kept as a string and only decrypted in GerarObjeto; nothing in this class parses it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dhCont
        {
            get
            {
                return fdhCont;
            }

            set
            {
                fdhCont = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string xJust
        {
            get
            {
                return fxJust;
            }

            set
            {
                fxJust = value;
            }
        }
        /// <summary>
        /// Not decrypted by GerarObjeto, so the XML holds it in the form callers receive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Autenticacao
        {
            get
            {
                return fAutenticacao;
            }

            set
            {
                fAutenticacao = value;
            }
        }
        /// <summary>
        /// The XML element is GerenciadorTempoatualizacao with a lowercase a, following the
        /// property name rather than its field's casing.
        /// </summary>
        public int GerenciadorTempoatualizacao
        {
            get
            {
                return fGerenciadorTempoAtualizacao;
            }

            set
            {
                fGerenciadorTempoAtualizacao = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string QuebraLinha
        {
            get
            {
                return fQuebraLinha;
            }

            set
            {
                fQuebraLinha = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string QuebraLinhaNFCe
        {
            get
            {
                return fQuebraLinhaNFCe;
            }

            set
            {
                fQuebraLinhaNFCe = value;
            }
        }
        /// <summary>
        /// ValidacaoNFe and ValidacaoNFCe are both decrypted in GerarObjeto, so their elements must
        /// hold Encriptar output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ValidacaoNFe
        {
            get
            {
                return fValidacaoNFe;
            }

            set
            {
                fValidacaoNFe = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ValidacaoNFCe
        {
            get
            {
                return fValidacaoNFCe;
            }

            set
            {
                fValidacaoNFCe = value;
            }
        }
        public bool HabilitarLog
        {
            get
            {
                return fHabilitarLog;
            }

            set
            {
                fHabilitarLog = value;
            }
        }
        public bool ConsultaImpressao
        {
            get { return fConsultaImpressao; }
            set { fConsultaImpressao = value; }
        }



        #region GERENCIA CLASSE

        /// <summary>
        /// Returns the loaded configuration typed as object, so callers cast it to ClassConfig.
        /// Integrador.cfg must exist, and its first line must be a Cripto hex string that decrypts
        /// to XML with a Config root. The seven doubly encrypted elements must also be present. Any
        /// I/O, XML, parse or serializer failure propagates to the caller as an exception.
        /// </summary>
        public object GerarObjeto()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
             object obj = new object();
            // Built from the runtime type of this instance, so the result has that same type, and
            // the casts below to ClassConfig succeed.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());

            //Decriptar todo o arquivo para depois Serializar
            System.IO.StreamReader oSR = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath.ToString() + @"\..\Integrador.cfg");
            // Only the first line is read. Encriptar output is hex digits with no line breaks, so
            // a whole encrypted file fits on it. For example, with StartupPath X:\App\bin the file
            // read is X:\App\Integrador.cfg. An empty file gives null, and Decriptar then throws.
            string strArqEncript = oSR.ReadLine();
            oSR.Close();

            // GetTempPath ends with a separator, so plain concatenation gives a valid path. The
            // file is overwritten, not appended, on each call and written as UTF-8.
            System.IO.StreamWriter oST = new System.IO.StreamWriter(System.IO.Path.GetTempPath() + "Config.xml", false, System.Text.Encoding.UTF8);
            // The decrypted XML sits in plain text on disk until the delete below removes it.
            oST.WriteLine(Cripto.Decriptar(strArqEncript));
            oST.Close();

            // Parses the temporary file; text that is not well-formed XML throws XmlException
            // here, before deserialization starts.
            doc.Load(System.IO.Path.GetTempPath() + "Config.xml");

            // Deserializes from doc.InnerXml, the parsed document as a string. In the decryption
            // that follows, a stored value that is not Encriptar hex makes Convert.ToInt32 throw
            // FormatException, while a value of two characters or fewer becomes an empty string.
            obj = serializer.Deserialize(new System.IO.StringReader(doc.InnerXml));

            //Decriptar campos específicos que devem permanecer criptografados no arquivo e descriptografados no objeto
            ((Connect.ClassConfig)(obj)).SenhaCertificadoDigital = Cripto.Decriptar(((Connect.ClassConfig)(obj)).SenhaCertificadoDigital);
            ((Connect.ClassConfig)(obj)).SenhaSMTP = Cripto.Decriptar(((Connect.ClassConfig)(obj)).SenhaSMTP);
            ((Connect.ClassConfig)(obj)).SenhaProxy = Cripto.Decriptar(((Connect.ClassConfig)(obj)).SenhaProxy);
            ((Connect.ClassConfig)(obj)).dhCont = Cripto.Decriptar(((Connect.ClassConfig)(obj)).dhCont);
            ((Connect.ClassConfig)(obj)).xJust = Cripto.Decriptar(((Connect.ClassConfig)(obj)).xJust);
            ((Connect.ClassConfig)(obj)).ValidacaoNFe = Cripto.Decriptar(((Connect.ClassConfig)(obj)).ValidacaoNFe);
            ((Connect.ClassConfig)(obj)).ValidacaoNFCe = Cripto.Decriptar(((Connect.ClassConfig)(obj)).ValidacaoNFCe);

            // Reached only when deserialization and all seven decryptions have run; removes the
            // temporary plain copy.
            System.IO.File.Delete(System.IO.Path.GetTempPath() + "Config.xml");

            // Returns the newly deserialized object, not this; the caller's instance keeps its
            // previous values.
            return (obj); ;
        }


        #endregion
    }
}
