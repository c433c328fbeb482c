/*
 * Holds the integrator's settings in one flat object and saves them to Integrador.cfg beside the
 * executable, reading them back later and caching the loaded copy in untIntegrador.GlobalConfig.
 * Each setting is an internal field behind a public property, and XmlSerializer writes each
 * property as a child element of a Config root, so the property name is also the element name in
 * the file. GerarObjeto creates a default file when none exists, then either clones the cache or
 * decodes and deserializes the file. GeraXML writes the file and clears the cache, so the next
 * GerarObjeto reads what was just saved. Several getters replace empty values with fixed defaults,
 * and because serialization reads through those getters, the defaults are also what gets saved.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Elrevia.Vcl.Units;

namespace untClasseConfig
{
  [System.ComponentModel.DesignerCategory("code")]
  [DebuggerStepThrough]
  [Serializable]
  [XmlType(Namespace="http://www.nfe-config.example/nfe")]
  [XmlRoot("Config", Namespace = "http://www.nfe-config.example/nfe", IsNullable=false)]
  [Elrevia.Delphi.TUnitName("untClasseConfig")]
  public partial class TConfig
  {
    /// <summary>
    /// Stored as the UF element with the xsd token type. GerarObjeto sets no first-run value for
    /// it, so it stays null in a new file, and XmlSerializer leaves a null string out of the
    /// document.
    /// </summary>
    internal string fUF;
    /// <summary>
    /// No first-run value is set, so this is null until something assigns it. While null it is
    /// absent from Integrador.cfg and reads back as null.
    /// </summary>
    internal string fAmbiente;
    internal string fProtocolo;
    /// <summary>
    /// A newly created Integrador.cfg stores "4.00" here. An existing file keeps what it holds,
    /// because GerarObjeto applies defaults only when the file is missing.
    /// </summary>
    internal string fVersaoLayoutNFe;
    /// <summary>
    /// Plain int element with no first-run value, so a new file holds 0.
    /// </summary>
    internal int fModoCertificado;
    /// <summary>
    /// Not in the list of members GeraXML passes individually through Cripto, so it is stored as
    /// plain element text inside the document. Only the single Cripto("E") pass over the whole
    /// document covers it.
    /// </summary>
    internal string fArqCertificadoDigital;
    /// <summary>
    /// One of the twelve members GeraXML passes through Cripto("E") on the copy and GerarObjeto
    /// passes through Cripto("D") after deserializing. A new member that needs the same treatment
    /// must be added to both lists in the same way.
    /// </summary>
    internal string fSenhaCertificadoDigital;
    /// <summary>
    /// Not set on first run, so a new file stores false.
    /// </summary>
    internal bool fMensagemVencimentoCertificado;
    /// <summary>
    /// A new file stores 0, because GerarObjeto does not set this.
    /// </summary>
    internal int fDiasAvisoVencimentoCertificado;
    /// <summary>
    /// A new file stores the executable's folder followed by XML\Remessa. The concatenation adds no
    /// separator, so it relies on ExtractFilePath returning the folder with a trailing one. Nothing
    /// in this class creates the folder.
    /// </summary>
    internal string fPastaXMLRemessa;
    /// <summary>
    /// A new file stores the executable's folder followed by XML\Retorno, built the same way as the
    /// other first-run paths.
    /// </summary>
    internal string fPastaXMLRetorno;
    /// <summary>
    /// A new file stores the executable's folder followed by TXT\Remessa.
    /// </summary>
    internal string fPastaTXTRemessa;
    /// <summary>
    /// A new file stores the executable's folder followed by TXT\Retorno.
    /// </summary>
    internal string fPastaTXTRetorno;
    /// <summary>
    /// The four SAT folders get no first-run path, unlike their non-SAT counterparts above. They
    /// stay null and are absent from a new file.
    /// </summary>
    internal string fPastaXMLRemessaSAT;
    internal string fPastaXMLRetornoSAT;
    internal string fPastaTXTRemessaSAT;
    internal string fPastaTXTRetornoSAT;
    /// <summary>
    /// A new file stores the executable's folder followed by PDF.
    /// </summary>
    internal string fPastaPDF;
    /// <summary>
    /// Set to false explicitly on first run, which matches the bool default.
    /// </summary>
    internal bool fSempreGerarPDF;
    internal bool fGerarPDFMesmaPasta;
    /// <summary>
    /// A new file stores the executable's folder followed by Schemas.
    /// </summary>
    internal string fPastaSchemas;
    /// <summary>
    /// Downloads and backup folders get no first-run path and stay null.
    /// </summary>
    internal string fPastaDownloads;
    internal string fPastaBackup;
    /// <summary>
    /// Set to false explicitly on first run.
    /// </summary>
    internal bool fBackupMesmaPasta;
    /// <summary>
    /// Not set on first run, so a new file has false here. The same holds for HabilitaNFCe and
    /// HabilitaSAT.
    /// </summary>
    internal bool fHabilitaNFe;
    /// <summary>
    /// None of the URL fields from here down get a first-run value. A new file therefore has no URL
    /// elements, and they read back as null until assigned.
    /// </summary>
    internal string fURLNFeAutorizacao;
    internal string fURLNFeRetAutorizacao;
    internal string fURLNFeCancelamento;
    internal string fURLNFeInutilizacao;
    /// <summary>
    /// The element in the file is named URLNFeEvvoNextocolo, after the property. Renaming the
    /// property changes the element name, and existing files would then no longer fill it.
    /// </summary>
    internal string fURLNFeEvvoNextocolo;
    internal string fURLNFeStatusServico;
    internal string fURLCadConsultaCadastro;
    internal string fURLRecepcaoEvento;
    internal string fURLRecepcaoEventoAN;
    internal string fURLNFeConsultaDest;
    internal string fURLNFeDownloadNF;
    internal string fURLNFeDistribuicaoDFe;
    internal bool fHabilitaNFCe;
    /// <summary>
    /// A new file holds no value, because GerarObjeto does not set this.
    /// </summary>
    internal string fVersaoQRCode;
    internal string fURLNFCeAutorizacao;
    internal string fURLNFCeRetAutorizacao;
    internal string fURLNFCeInutilizacao;
    internal string fURLNFCeEvvoNextocolo;
    internal string fURLNFCeStatusServico;
    /// <summary>
    /// Exposed through the property URLNFCERecepcaoEvento, with a capital E in NFCE. The XML
    /// element therefore uses that spelling, which differs from this field's name.
    /// </summary>
    internal string fURLNFCeRecepcaoEvento;
    internal string fURLNFCeConsultaPublica;
    internal string fURLNFCeConsultaQRCode;
    /// <summary>
    /// Not set on first run, so a new file stores false.
    /// </summary>
    internal bool fNFCeHabilitarContAut;
    internal string fNFCexJustAut;
    /// <summary>
    /// IdCSC and CSC are not in the twelve-member Cripto lists of GeraXML and GerarObjeto. They
    /// appear as plain element text in the document that is then passed through Cripto as a whole.
    /// </summary>
    internal string fIdCSC;
    internal string fCSC;
    /// <summary>
    /// A new file sets this to 0 explicitly. Nothing in this class changes it apart from the
    /// property setter.
    /// </summary>
    internal int fUltimoLote;
    /// <summary>
    /// Set to 0 on first run, like UltimoLote.
    /// </summary>
    internal int fUltimoLoteCCe;
    /// <summary>
    /// Only this logo field carries DataType token. The three that follow are serialized as plain
    /// strings.
    /// </summary>
    internal string fLogomarca;
    internal string fLogomarcaDANFE;
    internal string fLogomarcaDANFENFCe;
    internal string fLogomarcaCFe;
    /// <summary>
    /// The four logo size and position ints have no first-run value, so a new file stores 0 for
    /// each.
    /// </summary>
    internal int fTamanhoLogomarca;
    internal int fPosicaoLogomarca;
    internal int fTamanhoLogomarcaCFe;
    internal int fPosicaoLogomarcaCFe;
    /// <summary>
    /// ExibirTelas and ExibirMensagens are both true in a new file. This is one of the few flags
    /// whose first-run value differs from the bool default.
    /// </summary>
    internal bool fExibirTelas;
    internal bool fExibirMensagens;
    /// <summary>
    /// A new file stores true here.
    /// </summary>
    internal bool fControlarChaveNFe;
    /// <summary>
    /// Not set on first run, so a new file has false.
    /// </summary>
    internal bool fNaoGerarDigVal;
    /// <summary>
    /// PrefixoPDF, CamposPDF and SufixoPDF have no first-run value and stay null.
    /// </summary>
    internal string fPrefixoPDF;
    internal string fCamposPDF;
    internal string fSufixoPDF;
    /// <summary>
    /// Not set on first run, so false.
    /// </summary>
    internal bool fUsarNomeNaCopia;
    /// <summary>
    /// Unlike most string settings, AutXML carries no DataType token and is serialized as a plain
    /// string.
    /// </summary>
    internal string fAutXML;
    /// <summary>
    /// EmitirDANFE, EmitirDANFENFCe and EmitirCCe are true in a new file.
    /// </summary>
    internal bool fEmitirDANFE;
    internal bool fEmitirDANFENFCe;
    internal bool fEmitirCCe;
    /// <summary>
    /// EmitirCFe is not set on first run, so it stays false while the three flags above it start
    /// true.
    /// </summary>
    internal bool fEmitirCFe;
    /// <summary>
    /// True in a new file.
    /// </summary>
    internal bool fImprimirHoraDANFE;
    /// <summary>
    /// A new file stores "1 - Normal" here and in fTipoEmissaoNFCe. GetTipoEmissao picks between
    /// the two based on untClasseConfig.Units.untClasseConfig.ModeloNota.
    /// </summary>
    internal string fTipoEmissao;
    internal string fTipoEmissaoNFCe;
    /// <summary>
    /// The copy counts are strings, not ints. A new file stores the text "1" in each of the three,
    /// and any numeric use has to parse them.
    /// </summary>
    internal string fNumeroCopiasDANFE;
    internal string fNumeroCopiasDANFENFCe;
    internal string fNumeroCopiasCFe;
    /// <summary>
    /// The three e-mail flags are false in a new file. When the saved document contains an
    /// EnviarEmail element, GerarObjeto overwrites all three with that element's value.
    /// </summary>
    internal bool fEnviarEmailAutorizacao;
    internal bool fEnviarEmailCancelamento;
    internal bool fEnviarEmailCCe;
    /// <summary>
    /// No first-run server is set, so this stays null.
    /// </summary>
    internal string fServidorSMTP;
    /// <summary>
    /// A new file stores 25.
    /// </summary>
    internal int fPortaSMTP;
    /// <summary>
    /// UsarSSL and UsarTLS are both set to false on first run.
    /// </summary>
    internal bool fUsarSSL;
    internal bool fUsarTLS;
    internal string fUsuarioSMTP;
    /// <summary>
    /// One of the twelve members passed through Cripto("E") in GeraXML and Cripto("D") in
    /// GerarObjeto.
    /// </summary>
    internal string fSenhaSMTP;
    /// <summary>
    /// Retry count and retry interval are kept as strings with no first-run value.
    /// </summary>
    internal string fTentativasEnvioEmail;
    internal string fTempoTentativasEnvioEmail;
    /// <summary>
    /// The sender fields and the subject and body texts down to TextoCCe have no first-run value
    /// and stay null.
    /// </summary>
    internal string fEmailCabec;
    internal string fEmailRemetente;
    internal string fNomeRemetente;
    internal string fAssunto;
    internal string fTexto;
    internal string fAssuntoCanc;
    internal string fTextoCanc;
    internal string fAssuntoCCe;
    internal string fTextoCCe;
    /// <summary>
    /// Set to false on first run.
    /// </summary>
    internal bool fUsarProxy;
    internal string fEnderecoProxy;
    /// <summary>
    /// Set to 0 on first run.
    /// </summary>
    internal int fPortaProxy;
    internal string fUsuarioProxy;
    /// <summary>
    /// One of the twelve members passed through Cripto("E") in GeraXML and Cripto("D") in
    /// GerarObjeto.
    /// </summary>
    internal string fSenhaProxy;
    /// <summary>
    /// Read only through GetModeloDANFE, which substitutes a fixed name when this is null or empty.
    /// A new file stores that same name through the setter.
    /// </summary>
    internal string fModeloDANFE;
    /// <summary>
    /// Read through GetModeloDANFEEmail, which falls back to this class's fModeloDANFE field when
    /// this one is empty.
    /// </summary>
    internal string fModeloDANFEEmail;
    /// <summary>
    /// A new file stores "01 - Laser A4 Meia Página". GetModeloDANFENFCe returns "01 - Laser A4"
    /// only while this field is null or empty.
    /// </summary>
    internal string fModeloDANFENFCe;
    /// <summary>
    /// A new file stores "01 - CFe 80mm", the same text GetModeloCFe returns for an empty field.
    /// </summary>
    internal string fModeloCFe;
    /// <summary>
    /// Neither header alignment gets a first-run value.
    /// </summary>
    internal string fAlinhamentoCabecNFe;
    internal string fAlinhamentoCabecCFe;
    /// <summary>
    /// A new file stores 7.
    /// </summary>
    internal int fArredondarCantos;
    /// <summary>
    /// The three border widths are doubles, and a new file stores 1 in each.
    /// </summary>
    internal double fLarguraBorda;
    internal double fLarguraBordaNFCe;
    internal double fLarguraBordaCFe;
    /// <summary>
    /// Both NFCe item font sizes are 6 in a new file.
    /// </summary>
    internal int fFonteItensDescNFCe;
    internal int fFonteItensValorNFCe;
    /// <summary>
    /// The five DANFE printer slots, from Impressora to ImpressoraE, all start as "Impressora
    /// Padrão" in a new file.
    /// </summary>
    internal string fImpressora;
    internal string fImpressoraB;
    internal string fImpressoraC;
    internal string fImpressoraD;
    internal string fImpressoraE;
    /// <summary>
    /// The five NFCe printer slots also start as "Impressora Padrão".
    /// </summary>
    internal string fImpressoraNFCe;
    internal string fImpressoraNFCeB;
    internal string fImpressoraNFCeC;
    internal string fImpressoraNFCeD;
    internal string fImpressoraNFCeE;
    /// <summary>
    /// The five CFe printer slots get no first-run value and stay null, unlike the DANFE and NFCe
    /// slots.
    /// </summary>
    internal string fImpressoraCFe;
    internal string fImpressoraCFeB;
    internal string fImpressoraCFeC;
    internal string fImpressoraCFeD;
    internal string fImpressoraCFeE;
    /// <summary>
    /// Not set on first run, so false.
    /// </summary>
    internal bool fImprimirRodape;
    /// <summary>
    /// EnviarPDF and EnviarPDFCCe are set to false on first run.
    /// </summary>
    internal bool fEnviarPDF;
    internal bool fEnviarPDFCCe;
    /// <summary>
    /// A new file stores the executable's folder followed by XML\Importa.
    /// </summary>
    internal string fPastaXMLImportacao;
    /// <summary>
    /// A new file stores the executable's folder followed by TXT\Importa.
    /// </summary>
    internal string fPastaTXTImportacao;
    /// <summary>
    /// The emitter site, e-mail and extra phone have no first-run value.
    /// </summary>
    internal string fEmitSite;
    internal string fEmitEmail;
    internal string fEmitTelefoneAdicional;
    /// <summary>
    /// This flag and the three ImprimirDireto flags that follow are not set on first run, so they
    /// are false.
    /// </summary>
    internal bool fImprimirNomeFantasia;
    internal bool fImprimirDireto;
    internal bool fImprimirDiretoNFCe;
    internal bool fImprimirDiretoCFe;
    /// <summary>
    /// dhCont, xJust, dhContNFCe and xJustNFCe are all among the twelve members passed through
    /// Cripto("E") in GeraXML and Cripto("D") in GerarObjeto.
    /// </summary>
    internal string fdhCont;
    internal string fxJust;
    internal string fdhContNFCe;
    internal string fxJustNFCe;
    /// <summary>
    /// No first-run value is set for ObsConferencia or SoftwareHouse.
    /// </summary>
    internal string fObsConferencia;
    internal string fSoftwareHouse;
    /// <summary>
    /// The two InfAdProd flags and LimitarDescricaoNFCe are not set on first run, so they are
    /// false.
    /// </summary>
    internal bool fNaoImprimirInfAdProd;
    internal bool fNaoImprimirInfAdProdNFCe;
    internal bool fLimitarDescricaoNFCe;
    /// <summary>
    /// Not in the twelve-member Cripto lists, so it is stored as plain element text within the
    /// document.
    /// </summary>
    internal string fAutenticacao;
    /// <summary>
    /// Exposed through the property GerenciadorTempoatualizacao, with a lowercase a. The XML
    /// element uses that spelling, not the field's.
    /// </summary>
    internal int fGerenciadorTempoAtualizacao;
    /// <summary>
    /// Read through GetQuebraLinha, which returns ";" whenever this trims to empty. A blank value
    /// is therefore saved as ";".
    /// </summary>
    internal string fQuebraLinha;
    /// <summary>
    /// Read through GetQuebraLinhaNFCe, which applies the same ";" fallback.
    /// </summary>
    internal string fQuebraLinhaNFCe;
    /// <summary>
    /// The three Validacao strings are among the twelve members passed through Cripto("E") in
    /// GeraXML and Cripto("D") in GerarObjeto.
    /// </summary>
    internal string fValidacaoNFe;
    internal string fValidacaoNFCe;
    internal string fValidacaoSAT;
    /// <summary>
    /// HabilitarLog, ConsultaImpressao and HabilitaSAT are not set on first run, so they are false.
    /// </summary>
    internal bool fHabilitarLog;
    internal bool fConsultaImpressao;
    internal bool fHabilitaSAT;
    /// <summary>
    /// One of the twelve members passed through Cripto("E") in GeraXML and Cripto("D") in
    /// GerarObjeto.
    /// </summary>
    internal string fCodigoAtivacaoSAT;
    /// <summary>
    /// CNPJSoftwareHouseSAT and SignACSAT are not in the Cripto lists, so they are stored as plain
    /// element text in the document.
    /// </summary>
    internal string fCNPJSoftwareHouseSAT;
    internal string fSignACSAT;
    /// <summary>
    /// Layout version and DLL name for SAT have no first-run value.
    /// </summary>
    internal string fVersaoLayoutCFe;
    internal string fDLLFabricanteSAT;
    /// <summary>
    /// Among the twelve Cripto members. TfrmSenhaADM.btnOKClick compares this value, after
    /// GerarObjeto has decoded it, with the typed text, treating null on either side as "". With
    /// nothing stored, an empty entry is therefore accepted: null becomes "", and "" equals "".
    /// </summary>
    internal string fSenhaADM;
    /// <summary>
    /// The NT2026006 and NT2026008 strings have no first-run value, and the two SA flags start
    /// false. Their names are also their element names in the file.
    /// </summary>
    internal string fNT2026006Homologacao;
    internal string fNT2026006Producao;
    internal bool fNT2026006SA;
    internal string fNT2026008Homologacao;
    internal string fNT2026008Producao;
    internal bool fNT2026008SA;

    /// <summary>
    /// Function TConfig.GetModeloDANFE
    /// </summary>
    internal string GetModeloDANFE()
    {
      // XmlSerializer reads ModeloDANFE through this getter, so when the field is null or ""
      // GeraXML writes the fixed name. An empty model therefore never survives a save and load; it
      // comes back as that name.
      string result = default;
      result = string.IsNullOrEmpty(fModeloDANFE) ? "01 - Retrato - Item Um Linha - Grade nos itens" : fModeloDANFE;
      return result;
    }

    /// <summary>
    /// Function TConfig.GetModeloDANFEEmail
    /// </summary>
    internal string GetModeloDANFEEmail()
    {
      // The fallback is the raw fModeloDANFE, not GetModeloDANFE, so the fixed default is not
      // applied here. If fModeloDANFEEmail is "" and fModeloDANFE is "02 - X", this returns "02 -
      // X" and GeraXML saves that. If both are empty, it returns fModeloDANFE as it is, null or
      // "".
      string result = default;
      result = string.IsNullOrEmpty(fModeloDANFEEmail) ? fModeloDANFE : fModeloDANFEEmail;
      return result;
    }

    /// <summary>
    /// Function TConfig.GetModeloDANFENFCe
    /// </summary>
    internal string GetModeloDANFENFCe()
    {
      // An empty or null field yields "01 - Laser A4". Serialization goes through this getter, so
      // that text is also what gets saved in that case.
      string result = default;
      result = string.IsNullOrEmpty(fModeloDANFENFCe) ? "01 - Laser A4" : fModeloDANFENFCe;
      return result;
    }

    /// <summary>
    /// Function TConfig.GetModeloCFe
    /// </summary>
    internal string GetModeloCFe()
    {
      // An empty or null field yields "01 - CFe 80mm", and serialization saves that text.
      string result = default;
      result = string.IsNullOrEmpty(fModeloCFe) ? "01 - CFe 80mm" : fModeloCFe;
      return result;
    }

    /// <summary>
    /// Function TConfig.GetQuebraLinha
    /// </summary>
    internal string GetQuebraLinha()
    {
      // Only the test uses the trimmed text; the value returned is untrimmed. "   " yields ";",
      // while " | " is returned as " | " with its spaces.
      string result = default;
      result = string.IsNullOrEmpty(SysUtils.Trim(fQuebraLinha)) ? ";" : fQuebraLinha;
      return result;
    }

    /// <summary>
    /// Function TConfig.GetQuebraLinhaNFCe
    /// </summary>
    internal string GetQuebraLinhaNFCe()
    {
      // Same rule as GetQuebraLinha, applied to the NFCe separator: a value that trims to empty
      // becomes ";".
      string result = default;
      result = string.IsNullOrEmpty(SysUtils.Trim(fQuebraLinhaNFCe)) ? ";" : fQuebraLinhaNFCe;
      return result;
    }

    /// <summary>
    /// Function TConfig.Clone
    /// </summary>
    internal object Clone(object Obj)
    {
      // The instance this is called on plays no part; only Obj is copied. Anything that is not a
      // TConfig, including null, produces null.
      object result = default;
      TConfig source = Obj as TConfig;
      if (source != null)
      {
        // MemberwiseClone copies every field into a new object. The fields are strings and value
        // types, so assigning a property on the copy leaves the source unchanged. GeraXML relies
        // on this when it rewrites members of the copy, and GerarObjeto relies on it to keep the
        // cache separate from what it returns.
        result = source.MemberwiseClone();
      }
      return result;
    }

    /// <summary>
    /// PropertyV TConfig.GetUF
    /// </summary>
    /// <returns>Variable field : (string fUF)</returns> 
    #region PropertyV TConfig.GetUF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string UF { get { string Result = fUF; return Result;} set { fUF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAmbiente
    /// </summary>
    /// <returns>Variable field : (string fAmbiente)</returns> 
    #region PropertyV TConfig.GetAmbiente
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Ambiente { get { string Result = fAmbiente; return Result;} set { fAmbiente = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetProtocolo
    /// </summary>
    /// <returns>Variable field : (string fProtocolo)</returns> 
    #region PropertyV TConfig.GetProtocolo
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Protocolo { get { string Result = fProtocolo; return Result;} set { fProtocolo = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetVersaoLayoutNFe
    /// </summary>
    /// <returns>Variable field : (string fVersaoLayoutNFe)</returns> 
    #region PropertyV TConfig.GetVersaoLayoutNFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string VersaoLayoutNFe { get { string Result = fVersaoLayoutNFe; return Result;} set { fVersaoLayoutNFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetModoCertificado
    /// </summary>
    /// <returns>Variable field : (int fModoCertificado)</returns> 
    #region PropertyV TConfig.GetModoCertificado
    [Browsable(false)]
    public int ModoCertificado { get { int Result = fModoCertificado; return Result;} set { fModoCertificado = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetArqCertificadoDigital
    /// </summary>
    /// <returns>Variable field : (string fArqCertificadoDigital)</returns> 
    #region PropertyV TConfig.GetArqCertificadoDigital
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ArqCertificadoDigital { get { string Result = fArqCertificadoDigital; return Result;} set { fArqCertificadoDigital = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSenhaCertificadoDigital
    /// </summary>
    /// <returns>Variable field : (string fSenhaCertificadoDigital)</returns> 
    #region PropertyV TConfig.GetSenhaCertificadoDigital
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SenhaCertificadoDigital { get { string Result = fSenhaCertificadoDigital; return Result;} set { fSenhaCertificadoDigital = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetMensagemVencimentoCertificado
    /// </summary>
    /// <returns>Variable field : (bool fMensagemVencimentoCertificado)</returns> 
    #region PropertyV TConfig.GetMensagemVencimentoCertificado
    [Browsable(false)]
    public bool MensagemVencimentoCertificado { get { bool Result = fMensagemVencimentoCertificado; return Result;} set { fMensagemVencimentoCertificado = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetDiasAvisoVencimentoCertificado
    /// </summary>
    /// <returns>Variable field : (int fDiasAvisoVencimentoCertificado)</returns> 
    #region PropertyV TConfig.GetDiasAvisoVencimentoCertificado
    [Browsable(false)]
    public int DiasAvisoVencimentoCertificado { get { int Result = fDiasAvisoVencimentoCertificado; return Result;} set { fDiasAvisoVencimentoCertificado = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaXMLRemessa
    /// </summary>
    /// <returns>Variable field : (string fPastaXMLRemessa)</returns> 
    #region PropertyV TConfig.GetPastaXMLRemessa
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaXMLRemessa { get { string Result = fPastaXMLRemessa; return Result;} set { fPastaXMLRemessa = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaXMLRetorno
    /// </summary>
    /// <returns>Variable field : (string fPastaXMLRetorno)</returns> 
    #region PropertyV TConfig.GetPastaXMLRetorno
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaXMLRetorno { get { string Result = fPastaXMLRetorno; return Result;} set { fPastaXMLRetorno = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaTXTRemessa
    /// </summary>
    /// <returns>Variable field : (string fPastaTXTRemessa)</returns> 
    #region PropertyV TConfig.GetPastaTXTRemessa
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaTXTRemessa { get { string Result = fPastaTXTRemessa; return Result;} set { fPastaTXTRemessa = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaTXTRetorno
    /// </summary>
    /// <returns>Variable field : (string fPastaTXTRetorno)</returns> 
    #region PropertyV TConfig.GetPastaTXTRetorno
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaTXTRetorno { get { string Result = fPastaTXTRetorno; return Result;} set { fPastaTXTRetorno = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaXMLRemessaSAT
    /// </summary>
    /// <returns>Variable field : (string fPastaXMLRemessaSAT)</returns> 
    #region PropertyV TConfig.GetPastaXMLRemessaSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaXMLRemessaSAT { get { string Result = fPastaXMLRemessaSAT; return Result;} set { fPastaXMLRemessaSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaXMLRetornoSAT
    /// </summary>
    /// <returns>Variable field : (string fPastaXMLRetornoSAT)</returns> 
    #region PropertyV TConfig.GetPastaXMLRetornoSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaXMLRetornoSAT { get { string Result = fPastaXMLRetornoSAT; return Result;} set { fPastaXMLRetornoSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaTXTRemessaSAT
    /// </summary>
    /// <returns>Variable field : (string fPastaTXTRemessaSAT)</returns> 
    #region PropertyV TConfig.GetPastaTXTRemessaSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaTXTRemessaSAT { get { string Result = fPastaTXTRemessaSAT; return Result;} set { fPastaTXTRemessaSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaTXTRetornoSAT
    /// </summary>
    /// <returns>Variable field : (string fPastaTXTRetornoSAT)</returns> 
    #region PropertyV TConfig.GetPastaTXTRetornoSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaTXTRetornoSAT { get { string Result = fPastaTXTRetornoSAT; return Result;} set { fPastaTXTRetornoSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaPDF
    /// </summary>
    /// <returns>Variable field : (string fPastaPDF)</returns> 
    #region PropertyV TConfig.GetPastaPDF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaPDF { get { string Result = fPastaPDF; return Result;} set { fPastaPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSempreGerarPDF
    /// </summary>
    /// <returns>Variable field : (bool fSempreGerarPDF)</returns> 
    #region PropertyV TConfig.GetSempreGerarPDF
    [Browsable(false)]
    public bool SempreGerarPDF { get { bool Result = fSempreGerarPDF; return Result;} set { fSempreGerarPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetGerarPDFMesmaPasta
    /// </summary>
    /// <returns>Variable field : (bool fGerarPDFMesmaPasta)</returns> 
    #region PropertyV TConfig.GetGerarPDFMesmaPasta
    [Browsable(false)]
    public bool GerarPDFMesmaPasta { get { bool Result = fGerarPDFMesmaPasta; return Result;} set { fGerarPDFMesmaPasta = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaSchemas
    /// </summary>
    /// <returns>Variable field : (string fPastaSchemas)</returns> 
    #region PropertyV TConfig.GetPastaSchemas
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaSchemas { get { string Result = fPastaSchemas; return Result;} set { fPastaSchemas = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaDownloads
    /// </summary>
    /// <returns>Variable field : (string fPastaDownloads)</returns> 
    #region PropertyV TConfig.GetPastaDownloads
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaDownloads { get { string Result = fPastaDownloads; return Result;} set { fPastaDownloads = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaBackup
    /// </summary>
    /// <returns>Variable field : (string fPastaBackup)</returns> 
    #region PropertyV TConfig.GetPastaBackup
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaBackup { get { string Result = fPastaBackup; return Result;} set { fPastaBackup = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetBackupMesmaPasta
    /// </summary>
    /// <returns>Variable field : (bool fBackupMesmaPasta)</returns> 
    #region PropertyV TConfig.GetBackupMesmaPasta
    [Browsable(false)]
    public bool BackupMesmaPasta { get { bool Result = fBackupMesmaPasta; return Result;} set { fBackupMesmaPasta = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetHabilitaNFe
    /// </summary>
    /// <returns>Variable field : (bool fHabilitaNFe)</returns> 
    #region PropertyV TConfig.GetHabilitaNFe
    [Browsable(false)]
    public bool HabilitaNFe { get { bool Result = fHabilitaNFe; return Result;} set { fHabilitaNFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeAutorizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFeAutorizacao)</returns> 
    #region PropertyV TConfig.GetURLNFeAutorizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeAutorizacao { get { string Result = fURLNFeAutorizacao; return Result;} set { fURLNFeAutorizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeRetAutorizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFeRetAutorizacao)</returns> 
    #region PropertyV TConfig.GetURLNFeRetAutorizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeRetAutorizacao { get { string Result = fURLNFeRetAutorizacao; return Result;} set { fURLNFeRetAutorizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeCancelamento
    /// </summary>
    /// <returns>Variable field : (string fURLNFeCancelamento)</returns> 
    #region PropertyV TConfig.GetURLNFeCancelamento
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeCancelamento { get { string Result = fURLNFeCancelamento; return Result;} set { fURLNFeCancelamento = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeInutilizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFeInutilizacao)</returns> 
    #region PropertyV TConfig.GetURLNFeInutilizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeInutilizacao { get { string Result = fURLNFeInutilizacao; return Result;} set { fURLNFeInutilizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeEvvoNextocolo
    /// </summary>
    /// <returns>Variable field : (string fURLNFeEvvoNextocolo)</returns> 
    #region PropertyV TConfig.GetURLNFeEvvoNextocolo
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeEvvoNextocolo { get { string Result = fURLNFeEvvoNextocolo; return Result;} set { fURLNFeEvvoNextocolo = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeStatusServico
    /// </summary>
    /// <returns>Variable field : (string fURLNFeStatusServico)</returns> 
    #region PropertyV TConfig.GetURLNFeStatusServico
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeStatusServico { get { string Result = fURLNFeStatusServico; return Result;} set { fURLNFeStatusServico = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLCadConsultaCadastro
    /// </summary>
    /// <returns>Variable field : (string fURLCadConsultaCadastro)</returns> 
    #region PropertyV TConfig.GetURLCadConsultaCadastro
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLCadConsultaCadastro { get { string Result = fURLCadConsultaCadastro; return Result;} set { fURLCadConsultaCadastro = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLRecepcaoEvento
    /// </summary>
    /// <returns>Variable field : (string fURLRecepcaoEvento)</returns> 
    #region PropertyV TConfig.GetURLRecepcaoEvento
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLRecepcaoEvento { get { string Result = fURLRecepcaoEvento; return Result;} set { fURLRecepcaoEvento = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLRecepcaoEventoAN
    /// </summary>
    /// <returns>Variable field : (string fURLRecepcaoEventoAN)</returns> 
    #region PropertyV TConfig.GetURLRecepcaoEventoAN
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLRecepcaoEventoAN { get { string Result = fURLRecepcaoEventoAN; return Result;} set { fURLRecepcaoEventoAN = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeConsultaDest
    /// </summary>
    /// <returns>Variable field : (string fURLNFeConsultaDest)</returns> 
    #region PropertyV TConfig.GetURLNFeConsultaDest
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeConsultaDest { get { string Result = fURLNFeConsultaDest; return Result;} set { fURLNFeConsultaDest = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeDownloadNF
    /// </summary>
    /// <returns>Variable field : (string fURLNFeDownloadNF)</returns> 
    #region PropertyV TConfig.GetURLNFeDownloadNF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeDownloadNF { get { string Result = fURLNFeDownloadNF; return Result;} set { fURLNFeDownloadNF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFeDistribuicaoDFe
    /// </summary>
    /// <returns>Variable field : (string fURLNFeDistribuicaoDFe)</returns> 
    #region PropertyV TConfig.GetURLNFeDistribuicaoDFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFeDistribuicaoDFe { get { string Result = fURLNFeDistribuicaoDFe; return Result;} set { fURLNFeDistribuicaoDFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetHabilitaNFCe
    /// </summary>
    /// <returns>Variable field : (bool fHabilitaNFCe)</returns> 
    #region PropertyV TConfig.GetHabilitaNFCe
    [Browsable(false)]
    public bool HabilitaNFCe { get { bool Result = fHabilitaNFCe; return Result;} set { fHabilitaNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeAutorizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeAutorizacao)</returns> 
    #region PropertyV TConfig.GetURLNFCeAutorizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeAutorizacao { get { string Result = fURLNFCeAutorizacao; return Result;} set { fURLNFCeAutorizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetVersaoQRCode
    /// </summary>
    /// <returns>Variable field : (string fVersaoQRCode)</returns> 
    #region PropertyV TConfig.GetVersaoQRCode
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string VersaoQRCode { get { string Result = fVersaoQRCode; return Result;} set { fVersaoQRCode = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeRetAutorizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeRetAutorizacao)</returns> 
    #region PropertyV TConfig.GetURLNFCeRetAutorizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeRetAutorizacao { get { string Result = fURLNFCeRetAutorizacao; return Result;} set { fURLNFCeRetAutorizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeInutilizacao
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeInutilizacao)</returns> 
    #region PropertyV TConfig.GetURLNFCeInutilizacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeInutilizacao { get { string Result = fURLNFCeInutilizacao; return Result;} set { fURLNFCeInutilizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeEvvoNextocolo
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeEvvoNextocolo)</returns> 
    #region PropertyV TConfig.GetURLNFCeEvvoNextocolo
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeEvvoNextocolo { get { string Result = fURLNFCeEvvoNextocolo; return Result;} set { fURLNFCeEvvoNextocolo = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeStatusServico
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeStatusServico)</returns> 
    #region PropertyV TConfig.GetURLNFCeStatusServico
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeStatusServico { get { string Result = fURLNFCeStatusServico; return Result;} set { fURLNFCeStatusServico = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCERecepcaoEvento
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeRecepcaoEvento)</returns> 
    #region PropertyV TConfig.GetURLNFCERecepcaoEvento
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCERecepcaoEvento { get { string Result = fURLNFCeRecepcaoEvento; return Result;} set { fURLNFCeRecepcaoEvento = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeConsultaPublica
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeConsultaPublica)</returns> 
    #region PropertyV TConfig.GetURLNFCeConsultaPublica
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeConsultaPublica { get { string Result = fURLNFCeConsultaPublica; return Result;} set { fURLNFCeConsultaPublica = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetURLNFCeConsultaQRCode
    /// </summary>
    /// <returns>Variable field : (string fURLNFCeConsultaQRCode)</returns> 
    #region PropertyV TConfig.GetURLNFCeConsultaQRCode
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string URLNFCeConsultaQRCode { get { string Result = fURLNFCeConsultaQRCode; return Result;} set { fURLNFCeConsultaQRCode = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNFCeHabilitarContAut
    /// </summary>
    /// <returns>Variable field : (bool fNFCeHabilitarContAut)</returns> 
    #region PropertyV TConfig.GetNFCeHabilitarContAut
    [Browsable(false)]
    public bool NFCeHabilitarContAut { get { bool Result = fNFCeHabilitarContAut; return Result;} set { fNFCeHabilitarContAut = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNFCexJustAut
    /// </summary>
    /// <returns>Variable field : (string fNFCexJustAut)</returns> 
    #region PropertyV TConfig.GetNFCexJustAut
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NFCexJustAut { get { string Result = fNFCexJustAut; return Result;} set { fNFCexJustAut = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetIdCSC
    /// </summary>
    /// <returns>Variable field : (string fIdCSC)</returns> 
    #region PropertyV TConfig.GetIdCSC
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string IdCSC { get { string Result = fIdCSC; return Result;} set { fIdCSC = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetCSC
    /// </summary>
    /// <returns>Variable field : (string fCSC)</returns> 
    #region PropertyV TConfig.GetCSC
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string CSC { get { string Result = fCSC; return Result;} set { fCSC = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUltimoLote
    /// </summary>
    /// <returns>Variable field : (int fUltimoLote)</returns> 
    #region PropertyV TConfig.GetUltimoLote
    [Browsable(false)]
    public int UltimoLote { get { int Result = fUltimoLote; return Result;} set { fUltimoLote = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUltimoLoteCCe
    /// </summary>
    /// <returns>Variable field : (int fUltimoLoteCCe)</returns> 
    #region PropertyV TConfig.GetUltimoLoteCCe
    [Browsable(false)]
    public int UltimoLoteCCe { get { int Result = fUltimoLoteCCe; return Result;} set { fUltimoLoteCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLogomarca
    /// </summary>
    /// <returns>Variable field : (string fLogomarca)</returns> 
    #region PropertyV TConfig.GetLogomarca
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Logomarca { get { string Result = fLogomarca; return Result;} set { fLogomarca = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLogomarcaDANFE
    /// </summary>
    /// <returns>Variable field : (string fLogomarcaDANFE)</returns> 
    #region PropertyV TConfig.GetLogomarcaDANFE
    [Browsable(false)]
    public string LogomarcaDANFE { get { string Result = fLogomarcaDANFE; return Result;} set { fLogomarcaDANFE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLogomarcaDANFENFCe
    /// </summary>
    /// <returns>Variable field : (string fLogomarcaDANFENFCe)</returns> 
    #region PropertyV TConfig.GetLogomarcaDANFENFCe
    [Browsable(false)]
    public string LogomarcaDANFENFCe { get { string Result = fLogomarcaDANFENFCe; return Result;} set { fLogomarcaDANFENFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLogomarcaCFe
    /// </summary>
    /// <returns>Variable field : (string fLogomarcaCFe)</returns> 
    #region PropertyV TConfig.GetLogomarcaCFe
    [Browsable(false)]
    public string LogomarcaCFe { get { string Result = fLogomarcaCFe; return Result;} set { fLogomarcaCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTamanhoLogomarca
    /// </summary>
    /// <returns>Variable field : (int fTamanhoLogomarca)</returns> 
    #region PropertyV TConfig.GetTamanhoLogomarca
    [Browsable(false)]
    public int TamanhoLogomarca { get { int Result = fTamanhoLogomarca; return Result;} set { fTamanhoLogomarca = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPosicaoLogomarca
    /// </summary>
    /// <returns>Variable field : (int fPosicaoLogomarca)</returns> 
    #region PropertyV TConfig.GetPosicaoLogomarca
    [Browsable(false)]
    public int PosicaoLogomarca { get { int Result = fPosicaoLogomarca; return Result;} set { fPosicaoLogomarca = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTamanhoLogomarcaCFe
    /// </summary>
    /// <returns>Variable field : (int fTamanhoLogomarcaCFe)</returns> 
    #region PropertyV TConfig.GetTamanhoLogomarcaCFe
    [Browsable(false)]
    public int TamanhoLogomarcaCFe { get { int Result = fTamanhoLogomarcaCFe; return Result;} set { fTamanhoLogomarcaCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPosicaoLogomarcaCFe
    /// </summary>
    /// <returns>Variable field : (int fPosicaoLogomarcaCFe)</returns> 
    #region PropertyV TConfig.GetPosicaoLogomarcaCFe
    [Browsable(false)]
    public int PosicaoLogomarcaCFe { get { int Result = fPosicaoLogomarcaCFe; return Result;} set { fPosicaoLogomarcaCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetExibirTelas
    /// </summary>
    /// <returns>Variable field : (bool fExibirTelas)</returns> 
    #region PropertyV TConfig.GetExibirTelas
    [Browsable(false)]
    public bool ExibirTelas { get { bool Result = fExibirTelas; return Result;} set { fExibirTelas = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetExibirMensagens
    /// </summary>
    /// <returns>Variable field : (bool fExibirMensagens)</returns> 
    #region PropertyV TConfig.GetExibirMensagens
    [Browsable(false)]
    public bool ExibirMensagens { get { bool Result = fExibirMensagens; return Result;} set { fExibirMensagens = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetControlarChaveNFe
    /// </summary>
    /// <returns>Variable field : (bool fControlarChaveNFe)</returns> 
    #region PropertyV TConfig.GetControlarChaveNFe
    [Browsable(false)]
    public bool ControlarChaveNFe { get { bool Result = fControlarChaveNFe; return Result;} set { fControlarChaveNFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNaoGerarDigVal
    /// </summary>
    /// <returns>Variable field : (bool fNaoGerarDigVal)</returns> 
    #region PropertyV TConfig.GetNaoGerarDigVal
    [Browsable(false)]
    public bool NaoGerarDigVal { get { bool Result = fNaoGerarDigVal; return Result;} set { fNaoGerarDigVal = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPrefixoPDF
    /// </summary>
    /// <returns>Variable field : (string fPrefixoPDF)</returns> 
    #region PropertyV TConfig.GetPrefixoPDF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PrefixoPDF { get { string Result = fPrefixoPDF; return Result;} set { fPrefixoPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetCamposPDF
    /// </summary>
    /// <returns>Variable field : (string fCamposPDF)</returns> 
    #region PropertyV TConfig.GetCamposPDF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string CamposPDF { get { string Result = fCamposPDF; return Result;} set { fCamposPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSufixoPDF
    /// </summary>
    /// <returns>Variable field : (string fSufixoPDF)</returns> 
    #region PropertyV TConfig.GetSufixoPDF
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SufixoPDF { get { string Result = fSufixoPDF; return Result;} set { fSufixoPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsarNomeNaCopia
    /// </summary>
    /// <returns>Variable field : (bool fUsarNomeNaCopia)</returns> 
    #region PropertyV TConfig.GetUsarNomeNaCopia
    [Browsable(false)]
    public bool UsarNomeNaCopia { get { bool Result = fUsarNomeNaCopia; return Result;} set { fUsarNomeNaCopia = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAutXML
    /// </summary>
    /// <returns>Variable field : (string fAutXML)</returns> 
    #region PropertyV TConfig.GetAutXML
    [Browsable(false)]
    public string AutXML { get { string Result = fAutXML; return Result;} set { fAutXML = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitirDANFE
    /// </summary>
    /// <returns>Variable field : (bool fEmitirDANFE)</returns> 
    #region PropertyV TConfig.GetEmitirDANFE
    [Browsable(false)]
    public bool EmitirDANFE { get { bool Result = fEmitirDANFE; return Result;} set { fEmitirDANFE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitirDANFENFCe
    /// </summary>
    /// <returns>Variable field : (bool fEmitirDANFENFCe)</returns> 
    #region PropertyV TConfig.GetEmitirDANFENFCe
    [Browsable(false)]
    public bool EmitirDANFENFCe { get { bool Result = fEmitirDANFENFCe; return Result;} set { fEmitirDANFENFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitirCCe
    /// </summary>
    /// <returns>Variable field : (bool fEmitirCCe)</returns> 
    #region PropertyV TConfig.GetEmitirCCe
    [Browsable(false)]
    public bool EmitirCCe { get { bool Result = fEmitirCCe; return Result;} set { fEmitirCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitirCFe
    /// </summary>
    /// <returns>Variable field : (bool fEmitirCFe)</returns> 
    #region PropertyV TConfig.GetEmitirCFe
    [Browsable(false)]
    public bool EmitirCFe { get { bool Result = fEmitirCFe; return Result;} set { fEmitirCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirHoraDANFE
    /// </summary>
    /// <returns>Variable field : (bool fImprimirHoraDANFE)</returns> 
    #region PropertyV TConfig.GetImprimirHoraDANFE
    [Browsable(false)]
    public bool ImprimirHoraDANFE { get { bool Result = fImprimirHoraDANFE; return Result;} set { fImprimirHoraDANFE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTipoEmissao
    /// </summary>
    /// <returns>Variable field : (string fTipoEmissao)</returns> 
    #region PropertyV TConfig.GetTipoEmissao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TipoEmissao { get { string Result = fTipoEmissao; return Result;} set { fTipoEmissao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTipoEmissaoNFCe
    /// </summary>
    /// <returns>Variable field : (string fTipoEmissaoNFCe)</returns> 
    #region PropertyV TConfig.GetTipoEmissaoNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TipoEmissaoNFCe { get { string Result = fTipoEmissaoNFCe; return Result;} set { fTipoEmissaoNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNumeroCopiasDANFE
    /// </summary>
    /// <returns>Variable field : (string fNumeroCopiasDANFE)</returns> 
    #region PropertyV TConfig.GetNumeroCopiasDANFE
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NumeroCopiasDANFE { get { string Result = fNumeroCopiasDANFE; return Result;} set { fNumeroCopiasDANFE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNumeroCopiasDANFENFCe
    /// </summary>
    /// <returns>Variable field : (string fNumeroCopiasDANFENFCe)</returns> 
    #region PropertyV TConfig.GetNumeroCopiasDANFENFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NumeroCopiasDANFENFCe { get { string Result = fNumeroCopiasDANFENFCe; return Result;} set { fNumeroCopiasDANFENFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNumeroCopiasCFe
    /// </summary>
    /// <returns>Variable field : (string fNumeroCopiasCFe)</returns> 
    #region PropertyV TConfig.GetNumeroCopiasCFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NumeroCopiasCFe { get { string Result = fNumeroCopiasCFe; return Result;} set { fNumeroCopiasCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnviarEmailAutorizacao
    /// </summary>
    /// <returns>Variable field : (bool fEnviarEmailAutorizacao)</returns> 
    #region PropertyV TConfig.GetEnviarEmailAutorizacao
    [Browsable(false)]
    public bool EnviarEmailAutorizacao { get { bool Result = fEnviarEmailAutorizacao; return Result;} set { fEnviarEmailAutorizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnviarEmailCancelamento
    /// </summary>
    /// <returns>Variable field : (bool fEnviarEmailCancelamento)</returns> 
    #region PropertyV TConfig.GetEnviarEmailCancelamento
    [Browsable(false)]
    public bool EnviarEmailCancelamento { get { bool Result = fEnviarEmailCancelamento; return Result;} set { fEnviarEmailCancelamento = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnviarEmailCCe
    /// </summary>
    /// <returns>Variable field : (bool fEnviarEmailCCe)</returns> 
    #region PropertyV TConfig.GetEnviarEmailCCe
    [Browsable(false)]
    public bool EnviarEmailCCe { get { bool Result = fEnviarEmailCCe; return Result;} set { fEnviarEmailCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetServidorSMTP
    /// </summary>
    /// <returns>Variable field : (string fServidorSMTP)</returns> 
    #region PropertyV TConfig.GetServidorSMTP
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ServidorSMTP { get { string Result = fServidorSMTP; return Result;} set { fServidorSMTP = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPortaSMTP
    /// </summary>
    /// <returns>Variable field : (int fPortaSMTP)</returns> 
    #region PropertyV TConfig.GetPortaSMTP
    [Browsable(false)]
    public int PortaSMTP { get { int Result = fPortaSMTP; return Result;} set { fPortaSMTP = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsarSSL
    /// </summary>
    /// <returns>Variable field : (bool fUsarSSL)</returns> 
    #region PropertyV TConfig.GetUsarSSL
    [Browsable(false)]
    public bool UsarSSL { get { bool Result = fUsarSSL; return Result;} set { fUsarSSL = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsarTLS
    /// </summary>
    /// <returns>Variable field : (bool fUsarTLS)</returns> 
    #region PropertyV TConfig.GetUsarTLS
    [Browsable(false)]
    public bool UsarTLS { get { bool Result = fUsarTLS; return Result;} set { fUsarTLS = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsuarioSMTP
    /// </summary>
    /// <returns>Variable field : (string fUsuarioSMTP)</returns> 
    #region PropertyV TConfig.GetUsuarioSMTP
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string UsuarioSMTP { get { string Result = fUsuarioSMTP; return Result;} set { fUsuarioSMTP = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSenhaSMTP
    /// </summary>
    /// <returns>Variable field : (string fSenhaSMTP)</returns> 
    #region PropertyV TConfig.GetSenhaSMTP
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SenhaSMTP { get { string Result = fSenhaSMTP; return Result;} set { fSenhaSMTP = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTentativasEnvioEmail
    /// </summary>
    /// <returns>Variable field : (string fTentativasEnvioEmail)</returns> 
    #region PropertyV TConfig.GetTentativasEnvioEmail
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TentativasEnvioEmail { get { string Result = fTentativasEnvioEmail; return Result;} set { fTentativasEnvioEmail = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTempoTentativasEnvioEmail
    /// </summary>
    /// <returns>Variable field : (string fTempoTentativasEnvioEmail)</returns> 
    #region PropertyV TConfig.GetTempoTentativasEnvioEmail
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TempoTentativasEnvioEmail { get { string Result = fTempoTentativasEnvioEmail; return Result;} set { fTempoTentativasEnvioEmail = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmailCabec
    /// </summary>
    /// <returns>Variable field : (string fEmailCabec)</returns> 
    #region PropertyV TConfig.GetEmailCabec
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EmailCabec { get { string Result = fEmailCabec; return Result;} set { fEmailCabec = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmailRemetente
    /// </summary>
    /// <returns>Variable field : (string fEmailRemetente)</returns> 
    #region PropertyV TConfig.GetEmailRemetente
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EmailRemetente { get { string Result = fEmailRemetente; return Result;} set { fEmailRemetente = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNomeRemetente
    /// </summary>
    /// <returns>Variable field : (string fNomeRemetente)</returns> 
    #region PropertyV TConfig.GetNomeRemetente
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NomeRemetente { get { string Result = fNomeRemetente; return Result;} set { fNomeRemetente = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAssunto
    /// </summary>
    /// <returns>Variable field : (string fAssunto)</returns> 
    #region PropertyV TConfig.GetAssunto
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Assunto { get { string Result = fAssunto; return Result;} set { fAssunto = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTexto
    /// </summary>
    /// <returns>Variable field : (string fTexto)</returns> 
    #region PropertyV TConfig.GetTexto
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Texto { get { string Result = fTexto; return Result;} set { fTexto = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAssuntoCanc
    /// </summary>
    /// <returns>Variable field : (string fAssuntoCanc)</returns> 
    #region PropertyV TConfig.GetAssuntoCanc
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string AssuntoCanc { get { string Result = fAssuntoCanc; return Result;} set { fAssuntoCanc = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTextoCanc
    /// </summary>
    /// <returns>Variable field : (string fTextoCanc)</returns> 
    #region PropertyV TConfig.GetTextoCanc
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TextoCanc { get { string Result = fTextoCanc; return Result;} set { fTextoCanc = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAssuntoCCe
    /// </summary>
    /// <returns>Variable field : (string fAssuntoCCe)</returns> 
    #region PropertyV TConfig.GetAssuntoCCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string AssuntoCCe { get { string Result = fAssuntoCCe; return Result;} set { fAssuntoCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetTextoCCe
    /// </summary>
    /// <returns>Variable field : (string fTextoCCe)</returns> 
    #region PropertyV TConfig.GetTextoCCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string TextoCCe { get { string Result = fTextoCCe; return Result;} set { fTextoCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsarProxy
    /// </summary>
    /// <returns>Variable field : (bool fUsarProxy)</returns> 
    #region PropertyV TConfig.GetUsarProxy
    [Browsable(false)]
    public bool UsarProxy { get { bool Result = fUsarProxy; return Result;} set { fUsarProxy = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnderecoProxy
    /// </summary>
    /// <returns>Variable field : (string fEnderecoProxy)</returns> 
    #region PropertyV TConfig.GetEnderecoProxy
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EnderecoProxy { get { string Result = fEnderecoProxy; return Result;} set { fEnderecoProxy = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPortaProxy
    /// </summary>
    /// <returns>Variable field : (int fPortaProxy)</returns> 
    #region PropertyV TConfig.GetPortaProxy
    [Browsable(false)]
    public int PortaProxy { get { int Result = fPortaProxy; return Result;} set { fPortaProxy = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetUsuarioProxy
    /// </summary>
    /// <returns>Variable field : (string fUsuarioProxy)</returns> 
    #region PropertyV TConfig.GetUsuarioProxy
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string UsuarioProxy { get { string Result = fUsuarioProxy; return Result;} set { fUsuarioProxy = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSenhaProxy
    /// </summary>
    /// <returns>Variable field : (string fSenhaProxy)</returns> 
    #region PropertyV TConfig.GetSenhaProxy
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SenhaProxy { get { string Result = fSenhaProxy; return Result;} set { fSenhaProxy = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetModeloDANFE
    /// </summary>
    /// <returns>Function : GetModeloDANFE</returns> 
    #region PropertyV TConfig.GetModeloDANFE
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ModeloDANFE { get { string Result = GetModeloDANFE(); return Result;} set { fModeloDANFE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetModeloDANFEEmail
    /// </summary>
    /// <returns>Function : GetModeloDANFEEmail</returns> 
    #region PropertyV TConfig.GetModeloDANFEEmail
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ModeloDANFEEmail { get { string Result = GetModeloDANFEEmail(); return Result;} set { fModeloDANFEEmail = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetModeloDANFENFCe
    /// </summary>
    /// <returns>Function : GetModeloDANFENFCe</returns> 
    #region PropertyV TConfig.GetModeloDANFENFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ModeloDANFENFCe { get { string Result = GetModeloDANFENFCe(); return Result;} set { fModeloDANFENFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetModeloCFe
    /// </summary>
    /// <returns>Function : GetModeloCFe</returns> 
    #region PropertyV TConfig.GetModeloCFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ModeloCFe { get { string Result = GetModeloCFe(); return Result;} set { fModeloCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAlinhamentoCabecNFe
    /// </summary>
    /// <returns>Variable field : (string fAlinhamentoCabecNFe)</returns> 
    #region PropertyV TConfig.GetAlinhamentoCabecNFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string AlinhamentoCabecNFe { get { string Result = fAlinhamentoCabecNFe; return Result;} set { fAlinhamentoCabecNFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAlinhamentoCabecCFe
    /// </summary>
    /// <returns>Variable field : (string fAlinhamentoCabecCFe)</returns> 
    #region PropertyV TConfig.GetAlinhamentoCabecCFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string AlinhamentoCabecCFe { get { string Result = fAlinhamentoCabecCFe; return Result;} set { fAlinhamentoCabecCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetArredondarCantos
    /// </summary>
    /// <returns>Variable field : (int fArredondarCantos)</returns> 
    #region PropertyV TConfig.GetArredondarCantos
    [Browsable(false)]
    public int ArredondarCantos { get { int Result = fArredondarCantos; return Result;} set { fArredondarCantos = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLarguraBorda
    /// </summary>
    /// <returns>Variable field : (double fLarguraBorda)</returns> 
    #region PropertyV TConfig.GetLarguraBorda
    [Browsable(false)]
    public double LarguraBorda { get { double Result = fLarguraBorda; return Result;} set { fLarguraBorda = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLarguraBordaNFCe
    /// </summary>
    /// <returns>Variable field : (double fLarguraBordaNFCe)</returns> 
    #region PropertyV TConfig.GetLarguraBordaNFCe
    [Browsable(false)]
    public double LarguraBordaNFCe { get { double Result = fLarguraBordaNFCe; return Result;} set { fLarguraBordaNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLarguraBordaCFe
    /// </summary>
    /// <returns>Variable field : (double fLarguraBordaCFe)</returns> 
    #region PropertyV TConfig.GetLarguraBordaCFe
    [Browsable(false)]
    public double LarguraBordaCFe { get { double Result = fLarguraBordaCFe; return Result;} set { fLarguraBordaCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetFonteItensDescNFCe
    /// </summary>
    /// <returns>Variable field : (int fFonteItensDescNFCe)</returns> 
    #region PropertyV TConfig.GetFonteItensDescNFCe
    [Browsable(false)]
    public int FonteItensDescNFCe { get { int Result = fFonteItensDescNFCe; return Result;} set { fFonteItensDescNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetFonteItensValorNFCe
    /// </summary>
    /// <returns>Variable field : (int fFonteItensValorNFCe)</returns> 
    #region PropertyV TConfig.GetFonteItensValorNFCe
    [Browsable(false)]
    public int FonteItensValorNFCe { get { int Result = fFonteItensValorNFCe; return Result;} set { fFonteItensValorNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressora
    /// </summary>
    /// <returns>Variable field : (string fImpressora)</returns> 
    #region PropertyV TConfig.GetImpressora
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Impressora { get { string Result = fImpressora; return Result;} set { fImpressora = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraB
    /// </summary>
    /// <returns>Variable field : (string fImpressoraB)</returns> 
    #region PropertyV TConfig.GetImpressoraB
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraB { get { string Result = fImpressoraB; return Result;} set { fImpressoraB = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraC
    /// </summary>
    /// <returns>Variable field : (string fImpressoraC)</returns> 
    #region PropertyV TConfig.GetImpressoraC
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraC { get { string Result = fImpressoraC; return Result;} set { fImpressoraC = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraD
    /// </summary>
    /// <returns>Variable field : (string fImpressoraD)</returns> 
    #region PropertyV TConfig.GetImpressoraD
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraD { get { string Result = fImpressoraD; return Result;} set { fImpressoraD = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraE
    /// </summary>
    /// <returns>Variable field : (string fImpressoraE)</returns> 
    #region PropertyV TConfig.GetImpressoraE
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraE { get { string Result = fImpressoraE; return Result;} set { fImpressoraE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraNFCe
    /// </summary>
    /// <returns>Variable field : (string fImpressoraNFCe)</returns> 
    #region PropertyV TConfig.GetImpressoraNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraNFCe { get { string Result = fImpressoraNFCe; return Result;} set { fImpressoraNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraNFCeB
    /// </summary>
    /// <returns>Variable field : (string fImpressoraNFCeB)</returns> 
    #region PropertyV TConfig.GetImpressoraNFCeB
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraNFCeB { get { string Result = fImpressoraNFCeB; return Result;} set { fImpressoraNFCeB = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraNFCeC
    /// </summary>
    /// <returns>Variable field : (string fImpressoraNFCeC)</returns> 
    #region PropertyV TConfig.GetImpressoraNFCeC
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraNFCeC { get { string Result = fImpressoraNFCeC; return Result;} set { fImpressoraNFCeC = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraNFCeD
    /// </summary>
    /// <returns>Variable field : (string fImpressoraNFCeD)</returns> 
    #region PropertyV TConfig.GetImpressoraNFCeD
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraNFCeD { get { string Result = fImpressoraNFCeD; return Result;} set { fImpressoraNFCeD = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraNFCeE
    /// </summary>
    /// <returns>Variable field : (string fImpressoraNFCeE)</returns> 
    #region PropertyV TConfig.GetImpressoraNFCeE
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraNFCeE { get { string Result = fImpressoraNFCeE; return Result;} set { fImpressoraNFCeE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraCFe
    /// </summary>
    /// <returns>Variable field : (string fImpressoraCFe)</returns> 
    #region PropertyV TConfig.GetImpressoraCFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraCFe { get { string Result = fImpressoraCFe; return Result;} set { fImpressoraCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraCFeB
    /// </summary>
    /// <returns>Variable field : (string fImpressoraCFeB)</returns> 
    #region PropertyV TConfig.GetImpressoraCFeB
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraCFeB { get { string Result = fImpressoraCFeB; return Result;} set { fImpressoraCFeB = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraCFeC
    /// </summary>
    /// <returns>Variable field : (string fImpressoraCFeC)</returns> 
    #region PropertyV TConfig.GetImpressoraCFeC
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraCFeC { get { string Result = fImpressoraCFeC; return Result;} set { fImpressoraCFeC = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraCFeD
    /// </summary>
    /// <returns>Variable field : (string fImpressoraCFeD)</returns> 
    #region PropertyV TConfig.GetImpressoraCFeD
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraCFeD { get { string Result = fImpressoraCFeD; return Result;} set { fImpressoraCFeD = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImpressoraCFeE
    /// </summary>
    /// <returns>Variable field : (string fImpressoraCFeE)</returns> 
    #region PropertyV TConfig.GetImpressoraCFeE
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ImpressoraCFeE { get { string Result = fImpressoraCFeE; return Result;} set { fImpressoraCFeE = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirRodape
    /// </summary>
    /// <returns>Variable field : (bool fImprimirRodape)</returns> 
    #region PropertyV TConfig.GetImprimirRodape
    [Browsable(false)]
    public bool ImprimirRodape { get { bool Result = fImprimirRodape; return Result;} set { fImprimirRodape = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnviarPDF
    /// </summary>
    /// <returns>Variable field : (bool fEnviarPDF)</returns> 
    #region PropertyV TConfig.GetEnviarPDF
    [Browsable(false)]
    public bool EnviarPDF { get { bool Result = fEnviarPDF; return Result;} set { fEnviarPDF = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEnviarPDFCCe
    /// </summary>
    /// <returns>Variable field : (bool fEnviarPDFCCe)</returns> 
    #region PropertyV TConfig.GetEnviarPDFCCe
    [Browsable(false)]
    public bool EnviarPDFCCe { get { bool Result = fEnviarPDFCCe; return Result;} set { fEnviarPDFCCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaXMLImportacao
    /// </summary>
    /// <returns>Variable field : (string fPastaXMLImportacao)</returns> 
    #region PropertyV TConfig.GetPastaXMLImportacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaXMLImportacao { get { string Result = fPastaXMLImportacao; return Result;} set { fPastaXMLImportacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetPastaTXTImportacao
    /// </summary>
    /// <returns>Variable field : (string fPastaTXTImportacao)</returns> 
    #region PropertyV TConfig.GetPastaTXTImportacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string PastaTXTImportacao { get { string Result = fPastaTXTImportacao; return Result;} set { fPastaTXTImportacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitSite
    /// </summary>
    /// <returns>Variable field : (string fEmitSite)</returns> 
    #region PropertyV TConfig.GetEmitSite
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EmitSite { get { string Result = fEmitSite; return Result;} set { fEmitSite = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitEmail
    /// </summary>
    /// <returns>Variable field : (string fEmitEmail)</returns> 
    #region PropertyV TConfig.GetEmitEmail
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EmitEmail { get { string Result = fEmitEmail; return Result;} set { fEmitEmail = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetEmitTelefoneAdicional
    /// </summary>
    /// <returns>Variable field : (string fEmitTelefoneAdicional)</returns> 
    #region PropertyV TConfig.GetEmitTelefoneAdicional
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string EmitTelefoneAdicional { get { string Result = fEmitTelefoneAdicional; return Result;} set { fEmitTelefoneAdicional = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirNomeFantasia
    /// </summary>
    /// <returns>Variable field : (bool fImprimirNomeFantasia)</returns> 
    #region PropertyV TConfig.GetImprimirNomeFantasia
    [Browsable(false)]
    public bool ImprimirNomeFantasia { get { bool Result = fImprimirNomeFantasia; return Result;} set { fImprimirNomeFantasia = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirDireto
    /// </summary>
    /// <returns>Variable field : (bool fImprimirDireto)</returns> 
    #region PropertyV TConfig.GetImprimirDireto
    [Browsable(false)]
    public bool ImprimirDireto { get { bool Result = fImprimirDireto; return Result;} set { fImprimirDireto = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirDiretoNFCe
    /// </summary>
    /// <returns>Variable field : (bool fImprimirDiretoNFCe)</returns> 
    #region PropertyV TConfig.GetImprimirDiretoNFCe
    [Browsable(false)]
    public bool ImprimirDiretoNFCe { get { bool Result = fImprimirDiretoNFCe; return Result;} set { fImprimirDiretoNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetImprimirDiretoCFe
    /// </summary>
    /// <returns>Variable field : (bool fImprimirDiretoCFe)</returns> 
    #region PropertyV TConfig.GetImprimirDiretoCFe
    [Browsable(false)]
    public bool ImprimirDiretoCFe { get { bool Result = fImprimirDiretoCFe; return Result;} set { fImprimirDiretoCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetObsConferencia
    /// </summary>
    /// <returns>Variable field : (string fObsConferencia)</returns> 
    #region PropertyV TConfig.GetObsConferencia
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ObsConferencia { get { string Result = fObsConferencia; return Result;} set { fObsConferencia = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSoftwareHouse
    /// </summary>
    /// <returns>Variable field : (string fSoftwareHouse)</returns> 
    #region PropertyV TConfig.GetSoftwareHouse
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SoftwareHouse { get { string Result = fSoftwareHouse; return Result;} set { fSoftwareHouse = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNaoImprimirInfAdProd
    /// </summary>
    /// <returns>Variable field : (bool fNaoImprimirInfAdProd)</returns> 
    #region PropertyV TConfig.GetNaoImprimirInfAdProd
    [Browsable(false)]
    public bool NaoImprimirInfAdProd { get { bool Result = fNaoImprimirInfAdProd; return Result;} set { fNaoImprimirInfAdProd = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNaoImprimirInfAdProdNFCe
    /// </summary>
    /// <returns>Variable field : (bool fNaoImprimirInfAdProdNFCe)</returns> 
    #region PropertyV TConfig.GetNaoImprimirInfAdProdNFCe
    [Browsable(false)]
    public bool NaoImprimirInfAdProdNFCe { get { bool Result = fNaoImprimirInfAdProdNFCe; return Result;} set { fNaoImprimirInfAdProdNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetLimitarDescricaoNFCe
    /// </summary>
    /// <returns>Variable field : (bool fLimitarDescricaoNFCe)</returns> 
    #region PropertyV TConfig.GetLimitarDescricaoNFCe
    [Browsable(false)]
    public bool LimitarDescricaoNFCe { get { bool Result = fLimitarDescricaoNFCe; return Result;} set { fLimitarDescricaoNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetdhCont
    /// </summary>
    /// <returns>Variable field : (string fdhCont)</returns> 
    #region PropertyV TConfig.GetdhCont
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string dhCont { get { string Result = fdhCont; return Result;} set { fdhCont = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetxJust
    /// </summary>
    /// <returns>Variable field : (string fxJust)</returns> 
    #region PropertyV TConfig.GetxJust
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string xJust { get { string Result = fxJust; return Result;} set { fxJust = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetdhContNFCe
    /// </summary>
    /// <returns>Variable field : (string fdhContNFCe)</returns> 
    #region PropertyV TConfig.GetdhContNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string dhContNFCe { get { string Result = fdhContNFCe; return Result;} set { fdhContNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetxJustNFCe
    /// </summary>
    /// <returns>Variable field : (string fxJustNFCe)</returns> 
    #region PropertyV TConfig.GetxJustNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string xJustNFCe { get { string Result = fxJustNFCe; return Result;} set { fxJustNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetAutenticacao
    /// </summary>
    /// <returns>Variable field : (string fAutenticacao)</returns> 
    #region PropertyV TConfig.GetAutenticacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string Autenticacao { get { string Result = fAutenticacao; return Result;} set { fAutenticacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetGerenciadorTempoatualizacao
    /// </summary>
    /// <returns>Variable field : (int fGerenciadorTempoAtualizacao)</returns> 
    #region PropertyV TConfig.GetGerenciadorTempoatualizacao
    [Browsable(false)]
    public int GerenciadorTempoatualizacao { get { int Result = fGerenciadorTempoAtualizacao; return Result;} set { fGerenciadorTempoAtualizacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetQuebraLinha
    /// </summary>
    /// <returns>Function : GetQuebraLinha</returns> 
    #region PropertyV TConfig.GetQuebraLinha
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string QuebraLinha { get { string Result = GetQuebraLinha(); return Result;} set { fQuebraLinha = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetQuebraLinhaNFCe
    /// </summary>
    /// <returns>Function : GetQuebraLinhaNFCe</returns> 
    #region PropertyV TConfig.GetQuebraLinhaNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string QuebraLinhaNFCe { get { string Result = GetQuebraLinhaNFCe(); return Result;} set { fQuebraLinhaNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetValidacaoNFe
    /// </summary>
    /// <returns>Variable field : (string fValidacaoNFe)</returns> 
    #region PropertyV TConfig.GetValidacaoNFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ValidacaoNFe { get { string Result = fValidacaoNFe; return Result;} set { fValidacaoNFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetValidacaoNFCe
    /// </summary>
    /// <returns>Variable field : (string fValidacaoNFCe)</returns> 
    #region PropertyV TConfig.GetValidacaoNFCe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ValidacaoNFCe { get { string Result = fValidacaoNFCe; return Result;} set { fValidacaoNFCe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetValidacaoSAT
    /// </summary>
    /// <returns>Variable field : (string fValidacaoSAT)</returns> 
    #region PropertyV TConfig.GetValidacaoSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string ValidacaoSAT { get { string Result = fValidacaoSAT; return Result;} set { fValidacaoSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetHabilitarLog
    /// </summary>
    /// <returns>Variable field : (bool fHabilitarLog)</returns> 
    #region PropertyV TConfig.GetHabilitarLog
    [Browsable(false)]
    public bool HabilitarLog { get { bool Result = fHabilitarLog; return Result;} set { fHabilitarLog = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetConsultaImpressao
    /// </summary>
    /// <returns>Variable field : (bool fConsultaImpressao)</returns> 
    #region PropertyV TConfig.GetConsultaImpressao
    [Browsable(false)]
    public bool ConsultaImpressao { get { bool Result = fConsultaImpressao; return Result;} set { fConsultaImpressao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetHabilitaSAT
    /// </summary>
    /// <returns>Variable field : (bool fHabilitaSAT)</returns> 
    #region PropertyV TConfig.GetHabilitaSAT
    [Browsable(false)]
    public bool HabilitaSAT { get { bool Result = fHabilitaSAT; return Result;} set { fHabilitaSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetCodigoAtivacaoSAT
    /// </summary>
    /// <returns>Variable field : (string fCodigoAtivacaoSAT)</returns> 
    #region PropertyV TConfig.GetCodigoAtivacaoSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string CodigoAtivacaoSAT { get { string Result = fCodigoAtivacaoSAT; return Result;} set { fCodigoAtivacaoSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetCNPJSoftwareHouseSAT
    /// </summary>
    /// <returns>Variable field : (string fCNPJSoftwareHouseSAT)</returns> 
    #region PropertyV TConfig.GetCNPJSoftwareHouseSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string CNPJSoftwareHouseSAT { get { string Result = fCNPJSoftwareHouseSAT; return Result;} set { fCNPJSoftwareHouseSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSignACSAT
    /// </summary>
    /// <returns>Variable field : (string fSignACSAT)</returns> 
    #region PropertyV TConfig.GetSignACSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SignACSAT { get { string Result = fSignACSAT; return Result;} set { fSignACSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetVersaoLayoutCFe
    /// </summary>
    /// <returns>Variable field : (string fVersaoLayoutCFe)</returns> 
    #region PropertyV TConfig.GetVersaoLayoutCFe
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string VersaoLayoutCFe { get { string Result = fVersaoLayoutCFe; return Result;} set { fVersaoLayoutCFe = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetDLLFabricanteSAT
    /// </summary>
    /// <returns>Variable field : (string fDLLFabricanteSAT)</returns> 
    #region PropertyV TConfig.GetDLLFabricanteSAT
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string DLLFabricanteSAT { get { string Result = fDLLFabricanteSAT; return Result;} set { fDLLFabricanteSAT = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetSenhaADM
    /// </summary>
    /// <returns>Variable field : (string fSenhaADM)</returns> 
    #region PropertyV TConfig.GetSenhaADM
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string SenhaADM { get { string Result = fSenhaADM; return Result;} set { fSenhaADM = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026006Homologacao
    /// </summary>
    /// <returns>Variable field : (string fNT2026006Homologacao)</returns> 
    #region PropertyV TConfig.GetNT2026006Homologacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NT2026006Homologacao { get { string Result = fNT2026006Homologacao; return Result;} set { fNT2026006Homologacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026006Producao
    /// </summary>
    /// <returns>Variable field : (string fNT2026006Producao)</returns> 
    #region PropertyV TConfig.GetNT2026006Producao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NT2026006Producao { get { string Result = fNT2026006Producao; return Result;} set { fNT2026006Producao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026006SA
    /// </summary>
    /// <returns>Variable field : (bool fNT2026006SA)</returns> 
    #region PropertyV TConfig.GetNT2026006SA
    [Browsable(false)]
    public bool NT2026006SA { get { bool Result = fNT2026006SA; return Result;} set { fNT2026006SA = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026008Homologacao
    /// </summary>
    /// <returns>Variable field : (string fNT2026008Homologacao)</returns> 
    #region PropertyV TConfig.GetNT2026008Homologacao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NT2026008Homologacao { get { string Result = fNT2026008Homologacao; return Result;} set { fNT2026008Homologacao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026008Producao
    /// </summary>
    /// <returns>Variable field : (string fNT2026008Producao)</returns> 
    #region PropertyV TConfig.GetNT2026008Producao
    [XmlElement(DataType="token")]
    [Browsable(false)]
    public string NT2026008Producao { get { string Result = fNT2026008Producao; return Result;} set { fNT2026008Producao = value; } } 
    #endregion

    /// <summary>
    /// PropertyV TConfig.GetNT2026008SA
    /// </summary>
    /// <returns>Variable field : (bool fNT2026008SA)</returns> 
    #region PropertyV TConfig.GetNT2026008SA
    [Browsable(false)]
    public bool NT2026008SA { get { bool Result = fNT2026008SA; return Result;} set { fNT2026008SA = value; } } 
    #endregion

    /// <summary>
    /// Function TConfig.GeraXML
    /// </summary>
    public XmlDocument GeraXML()
    {
      // Saves this object to Integrador.cfg beside the executable and returns the serialized
      // document. In that document the twelve secret members are encrypted, but the document as a
      // whole is not. Side effects: the shared GlobalConfig is cleared, and a temp file is created
      // and deleted. This instance keeps its plain values.
      XmlDocument result = default;
      // The writer targets a file rather than a string, and the result is read back from that file
      // below.
      XmlTextWriter xmlText = default;
      XmlSerializer serializador = default;
      // These twelve properties are encrypted on a copy of this object, and the copy is
      // serialized, so this instance keeps the plain values. GerarObjeto
      // decrypts the same twelve members after loading. The two lists must name exactly the same
      // members, or a value will come back encrypted, or decrypted twice.
      TConfig copia = (TConfig) Clone(this);
      // Clone returns null only for a non-TConfig argument, and this is always a TConfig, so copia
      // is never null from here on. Each of the following lines replaces one member of the copy
      // with the result of Cripto("E").
      copia.SenhaCertificadoDigital = untRotinas.Units.untRotinas.Cripto("E", copia.SenhaCertificadoDigital);
      copia.SenhaSMTP = untRotinas.Units.untRotinas.Cripto("E", copia.SenhaSMTP);
      copia.SenhaProxy = untRotinas.Units.untRotinas.Cripto("E", copia.SenhaProxy);
      copia.dhCont = untRotinas.Units.untRotinas.Cripto("E", copia.dhCont);
      copia.xJust = untRotinas.Units.untRotinas.Cripto("E", copia.xJust);
      copia.dhContNFCe = untRotinas.Units.untRotinas.Cripto("E", copia.dhContNFCe);
      copia.xJustNFCe = untRotinas.Units.untRotinas.Cripto("E", copia.xJustNFCe);
      copia.ValidacaoNFe = untRotinas.Units.untRotinas.Cripto("E", copia.ValidacaoNFe);
      copia.ValidacaoNFCe = untRotinas.Units.untRotinas.Cripto("E", copia.ValidacaoNFCe);
      copia.ValidacaoSAT = untRotinas.Units.untRotinas.Cripto("E", copia.ValidacaoSAT);
      copia.CodigoAtivacaoSAT = untRotinas.Units.untRotinas.Cripto("E", copia.CodigoAtivacaoSAT);
      // SenhaADM is the member TfrmSenhaADM later compares with typed text, after GerarObjeto has
      // applied Cripto("D") to it.
      copia.SenhaADM = untRotinas.Units.untRotinas.Cripto("E", copia.SenhaADM);
      // The temp name GetTempPath() + "Config.xml" is the same one GerarObjeto uses. Each method
      // deletes it before returning, so the two must not run at the same time.
      xmlText = new XmlTextWriter(System.IO.Path.GetTempPath()+"Config.xml", new System.Text.UTF8Encoding());
      // Indentation only shapes the temp file. XmlDocument.Load discards the whitespace between
      // elements by default (PreserveWhitespace is false), so InnerXml, which is what goes into
      // Integrador.cfg, carries no layout line breaks.
      xmlText.Formatting = Formatting.Indented;
      // The serializer is built from the runtime type, which is also the type MemberwiseClone gave
      // copia.
      serializador = new XmlSerializer(GetType());
      // Serializing calls each property getter on the copy. ModeloDANFE, ModeloDANFEEmail,
      // ModeloDANFENFCe, ModeloCFe, QuebraLinha and QuebraLinhaNFCe therefore write their fallback
      // values whenever their fields are empty.
      serializador.Serialize(xmlText, copia);
      // Close flushes the writer and releases the file. It must come before the Load on the next
      // lines, which read the file from disk.
      xmlText.Close();
      result = new XmlDocument();
      result.Load(System.IO.Path.GetTempPath()+"Config.xml");
      // The serializer and writer are released through TObjectHelper.Free once the document has
      // been loaded.
      Elrevia.Delphi.TObjectHelper.Free(serializador);
      Elrevia.Delphi.TObjectHelper.Free(xmlText);
      // The second argument, false, makes the writer overwrite the file. Encoding.Default matches
      // the StreamReader in GerarObjeto, so non-ASCII characters, such as those in the default
      // printer name, read back as written only while both sides use the same encoding.
      System.IO.StreamWriter arq = new System.IO.StreamWriter(SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"Integrador.cfg", false, System.Text.Encoding.Default);
      // The whole document passes through Cripto("E") again, so the twelve members go through
      // Cripto("E") twice in total. GerarObjeto reverses this in the opposite order: the document
      // first, then the members. The file is written with WriteLine and GerarObjeto reads back
      // only its first line, so this text has to stay on one line.
      arq.WriteLine(untRotinas.Units.untRotinas.Cripto("E", result.InnerXml));
      arq.Close();
      // The temp copy is removed once Integrador.cfg is written. The returned XmlDocument is
      // already loaded in memory and does not depend on it.
      SysUtils.DeleteFile(System.IO.Path.GetTempPath()+"Config.xml");
      // FreeAndNil needs a ref to an object variable, so the cache is first copied into the local
      // P. The assignment two lines down stores P's final state back into GlobalConfig.
      object P = untIntegrador.Units.untIntegrador.GlobalConfig;
      SysUtils.FreeAndNil(ref P);
      // With the cache cleared, the next GerarObjeto takes the file branch and returns the values
      // just saved, instead of cloning settings from before this save.
      untIntegrador.Units.untIntegrador.GlobalConfig = P as TConfig;
      // The returned document holds the copy's values: the twelve members are in their Cripto("E")
      // form, and the document as a whole is not.
      return result;
    }

    /// <summary>
    /// Function TConfig.GerarObjeto
    /// </summary>
    public object GerarObjeto()
    {
      // Every path returns a TConfig typed as object, so callers cast it, as
      // TfrmSenhaADM.btnOKClick does.
      object result = default;
      var xml = new XmlDocument();
      // With no resolver, XmlDocument.Load does not fetch external resources, such as a DTD, named
      // in the decoded text.
      xml.XmlResolver = null;
      XmlSerializer Ser = default;
      TConfig P = default;
      // The file is looked up in the executable's folder, not the working directory, which is the
      // same place GeraXML writes it.
      if (SysUtils.FileExists(SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"Integrador.cfg") == false)
      {
        // First run only: a fresh object receives the defaults below and is saved straight away.
        // Defaults are never applied to an existing file, so an element missing from such a file
        // leaves the property at its type default (null, 0 or false).
        P = new TConfig();
        P.VersaoLayoutNFe = "4.00";
        P.TipoEmissao = "1 - Normal";
        P.TipoEmissaoNFCe = "1 - Normal";
        // The first-run paths are built by appending to ExtractFilePath's result with no separator
        // of their own.
        P.PastaXMLRemessa = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"XML\\Remessa";
        P.PastaXMLRetorno = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"XML\\Retorno";
        P.PastaXMLImportacao = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"XML\\Importa";
        P.PastaTXTRemessa = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"TXT\\Remessa";
        P.PastaTXTRetorno = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"TXT\\Retorno";
        P.PastaTXTImportacao = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"TXT\\Importa";
        P.PastaPDF = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"PDF";
        P.SempreGerarPDF = false;
        P.GerarPDFMesmaPasta = false;
        P.BackupMesmaPasta = false;
        P.PastaSchemas = SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"Schemas";
        P.ExibirTelas = true;
        P.ExibirMensagens = true;
        P.ControlarChaveNFe = true;
        P.UltimoLote = 0;
        P.UltimoLoteCCe = 0;
        P.EmitirDANFE = true;
        P.EmitirDANFENFCe = true;
        P.EmitirCCe = true;
        P.ImprimirHoraDANFE = true;
        P.EnviarEmailAutorizacao = false;
        P.EnviarEmailCancelamento = false;
        P.EnviarEmailCCe = false;
        P.UsarSSL = false;
        P.UsarTLS = false;
        P.PortaSMTP = 25;
        P.EnviarPDF = false;
        P.EnviarPDFCCe = false;
        P.UsarProxy = false;
        P.PortaProxy = 0;
        // These go through the setters into the fields. The getter fallbacks apply only later, if
        // a field is empty when it is read or serialized.
        P.ModeloDANFE = "01 - Retrato - Item Um Linha - Grade nos itens";
        P.ModeloDANFENFCe = "01 - Laser A4 Meia Página";
        P.ModeloCFe = "01 - CFe 80mm";
        P.Impressora = "Impressora Padrão";
        P.ImpressoraB = "Impressora Padrão";
        P.ImpressoraC = "Impressora Padrão";
        P.ImpressoraD = "Impressora Padrão";
        P.ImpressoraE = "Impressora Padrão";
        P.ImpressoraNFCe = "Impressora Padrão";
        P.ImpressoraNFCeB = "Impressora Padrão";
        P.ImpressoraNFCeC = "Impressora Padrão";
        P.ImpressoraNFCeD = "Impressora Padrão";
        P.ImpressoraNFCeE = "Impressora Padrão";
        P.ArredondarCantos = 7;
        P.NumeroCopiasDANFE = "1";
        P.NumeroCopiasDANFENFCe = "1";
        P.NumeroCopiasCFe = "1";
        P.LarguraBorda = 1;
        P.LarguraBordaNFCe = 1;
        P.LarguraBordaCFe = 1;
        P.FonteItensDescNFCe = 6;
        P.FonteItensValorNFCe = 6;
        // GeraXML writes Integrador.cfg and also sets GlobalConfig to null, so the null check
        // below always reads the file just created.
        P.GeraXML();
        // P is not stored anywhere, GeraXML having cleared the cache, so it is released here. The
        // settings are then rebuilt from the new file below.
        P.Free();
        // Blocks the calling thread for 1000 ms. This happens only on the run that creates the
        // file.
        SysUtils.Sleep(1000);
      }
      // With a cached object, the file is not read at all. Otherwise the file is decoded,
      // deserialized and cached.
      if (untIntegrador.Units.untIntegrador.GlobalConfig == null)
      {
        // Read with Encoding.Default, the same encoding GeraXML writes with.
        System.IO.StreamReader arq = new System.IO.StreamReader(SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath)+"Integrador.cfg", System.Text.Encoding.Default);
        // Only the first line is used. ReadLine returns null on an empty file, which becomes "".
        string buffer = arq.ReadLine() ?? "";
        arq.Close();
        // The decoded text goes to a temp file in UTF-8 without a byte order mark, and xml.Load
        // reads it from there.
        System.IO.StreamWriter arqTemp = new System.IO.StreamWriter(System.IO.Path.GetTempPath()+"Config.xml", false, new System.Text.UTF8Encoding(false));
        // Cripto("D") over the whole buffer undoes the last step GeraXML performed, the
        // Cripto("E") over the full document. The per-member Cripto("D") calls come after
        // deserializing.
        arqTemp.WriteLine(untRotinas.Units.untRotinas.Cripto("D", buffer));
        arqTemp.Close();
        // The temp file is parsed into xml. That document is kept because the EnviarEmail check
        // below reads elements from it directly.
        xml.Load(System.IO.Path.GetTempPath()+"Config.xml");
        // The serializer is built from the runtime type of this instance, the same way GeraXML
        // builds it.
        Ser = new XmlSerializer(GetType());
        // Deserialization runs from the in-memory InnerXml, not from the temp file. Only elements
        // present in the text call their setters; the rest keep the type default. Elements with no
        // matching property, such as EnviarEmail, are skipped by XmlSerializer.
        result = Ser.Deserialize(new System.IO.StringReader(xml.InnerXml));
        ((TConfig)result).SenhaCertificadoDigital = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).SenhaCertificadoDigital);
        ((TConfig)result).SenhaSMTP = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).SenhaSMTP);
        ((TConfig)result).SenhaProxy = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).SenhaProxy);
        ((TConfig)result).dhCont = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).dhCont);
        ((TConfig)result).xJust = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).xJust);
        ((TConfig)result).dhContNFCe = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).dhContNFCe);
        ((TConfig)result).xJustNFCe = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).xJustNFCe);
        ((TConfig)result).ValidacaoNFe = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).ValidacaoNFe);
        ((TConfig)result).ValidacaoNFCe = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).ValidacaoNFCe);
        ((TConfig)result).ValidacaoSAT = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).ValidacaoSAT);
        ((TConfig)result).CodigoAtivacaoSAT = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).CodigoAtivacaoSAT);
        ((TConfig)result).SenhaADM = untRotinas.Units.untRotinas.Cripto("D", ((TConfig)result).SenhaADM);

        // EnviarEmail is not a property here, so only this raw lookup sees it. When present, its
        // one text value sets all three e-mail flags and overrides what their own elements gave.
        // For example, <EnviarEmail>true</EnviarEmail> together with EnviarEmailCCe false in the
        // file leaves all three true.
        if (xml.GetElementsByTagName("EnviarEmail").Item(0) != null)
        {
          ((TConfig)result).EnviarEmailAutorizacao = SysUtils.StrToBool(xml.GetElementsByTagName("EnviarEmail").Item(0).InnerText, false);
          ((TConfig)result).EnviarEmailCancelamento = SysUtils.StrToBool(xml.GetElementsByTagName("EnviarEmail").Item(0).InnerText, false);
          ((TConfig)result).EnviarEmailCCe = SysUtils.StrToBool(xml.GetElementsByTagName("EnviarEmail").Item(0).InnerText, false);
        }
        // The temp file is no longer needed once xml and result are both built.
        SysUtils.DeleteFile(System.IO.Path.GetTempPath()+"Config.xml");
        // The cache is filled with a clone rather than with result itself. The caller can then
        // change or Free the returned object, as TfrmSenhaADM does, without touching the cached
        // settings. The TConfig created on this line is replaced on the next one.
        untIntegrador.Units.untIntegrador.GlobalConfig = new TConfig();
        untIntegrador.Units.untIntegrador.GlobalConfig = (TConfig) Clone(result);
      }
      else
      {
        // Cached path: no file access and no decoding. The clone already carries the values
        // produced by Cripto("D"), so nothing is decoded twice. Each call gets its own copy.
        result = Clone(untIntegrador.Units.untIntegrador.GlobalConfig);
      }
      // Both branches return a separate object from the one held in GlobalConfig.
      return result;
    }

    /// <summary>
    /// Function TConfig.GetTipoEmissao
    /// </summary>
    public string GetTipoEmissao()
    {
      // ModeloNota "65" selects TipoEmissaoNFCe. Any other value, "55" or null for example,
      // selects TipoEmissao. Both come from plain properties with no fallback, so either can be
      // null.
      string result = default;
      result = untClasseConfig.Units.untClasseConfig.ModeloNota == "65" ? TipoEmissaoNFCe : TipoEmissao;
      return result;
    }

    /// <summary>
    /// Procedure TConfig.Free
    /// </summary>
    public void Free()
    {
      // Releases this instance through TObjectHelper.Free. TfrmSenhaADM calls it on each object
      // returned by GerarObjeto, which is safe to release because it is never the cached instance.
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
  }
}
