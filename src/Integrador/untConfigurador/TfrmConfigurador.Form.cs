/*
 * Loads the stored integration settings into a large tabbed settings form, lets the user edit
 * them, and writes them back. On the first activation after FormShow, BuscaDados reads a TConfig
 * object and copies each value into its control, filling in defaults and migrating older values
 * along the way. The sbSalvarClick handler validates the controls, builds a fresh TConfig from
 * them, persists it with GeraXML and calls BuscaDados again, so the form shows what was saved.
 * Logo paths, the selected certificate name and the admin password are kept in module-level
 * variables of untConfigurador.Units.untConfigurador between load, the picker handlers and save.
 * The other handlers keep dependent controls in step: web-service URLs, contingency panels,
 * preview images, list ordering and the mutually exclusive alignment panels.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using untClasseConfig;
using untRotinas;
using untConnect;
using untImagem;

namespace untConfigurador
{
	[global::Elrevia.Delphi.TUnitNameAttribute("untConfigurador")]
	public partial class TfrmConfigurador : TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmConfigurador : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// Shared metaclass object, so callers pass this one instance instead of creating their
			/// own.
			/// </summary>
			public static readonly MetaTfrmConfigurador Instance = new MetaTfrmConfigurador();
			/// <summary>
			/// The base class gets this form's runtime type handle, which is how the metaclass
			/// identifies which form type to create.
			/// </summary>
			public MetaTfrmConfigurador() : base(typeof(TfrmConfigurador).TypeHandle) { }
		}
		public TPanel Panel2;
		public TSpeedButton sbSalvar;
		public TSpeedButton sbCancelar;
		public TPanel Panel1;
		public TLabel Label99;
		public TPanel pnlSair;
		public TLabel lblSair;
		public TImage Image2;
		public TPageControl pcConfig;
		public TTabSheet tsAmbiente;
		public TLabel Label100;
		public TLabel Label9;
		public TLabel Label16;
		public TLabel Label23;
		public TLabel Label45;
		public TLabel lblVersao;
		public TLabel Label97;
		public TImage Image1;
		public TLabel Label101;
		/// <summary>
		/// Changing cbUF, cbAmbiente or either emission-type combo calls SetaWebServices, which
		/// overwrites every NFe and NFCe URL edit. Hand-edited URLs are lost when any of these
		/// selections changes.
		/// </summary>
		public TComboBox cbUF;
		public TComboBox cbAmbiente;
		public TComboBox cbVersaoLayoutNFe;
		public TComboBox cbProtocolo;
		public TTabSheet tsNFe;
		public TGroupBox GroupBox3;
		public TLabel Label88;
		public TLabel Label89;
		public TLabel Label90;
		public TLabel Label98;
		public TEdit edtRecepcaoEventoAN;
		public TEdit edtNFeConsultaDest;
		public TEdit edtNFeDownloadNF;
		public TEdit edtNFeDistribuicaoDFe;
		public TCheckBox cbHabilitaNFe;
		public TTabSheet tsNFCe;
		public TLabel Label12;
		public TLabel Label50;
		public TCheckBox cbHabilitaNFCe;
		public TEdit edtIdCSC;
		public TEdit edtCSC;
		public TGroupBox GroupBox7;
		public TLabel Label51;
		public TLabel Label52;
		public TEdit edtNFCeConsultaPublica;
		public TEdit edtNFCeConsultaQRCode;
		public TTabSheet tsSAT;
		public TLabel Label109;
		public TLabel Label114;
		public TLabel Label115;
		public TLabel Label116;
		public TCheckBox cbHabilitaSAT;
		public TEdit edtCodigoAtivacaoSAT;
		public TEdit edtCNPJSoftwareHouseSAT;
		public TEdit edtSignACSAT;
		public TTabSheet tsCertificado;
		/// <summary>
		/// ItemIndex 1 means a certificate chosen from the store: pnlSelecionar is shown and the
		/// subject name is taken from CertificadoSelecionado. Any other index means a PFX file,
		/// where pnlPfx is shown and the file path and password come from the edits.
		/// </summary>
		public TRadioGroup rgModoCertificado;
		public TGroupBox gbDadosCertificado;
		public TSpeedButton sbCertificadoAcesso;
		public TPanel pnlSelecionar;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label7;
		public TLabel Label8;
		public TLabel Label74;
		public TLabel Label75;
		public TLabel Label76;
		public TLabel lblCertificadoExpirado;
		public TEdit edtNomeCertificado;
		public TEdit edtCPFCNPJCertificado;
		public TEdit edtValidadeCertificado;
		public TEdit edtEmitidoCertificado;
		public TEdit edtCidadeCertificado;
		public TEdit edtEstadoCertificado;
		public TEdit edtPaisCertificado;
		public TPanel pnlPfx;
		public TLabel Label77;
		public TLabel Label78;
		public TSpeedButton btnSelecionarPfx;
		public TEdit edtArquivoPfx;
		public TEdit edtSenhaPfx;
		public TGroupBox GroupBox15;
		public TLabel Label107;
		public TLabel Label108;
		public TCheckBox cbMensagemVencimentoCertificado;
		/// <summary>
		/// The text of this combo is parsed with StrToInt on save. It is enabled only while
		/// cbMensagemVencimentoCertificado is checked, both at load and in that checkbox's click
		/// handler.
		/// </summary>
		public TComboBox cbDiasAvisoVencimentoCertificado;
		public TTabSheet tsPastas;
		public TLabel Label19;
		public TLabel Label20;
		public TGroupBox GroupBox16;
		public TLabel Label110;
		public TSpeedButton sbPastaXMLRemessaSAT;
		public TLabel Label111;
		public TSpeedButton sbPastaXMLRetornoSAT;
		public TLabel Label112;
		public TSpeedButton sbPastaTXTRemessaSAT;
		public TLabel Label113;
		public TSpeedButton sbPastaTXTRetornoSAT;
		public TEdit edtPastaXMLRemessaSAT;
		public TEdit edtPastaXMLRetornoSAT;
		public TEdit edtPastaTXTRemessaSAT;
		public TEdit edtPastaTXTRetornoSAT;
		public TGroupBox GroupBox19;
		public TLabel Label3;
		public TSpeedButton sbPastaXMLRemessa;
		public TLabel Label4;
		public TSpeedButton sbPastaTXTRemessa;
		public TLabel Label5;
		public TSpeedButton sbPastaTXTRetorno;
		public TLabel Label17;
		public TSpeedButton sbPastaXMLRetorno;
		public TLabel Label18;
		public TSpeedButton sbPastaSchemas;
		public TLabel Label40;
		public TSpeedButton sbPastaXMLImportacao;
		public TLabel Label41;
		public TSpeedButton sbPastaTXTImportacao;
		public TLabel Label91;
		public TSpeedButton sbPastaDownloads;
		public TEdit edtPastaXMLRemessa;
		public TEdit edtPastaTXTRemessa;
		public TEdit edtPastaTXTRetorno;
		public TEdit edtPastaXMLRetorno;
		public TEdit edtPastaSchemas;
		public TEdit edtPastaXMLImportacao;
		public TEdit edtPastaTXTImportacao;
		public TEdit edtPastaDownloads;
		public TTabSheet tsGerais;
		public TGroupBox GroupBox1;
		/// <summary>
		/// Shows the general logo. The path actually saved is the module variable vLogomarca, not
		/// the picture, so clearing or failing to load the image does not by itself change what is
		/// stored.
		/// </summary>
		public TImage imgLogomarca;
		public TButton btnSelecionarLogomarca;
		public TButton btnLimparLogomarca;
		public TGroupBox GroupBox2;
		public TCheckBox cbExibirMensagens;
		public TCheckBox cbControlarChaveNFe;
		public TCheckBox cbExibirTelas;
		public TCheckBox cbNaoGerarDigVal;
		public TCheckBox cbHabilitarLog;
		public TCheckBox cbConsultaImpressao;
		public TCheckBox cbEmitirCCe;
		public TGroupBox GroupBox21;
		public TLabel Label70;
		public TLabel Label71;
		public TLabel Label72;
		public TLabel Label73;
		/// <summary>
		/// lbSelecao holds the ordered fields that make up the PDF file name and lbOpcoes holds the
		/// fields still available. Items move between the two with the buttons or by drag and drop,
		/// and lblExemplo is recomputed after each move.
		/// </summary>
		public TListBox lbSelecao;
		public TListBox lbOpcoes;
		public TButton Button1;
		public TButton Button2;
		public TButton Button3;
		public TButton Button4;
		public TGroupBox GroupBox22;
		public TLabel lblExemplo;
		public TButton Button5;
		public TButton Button6;
		public TEdit edtPrefixo;
		public TEdit edtSufixo;
		public TCheckBox cbUsarNomeNaCopia;
		public TGroupBox GroupBox24;
		public TLabel Label83;
		public TLabel Label84;
		public TEdit edtGerenciadorTempoAtualizacao;
		public TTabSheet tsEmail;
		public TGroupBox GroupBox20;
		public TLabel Label29;
		public TEdit edtEmailRemetente;
		public TGroupBox GroupBox12;
		public TPageControl pcEmail;
		public TTabSheet tsEmailAutorizacao;
		public TLabel Label30;
		public TLabel Label31;
		public TEdit edtAssunto;
		public TMemo mmTexto;
		public TCheckBox cbEnviarPDF;
		public TCheckBox cbEnviarEmailAutorizacao;
		public TTabSheet tsEmailCancelamento;
		public TLabel Label21;
		public TLabel Label69;
		public TEdit edtAssuntoCanc;
		public TMemo mmTextoCanc;
		public TCheckBox cbEnviarEmailCancelamento;
		public TTabSheet tsEmailCCe;
		public TLabel Label85;
		public TLabel Label86;
		public TEdit edtAssuntoCCe;
		public TMemo mmTextoCCe;
		public TCheckBox cbEnviarEmailCCe;
		public TCheckBox cbEnviarPDFCCe;
		public TGroupBox GroupBox13;
		public TImage imgEmailCabec;
		public TButton btnSelecionarEmailCabec;
		public TButton btnLimparEmailCabec;
		public TTabSheet tsConexao;
		public TLabel Label34;
		public TLabel Label35;
		public TLabel Label36;
		public TLabel Label37;
		/// <summary>
		/// Checking this enables the four proxy edits and unchecking disables them. The same rule
		/// is applied at the end of BuscaDados so the loaded state matches.
		/// </summary>
		public TCheckBox cbUsarProxy;
		public TEdit edtEnderecoProxy;
		public TEdit edtPortaProxy;
		public TEdit edtUsuarioProxy;
		public TEdit edtSenhaProxy;
		public TTabSheet tsDanfeNFe;
		public TLabel Label38;
		public TLabel Label26;
		public TLabel Label39;
		public TLabel lblArredondarCantos;
		public TLabel Label46;
		public TLabel Label87;
		public TLabel Label106;
		public TLabel Label117;
		public TLabel lblTamanhoLogomarca;
		public TLabel Label118;
		public TLabel lblPosicaoLogomarca;
		public TComboBox cbModeloDANFE;
		public TGroupBox GroupBox4;
		public TImage imgLogomarcaDANFE;
		public TButton btnSelecionarLogomarcaDANFE;
		public TButton btnLimparLogomarcaDANFE;
		public TSpinEdit edtNumeroCopiasDANFE;
		public TGroupBox GroupBox5;
		public TImage imgModeloDanfe;
		public TImage imgModeloDanfeEmail;
		public TLabel Label104;
		public TLabel Label105;
		/// <summary>
		/// The label next to it shows the position followed by " %", updated in
		/// trkbArredondarCantosChange.
		/// </summary>
		public TTrackBar trkbArredondarCantos;
		public TEdit edtLarguraBorda;
		public TEdit edtQuebraLinha;
		public TCheckBox cbImprimirHoraDANFE;
		public TCheckBox cbImprimirDireto;
		public TCheckBox cbEmitirDANFE;
		public TCheckBox cbNaoImprimirInfAdProd;
		public TCheckBox cbImprimirRodape;
		public TCheckBox cbImprimirNomeFantasia;
		public TGroupBox GroupBox10;
		public TLabel Label22;
		public TLabel Label62;
		public TLabel Label63;
		public TLabel Label67;
		public TLabel Label92;
		public TComboBox cbImpressora;
		public TComboBox cbImpressoraB;
		public TComboBox cbImpressoraC;
		public TComboBox cbImpressoraD;
		public TComboBox cbImpressoraE;
		public TComboBox cbModeloDANFEEmail;
		public TGroupBox GroupBox14;
		/// <summary>
		/// pnlLeft, pnlCenter, pnlRight and pnlJustify act as a four-way choice for the NFe header
		/// alignment. The one with a lowered outer bevel is the selected one, and save maps it to
		/// "L", "C", "R" or "J".
		/// </summary>
		public TPanel pnlLeft;
		public TImage Image3;
		public TPanel pnlCenter;
		public TImage Image4;
		public TPanel pnlRight;
		public TImage Image5;
		public TPanel pnlJustify;
		public TImage Image6;
		public TTrackBar trkbTamanhoLogomarca;
		public TTrackBar trkbPosicaoLogomarca;
		public TTabSheet tsDanfeNFCe;
		public TLabel Label53;
		public TLabel Label61;
		public TLabel Label65;
		public TLabel Label66;
		public TLabel Label102;
		public TLabel Label103;
		public TComboBox cbModeloDanfeNFCe;
		public TGroupBox GroupBox8;
		public TImage imgModeloDanfeNFCe;
		public TGroupBox GroupBox9;
		public TImage imgLogomarcaDANFENFCe;
		public TButton btnSelecionarLogomarcaDANFENFCe;
		public TButton btnLimparLogomarcaDANFENFCe;
		public TSpinEdit edtNumeroCopiasDANFENFCe;
		public TEdit edtLarguraBordaNFCe;
		public TEdit edtQuebraLinhaNFCe;
		public TCheckBox cbEmitirDANFENFCe;
		public TCheckBox cbImprimirDiretoNFCe;
		public TCheckBox cbNaoImprimirInfAdProdNFCe;
		public TCheckBox cbLimitarDescricaoNFCe;
		public TGroupBox GroupBox11;
		public TLabel Label64;
		public TLabel Label93;
		public TLabel Label94;
		public TLabel Label95;
		public TLabel Label96;
		public TComboBox cbImpressoraNFCe;
		public TComboBox cbImpressoraNFCeB;
		public TComboBox cbImpressoraNFCeC;
		public TComboBox cbImpressoraNFCeD;
		public TComboBox cbImpressoraNFCeE;
		public TSpinEdit edtFonteItensDescNFCe;
		public TSpinEdit edtFonteItensValorNFCe;
		public TTabSheet TabSheet1;
		public TLabel Label119;
		public TLabel Label120;
		public TLabel Label121;
		public TComboBox cbModeloCFe;
		public TGroupBox GroupBox25;
		public TImage imgModeloCFe;
		public TGroupBox GroupBox26;
		public TImage imgLogomarcaCFe;
		public TButton btnSelecionarLogomarcaCFe;
		public TButton btnLimparLogomarcaCFe;
		public TSpinEdit edtNumeroCopiasCFe;
		public TEdit edtLarguraBordaCFe;
		public TCheckBox cbEmitirCFe;
		public TCheckBox cbImprimirDiretoCFe;
		public TGroupBox GroupBox27;
		public TLabel Label125;
		public TLabel Label126;
		public TLabel Label127;
		public TLabel Label128;
		public TLabel Label129;
		public TComboBox cbImpressoraCFe;
		public TComboBox cbImpressoraCFeB;
		public TComboBox cbImpressoraCFeC;
		public TComboBox cbImpressoraCFeD;
		public TComboBox cbImpressoraCFeE;
		public TTabSheet tsInformacoesAdicionais;
		public TGroupBox GroupBox6;
		public TLabel Label42;
		public TLabel Label43;
		public TLabel Label44;
		public TEdit edtEmitSite;
		public TEdit edtEmitEmail;
		public TEdit edtEmitTelefoneAdicional;
		public TGroupBox GroupBox17;
		public TLabel Label68;
		public TEdit edtObsConferencia;
		public TTabSheet tsAutenticacao;
		public TLabel Label80;
		public TLabel Label81;
		public TLabel Label82;
		public TGroupBox GroupBox23;
		public TListBox lbAutenticacao;
		public TButton Button8;
		public TButton Button7;
		public TButton Button9;
		public TGroupBox GroupBox28;
		/// <summary>
		/// Same four-way bevel choice as the NFe panels, but for the CFe header alignment.
		/// </summary>
		public TPanel pnlLeftCFe;
		public TImage Image7;
		public TPanel pnlCenterCFe;
		public TImage Image8;
		public TPanel pnlRightCFe;
		public TImage Image9;
		public TPanel pnlJustifyCFe;
		public TImage Image10;
		public TLabel Label122;
		public TTrackBar trkbTamanhoLogomarcaCFe;
		public TLabel lblTamanhoLogomarcaCFe;
		public TLabel Label124;
		public TTrackBar trkbPosicaoLogomarcaCFe;
		public TLabel lblPosicaoLogomarcaCFe;
		public TLabel Label123;
		public TEdit edtDLLFabricanteSAT;
		public TSpeedButton sbDLLFabricanteSAT;
		public TLabel Label130;
		public TComboBox cbVersaoLayoutCFe;
		public TPanel Panel3;
		public TLabel lblAlterarSenhaADM;
		public TPanel pnlAlterarSenhaADM;
		public TLabel Label131;
		public TEdit edtSenhaADMAtual;
		public TLabel Label132;
		public TEdit edtNovaSenhaADM;
		public TLabel Label133;
		public TEdit edtConfirmaSenhaADM;
		public TButton Button10;
		public TButton Button11;
		public TTabSheet tsAtualizacoes;
		public TLabel Label134;
		public TLabel Label135;
		public TLabel Label136;
		public TGroupBox GroupBox29;
		public TGroupBox GroupBox30;
		public TLabel Label138;
		public TLabel Label139;
		public TLabel Label140;
		public TGroupBox GroupBox31;
		public TGroupBox GroupBox32;
		public TGroupBox GroupBox36;
		public TLabel Label143;
		public TLabel Label144;
		public TLabel Label142;
		public TLabel Label145;
		public TLabel Label146;
		public TLabel Label148;
		public TEdit edtPastaPDF;
		public TSpeedButton sbPastaPDF;
		public TCheckBox cbSempreGerarPDF;
		public TSpinEdit edtTentativasEnvioEmail;
		public TSpinEdit edtTempoTentativasEnvioEmail;
		public TCheckBox cbGerarPDFMesmaPasta;
		public TImage imgEyeOffCert;
		public TImage imgEyeOnCert;
		public TGroupBox GroupBox18;
		public TLabel Label150;
		public TEdit edtNFCexJustAut;
		public TCheckBox cbNFCeHabilitarContAut;
		public TLabel Label25;
		/// <summary>
		/// The first character of the selected text decides the mode: "1" is normal emission, and
		/// anything else shows pnlContingencia and requires a justification of at least 15
		/// characters on save.
		/// </summary>
		public TComboBox cbTipoEmissao;
		public TPanel pnlContingencia;
		public TLabel Label47;
		public TLabel Label48;
		public TLabel Label49;
		public TEdit edtdhCont;
		public TEdit edtxJust;
		public TGroupBox GroupBox37;
		public TLabel Label10;
		public TLabel Label11;
		public TLabel Label13;
		public TLabel Label14;
		public TLabel Label6;
		public TLabel Label15;
		public TLabel Label79;
		public TEdit edtNFeAutorizacao;
		public TEdit edtNFeRetAutorizacao;
		public TEdit edtNFeInutilizacao;
		public TEdit edtNFeEvvoNextocolo;
		public TEdit edtNfeStatusServico;
		public TEdit edtCadConsultaCadastro;
		public TEdit edtRecepcaoEvento;
		public TGroupBox GroupBox38;
		public TLabel Label54;
		public TLabel Label55;
		public TLabel Label56;
		public TLabel Label57;
		public TLabel Label58;
		public TLabel Label59;
		public TEdit edtNFCeAutorizacao;
		public TEdit edtNFCeRetAutorizacao;
		public TEdit edtNFCeInutilizacao;
		public TEdit edtNFCeEvvoNextocolo;
		public TEdit edtNFCeStatusServico;
		public TEdit edtNFCeRecepcaoEvento;
		public TLabel Label24;
		public TComboBox cbTipoEmissaoNFCe;
		public TPanel pnlContingenciaNFCe;
		public TLabel Label60;
		public TLabel Label149;
		public TLabel Label151;
		public TEdit edtdhContNFCe;
		public TEdit edtxJustNFCe;
		public TLabel Label152;
		public TEdit edtNomeRemetente;
		public TGroupBox GroupBox33;
		public TLabel Label137;
		public TEdit edtAutXML;
		public TLabel Label141;
		public TEdit edtPastaBackup;
		public TSpeedButton sbPastaBackup;
		public TCheckBox cbBackupMesmaPasta;
		public TPanel Panel4;
		public TSpeedButton btnGoogleAuth;
		public TPanel Panel5;
		public TSpeedButton btnSMTPAuth;
		/// <summary>
		/// pnlSMTP1 and pnlSMTP2 hold the server, port, TLS/SSL, user and password controls. They
		/// are hidden when the server text is smtp.gmail.com, because that setup is filled in by
		/// the Google sign-in button.
		/// </summary>
		public TPanel pnlSMTP1;
		public TLabel Label27;
		public TEdit edtServidorSMTP;
		public TLabel Label28;
		public TEdit edtPortaSMTP;
		public TCheckBox cbUsarSSL;
		public TCheckBox cbUsarTLS;
		public TPanel pnlSMTP2;
		public TLabel Label33;
		public TEdit edtUsuarioSMTP;
		public TLabel lblSenhaSMTP;
		public TEdit edtSenhaSMTP;
		public TImage imgEyeOnEmail;
		public TImage imgEyeOffEmail;
		public TGroupBox GroupBox34;
		public TLabel Label32;
		/// <summary>
		/// The four date pickers are loaded from strings that BuscaDados first raises to fixed
		/// minimum dates. They are written back with DateToStr on save.
		/// </summary>
		public TDateTimePicker dtpNT2026006Homologacao;
		public TDateTimePicker dtpNT2026006Producao;
		public TCheckBox cbNT2026006SA;
		public TLabel Label155;
		public TComboBox cbVersaoQRCode;
		public TGroupBox GroupBox35;
		public TLabel Label147;
		public TDateTimePicker dtpNT2026008Homologacao;
		public TDateTimePicker dtpNT2026008Producao;
		public TCheckBox cbNT2026008SA;

		/// <summary>
		/// Only passes the owner to the base form. Data is not loaded here but on the first
		/// FormActivate after FormShow.
		/// </summary>
		public TfrmConfigurador(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Returns a substring using 1-based Index, clamping instead of throwing. Example:
		/// CopiaTexto("abcdef", 4, 10) keeps Index 4, clamps Count to 6 - 4 + 1 = 3 and returns
		/// Substring(3, 3) = "def".
		/// </summary>
		private static string CopiaTexto(string S, int Index, int Count)
		{
			// A null string or a zero or negative count gives an empty string rather than an
			// exception.
			if (S == null || Count <= 0)
			{
				return "";
			}
			// An index below 1 is treated as 1, so CopiaTexto("abc", 0, 2) returns "ab".
			if (Index < 1)
			{
				Index = 1;
			}
			// Starting past the end returns empty; for example, an index of 4 on "abc" returns "".
			if (Index > S.Length)
			{
				return "";
			}
			// Shortens Count to the characters remaining from Index, which lets callers pass
			// int.MaxValue or the full length to mean "to the end".
			if (Count > S.Length - Index + 1)
			{
				Count = S.Length - Index + 1;
			}
			return S.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Runs each time the form is shown. It resets the visible pages and arms the one-shot load
		/// that FormActivate performs.
		/// </summary>
		public void FormShow(object Sender)
		{
			// The literal is split into 2, 1 and the rest, giving "23" + "." + "1" + "." + "031" =
			// "23.1.031". The int.MaxValue count is clamped to the 3 characters remaining from
			// position 4.
			this.lblVersao.Caption = string.Concat(CopiaTexto("231031", 1, 2), ".", CopiaTexto("231031", 3, 1), ".", CopiaTexto("231031", 4, int.MaxValue));
			this.pcConfig.ActivePageIndex = 0;
			this.pcEmail.ActivePageIndex = 0;
			// FormActivate checks this flag and calls BuscaDados only while it is true, so the
			// data is reloaded once per showing rather than on every activation.
			global::untConfigurador.Units.untConfigurador.Primeira = true;
		}

		/// <summary>
		/// Copies the stored configuration into every control. It fills printer lists first, so the
		/// later IndexOf lookups can match saved printer names, then applies defaults and
		/// migrations before display. Values changed here, such as the layout version or default
		/// dates, live only in the controls until the user saves.
		/// </summary>
		public void BuscaDados()
		{
			TConfig Config = null;
			int I = 0;
			int J = 0;

			// Each installed printer name is added to all fifteen printer combos: five each for
			// NFe, NFCe and CFe.
			for (J = 0; J <= System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count - 1; J++)
			{
				this.cbImpressora.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraB.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraC.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraD.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraE.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);

				this.cbImpressoraNFCe.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraNFCeB.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraNFCeC.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraNFCeD.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraNFCeE.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);

				this.cbImpressoraCFe.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraCFeB.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraCFeC.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraCFeD.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
				this.cbImpressoraCFeE.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[J]);
			}

			// GerarObjeto returns the loaded configuration, which replaces the empty instance just
			// created; only the returned object is used and freed below.
			Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();

			// IndexOf returns -1 when the stored text is not among the combo items, which leaves
			// the combo with no selection. For the required ones, save then reports the field as
			// blank.
			this.cbUF.ItemIndex = this.cbUF.Items.IndexOf(Config.UF);
			this.cbAmbiente.ItemIndex = this.cbAmbiente.Items.IndexOf(Config.Ambiente);
			// Stored layout versions "1.10" and "2.00" are shown as "3.10", and ExibirTelas is
			// forced on. Both take effect only if the user saves.
			if (SysUtils.Trim(Config.VersaoLayoutNFe) == "1.10" || SysUtils.Trim(Config.VersaoLayoutNFe) == "2.00")
			{
				Config.VersaoLayoutNFe = "3.10";
				Config.ExibirTelas = true;
			}
			this.cbProtocolo.ItemIndex = this.cbProtocolo.Items.IndexOf(Config.Protocolo);
			this.cbVersaoLayoutNFe.ItemIndex = this.cbVersaoLayoutNFe.Items.IndexOf(Config.VersaoLayoutNFe);
			this.rgModoCertificado.ItemIndex = Config.ModoCertificado;
			// In store mode the saved subject name is kept in CertificadoSelecionado first, so it
			// survives even when the lookup below finds nothing. A successful lookup then replaces
			// it with the certificate's own subject name.
			if (this.rgModoCertificado.ItemIndex == 1)
			{
				global::untConfigurador.Units.untConfigurador.CertificadoSelecionado = Config.ArqCertificadoDigital;
				if (!string.IsNullOrEmpty(Config.ArqCertificadoDigital))
				{
					BuscaDadosCertificadoDigital(untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(Config.ArqCertificadoDigital, Config.SenhaCertificadoDigital));
				}
			}
			else
			{
				// In file mode only the path is shown; the certificate details group stays empty.
				this.edtArquivoPfx.Text = Config.ArqCertificadoDigital;
			}
			// The password edit is filled in both modes, although save discards it in store mode.
			this.edtSenhaPfx.Text = Config.SenhaCertificadoDigital;
			this.cbMensagemVencimentoCertificado.Checked = Config.MensagemVencimentoCertificado;

			// A stored value of 0 is shown as 10 days; any other number is shown unchanged.
			if (Config.DiasAvisoVencimentoCertificado == 0)
			{
				Config.DiasAvisoVencimentoCertificado = 10;
			}
			this.cbDiasAvisoVencimentoCertificado.Text = Config.DiasAvisoVencimentoCertificado.ToString();
			this.cbDiasAvisoVencimentoCertificado.Enabled = this.cbMensagemVencimentoCertificado.Checked;

			this.edtPastaXMLRemessa.Text = Config.PastaXMLRemessa;
			this.edtPastaXMLRetorno.Text = Config.PastaXMLRetorno;
			this.edtPastaXMLImportacao.Text = Config.PastaXMLImportacao;
			this.edtPastaTXTRemessa.Text = Config.PastaTXTRemessa;
			this.edtPastaTXTRetorno.Text = Config.PastaTXTRetorno;
			this.edtPastaTXTImportacao.Text = Config.PastaTXTImportacao;
			this.edtPastaPDF.Text = Config.PastaPDF;
			this.cbSempreGerarPDF.Checked = Config.SempreGerarPDF;
			this.cbGerarPDFMesmaPasta.Checked = Config.GerarPDFMesmaPasta;
			this.edtPastaSchemas.Text = Config.PastaSchemas;
			this.edtPastaDownloads.Text = Config.PastaDownloads;
			this.edtPastaBackup.Text = Config.PastaBackup;
			this.cbBackupMesmaPasta.Checked = Config.BackupMesmaPasta;
			this.edtPastaXMLRemessaSAT.Text = Config.PastaXMLRemessaSAT;
			this.edtPastaXMLRetornoSAT.Text = Config.PastaXMLRetornoSAT;
			this.edtPastaTXTRemessaSAT.Text = Config.PastaTXTRemessaSAT;
			this.edtPastaTXTRetornoSAT.Text = Config.PastaTXTRetornoSAT;

			this.cbHabilitaNFe.Checked = Config.HabilitaNFe;
			this.edtNFeAutorizacao.Text = Config.URLNFeAutorizacao;
			this.edtNFeRetAutorizacao.Text = Config.URLNFeRetAutorizacao;
			this.edtNFeInutilizacao.Text = Config.URLNFeInutilizacao;
			this.edtNFeEvvoNextocolo.Text = Config.URLNFeEvvoNextocolo;
			this.edtNfeStatusServico.Text = Config.URLNFeStatusServico;
			this.edtCadConsultaCadastro.Text = Config.URLCadConsultaCadastro;
			this.edtRecepcaoEvento.Text = Config.URLRecepcaoEvento;
			this.edtRecepcaoEventoAN.Text = Config.URLRecepcaoEventoAN;
			this.edtNFeConsultaDest.Text = Config.URLNFeConsultaDest;
			this.edtNFeDownloadNF.Text = Config.URLNFeDownloadNF;
			this.edtNFeDistribuicaoDFe.Text = Config.URLNFeDistribuicaoDFe;

			this.cbHabilitaNFCe.Checked = Config.HabilitaNFCe;
			this.edtNFCeAutorizacao.Text = Config.URLNFCeAutorizacao;
			this.edtNFCeRetAutorizacao.Text = Config.URLNFCeRetAutorizacao;
			this.edtNFCeInutilizacao.Text = Config.URLNFCeInutilizacao;
			this.edtNFCeEvvoNextocolo.Text = Config.URLNFCeEvvoNextocolo;
			this.edtNFCeStatusServico.Text = Config.URLNFCeStatusServico;
			this.edtNFCeRecepcaoEvento.Text = Config.URLNFCERecepcaoEvento;
			this.edtNFCeConsultaPublica.Text = Config.URLNFCeConsultaPublica;
			this.edtNFCeConsultaQRCode.Text = Config.URLNFCeConsultaQRCode;
			this.cbNFCeHabilitarContAut.Checked = Config.NFCeHabilitarContAut;
			this.edtNFCexJustAut.Text = Config.NFCexJustAut;
			this.edtIdCSC.Text = Config.IdCSC;
			this.edtCSC.Text = Config.CSC;

			// If the stored logo file cannot be loaded, the picture is cleared but the path is
			// still kept in vLogomarca below. Save then treats the logo as present and shows a
			// "not found" message when it reloads the file.
			if (!string.IsNullOrEmpty(Config.Logomarca))
			{
				try
				{
					this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
				}
				catch (System.Exception)
				{
					this.imgLogomarca.Picture = null;
				}
			}

			global::untConfigurador.Units.untConfigurador.vLogomarca = Config.Logomarca;

			if (!string.IsNullOrEmpty(Config.LogomarcaDANFE))
			{
				try
				{
					this.imgLogomarcaDANFE.Picture.LoadFromFile(Config.LogomarcaDANFE);
				}
				catch (System.Exception)
				{
					this.imgLogomarcaDANFE.Picture = null;
				}
			}

			global::untConfigurador.Units.untConfigurador.vLogomarcaDANFE = Config.LogomarcaDANFE;

			if (!string.IsNullOrEmpty(Config.LogomarcaDANFENFCe))
			{
				try
				{
					this.imgLogomarcaDANFENFCe.Picture.LoadFromFile(Config.LogomarcaDANFENFCe);
				}
				catch (System.Exception)
				{
					this.imgLogomarcaDANFENFCe.Picture = null;
				}
			}

			global::untConfigurador.Units.untConfigurador.vLogomarcaDANFENFCe = Config.LogomarcaDANFENFCe;

			if (!string.IsNullOrEmpty(Config.LogomarcaCFe))
			{
				try
				{
					this.imgLogomarcaCFe.Picture.LoadFromFile(Config.LogomarcaCFe);
				}
				catch (System.Exception)
				{
					this.imgLogomarcaCFe.Picture = null;
				}
			}

			global::untConfigurador.Units.untConfigurador.vLogomarcaCFe = Config.LogomarcaCFe;


			// The trackbar positions come straight from the stored integers. Their OnChange
			// handlers keep the size and position labels in step.
			this.trkbTamanhoLogomarca.Position = Config.TamanhoLogomarca;
			this.trkbPosicaoLogomarca.Position = Config.PosicaoLogomarca;
			this.trkbTamanhoLogomarcaCFe.Position = Config.TamanhoLogomarcaCFe;
			this.trkbPosicaoLogomarcaCFe.Position = Config.PosicaoLogomarcaCFe;

			this.cbExibirTelas.Checked = Config.ExibirTelas;
			this.cbExibirMensagens.Checked = Config.ExibirMensagens;
			this.cbControlarChaveNFe.Checked = Config.ControlarChaveNFe;
			this.cbNaoGerarDigVal.Checked = Config.NaoGerarDigVal;
			this.cbEmitirDANFE.Checked = Config.EmitirDANFE;
			this.cbEmitirDANFENFCe.Checked = Config.EmitirDANFENFCe;
			this.cbEmitirCCe.Checked = Config.EmitirCCe;
			this.cbEmitirCFe.Checked = Config.EmitirCFe;
			this.cbImprimirHoraDANFE.Checked = Config.ImprimirHoraDANFE;

			// An empty or blank stored emission type selects the first item. A non-empty value not
			// found in the list leaves no selection, and the contingency check further down then
			// compares against an empty first character.
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.TipoEmissao)))
			{
				this.cbTipoEmissao.ItemIndex = 0;
			}
			else
			{
				this.cbTipoEmissao.ItemIndex = this.cbTipoEmissao.Items.IndexOf(Config.TipoEmissao);
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.TipoEmissaoNFCe)))
			{
				this.cbTipoEmissaoNFCe.ItemIndex = 0;
			}
			else
			{
				this.cbTipoEmissaoNFCe.ItemIndex = this.cbTipoEmissaoNFCe.Items.IndexOf(Config.TipoEmissaoNFCe);
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.VersaoQRCode)))
			{
				this.cbVersaoQRCode.ItemIndex = 0;
			}
			else
			{
				this.cbVersaoQRCode.ItemIndex = this.cbVersaoQRCode.Items.IndexOf(Config.VersaoQRCode);
			}
			// The copy counts are stored as text and assigned to the spin edits' Text, not to
			// Value.
			this.edtNumeroCopiasDANFE.Text = Config.NumeroCopiasDANFE;
			this.edtNumeroCopiasDANFENFCe.Text = Config.NumeroCopiasDANFENFCe;
			this.edtNumeroCopiasCFe.Text = Config.NumeroCopiasCFe;
			this.edtFonteItensDescNFCe.Value = Config.FonteItensDescNFCe;
			this.edtFonteItensValorNFCe.Value = Config.FonteItensValorNFCe;

			this.cbImprimirRodape.Checked = Config.ImprimirRodape;
			this.cbImpressora.ItemIndex = this.cbImpressora.Items.IndexOf(Config.Impressora);
			this.cbImpressoraB.ItemIndex = this.cbImpressoraB.Items.IndexOf(Config.ImpressoraB);
			this.cbImpressoraC.ItemIndex = this.cbImpressoraC.Items.IndexOf(Config.ImpressoraC);
			this.cbImpressoraD.ItemIndex = this.cbImpressoraD.Items.IndexOf(Config.ImpressoraD);
			this.cbImpressoraE.ItemIndex = this.cbImpressoraE.Items.IndexOf(Config.ImpressoraE);

			this.cbImpressoraNFCe.ItemIndex = this.cbImpressoraNFCe.Items.IndexOf(Config.ImpressoraNFCe);
			this.cbImpressoraNFCeB.ItemIndex = this.cbImpressoraNFCeB.Items.IndexOf(Config.ImpressoraNFCeB);
			this.cbImpressoraNFCeC.ItemIndex = this.cbImpressoraNFCeC.Items.IndexOf(Config.ImpressoraNFCeC);
			this.cbImpressoraNFCeD.ItemIndex = this.cbImpressoraNFCeD.Items.IndexOf(Config.ImpressoraNFCeD);
			this.cbImpressoraNFCeE.ItemIndex = this.cbImpressoraNFCeE.Items.IndexOf(Config.ImpressoraNFCeE);

			this.cbImpressoraCFe.ItemIndex = this.cbImpressoraCFe.Items.IndexOf(Config.ImpressoraCFe);
			this.cbImpressoraCFeB.ItemIndex = this.cbImpressoraCFeB.Items.IndexOf(Config.ImpressoraCFeB);
			this.cbImpressoraCFeC.ItemIndex = this.cbImpressoraCFeC.Items.IndexOf(Config.ImpressoraCFeC);
			this.cbImpressoraCFeD.ItemIndex = this.cbImpressoraCFeD.Items.IndexOf(Config.ImpressoraCFeD);
			this.cbImpressoraCFeE.ItemIndex = this.cbImpressoraCFeE.Items.IndexOf(Config.ImpressoraCFeE);

			this.cbEnviarEmailAutorizacao.Checked = Config.EnviarEmailAutorizacao;
			this.cbEnviarEmailCancelamento.Checked = Config.EnviarEmailCancelamento;
			this.cbEnviarEmailCCe.Checked = Config.EnviarEmailCCe;
			this.edtServidorSMTP.Text = Config.ServidorSMTP;
			this.edtPortaSMTP.Text = SysUtils.IntToStr(Config.PortaSMTP);
			this.cbUsarSSL.Checked = Config.UsarSSL;
			this.cbUsarTLS.Checked = Config.UsarTLS;
			this.edtUsuarioSMTP.Text = Config.UsuarioSMTP;
			this.edtSenhaSMTP.Text = Config.SenhaSMTP;
			this.edtEmailRemetente.Text = Config.EmailRemetente;
			this.edtNomeRemetente.Text = Config.NomeRemetente;

			// A Gmail server hides the manual SMTP panels, matching the state btnGoogleAuthClick
			// leaves. Any other server, including an empty one, shows them.
			if (SysUtils.Trim(SysUtils.LowerCase(this.edtServidorSMTP.Text)) == "smtp.gmail.com")
			{
				this.pnlSMTP1.Visible = false;
				this.pnlSMTP2.Visible = false;
			}
			else
			{
				this.pnlSMTP1.Visible = true;
				this.pnlSMTP2.Visible = true;
			}

			// Blank retry settings default to one attempt and zero wait, so the spin edits never
			// receive empty text.
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.TentativasEnvioEmail)))
			{
				Config.TentativasEnvioEmail = "1";
			}
			this.edtTentativasEnvioEmail.Text = Config.TentativasEnvioEmail;
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.TempoTentativasEnvioEmail)))
			{
				Config.TempoTentativasEnvioEmail = "0";
			}
			this.edtTempoTentativasEnvioEmail.Text = Config.TempoTentativasEnvioEmail;

			// Same pattern as the logos: a failed load clears the picture but keeps the path in
			// vEmailCabec.
			if (!string.IsNullOrEmpty(Config.EmailCabec))
			{
				try
				{
					this.imgEmailCabec.Picture.LoadFromFile(Config.EmailCabec);
				}
				catch (System.Exception)
				{
					this.imgEmailCabec.Picture = null;
				}
			}

			global::untConfigurador.Units.untConfigurador.vEmailCabec = Config.EmailCabec;

			this.edtAssunto.Text = Config.Assunto;
			this.mmTexto.Text = Config.Texto;
			this.edtAssuntoCanc.Text = Config.AssuntoCanc;
			this.mmTextoCanc.Text = Config.TextoCanc;
			this.edtAssuntoCCe.Text = Config.AssuntoCCe;
			this.mmTextoCCe.Text = Config.TextoCCe;

			this.cbUsarProxy.Checked = Config.UsarProxy;
			this.edtEnderecoProxy.Text = Config.EnderecoProxy;
			this.edtPortaProxy.Text = SysUtils.IntToStr(Config.PortaProxy);
			this.edtUsuarioProxy.Text = Config.UsuarioProxy;
			this.edtSenhaProxy.Text = Config.SenhaProxy;


			// Two older DANFE model names are renamed to their current item texts before the
			// lookup, so configurations saved with the old names still select the right entry.
			if (Config.ModeloDANFE == "01 - Retrato - Item Um Linha - Grade nos itens")
			{
				Config.ModeloDANFE = "01 - Retrato - Grade nos itens";
			}
			else if (Config.ModeloDANFE == "02 - Retrato - Item Várias Linhas - Sem grade nos itens")
			{
				Config.ModeloDANFE = "02 - Retrato - Sem grade nos itens";
			}

			this.cbModeloDANFE.ItemIndex = this.cbModeloDANFE.Items.IndexOf(Config.ModeloDANFE);

			// When the stored e-mail DANFE model does not match any item, it falls back to the
			// same index as the printed DANFE model.
			this.cbModeloDANFEEmail.ItemIndex = this.cbModeloDANFEEmail.Items.IndexOf(Config.ModeloDANFEEmail);
			if (this.cbModeloDANFEEmail.ItemIndex == -1)
			{
				this.cbModeloDANFEEmail.ItemIndex = this.cbModeloDANFE.ItemIndex;
			}

			this.cbModeloDanfeNFCe.ItemIndex = this.cbModeloDanfeNFCe.Items.IndexOf(Config.ModeloDANFENFCe);

			this.cbModeloCFe.ItemIndex = this.cbModeloCFe.Items.IndexOf(Config.ModeloCFe);

			// Only the matching panel is lowered, and any other or empty letter lowers the center
			// panel. The other three panels keep whatever bevel they already have.
			if (Config.AlinhamentoCabecNFe == "L")
			{
				this.pnlLeft.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecNFe == "C")
			{
				this.pnlCenter.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecNFe == "R")
			{
				this.pnlRight.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecNFe == "J")
			{
				this.pnlJustify.BevelOuter = TBevelCut.bvLowered;
			}
			else
			{
				this.pnlCenter.BevelOuter = TBevelCut.bvLowered;
			}

			if (Config.AlinhamentoCabecCFe == "L")
			{
				this.pnlLeftCFe.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecCFe == "C")
			{
				this.pnlCenterCFe.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecCFe == "R")
			{
				this.pnlRightCFe.BevelOuter = TBevelCut.bvLowered;
			}
			else if (Config.AlinhamentoCabecCFe == "J")
			{
				this.pnlJustifyCFe.BevelOuter = TBevelCut.bvLowered;
			}
			else
			{
				this.pnlCenterCFe.BevelOuter = TBevelCut.bvLowered;
			}

			this.cbEnviarPDF.Checked = Config.EnviarPDF;
			this.cbEnviarPDFCCe.Checked = Config.EnviarPDFCCe;

			this.trkbArredondarCantos.Position = Config.ArredondarCantos;
			this.edtLarguraBorda.Text = SysUtils.FloatToStr(Config.LarguraBorda);
			this.edtLarguraBordaNFCe.Text = SysUtils.FloatToStr(Config.LarguraBordaNFCe);
			this.edtLarguraBordaCFe.Text = SysUtils.FloatToStr(Config.LarguraBordaCFe);
			this.edtEmitSite.Text = Config.EmitSite;
			this.edtEmitEmail.Text = Config.EmitEmail;
			this.edtEmitTelefoneAdicional.Text = Config.EmitTelefoneAdicional;
			this.cbImprimirNomeFantasia.Checked = Config.ImprimirNomeFantasia;
			this.cbImprimirDireto.Checked = Config.ImprimirDireto;
			this.cbImprimirDiretoNFCe.Checked = Config.ImprimirDiretoNFCe;
			this.cbImprimirDiretoCFe.Checked = Config.ImprimirDiretoCFe;
			this.edtdhCont.Text = Config.dhCont;
			this.edtxJust.Text = Config.xJust;
			this.edtdhContNFCe.Text = Config.dhContNFCe;
			this.edtxJustNFCe.Text = Config.xJustNFCe;

			this.edtObsConferencia.Text = Config.ObsConferencia;

			this.cbNaoImprimirInfAdProd.Checked = Config.NaoImprimirInfAdProd;
			this.cbNaoImprimirInfAdProdNFCe.Checked = Config.NaoImprimirInfAdProdNFCe;
			this.cbLimitarDescricaoNFCe.Checked = Config.LimitarDescricaoNFCe;

			this.cbHabilitarLog.Checked = Config.HabilitarLog;
			this.cbConsultaImpressao.Checked = Config.ConsultaImpressao;

			this.cbHabilitaSAT.Checked = Config.HabilitaSAT;
			this.edtCodigoAtivacaoSAT.Text = Config.CodigoAtivacaoSAT;
			this.edtCNPJSoftwareHouseSAT.Text = Config.CNPJSoftwareHouseSAT;
			this.edtSignACSAT.Text = Config.SignACSAT;
			this.cbVersaoLayoutCFe.ItemIndex = this.cbVersaoLayoutCFe.Items.IndexOf(Config.VersaoLayoutCFe);
			this.edtDLLFabricanteSAT.Text = Config.DLLFabricanteSAT;

			// CamposPDF is a pipe-separated list of field names. Setting the delimiter before
			// DelimitedText is what makes it split on "|".
			this.lbSelecao.Items.Clear();
			this.lbSelecao.Items.Delimiter = '|';
			this.lbSelecao.Items.DelimitedText = Config.CamposPDF;

			// Removes each selected field from lbOpcoes so a field is never offered in both lists.
			// If a Delete call throws, the loop stops and the remaining fields stay in lbOpcoes as
			// well.
			for (I = 0; I <= this.lbSelecao.Items.Count - 1; I++)
			{
				try
				{
					this.lbOpcoes.Items.Delete(this.lbOpcoes.Items.IndexOf(this.lbSelecao.Items.get_Strings(I)));
				}
				catch (System.Exception)
				{
					break;
				}
			}

			// The example file name is computed before the prefix and suffix below are assigned,
			// so it uses whatever text those edits hold at this moment.
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);

			this.edtPrefixo.Text = Config.PrefixoPDF;
			this.edtSufixo.Text = Config.SufixoPDF;
			this.cbUsarNomeNaCopia.Checked = Config.UsarNomeNaCopia;

			this.edtAutXML.Text = Config.AutXML;

			this.lbAutenticacao.Items.Clear();
			this.lbAutenticacao.Items.Delimiter = '|';
			// An empty stored list falls back to the same three default entries that Button9Click
			// restores.
			if (string.IsNullOrEmpty(Config.Autenticacao))
			{
				this.lbAutenticacao.Items.DelimitedText = "\"US - us.auth-server.example/auth\"|\"UK - uk.auth-server.example/auth\"|\"BR - br.auth-server.example/auth\"";
			}
			else
			{
				this.lbAutenticacao.Items.DelimitedText = Config.Autenticacao;
			}

			this.edtGerenciadorTempoAtualizacao.Text = SysUtils.IntToStr(Config.GerenciadorTempoatualizacao);

			this.edtQuebraLinha.Text = Config.QuebraLinha;
			this.edtQuebraLinhaNFCe.Text = Config.QuebraLinhaNFCe;

			// Each preview image is fetched by combo index; "danfe" + 2 gives "danfe2". When the
			// lookup throws, for example "danfe-1" for no selection, a fixed fallback image is
			// loaded instead.
			try
			{
				this.imgModeloDanfe.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFE.ItemIndex));
			}
			catch (System.Exception)
			{
				this.imgModeloDanfe.Picture.Bitmap = BuscaImagem("danfe1");
			}

			try
			{
				this.imgModeloDanfeEmail.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFEEmail.ItemIndex));
			}
			catch (System.Exception)
			{
				this.imgModeloDanfeEmail.Picture.Bitmap = BuscaImagem("danfe1");
			}

			try
			{
				this.imgModeloDanfeNFCe.Picture.Bitmap = BuscaImagem("danfenfce" + SysUtils.IntToStr(this.cbModeloDanfeNFCe.ItemIndex));
			}
			catch (System.Exception)
			{
				this.imgModeloDanfeNFCe.Picture.Bitmap = BuscaImagem("danfenfce0");
			}

			try
			{
				this.imgModeloCFe.Picture.Bitmap = BuscaImagem("cfe" + SysUtils.IntToStr(this.cbModeloCFe.ItemIndex));
			}
			catch (System.Exception)
			{
				this.imgModeloCFe.Picture.Bitmap = BuscaImagem("cfe0");
			}

			PosicionaComponentes();

			// The contingency panel is shown whenever the emission type does not start with "1",
			// including when nothing is selected.
			if (CopiaTexto(this.cbTipoEmissao.Text, 1, 1) != "1")
			{
				this.pnlContingencia.Visible = true;
			}
			else
			{
				this.pnlContingencia.Visible = false;
			}

			if (CopiaTexto(this.cbTipoEmissaoNFCe.Text, 1, 1) != "1")
			{
				this.pnlContingenciaNFCe.Visible = true;
			}
			else
			{
				this.pnlContingenciaNFCe.Visible = false;
			}

			// Same layout rule as rgModoCertificadoClick: 224 pixels high with the certificate
			// details in store mode, and 80 pixels with only the PFX fields otherwise.
			if (this.rgModoCertificado.ItemIndex == 1)
			{
				this.pnlPfx.Visible = false;
				this.pnlSelecionar.Visible = true;
				this.gbDadosCertificado.Height = 224;
			}
			else
			{
				this.pnlPfx.Visible = true;
				this.pnlSelecionar.Visible = false;
				this.gbDadosCertificado.Height = 80;
			}

			if (this.cbUsarProxy.Checked)
			{
				this.edtEnderecoProxy.Enabled = true;
				this.edtPortaProxy.Enabled = true;
				this.edtUsuarioProxy.Enabled = true;
				this.edtSenhaProxy.Enabled = true;
			}
			else
			{
				this.edtEnderecoProxy.Enabled = false;
				this.edtPortaProxy.Enabled = false;
				this.edtUsuarioProxy.Enabled = false;
				this.edtSenhaProxy.Enabled = false;

			}

			// The admin password is held in a module variable so Button10Click can verify it and
			// save can write the possibly changed value back.
			global::untConfigurador.Units.untConfigurador.vSenhaADM = Config.SenhaADM;

			// An empty stored date, or one earlier than the fixed date in the literal, is replaced
			// by that date. The stored string is parsed only when it is not blank, because the
			// null-or-empty test short-circuits first.
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.NT2026006Homologacao)) || SysUtils.StrToDate(Config.NT2026006Homologacao) < SysUtils.StrToDate("2026-10-05"))
			{
				Config.NT2026006Homologacao = "2026-10-05";
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.NT2026006Producao)) || SysUtils.StrToDate(Config.NT2026006Producao) < SysUtils.StrToDate("2026-11-16"))
			{
				Config.NT2026006Producao = "2026-11-16";
			}
			// The pickers receive the possibly corrected dates; the homologation and production
			// pairs are handled identically for both groups.
			this.dtpNT2026006Homologacao.Date = SysUtils.StrToDate(Config.NT2026006Homologacao);
			this.dtpNT2026006Producao.Date = SysUtils.StrToDate(Config.NT2026006Producao);
			this.cbNT2026006SA.Checked = Config.NT2026006SA;

			if (string.IsNullOrEmpty(SysUtils.Trim(Config.NT2026008Homologacao)) || SysUtils.StrToDate(Config.NT2026008Homologacao) < SysUtils.StrToDate("2026-10-05"))
			{
				Config.NT2026008Homologacao = "2026-10-05";
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(Config.NT2026008Producao)) || SysUtils.StrToDate(Config.NT2026008Producao) < SysUtils.StrToDate("2026-11-16"))
			{
				Config.NT2026008Producao = "2026-11-16";
			}
			this.dtpNT2026008Homologacao.Date = SysUtils.StrToDate(Config.NT2026008Homologacao);
			this.dtpNT2026008Producao.Date = SysUtils.StrToDate(Config.NT2026008Producao);
			this.cbNT2026008SA.Checked = Config.NT2026008SA;

			// Every value has already been copied into the controls or module variables, so the
			// configuration object is not needed after this.
			Config.Free();
		}

		/// <summary>
		/// Normalizes a few edits, checks them, collects missing required fields into one message,
		/// and only after confirmation builds and saves a new configuration. Any failed check
		/// returns early without saving and focuses the field at fault.
		/// </summary>
		public void sbSalvarClick(object Sender)
		{
			string vMensagem = null;

			// Trimming happens before the length checks, so a justification padded with spaces
			// does not count toward the 15-character minimum.
			this.edtxJust.Text = SysUtils.Trim(this.edtxJust.Text);
			this.edtxJustNFCe.Text = SysUtils.Trim(this.edtxJustNFCe.Text);
			this.edtAutXML.Text = SysUtils.Trim(this.edtAutXML.Text);
			// Punctuation and spaces are stripped from the authorized document number; for
			// example, "123.456.789-01" becomes "12345678901" (11 characters), which passes as a
			// CPF.
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, ".", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, "/", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, "-", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, " ", "", TReplaceFlags.rfReplaceAll);

			TConfig Config = null;

			// A justification is required only when the NFe emission type is not normal. The NFe
			// tab is activated before focusing the edit so that SetFocus targets a visible
			// control.
			if (CopiaTexto(this.cbTipoEmissao.Text, 1, 1) != "1")
			{

				if ((this.edtxJust.Text ?? "").Length < 15)
				{
					System.Windows.Forms.MessageBox.Show("Justificativa para entrada em contingência NFe deve ter pelo menos 15 caracteres. Redigite ou complemente o texto da justificativa.");
					this.pcConfig.ActivePage = tsNFe;
					this.edtxJust.SetFocus();
					return;
				}
			}

			// Same rule for NFCe, which uses its own combo, edit and tab.
			if (CopiaTexto(this.cbTipoEmissaoNFCe.Text, 1, 1) != "1")
			{
				if ((this.edtxJustNFCe.Text ?? "").Length < 15)
				{
					System.Windows.Forms.MessageBox.Show("Justificativa para entrada em contingência NFCe deve ter pelo menos 15 caracteres. Redigite ou complemente o texto da justificativa.");
					this.pcConfig.ActivePage = tsNFCe;
					this.edtxJustNFCe.SetFocus();
					return;
				}
			}

			// Allowed lengths are 0 (nobody authorized), 11 or 14. Any other length, such as 12,
			// stops the save with a message.
			if ((this.edtAutXML.Text ?? "").Length != 0 && ((this.edtAutXML.Text ?? "").Length != 11 && (this.edtAutXML.Text ?? "").Length != 14))
			{
				Dialogs.ShowMessage("CPF deve ser informado com 11 dígitos e CNPJ deve ser informado com 14 dígitos. Ou deixe em branco para não autorizar ninguém.");
				this.pcConfig.ActivePage = tsGerais;
				this.edtAutXML.SetFocus();
				return;
			}

			// These fields are required only when NFe or NFCe is enabled. Each missing one appends
			// "Name, " to the message, building a list such as "UF, Ambiente, ".
			if (this.cbHabilitaNFe.Checked || this.cbHabilitaNFCe.Checked)
			{
				if (string.IsNullOrEmpty(this.cbUF.Text))
				{
					vMensagem = vMensagem + "UF, ";
				}
				if (string.IsNullOrEmpty(this.cbAmbiente.Text))
				{
					vMensagem = vMensagem + "Ambiente, ";
				}
				if (string.IsNullOrEmpty(this.cbProtocolo.Text))
				{
					vMensagem = vMensagem + "Protocolo, ";
				}
				if (string.IsNullOrEmpty(this.cbVersaoLayoutNFe.Text))
				{
					vMensagem = vMensagem + "Versão Layout, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaXMLRemessa.Text))
				{
					vMensagem = vMensagem + "Pasta XML Remessa, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaXMLRetorno.Text))
				{
					vMensagem = vMensagem + "Pasta XML Retorno, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaTXTRemessa.Text))
				{
					vMensagem = vMensagem + "Pasta TXT Remessa, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaTXTRetorno.Text))
				{
					vMensagem = vMensagem + "Pasta TXT Retorno, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaSchemas.Text))
				{
					vMensagem = vMensagem + "Pasta Schemas, ";
				}
				// The DANFE logo is checked through its stored path, not the picture, so a path
				// whose file failed to load still passes here.
				if (string.IsNullOrEmpty(global::untConfigurador.Units.untConfigurador.vLogomarcaDANFE))
				{
					vMensagem = vMensagem + "Logomarca DANFE, ";
				}
				if (string.IsNullOrEmpty(this.edtNumeroCopiasDANFE.Text))
				{
					vMensagem = vMensagem + "Número Cópias Danfe, ";
				}
			}

			// SAT folders are required only when SAT is enabled.
			if (this.cbHabilitaSAT.Checked)
			{
				if (string.IsNullOrEmpty(this.edtPastaXMLRemessaSAT.Text))
				{
					vMensagem = vMensagem + "Pasta XML Remessa SAT, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaXMLRetornoSAT.Text))
				{
					vMensagem = vMensagem + "Pasta XML Retorno SAT, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaTXTRemessaSAT.Text))
				{
					vMensagem = vMensagem + "Pasta TXT Remessa SAT, ";
				}
				if (string.IsNullOrEmpty(this.edtPastaTXTRetornoSAT.Text))
				{
					vMensagem = vMensagem + "Pasta TXT Retorno SAT, ";
				}
			}

			// The general logo and the first DANFE printer are required no matter which document
			// types are enabled.
			if (string.IsNullOrEmpty(global::untConfigurador.Units.untConfigurador.vLogomarca))
			{
				vMensagem = vMensagem + "Logomarca, ";
			}

			if (string.IsNullOrEmpty(this.cbImpressora.Text))
			{
				vMensagem = vMensagem + "Impressora 1, ";
			}

			// An empty message means every check passed. The user must still confirm, and
			// answering No leaves nothing saved and the controls as they are.
			if (string.IsNullOrEmpty(vMensagem))
			{
				if (System.Windows.Forms.MessageBox.Show("Confirma a gravação das alterações efetuadas?", "Confirmação Alteração", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					// A new TConfig is filled from the controls rather than editing the loaded
					// one, so any property not assigned below keeps the value that the new object
					// starts with.
					Config = new TConfig();
					Config.UF = this.cbUF.Text;
					Config.Ambiente = this.cbAmbiente.Text;
					Config.Protocolo = this.cbProtocolo.Text;
					Config.VersaoLayoutNFe = this.cbVersaoLayoutNFe.Text;
					Config.ModoCertificado = this.rgModoCertificado.ItemIndex;
					// In store mode the subject name chosen earlier is saved and the password is
					// blanked. In file mode the path and password come from the PFX edits.
					if (Config.ModoCertificado == 1)
					{
						Config.ArqCertificadoDigital = global::untConfigurador.Units.untConfigurador.CertificadoSelecionado;
						Config.SenhaCertificadoDigital = "";
					}
					else
					{
						Config.ArqCertificadoDigital = this.edtArquivoPfx.Text;
						Config.SenhaCertificadoDigital = this.edtSenhaPfx.Text;
					}
					Config.MensagemVencimentoCertificado = this.cbMensagemVencimentoCertificado.Checked;
					// The warning-days text is parsed without a try block, unlike the ports and
					// border widths below.
					Config.DiasAvisoVencimentoCertificado = SysUtils.StrToInt(this.cbDiasAvisoVencimentoCertificado.Text);
					Config.PastaXMLRemessa = this.edtPastaXMLRemessa.Text;
					Config.PastaXMLRetorno = this.edtPastaXMLRetorno.Text;
					Config.PastaXMLImportacao = this.edtPastaXMLImportacao.Text;
					Config.PastaTXTRemessa = this.edtPastaTXTRemessa.Text;
					Config.PastaTXTRetorno = this.edtPastaTXTRetorno.Text;
					Config.PastaTXTImportacao = this.edtPastaTXTImportacao.Text;
					Config.PastaPDF = this.edtPastaPDF.Text;
					Config.SempreGerarPDF = this.cbSempreGerarPDF.Checked;
					Config.GerarPDFMesmaPasta = this.cbGerarPDFMesmaPasta.Checked;
					Config.PastaSchemas = this.edtPastaSchemas.Text;
					Config.PastaDownloads = this.edtPastaDownloads.Text;
					Config.PastaBackup = this.edtPastaBackup.Text;
					Config.BackupMesmaPasta = this.cbBackupMesmaPasta.Checked;
					Config.PastaXMLRemessaSAT = this.edtPastaXMLRemessaSAT.Text;
					Config.PastaXMLRetornoSAT = this.edtPastaXMLRetornoSAT.Text;
					Config.PastaTXTRemessaSAT = this.edtPastaTXTRemessaSAT.Text;
					Config.PastaTXTRetornoSAT = this.edtPastaTXTRetornoSAT.Text;
					Config.HabilitaNFe = this.cbHabilitaNFe.Checked;
					Config.URLNFeAutorizacao = this.edtNFeAutorizacao.Text;
					Config.URLNFeRetAutorizacao = this.edtNFeRetAutorizacao.Text;
					Config.URLNFeInutilizacao = this.edtNFeInutilizacao.Text;
					Config.URLNFeEvvoNextocolo = this.edtNFeEvvoNextocolo.Text;
					Config.URLNFeStatusServico = this.edtNfeStatusServico.Text;
					Config.URLCadConsultaCadastro = this.edtCadConsultaCadastro.Text;
					Config.URLRecepcaoEvento = this.edtRecepcaoEvento.Text;
					Config.URLRecepcaoEventoAN = this.edtRecepcaoEventoAN.Text;
					Config.URLNFeConsultaDest = this.edtNFeConsultaDest.Text;
					Config.URLNFeDownloadNF = this.edtNFeDownloadNF.Text;
					Config.URLNFeDistribuicaoDFe = this.edtNFeDistribuicaoDFe.Text;
					Config.HabilitaNFCe = this.cbHabilitaNFCe.Checked;
					Config.URLNFCeAutorizacao = this.edtNFCeAutorizacao.Text;
					Config.URLNFCeRetAutorizacao = this.edtNFCeRetAutorizacao.Text;
					Config.URLNFCeInutilizacao = this.edtNFCeInutilizacao.Text;
					Config.URLNFCeEvvoNextocolo = this.edtNFCeEvvoNextocolo.Text;
					Config.URLNFCeStatusServico = this.edtNFCeStatusServico.Text;
					Config.URLNFCERecepcaoEvento = this.edtNFCeRecepcaoEvento.Text;
					Config.URLNFCeConsultaPublica = this.edtNFCeConsultaPublica.Text;
					Config.URLNFCeConsultaQRCode = this.edtNFCeConsultaQRCode.Text;
					Config.NFCeHabilitarContAut = this.cbNFCeHabilitarContAut.Checked;
					Config.NFCexJustAut = this.edtNFCexJustAut.Text;
					Config.IdCSC = this.edtIdCSC.Text;
					Config.CSC = this.edtCSC.Text;
					Config.Logomarca = global::untConfigurador.Units.untConfigurador.vLogomarca;
					// Reloading the logo checks that the file still exists. A failure only shows a
					// message naming the path, and the save continues with that path.
					try
					{
						this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
					}
					catch (System.Exception)
					{
						System.Windows.Forms.MessageBox.Show("Imagem Logomarca não encontrada. Selecione uma nova imagem.\r\r" + Config.Logomarca, "Imagem não encontrada", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
					Config.LogomarcaDANFE = global::untConfigurador.Units.untConfigurador.vLogomarcaDANFE;
					try
					{
						this.imgLogomarcaDANFE.Picture.LoadFromFile(Config.LogomarcaDANFE);
					}
					catch (System.Exception)
					{
						System.Windows.Forms.MessageBox.Show("Imagem Logomarca DANFE NFe não encontrada. Selecione uma nova imagem.\r\r" + Config.LogomarcaDANFE, "Imagem não encontrada", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
					Config.LogomarcaDANFENFCe = global::untConfigurador.Units.untConfigurador.vLogomarcaDANFENFCe;
					// The NFCe and CFe logos are checked the same way, but a failure clears the
					// picture silently instead of showing a message.
					try
					{
						this.imgLogomarcaDANFENFCe.Picture.LoadFromFile(Config.LogomarcaDANFENFCe);
					}
					catch (System.Exception)
					{
						this.imgLogomarcaDANFENFCe.Picture = null;
					}

					Config.LogomarcaCFe = global::untConfigurador.Units.untConfigurador.vLogomarcaCFe;
					try
					{
						this.imgLogomarcaCFe.Picture.LoadFromFile(Config.LogomarcaCFe);
					}
					catch (System.Exception)
					{
						this.imgLogomarcaCFe.Picture = null;
					}

					Config.TamanhoLogomarca = this.trkbTamanhoLogomarca.Position;
					Config.PosicaoLogomarca = this.trkbPosicaoLogomarca.Position;
					Config.TamanhoLogomarcaCFe = this.trkbTamanhoLogomarcaCFe.Position;
					Config.PosicaoLogomarcaCFe = this.trkbPosicaoLogomarcaCFe.Position;

					Config.ExibirTelas = this.cbExibirTelas.Checked;
					Config.ExibirMensagens = this.cbExibirMensagens.Checked;
					Config.ControlarChaveNFe = this.cbControlarChaveNFe.Checked;
					Config.NaoGerarDigVal = this.cbNaoGerarDigVal.Checked;
					Config.EmitirDANFE = this.cbEmitirDANFE.Checked;
					Config.EmitirDANFENFCe = this.cbEmitirDANFENFCe.Checked;
					Config.EmitirCCe = this.cbEmitirCCe.Checked;
					Config.EmitirCFe = this.cbEmitirCFe.Checked;
					Config.ImprimirHoraDANFE = this.cbImprimirHoraDANFE.Checked;
					Config.TipoEmissao = this.cbTipoEmissao.Text;
					Config.TipoEmissaoNFCe = this.cbTipoEmissaoNFCe.Text;
					Config.VersaoQRCode = this.cbVersaoQRCode.Text;
					Config.NumeroCopiasDANFE = this.edtNumeroCopiasDANFE.Text;
					Config.NumeroCopiasDANFENFCe = this.edtNumeroCopiasDANFENFCe.Text;
					Config.NumeroCopiasCFe = this.edtNumeroCopiasCFe.Text;
					Config.FonteItensDescNFCe = this.edtFonteItensDescNFCe.Value;
					Config.FonteItensValorNFCe = this.edtFonteItensValorNFCe.Value;

					Config.ImprimirRodape = this.cbImprimirRodape.Checked;

					Config.EnviarEmailAutorizacao = this.cbEnviarEmailAutorizacao.Checked;
					Config.EnviarEmailCancelamento = this.cbEnviarEmailCancelamento.Checked;
					Config.EnviarEmailCCe = this.cbEnviarEmailCCe.Checked;
					Config.ServidorSMTP = this.edtServidorSMTP.Text;
					// A port that does not parse as an integer, including an empty edit, is saved
					// as 25.
					try
					{
						Config.PortaSMTP = SysUtils.StrToInt(this.edtPortaSMTP.Text);
					}
					catch (System.Exception)
					{
						Config.PortaSMTP = 25;
					}
					Config.UsarSSL = this.cbUsarSSL.Checked;
					Config.UsarTLS = this.cbUsarTLS.Checked;
					Config.UsuarioSMTP = this.edtUsuarioSMTP.Text;
					Config.SenhaSMTP = this.edtSenhaSMTP.Text;
					Config.EmailRemetente = this.edtEmailRemetente.Text;
					Config.NomeRemetente = this.edtNomeRemetente.Text;
					Config.TentativasEnvioEmail = this.edtTentativasEnvioEmail.Text;
					Config.TempoTentativasEnvioEmail = this.edtTempoTentativasEnvioEmail.Text;
					Config.EmailCabec = global::untConfigurador.Units.untConfigurador.vEmailCabec;

					Config.Assunto = this.edtAssunto.Text;
					Config.Texto = this.mmTexto.Text;
					Config.AssuntoCanc = this.edtAssuntoCanc.Text;
					Config.TextoCanc = this.mmTextoCanc.Text;
					Config.AssuntoCCe = this.edtAssuntoCCe.Text;
					Config.TextoCCe = this.mmTextoCCe.Text;

					Config.UsarProxy = this.cbUsarProxy.Checked;
					Config.EnderecoProxy = this.edtEnderecoProxy.Text;
					// An unparsable proxy port is saved as 0.
					try
					{
						Config.PortaProxy = SysUtils.StrToInt(this.edtPortaProxy.Text);
					}
					catch (System.Exception)
					{
						Config.PortaProxy = 0;
					}
					Config.UsuarioProxy = this.edtUsuarioProxy.Text;
					Config.SenhaProxy = this.edtSenhaProxy.Text;

					Config.ModeloDANFE = this.cbModeloDANFE.Text;
					Config.ModeloDANFEEmail = this.cbModeloDANFEEmail.Text;
					Config.ModeloDANFENFCe = this.cbModeloDanfeNFCe.Text;
					Config.ModeloCFe = this.cbModeloCFe.Text;

					// Maps whichever panel is lowered to its letter, checked left, center, right,
					// justify. If none is lowered, the property is not assigned.
					if (this.pnlLeft.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecNFe = "L";
					}
					else if (this.pnlCenter.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecNFe = "C";
					}
					else if (this.pnlRight.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecNFe = "R";
					}
					else if (this.pnlJustify.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecNFe = "J";
					}

					if (this.pnlLeftCFe.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecCFe = "L";
					}
					else if (this.pnlCenterCFe.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecCFe = "C";
					}
					else if (this.pnlRightCFe.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecCFe = "R";
					}
					else if (this.pnlJustifyCFe.BevelOuter == TBevelCut.bvLowered)
					{
						Config.AlinhamentoCabecCFe = "J";
					}

					Config.ArredondarCantos = this.trkbArredondarCantos.Position;
					// Each border width that does not parse as a number is saved as 0.
					try
					{
						Config.LarguraBorda = SysUtils.StrToFloat(this.edtLarguraBorda.Text);
					}
					catch (System.Exception)
					{
						Config.LarguraBorda = 0;
					}
					try
					{
						Config.LarguraBordaNFCe = SysUtils.StrToFloat(this.edtLarguraBordaNFCe.Text);
					}
					catch (System.Exception)
					{
						Config.LarguraBordaNFCe = 0;
					}
					try
					{
						Config.LarguraBordaCFe = SysUtils.StrToFloat(this.edtLarguraBordaCFe.Text);
					}
					catch (System.Exception)
					{
						Config.LarguraBordaCFe = 0;
					}

					Config.Impressora = this.cbImpressora.Text;
					Config.ImpressoraB = this.cbImpressoraB.Text;
					Config.ImpressoraC = this.cbImpressoraC.Text;
					Config.ImpressoraD = this.cbImpressoraD.Text;
					Config.ImpressoraE = this.cbImpressoraE.Text;

					Config.ImpressoraNFCe = this.cbImpressoraNFCe.Text;
					Config.ImpressoraNFCeB = this.cbImpressoraNFCeB.Text;
					Config.ImpressoraNFCeC = this.cbImpressoraNFCeC.Text;
					Config.ImpressoraNFCeD = this.cbImpressoraNFCeD.Text;
					Config.ImpressoraNFCeE = this.cbImpressoraNFCeE.Text;

					Config.ImpressoraCFe = this.cbImpressoraCFe.Text;
					Config.ImpressoraCFeB = this.cbImpressoraCFeB.Text;
					Config.ImpressoraCFeC = this.cbImpressoraCFeC.Text;
					Config.ImpressoraCFeD = this.cbImpressoraCFeD.Text;
					Config.ImpressoraCFeE = this.cbImpressoraCFeE.Text;

					Config.EnviarPDF = this.cbEnviarPDF.Checked;
					Config.EnviarPDFCCe = this.cbEnviarPDFCCe.Checked;
					Config.EmitSite = this.edtEmitSite.Text;
					Config.EmitEmail = this.edtEmitEmail.Text;
					Config.EmitTelefoneAdicional = this.edtEmitTelefoneAdicional.Text;
					Config.ImprimirNomeFantasia = this.cbImprimirNomeFantasia.Checked;
					Config.ImprimirDireto = this.cbImprimirDireto.Checked;
					Config.ImprimirDiretoNFCe = this.cbImprimirDiretoNFCe.Checked;
					Config.ImprimirDiretoCFe = this.cbImprimirDiretoCFe.Checked;
					Config.ObsConferencia = this.edtObsConferencia.Text;
					Config.NaoImprimirInfAdProd = this.cbNaoImprimirInfAdProd.Checked;
					Config.NaoImprimirInfAdProdNFCe = this.cbNaoImprimirInfAdProdNFCe.Checked;
					Config.LimitarDescricaoNFCe = this.cbLimitarDescricaoNFCe.Checked;
					Config.HabilitarLog = this.cbHabilitarLog.Checked;
					Config.ConsultaImpressao = this.cbConsultaImpressao.Checked;
					Config.HabilitaSAT = this.cbHabilitaSAT.Checked;
					Config.CodigoAtivacaoSAT = this.edtCodigoAtivacaoSAT.Text;
					Config.CNPJSoftwareHouseSAT = this.edtCNPJSoftwareHouseSAT.Text;
					Config.SignACSAT = this.edtSignACSAT.Text;
					Config.VersaoLayoutCFe = this.cbVersaoLayoutCFe.Text;
					Config.DLLFabricanteSAT = this.edtDLLFabricanteSAT.Text;
					Config.dhCont = this.edtdhCont.Text;
					Config.xJust = this.edtxJust.Text;
					Config.dhContNFCe = this.edtdhContNFCe.Text;
					Config.xJustNFCe = this.edtxJustNFCe.Text;

					// The delimiter is set again before reading DelimitedText so the list is
					// joined with "|", the same format BuscaDados splits.
					this.lbSelecao.Items.Delimiter = '|';
					Config.CamposPDF = this.lbSelecao.Items.DelimitedText;

					Config.PrefixoPDF = this.edtPrefixo.Text;
					Config.SufixoPDF = this.edtSufixo.Text;
					Config.UsarNomeNaCopia = this.cbUsarNomeNaCopia.Checked;

					Config.AutXML = this.edtAutXML.Text;

					this.lbAutenticacao.Items.Delimiter = '|';
					Config.Autenticacao = this.lbAutenticacao.Items.DelimitedText;

					Config.GerenciadorTempoatualizacao = SysUtils.StrToInt(this.edtGerenciadorTempoAtualizacao.Text);

					Config.QuebraLinha = this.edtQuebraLinha.Text;
					Config.QuebraLinhaNFCe = this.edtQuebraLinhaNFCe.Text;

					// Takes the password from the module variable, which Button10Click may have
					// changed during this session.
					Config.SenhaADM = global::untConfigurador.Units.untConfigurador.vSenhaADM;
					// The dates are written with DateToStr, so BuscaDados must be able to read
					// them back with StrToDate.
					Config.NT2026006Homologacao = SysUtils.DateToStr(this.dtpNT2026006Homologacao.Date);
					Config.NT2026006Producao = SysUtils.DateToStr(this.dtpNT2026006Producao.Date);
					Config.NT2026006SA = this.cbNT2026006SA.Checked;
					Config.NT2026008Homologacao = SysUtils.DateToStr(this.dtpNT2026008Homologacao.Date);
					Config.NT2026008Producao = SysUtils.DateToStr(this.dtpNT2026008Producao.Date);
					Config.NT2026008SA = this.cbNT2026008SA.Checked;

					// GeraXML persists the configuration. BuscaDados then reloads it into the
					// controls, so the form reflects the saved and normalized values.
					Config.GeraXML();
					BuscaDados();

				}
			}
			else
			{
				// Removes the trailing ", " from the list, so "UF, Logomarca, " (15 characters)
				// becomes the first 13 characters, "UF, Logomarca".
				vMensagem = CopiaTexto(vMensagem, 1, vMensagem.Length - 2);
				System.Windows.Forms.MessageBox.Show("Os campos abaixo estão em branco e devem ser preenchidos: \r\r" + vMensagem + "\r" + "\r" + "Preencha os campos informados e tente salvar os dados novamente.", "Confirmação", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// After confirmation, discards unsaved edits by reloading every control from the stored
		/// configuration.
		/// </summary>
		public void sbCancelarClick(object Sender)
		{
			if (System.Windows.Forms.MessageBox.Show("Confirma o cancelamento das alterações efetuadas?", "Confirmação Cancelamento", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				BuscaDados();
			}
		}

		public void sbSairClick(object Sender)
		{
			this.Close();
		}

		/// <summary>
		/// Lets the user pick a certificate from the store and shows its details.
		/// BuscaDadosCertificadoDigital handles a null result by showing a not-found message.
		/// </summary>
		public void sbCertificadoAcessoClick(object Sender)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 CertificadoNFe = untClasseCertificadoDigital.Units.untClasseCertificadoDigital.SelecionarCertificado();

			BuscaDadosCertificadoDigital(CertificadoNFe);
		}

		/// <summary>
		/// Each folder button stores the path returned by SelecionaPasta directly in its edit.
		/// </summary>
		public void sbPastaXMLRemessaClick(object Sender)
		{
			this.edtPastaXMLRemessa.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaTXTRemessaClick(object Sender)
		{
			this.edtPastaTXTRemessa.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaTXTRetornoClick(object Sender)
		{
			this.edtPastaTXTRetorno.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaXMLRetornoClick(object Sender)
		{
			this.edtPastaXMLRetorno.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaSchemasClick(object Sender)
		{
			this.edtPastaSchemas.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		/// <summary>
		/// Refreshes every NFe and NFCe web-service URL for the newly chosen UF.
		/// </summary>
		public void cbUFChange(object Sender)
		{
			SetaWebServices();
		}

		/// <summary>
		/// Re-applies the NFe contingency panel from cbTipoEmissao. Entering contingency stamps the
		/// current date and time and focuses the justification; leaving it clears both. The URLs
		/// are then refreshed for the new combination.
		/// </summary>
		public void cbAmbienteChange(object Sender)
		{
			if (CopiaTexto(this.cbTipoEmissao.Text, 1, 1) != "1")
			{
				this.pnlContingencia.Visible = true;
				this.edtdhCont.Text = SysUtils.DateTimeToStr(SysUtils.Now());
				this.edtxJust.SetFocus();
			}
			else
			{
				this.pnlContingencia.Visible = false;
				this.edtdhCont.Text = "";
				this.edtxJust.Text = "";
			}
			SetaWebServices();
		}

		/// <summary>
		/// Clearing both the picture and the path makes the general logo count as missing on the
		/// next save.
		/// </summary>
		public void btnLimparLogomarcaClick(object Sender)
		{
			this.imgLogomarca.Picture = null;
			global::untConfigurador.Units.untConfigurador.vLogomarca = "";
		}

		/// <summary>
		/// Loads the chosen image and records its path. The working directory is saved first and
		/// restored afterward, so relative paths used elsewhere, such as BuscaImagem's temporary
		/// file, keep their base.
		/// </summary>
		public void btnSelecionarLogomarcaClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenPictureDialog OpenDialog = new TOpenPictureDialog(this);

			if (OpenDialog.Execute())
			{
				this.imgLogomarca.Picture.Bitmap.LoadFromFile(OpenDialog.FileName);
				global::untConfigurador.Units.untConfigurador.vLogomarca = OpenDialog.FileName;
			}

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			OpenDialog.Free();
		}

		public void btnSelecionarLogomarcaDANFEClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenPictureDialog OpenDialog = new TOpenPictureDialog(this);

			if (OpenDialog.Execute())
			{
				this.imgLogomarcaDANFE.Picture.Bitmap.LoadFromFile(OpenDialog.FileName);
				global::untConfigurador.Units.untConfigurador.vLogomarcaDANFE = OpenDialog.FileName;
			}

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			OpenDialog.Free();
		}

		public void btnLimparLogomarcaDANFEClick(object Sender)
		{
			this.imgLogomarcaDANFE.Picture = null;
			global::untConfigurador.Units.untConfigurador.vLogomarcaDANFE = "";
		}

		/// <summary>
		/// Enables the four proxy edits only while the proxy box is checked.
		/// </summary>
		public void cbUsarProxyClick(object Sender)
		{
			if (this.cbUsarProxy.Checked)
			{
				this.edtEnderecoProxy.Enabled = true;
				this.edtPortaProxy.Enabled = true;
				this.edtUsuarioProxy.Enabled = true;
				this.edtSenhaProxy.Enabled = true;
			}
			else
			{
				this.edtEnderecoProxy.Enabled = false;
				this.edtPortaProxy.Enabled = false;
				this.edtUsuarioProxy.Enabled = false;
				this.edtSenhaProxy.Enabled = false;
			}
		}

		/// <summary>
		/// Indexes below 14 select the matching preview resource, and larger ones fall back to
		/// "danfe0". When no e-mail model is selected yet, the e-mail model follows this one.
		/// </summary>
		public void cbModeloDANFEChange(object Sender)
		{
			if (this.cbModeloDANFE.ItemIndex < 14)
			{
				this.imgModeloDanfe.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFE.ItemIndex));
			}
			else
			{
				this.imgModeloDanfe.Picture.Bitmap = BuscaImagem("danfe0");
			}

			if (this.cbModeloDANFEEmail.ItemIndex == -1)
			{
				this.cbModeloDANFEEmail.ItemIndex = this.cbModeloDANFE.ItemIndex;
			}
		}

		public void edtNumeroCopiasDANFEChange(object Sender)
		{
		}

		/// <summary>
		/// Opens the enlarged preview: the resource name gets an "a" suffix, such as "danfe3a". The
		/// preview form is created, shown modally and freed within this one call.
		/// </summary>
		public void imgModeloDanfeClick(object Sender)
		{
			global::untImagem.Units.untImagem.frmImagem = new TfrmImagem(Elrevia.Vcl.Units.Forms.Application);
			global::untImagem.Units.untImagem.frmImagem.imgDanfe.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFE.ItemIndex) + "a");

			global::untImagem.Units.untImagem.frmImagem.ShowModal();
			global::untImagem.Units.untImagem.frmImagem.Free();
		}

		/// <summary>
		/// Mirrors the trackbar position in its label, for example "40 %".
		/// </summary>
		public void trkbArredondarCantosChange(object Sender)
		{
			this.lblArredondarCantos.Caption = SysUtils.IntToStr(this.trkbArredondarCantos.Position) + " %";
		}

		/// <summary>
		/// The edit-change handlers from here on all only call PosicionaComponentes.
		/// </summary>
		public void edtMsgConectandoTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtMsgConectandoLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtBotaoFecharLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtImagemLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtLogomarcaLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtMsgAguardeLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtWebServiceLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtUFLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtAmbienteLeftChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtBotaoFecharTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtImagemTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtLogomarcaTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtMsgAguardeTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtWebServiceTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtUFTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		public void edtAmbienteTopChange(object Sender)
		{
			PosicionaComponentes();
		}

		/// <summary>
		/// Moves every available field into the selection by selecting all of lbOpcoes first, then
		/// recomputes the example name.
		/// </summary>
		public void Button1Click(object Sender)
		{
			this.lbOpcoes.SelectAll();
			this.lbOpcoes.MoveSelection(this.lbSelecao);
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Moves every selected field back to the available list. The caption is cleared before it
		/// is recomputed from the now-empty selection.
		/// </summary>
		public void Button4Click(object Sender)
		{
			this.lbSelecao.SelectAll();
			this.lbSelecao.MoveSelection(this.lbOpcoes);
			this.lblExemplo.Caption = "";
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Moves only the highlighted available fields into the selection.
		/// </summary>
		public void Button2Click(object Sender)
		{
			this.lbOpcoes.MoveSelection(this.lbSelecao);
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Moves only the highlighted selected fields back to the available list.
		/// </summary>
		public void Button3Click(object Sender)
		{
			this.lbSelecao.MoveSelection(this.lbOpcoes);
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Moves each selected field up one place by swapping it with the item above. It starts at
		/// index 1 because the top item cannot move up. Example: A, B, C with C selected; at I = 2
		/// the swap gives A, C, B and index 1 is marked selected.
		/// </summary>
		public void Button6Click(object Sender)
		{
			int I = 0;
			string vSelecao = null;

			for (I = 1; I <= this.lbSelecao.Count - 1; I++)
			{
				if (this.lbSelecao.get_Selected(I))
				{
					vSelecao = this.lbSelecao.Items.get_Strings(I - 1);
					this.lbSelecao.Items.set_Strings(I - 1, this.lbSelecao.Items.get_Strings(I));
					this.lbSelecao.Items.set_Strings(I, vSelecao);
					this.lbSelecao.set_Selected(I - 1, true);
				}
			}

			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Moves each selected field down one place. It runs from the second-to-last item toward
		/// the top, so a block of adjacent selected items shifts together without being swapped
		/// twice.
		/// </summary>
		public void Button5Click(object Sender)
		{
			int I = 0;
			string vSelecao = null;

			for (I = this.lbSelecao.Count - 2; I >= 0; I--)
			{
				if (this.lbSelecao.get_Selected(I))
				{
					vSelecao = this.lbSelecao.Items.get_Strings(I + 1);
					this.lbSelecao.Items.set_Strings(I + 1, this.lbSelecao.Items.get_Strings(I));
					this.lbSelecao.Items.set_Strings(I, vSelecao);
					this.lbSelecao.set_Selected(I + 1, true);
				}
			}

			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Drag starts only on a plain left click, so Ctrl and Shift clicks still extend the
		/// selection. The false argument defers the drag until the mouse actually moves.
		/// </summary>
		public void lbOpcoesMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft && (Shift & TShiftState.ssCtrl) == 0 && (Shift & TShiftState.ssShift) == 0)
			{
				this.lbOpcoes.BeginDrag(false, -1);
			}
		}

		/// <summary>
		/// When the drag ends over the other list, the highlighted items move there. A drop back
		/// onto the same list or onto nothing does nothing.
		/// </summary>
		public void lbOpcoesEndDrag(object Sender, object Target, int X, int Y)
		{
			if ((Target != null) && !object.Equals(Sender, Target))
			{
				this.lbOpcoes.MoveSelection(Target as TListBox);
				this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
			}
		}

		/// <summary>
		/// The selection list accepts drops only from lbOpcoes.
		/// </summary>
		public void lbSelecaoDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
		{
			if (object.Equals(Source, this.lbOpcoes))
			{
				Accept = true;
			}
		}

		/// <summary>
		/// Ends the drag as dropped, which triggers lbOpcoesEndDrag with this list as target, and
		/// that handler performs the move.
		/// </summary>
		public void lbSelecaoDragDrop(object Sender, object Source, int X, int Y)
		{
			if (object.Equals(Source, this.lbOpcoes))
			{
				this.lbSelecao.EndDrag(true);
			}
		}

		/// <summary>
		/// Same plain-left-click drag start as lbOpcoesMouseDown, for the selection list.
		/// </summary>
		public void lbSelecaoMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft && (Shift & TShiftState.ssCtrl) == 0 && (Shift & TShiftState.ssShift) == 0)
			{
				this.lbSelecao.BeginDrag(false, -1);
			}
		}

		/// <summary>
		/// Moves the highlighted selected fields to the list they were dropped on and recomputes
		/// the example.
		/// </summary>
		public void lbSelecaoEndDrag(object Sender, object Target, int X, int Y)
		{
			if ((Target != null) && !object.Equals(Sender, Target))
			{
				this.lbSelecao.MoveSelection(Target as TListBox);
				this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
			}
		}

		/// <summary>
		/// Accepts a drop from the selection list by ending the drag, which lets lbSelecaoEndDrag
		/// move the items.
		/// </summary>
		public void lbOpcoesDragDrop(object Sender, object Source, int X, int Y)
		{
			if (object.Equals(Source, this.lbSelecao))
			{
				this.lbOpcoes.EndDrag(true);
			}
		}

		public void lbOpcoesDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
		{
			if (object.Equals(Source, this.lbSelecao))
			{
				Accept = true;
			}
		}

		/// <summary>
		/// The example file name is recomputed on each change to the prefix or suffix.
		/// </summary>
		public void edtPrefixoChange(object Sender)
		{
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		public void edtSufixoChange(object Sender)
		{
			this.lblExemplo.Caption = global::untRotinas.Units.untRotinas.GeraNomePDF(null, this.lbSelecao.Items, this.edtPrefixo.Text, this.edtSufixo.Text);
		}

		/// <summary>
		/// Loads the data only on the first activation after FormShow; the flag is cleared before
		/// loading, so later activations keep any edits in progress.
		/// </summary>
		public void FormActivate(object Sender)
		{
			bool Primeira = true;

			if (global::untConfigurador.Units.untConfigurador.Primeira == Primeira)
			{
				global::untConfigurador.Units.untConfigurador.Primeira = false;
				BuscaDados();
			}
		}

		/// <summary>
		/// Switches between store mode (index 1, details panel, height 224) and PFX file mode
		/// (height 80) as soon as the user changes the option.
		/// </summary>
		public void rgModoCertificadoClick(object Sender)
		{
			if (this.rgModoCertificado.ItemIndex == 1)
			{
				this.pnlPfx.Visible = false;
				this.pnlSelecionar.Visible = true;
				this.gbDadosCertificado.Height = 224;
			}
			else
			{
				this.pnlPfx.Visible = true;
				this.pnlSelecionar.Visible = false;
				this.gbDadosCertificado.Height = 80;
			}
		}

		/// <summary>
		/// The dialog is limited to .pfx files, and the chosen path goes into the edit. The working
		/// directory is restored after the dialog is freed.
		/// </summary>
		public void btnSelecionarPfxClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenDialog OpenDialog = new TOpenDialog(this);
			OpenDialog.Filter = "Certificados Digitais|*.pfx";
			OpenDialog.FileName = "*.pfx";

			if (OpenDialog.Execute())
			{
				this.edtArquivoPfx.Text = OpenDialog.FileName;
			}
			OpenDialog.Free();

			System.IO.Directory.SetCurrentDirectory(vDiretorio);
		}

		/// <summary>
		/// Moves the selected authentication entries up, using the same swap loop as Button6Click.
		/// </summary>
		public void Button8Click(object Sender)
		{
			int I = 0;
			string vSelecao = null;

			for (I = 1; I <= this.lbAutenticacao.Count - 1; I++)
			{
				if (this.lbAutenticacao.get_Selected(I))
				{
					vSelecao = this.lbAutenticacao.Items.get_Strings(I - 1);
					this.lbAutenticacao.Items.set_Strings(I - 1, this.lbAutenticacao.Items.get_Strings(I));
					this.lbAutenticacao.Items.set_Strings(I, vSelecao);
					this.lbAutenticacao.set_Selected(I - 1, true);
				}
			}
		}

		/// <summary>
		/// Moves the selected authentication entries down, using the same bottom-up loop as
		/// Button5Click.
		/// </summary>
		public void Button7Click(object Sender)
		{
			int I = 0;
			string vSelecao = null;

			for (I = this.lbAutenticacao.Count - 2; I >= 0; I--)
			{
				if (this.lbAutenticacao.get_Selected(I))
				{
					vSelecao = this.lbAutenticacao.Items.get_Strings(I + 1);
					this.lbAutenticacao.Items.set_Strings(I + 1, this.lbAutenticacao.Items.get_Strings(I));
					this.lbAutenticacao.Items.set_Strings(I, vSelecao);
					this.lbAutenticacao.set_Selected(I + 1, true);
				}
			}
		}

		/// <summary>
		/// Replaces the list with the three default entries that BuscaDados uses when none are
		/// stored.
		/// </summary>
		public void Button9Click(object Sender)
		{
			this.lbAutenticacao.Items.Clear();
			this.lbAutenticacao.Items.Delimiter = '|';
			this.lbAutenticacao.Items.DelimitedText = "\"US - us.auth-server.example/auth\"|\"UK - uk.auth-server.example/auth\"|\"BR - br.auth-server.example/auth\"";
		}

		public void sbPastaDownloadsClick(object Sender)
		{
			this.edtPastaDownloads.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		/// <summary>
		/// NFCe previews exist for indexes below 4; anything else shows "danfenfce0".
		/// </summary>
		public void cbModeloDanfeNFCeChange(object Sender)
		{
			if (this.cbModeloDanfeNFCe.ItemIndex < 4)
			{
				this.imgModeloDanfeNFCe.Picture.Bitmap = BuscaImagem("danfenfce" + SysUtils.IntToStr(this.cbModeloDanfeNFCe.ItemIndex));
			}
			else
			{
				this.imgModeloDanfeNFCe.Picture.Bitmap = BuscaImagem("danfenfce0");
			}
		}

		public void imgModeloDanfeNFCeClick(object Sender)
		{
			global::untImagem.Units.untImagem.frmImagem = new TfrmImagem(Elrevia.Vcl.Units.Forms.Application);
			global::untImagem.Units.untImagem.frmImagem.imgDanfe.Picture.Bitmap = BuscaImagem("danfenfce" + SysUtils.IntToStr(this.cbModeloDanfeNFCe.ItemIndex) + "a");

			global::untImagem.Units.untImagem.frmImagem.ShowModal();
			global::untImagem.Units.untImagem.frmImagem.Free();
		}

		public void btnSelecionarLogomarcaDANFENFCeClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenPictureDialog OpenDialog = new TOpenPictureDialog(this);

			if (OpenDialog.Execute())
			{
				this.imgLogomarcaDANFENFCe.Picture.Bitmap.LoadFromFile(OpenDialog.FileName);
				global::untConfigurador.Units.untConfigurador.vLogomarcaDANFENFCe = OpenDialog.FileName;
			}

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			OpenDialog.Free();
		}

		public void btnLimparLogomarcaDANFENFCeClick(object Sender)
		{
			this.imgLogomarcaDANFENFCe.Picture = null;
			global::untConfigurador.Units.untConfigurador.vLogomarcaDANFENFCe = "";
		}

		/// <summary>
		/// Unchecking this option also unchecks the description limit; checking it leaves the limit
		/// as it was.
		/// </summary>
		public void cbNaoImprimirInfAdProdNFCeClick(object Sender)
		{
			if (this.cbNaoImprimirInfAdProdNFCe.Checked == false)
			{
				this.cbLimitarDescricaoNFCe.Checked = false;
			}
		}

		/// <summary>
		/// Draws each tab of pcConfig itself: it fills a rectangle in the form's color and writes
		/// the caption 5 pixels right and 3 down from the tab's corner. It then gives the page the
		/// same brush color and no border so page and tab look joined.
		/// </summary>
		public void pcConfigDrawTab(TCustomTabControl Control, int TabIndex, TRect Rect, bool Active)
		{
			Control.Canvas.Font.Color = this.Font.Color;
			Control.Canvas.Brush.Color = this.Color;
			this.pcConfig.Canvas.Rectangle(Rect);
			Control.Canvas.TextOut(Rect.Left + 5, Rect.Top + 3, this.pcConfig.get_Pages(TabIndex).Caption);
			this.pcConfig.get_Pages(TabIndex).Brush.Color = Control.Canvas.Brush.Color;
			this.pcConfig.get_Pages(TabIndex).BorderWidth = 0;
			this.pcConfig.get_Pages(TabIndex).Repaint();
		}

		/// <summary>
		/// Highlights the exit panel while the mouse is over it; FormMouseEnter removes the
		/// highlight when the pointer returns to the form.
		/// </summary>
		public void pnlSairMouseEnter(object Sender)
		{
			global::untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		public void pnlSairClick(object Sender)
		{
			this.Close();
		}

		public void FormMouseEnter(object Sender)
		{
			global::untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}

		/// <summary>
		/// Picks the e-mail header image, records its path in vEmailCabec and restores the working
		/// directory.
		/// </summary>
		public void btnSelecionarEmailCabecClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenPictureDialog OpenDialog = new TOpenPictureDialog(this);

			if (OpenDialog.Execute())
			{
				this.imgEmailCabec.Picture.Bitmap.LoadFromFile(OpenDialog.FileName);
				global::untConfigurador.Units.untConfigurador.vEmailCabec = OpenDialog.FileName;
			}

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			OpenDialog.Free();
		}

		/// <summary>
		/// Clears the e-mail header; unlike the general logo, an empty header path is not rejected
		/// on save.
		/// </summary>
		public void btnLimparEmailCabecClick(object Sender)
		{
			this.imgEmailCabec.Picture = null;
			global::untConfigurador.Units.untConfigurador.vEmailCabec = "";
		}

		/// <summary>
		/// Same rule as the DANFE preview, with indexes below 14 and a fallback to "danfe0", for
		/// the e-mail model.
		/// </summary>
		public void cbModeloDANFEEmailChange(object Sender)
		{
			if (this.cbModeloDANFEEmail.ItemIndex < 14)
			{
				this.imgModeloDanfeEmail.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFEEmail.ItemIndex));
			}
			else
			{
				this.imgModeloDanfeEmail.Picture.Bitmap = BuscaImagem("danfe0");
			}
		}

		public void imgModeloDanfeEmailClick(object Sender)
		{
			global::untImagem.Units.untImagem.frmImagem = new TfrmImagem(Elrevia.Vcl.Units.Forms.Application);
			global::untImagem.Units.untImagem.frmImagem.imgDanfe.Picture.Bitmap = BuscaImagem("danfe" + SysUtils.IntToStr(this.cbModeloDANFEEmail.ItemIndex) + "a");

			global::untImagem.Units.untImagem.frmImagem.ShowModal();
			global::untImagem.Units.untImagem.frmImagem.Free();
		}

		/// <summary>
		/// Image3 to Image6 each lower their own panel and flatten the other three, so exactly one
		/// NFe alignment is marked after any click.
		/// </summary>
		public void Image3Click(object Sender)
		{
			this.pnlLeft.BevelOuter = TBevelCut.bvLowered;
			this.pnlCenter.BevelOuter = TBevelCut.bvNone;
			this.pnlRight.BevelOuter = TBevelCut.bvNone;
			this.pnlJustify.BevelOuter = TBevelCut.bvNone;
		}

		public void Image4Click(object Sender)
		{
			this.pnlLeft.BevelOuter = TBevelCut.bvNone;
			this.pnlCenter.BevelOuter = TBevelCut.bvLowered;
			this.pnlRight.BevelOuter = TBevelCut.bvNone;
			this.pnlJustify.BevelOuter = TBevelCut.bvNone;
		}

		public void Image5Click(object Sender)
		{
			this.pnlLeft.BevelOuter = TBevelCut.bvNone;
			this.pnlCenter.BevelOuter = TBevelCut.bvNone;
			this.pnlRight.BevelOuter = TBevelCut.bvLowered;
			this.pnlJustify.BevelOuter = TBevelCut.bvNone;
		}

		public void Image6Click(object Sender)
		{
			this.pnlLeft.BevelOuter = TBevelCut.bvNone;
			this.pnlCenter.BevelOuter = TBevelCut.bvNone;
			this.pnlRight.BevelOuter = TBevelCut.bvNone;
			this.pnlJustify.BevelOuter = TBevelCut.bvLowered;
		}

		/// <summary>
		/// Keeps the days combo usable only while the expiry warning is on.
		/// </summary>
		public void cbMensagemVencimentoCertificadoClick(object Sender)
		{
			this.cbDiasAvisoVencimentoCertificado.Enabled = this.cbMensagemVencimentoCertificado.Checked;
		}

		public void sbPastaXMLRemessaSATClick(object Sender)
		{
			this.edtPastaXMLRemessaSAT.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaXMLRetornoSATClick(object Sender)
		{
			this.edtPastaXMLRetornoSAT.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaTXTRemessaSATClick(object Sender)
		{
			this.edtPastaTXTRemessaSAT.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaTXTRetornoSATClick(object Sender)
		{
			this.edtPastaTXTRetornoSAT.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		/// <summary>
		/// Shows the raw trackbar position for logo size; the position control works the same way.
		/// </summary>
		public void trkbTamanhoLogomarcaChange(object Sender)
		{
			this.lblTamanhoLogomarca.Caption = SysUtils.IntToStr(this.trkbTamanhoLogomarca.Position);
		}

		public void trkbPosicaoLogomarcaChange(object Sender)
		{
			this.lblPosicaoLogomarca.Caption = SysUtils.IntToStr(this.trkbPosicaoLogomarca.Position);
		}

		/// <summary>
		/// CFe previews exist for indexes 0 and 1; anything else shows "cfe0".
		/// </summary>
		public void cbModeloCFeChange(object Sender)
		{
			if (this.cbModeloCFe.ItemIndex < 2)
			{
				this.imgModeloCFe.Picture.Bitmap = BuscaImagem("cfe" + SysUtils.IntToStr(this.cbModeloCFe.ItemIndex));
			}
			else
			{
				this.imgModeloCFe.Picture.Bitmap = BuscaImagem("cfe0");
			}
		}

		public void imgModeloCFeClick(object Sender)
		{
			global::untImagem.Units.untImagem.frmImagem = new TfrmImagem(Elrevia.Vcl.Units.Forms.Application);
			global::untImagem.Units.untImagem.frmImagem.imgDanfe.Picture.Bitmap = BuscaImagem("cfe" + SysUtils.IntToStr(this.cbModeloCFe.ItemIndex) + "a");

			global::untImagem.Units.untImagem.frmImagem.ShowModal();
			global::untImagem.Units.untImagem.frmImagem.Free();
		}

		/// <summary>
		/// Picks the CFe logo image, records the path in vLogomarcaCFe and restores the working
		/// directory.
		/// </summary>
		public void btnSelecionarLogomarcaCFeClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenPictureDialog OpenDialog = new TOpenPictureDialog(this);

			if (OpenDialog.Execute())
			{
				this.imgLogomarcaCFe.Picture.Bitmap.LoadFromFile(OpenDialog.FileName);
				global::untConfigurador.Units.untConfigurador.vLogomarcaCFe = OpenDialog.FileName;
			}

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			OpenDialog.Free();
		}

		public void btnLimparLogomarcaCFeClick(object Sender)
		{
			this.imgLogomarcaCFe.Picture = null;
			global::untConfigurador.Units.untConfigurador.vLogomarcaCFe = "";
		}

		/// <summary>
		/// Image7 to Image10 select the CFe alignment the same way Image3 to Image6 select the NFe
		/// one.
		/// </summary>
		public void Image7Click(object Sender)
		{
			this.pnlLeftCFe.BevelOuter = TBevelCut.bvLowered;
			this.pnlCenterCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlRightCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlJustifyCFe.BevelOuter = TBevelCut.bvNone;
		}

		public void Image8Click(object Sender)
		{
			this.pnlLeftCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlCenterCFe.BevelOuter = TBevelCut.bvLowered;
			this.pnlRightCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlJustifyCFe.BevelOuter = TBevelCut.bvNone;
		}

		public void Image9Click(object Sender)
		{
			this.pnlLeftCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlCenterCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlRightCFe.BevelOuter = TBevelCut.bvLowered;
			this.pnlJustifyCFe.BevelOuter = TBevelCut.bvNone;
		}

		public void Image10Click(object Sender)
		{
			this.pnlLeftCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlCenterCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlRightCFe.BevelOuter = TBevelCut.bvNone;
			this.pnlJustifyCFe.BevelOuter = TBevelCut.bvLowered;
		}

		public void trkbTamanhoLogomarcaCFeChange(object Sender)
		{
			this.lblTamanhoLogomarcaCFe.Caption = SysUtils.IntToStr(this.trkbTamanhoLogomarcaCFe.Position);
		}

		public void trkbPosicaoLogomarcaCFeChange(object Sender)
		{
			this.lblPosicaoLogomarcaCFe.Caption = SysUtils.IntToStr(this.trkbPosicaoLogomarcaCFe.Position);
		}

		/// <summary>
		/// After the dialog closes, whether or not a file was chosen, any "sat.dll" in the
		/// executable's folder is deleted.
		/// </summary>
		public void sbDLLFabricanteSATClick(object Sender)
		{
			string vDiretorio = System.IO.Directory.GetCurrentDirectory();

			TOpenDialog OpenDialog = new TOpenDialog(this);
			OpenDialog.Filter = "Arquivos DLL|*.dll";
			OpenDialog.FileName = "*.dll";

			if (OpenDialog.Execute())
			{
				this.edtDLLFabricanteSAT.Text = OpenDialog.FileName;
			}
			OpenDialog.Free();

			System.IO.Directory.SetCurrentDirectory(vDiretorio);

			SysUtils.DeleteFile(SysUtils.ExtractFilePath(System.Windows.Forms.Application.ExecutablePath) + "sat.dll");
		}

		/// <summary>
		/// Shows the password-change panel at a fixed position with all three edits cleared, and
		/// focuses the current-password field.
		/// </summary>
		public void lblAlterarSenhaADMClick(object Sender)
		{
			this.pnlAlterarSenhaADM.Left = 380;
			this.pnlAlterarSenhaADM.Top = 225;
			this.edtSenhaADMAtual.Text = "";
			this.edtNovaSenhaADM.Text = "";
			this.edtConfirmaSenhaADM.Text = "";
			this.pnlAlterarSenhaADM.Show();
			this.edtSenhaADMAtual.SetFocus();
		}

		public void Button11Click(object Sender)
		{
			this.pnlAlterarSenhaADM.Hide();
		}

		/// <summary>
		/// The change is made only in vSenhaADM; it is persisted by the next save and lost on
		/// cancel or reload. Example: both new fields blank gives the required-field message, while
		/// "abc" with a blank confirmation gives the mismatch message.
		/// </summary>
		public void Button10Click(object Sender)
		{
			if ((this.edtSenhaADMAtual.Text ?? "") == (global::untConfigurador.Units.untConfigurador.vSenhaADM ?? ""))
			{
				if (string.IsNullOrEmpty(SysUtils.Trim(this.edtNovaSenhaADM.Text)) && string.IsNullOrEmpty(SysUtils.Trim(this.edtConfirmaSenhaADM.Text)))
				{
					System.Windows.Forms.MessageBox.Show("É obrigatório a digitação de uma senha. Não são permitidos campos em branco.");
					this.edtNovaSenhaADM.SetFocus();
				}
				else if ((this.edtNovaSenhaADM.Text ?? "") == (this.edtConfirmaSenhaADM.Text ?? ""))
				{
					global::untConfigurador.Units.untConfigurador.vSenhaADM = this.edtNovaSenhaADM.Text;
					System.Windows.Forms.MessageBox.Show("Senha alterada com sucesso!\r\rSalve as configurações para confirmar definitivamente a alteração ou cancele as configurações caso desista desta mudança.");
					this.pnlAlterarSenhaADM.Hide();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("A confirmação da senha não é idêntica a nova senha escolhida. Redigite os campos e tente novamente.");
					this.edtNovaSenhaADM.SetFocus();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Senha atual não corresponde à senha cadastrada para o administrador.");
				this.edtSenhaADMAtual.SetFocus();
			}
		}

		/// <summary>
		/// SSL and TLS are mutually exclusive: checking SSL unchecks TLS, and cbUsarTLSClick does
		/// the reverse.
		/// </summary>
		public void cbUsarSSLClick(object Sender)
		{
			if (this.cbUsarSSL.Checked && this.cbUsarTLS.Checked)
			{
				this.cbUsarTLS.Checked = false;
			}
		}

		public void cbUsarTLSClick(object Sender)
		{
			if (this.cbUsarTLS.Checked && this.cbUsarSSL.Checked)
			{
				this.cbUsarSSL.Checked = false;
			}
		}

		public void sbPastaPDFClick(object Sender)
		{
			this.edtPastaPDF.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		/// <summary>
		/// On leaving the edit the text is trimmed. An empty value is accepted here, but save still
		/// rejects it while contingency is active. Text of 1 to 14 characters shows the message and
		/// pulls focus back.
		/// </summary>
		public void edtxJustExit(object Sender)
		{
			this.edtxJust.Text = SysUtils.Trim(this.edtxJust.Text);
			if ((this.edtxJust.Text ?? "").Length > 0)
			{
				if ((this.edtxJust.Text ?? "").Length < 15)
				{
					System.Windows.Forms.MessageBox.Show("Justificativa para entrada em contingência NFe deve ter pelo menos 15 caracteres. Redigite ou complemente o texto da justificativa.");
					this.edtxJust.SetFocus();
				}
			}
		}

		/// <summary>
		/// Shows the SMTP password in plain text by clearing the mask character and swapping the
		/// eye icons; the eye-off handler restores the "*" mask.
		/// </summary>
		public void imgEyeOnEmailClick(object Sender)
		{
			this.edtSenhaSMTP.PasswordChar = '\0';
			this.imgEyeOnEmail.Visible = false;
			this.imgEyeOffEmail.Visible = true;
		}

		public void imgEyeOffEmailClick(object Sender)
		{
			this.edtSenhaSMTP.PasswordChar = '*';
			this.imgEyeOnEmail.Visible = true;
			this.imgEyeOffEmail.Visible = false;
		}

		/// <summary>
		/// The certificate password edit uses the same pair of icons as the SMTP password to switch
		/// its "*" mask on and off.
		/// </summary>
		public void imgEyeOffCertClick(object Sender)
		{
			this.edtSenhaPfx.PasswordChar = '*';
			this.imgEyeOnCert.Visible = true;
			this.imgEyeOffCert.Visible = false;
		}

		public void imgEyeOnCertClick(object Sender)
		{
			this.edtSenhaPfx.PasswordChar = '\0';
			this.imgEyeOnCert.Visible = false;
			this.imgEyeOffCert.Visible = true;
		}

		/// <summary>
		/// NFCe counterpart of cbAmbienteChange, driven by the NFCe emission type. It toggles and
		/// stamps the NFCe contingency fields, then refreshes the URLs.
		/// </summary>
		public void cbTipoEmissaoNFCeChange(object Sender)
		{
			if (CopiaTexto(this.cbTipoEmissaoNFCe.Text, 1, 1) != "1")
			{
				this.pnlContingenciaNFCe.Visible = true;
				this.edtdhContNFCe.Text = SysUtils.DateTimeToStr(SysUtils.Now());
				this.edtxJustNFCe.SetFocus();
			}
			else
			{
				this.pnlContingenciaNFCe.Visible = false;
				this.edtdhContNFCe.Text = "";
				this.edtxJustNFCe.Text = "";
			}

			SetaWebServices();
		}

		public void edtxJustNFCeExit(object Sender)
		{
			this.edtxJustNFCe.Text = SysUtils.Trim(this.edtxJustNFCe.Text);
			if ((this.edtxJustNFCe.Text ?? "").Length > 0)
			{
				if ((this.edtxJustNFCe.Text ?? "").Length < 15)
				{
					System.Windows.Forms.MessageBox.Show("Justificativa para entrada em contingência NFCe deve ter pelo menos 15 caracteres. Redigite ou complemente o texto da justificativa.");
					this.edtxJustNFCe.SetFocus();
				}
			}
		}

		/// <summary>
		/// Applies the same cleanup as save and warns right away when the cleaned number is neither
		/// empty nor 11 or 14 characters.
		/// </summary>
		public void edtAutXMLExit(object Sender)
		{
			this.edtAutXML.Text = SysUtils.Trim(this.edtAutXML.Text);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, ".", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, "/", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, "-", "", TReplaceFlags.rfReplaceAll);
			this.edtAutXML.Text = SysUtils.StringReplace(this.edtAutXML.Text, " ", "", TReplaceFlags.rfReplaceAll);

			if ((this.edtAutXML.Text ?? "").Length != 0)
			{
				if (((this.edtAutXML.Text ?? "").Length != 11) && ((this.edtAutXML.Text ?? "").Length != 14))
				{
					Dialogs.ShowMessage("CPF deve ser informado com 11 dígitos e CNPJ deve ser informado com 14 dígitos. Ou deixe em branco para não autorizar ninguém.");
					this.edtAutXML.SetFocus();
				}
			}
		}

		public void sbPastaBackupClick(object Sender)
		{
			this.edtPastaBackup.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaXMLImportacaoClick(object Sender)
		{
			this.edtPastaXMLImportacao.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void sbPastaTXTImportacaoClick(object Sender)
		{
			this.edtPastaTXTImportacao.Text = global::untRotinas.Units.untRotinas.SelecionaPasta();
		}

		public void btnGoogleAuthClick(object Sender)
		{
			TConfig Config;

			Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();

			SysUtils.RemoveDir(@"Connect\Credentials\Google", true);

			global::untConnect.Units.untConnect.GoogleAuth();

			if (SysUtils.FileExists(Config.PastaTXTRetorno + @"\gmail.txt"))
			{
				TStringList slInfo = new TStringList();

				slInfo.LoadFromFile(Config.PastaTXTRetorno + @"\gmail.txt");

				this.edtServidorSMTP.Text = "smtp.gmail.com";
				this.edtPortaSMTP.Text = "587";
				this.cbUsarSSL.Checked = false;
				this.cbUsarTLS.Checked = true;
				this.edtUsuarioSMTP.Text = slInfo.get_Strings(0);
				this.edtEmailRemetente.Text = slInfo.get_Strings(0);
				this.edtSenhaSMTP.Text = "";

				this.pnlSMTP1.Visible = false;
				this.pnlSMTP2.Visible = false;
				this.edtNomeRemetente.Text = slInfo.get_Strings(1);

				SysUtils.DeleteFile(Config.PastaTXTRetorno + @"\gmail.txt");

				slInfo.Free();
			}
		}

		/// <summary>
		/// For a Gmail server only the password label, edit and eye icon are hidden, rather than
		/// the whole SMTP panels.
		/// </summary>
		public void edtServidorSMTPExit(object Sender)
		{
			if (SysUtils.Trim(SysUtils.LowerCase(this.edtServidorSMTP.Text)) == "smtp.gmail.com")
			{
				this.lblSenhaSMTP.Visible = false;
				this.edtSenhaSMTP.Visible = false;
				this.imgEyeOnEmail.Visible = false;
			}
			else
			{
				this.lblSenhaSMTP.Visible = true;
				this.edtSenhaSMTP.Visible = true;
				this.imgEyeOnEmail.Visible = true;
			}
		}

		/// <summary>
		/// Switches back to manual SMTP entry: it clears the server, port, account and sender
		/// fields, turns TLS on and shows both SMTP panels.
		/// </summary>
		public void btnSMTPAuthClick(object Sender)
		{
			this.edtServidorSMTP.Text = "";
			this.edtPortaSMTP.Text = "";
			this.edtUsuarioSMTP.Text = "";
			this.edtSenhaSMTP.Text = "";
			this.edtEmailRemetente.Text = "";
			this.edtNomeRemetente.Text = "";
			this.cbUsarTLS.Checked = true;

			this.pnlSMTP1.Visible = true;
			this.pnlSMTP2.Visible = true;
		}

		/// <summary>
		/// Looks up the URLs twice with the same UF and environment: once with the NFe emission
		/// type for the NFe edits, then with the NFCe emission type for the NFCe edits. Each lookup
		/// object is freed before the next is created.
		/// </summary>
		internal void SetaWebServices()
		{
			TURLWebServices vURLWebServices = null;

			vURLWebServices = new TURLWebServices(this.cbUF.Text, this.cbAmbiente.Text, this.cbTipoEmissao.Text);
			this.edtNFeAutorizacao.Text = vURLWebServices.NFeAutorizacao;
			this.edtNFeRetAutorizacao.Text = vURLWebServices.NFeRetAutorizacao;
			this.edtNFeInutilizacao.Text = vURLWebServices.NFeInutilizacao;
			this.edtNFeEvvoNextocolo.Text = vURLWebServices.NFeEvvoNextocolo;
			this.edtNfeStatusServico.Text = vURLWebServices.NFeStatusServico;
			this.edtCadConsultaCadastro.Text = vURLWebServices.CadConsultaCadastro;
			this.edtRecepcaoEvento.Text = vURLWebServices.RecepcaoEvento;
			this.edtRecepcaoEventoAN.Text = vURLWebServices.RecepcaoEventoAN;
			this.edtNFeConsultaDest.Text = vURLWebServices.NFeConsultaDest;
			this.edtNFeDownloadNF.Text = vURLWebServices.NFeDownloadNF;
			this.edtNFeDistribuicaoDFe.Text = vURLWebServices.NFeDistribuicaoDFe;
			vURLWebServices.Free();

			vURLWebServices = new TURLWebServices(this.cbUF.Text, this.cbAmbiente.Text, this.cbTipoEmissaoNFCe.Text);
			this.edtNFCeAutorizacao.Text = vURLWebServices.NFCeAutorizacao;
			this.edtNFCeRetAutorizacao.Text = vURLWebServices.NFCeRetAutorizacao;
			this.edtNFCeInutilizacao.Text = vURLWebServices.NFCeInutilizacao;
			this.edtNFCeEvvoNextocolo.Text = vURLWebServices.NFCeEvvoNextocolo;
			this.edtNFCeStatusServico.Text = vURLWebServices.NFCeStatusServico;
			this.edtNFCeRecepcaoEvento.Text = vURLWebServices.NFCeRecepcaoEvento;
			this.edtNFCeConsultaPublica.Text = vURLWebServices.NFCeConsultaPublica;
			this.edtNFCeConsultaQRCode.Text = vURLWebServices.NFCeConsultaQRCode;
			vURLWebServices.Free();
		}

		/// <summary>
		/// Loads a resource DLL by file name, extracts the JPEG resource named Res into a temporary
		/// file in the current directory, loads it into a new bitmap and deletes the file. A
		/// missing resource makes the stream constructor throw, which is why BuscaDados wraps these
		/// calls and falls back to a default name.
		/// </summary>
		internal TBitmap BuscaImagem(string Res)
		{
			TBitmap Result = new TBitmap();
			IntPtr Resource = IntPtr.Zero;
			TResourceStream ResourceStream = null;

			Resource = Windows.LoadLibrary("Integres.DLL");
			ResourceStream = new TResourceStream(Resource, Res, "JPEG");
			ResourceStream.SaveToFile("img.tmp");
			Result.LoadFromFile("img.tmp");
			SysUtils.DeleteFile("img.tmp");
			ResourceStream.Free();

			return Result;
		}

		internal void PosicionaComponentes()
		{
		}


		/// <summary>
		/// Fills the certificate detail edits from the subject name. It shows a not-found message
		/// when the certificate is null, warns when it has expired, and rejects an e-CPF by
		/// clearing the fields and CertificadoSelecionado.
		/// </summary>
		internal void BuscaDadosCertificadoDigital(System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado)
		{
			int I = 0;

			string[] Dados;

			if (Certificado == null)
			{
				System.Windows.Forms.MessageBox.Show("O certificado digital definido nas configuração não pode ser encontrado. Verifique se o dispositivo (token ou cartão), em caso de certificado A3, está conectado ao computador, ou se o certificado está instalado corretamente, em caso de modelo A1.", "Certificado Não Encontrado", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			else
			{
				global::untConfigurador.Units.untConfigurador.CertificadoSelecionado = Certificado.SubjectName.Name;
				// The subject name is split on commas, so every part after the first keeps a
				// leading space. That is why the OU, L, S and C tests below include " ", while CN,
				// expected first, is tested without it.
				Dados = Certificado.SubjectName.Name.Split(new char[] { ',' });

				this.edtEmitidoCertificado.Text = "";

				for (I = 0; I <= Dados.Length - 1; I++)
				{
					if (SysUtils.LowerCase(CopiaTexto(Dados[I], 1, 3)) == "cn=")
					{

						// A CN with ":" is cut before the colon. Example: "CN=EMPRESA
						// X:12345678000190" has ":" at 13, so 13 - 4 = 9 characters from position
						// 4 give "EMPRESA X".
						if (Elrevia.Delphi.Units.System.Pos(":", Dados[I]) == 0)
						{
							this.edtNomeCertificado.Text = CopiaTexto(Dados[I], 4, (Dados[I] ?? "").Length);
						}
						else
						{
							this.edtNomeCertificado.Text = CopiaTexto(Dados[I], 4, Elrevia.Delphi.Units.System.Pos(":", Dados[I]) - 4);
						}
					}

					if (SysUtils.LowerCase(CopiaTexto(Dados[I], 1, 4)) == " ou=")
					{
						// Every OU part is appended with ", "; the trailing separator is removed
						// after the loop.
						this.edtEmitidoCertificado.Text = this.edtEmitidoCertificado.Text + CopiaTexto(Dados[I], 5, (Dados[I] ?? "").Length) + ", ";
					}
					if (SysUtils.LowerCase(CopiaTexto(Dados[I], 1, 3)) == " l=")
					{
						this.edtCidadeCertificado.Text = CopiaTexto(Dados[I], 4, (Dados[I] ?? "").Length);
					}
					if (SysUtils.LowerCase(CopiaTexto(Dados[I], 1, 3)) == " s=")
					{
						this.edtEstadoCertificado.Text = CopiaTexto(Dados[I], 4, (Dados[I] ?? "").Length);
					}
					if (SysUtils.LowerCase(CopiaTexto(Dados[I], 1, 3)) == " c=")
					{
						this.edtPaisCertificado.Text = CopiaTexto(Dados[I], 4, (Dados[I] ?? "").Length);
					}
				}

				if ((this.edtEmitidoCertificado.Text ?? "").Length > 0)
				{
					this.edtEmitidoCertificado.Text = CopiaTexto(this.edtEmitidoCertificado.Text, 1, this.edtEmitidoCertificado.Text.Length - 2);
				}

				// Keeps the first 10 characters of the expiration text and reads them as
				// dd/mm/yyyy. The comparison rebuilds them as characters 7 to 10, then 4 to 5,
				// then 1 to 2, joined with "-", giving yyyy-mm-dd for StrToDate.
				this.edtValidadeCertificado.Text = CopiaTexto(Certificado.GetExpirationDateString(), 1, 10);
				this.lblCertificadoExpirado.Visible = false;
				if (SysUtils.StrToDate(CopiaTexto(this.edtValidadeCertificado.Text, 7, 4) + "-" + CopiaTexto(this.edtValidadeCertificado.Text, 4, 2) + "-" + CopiaTexto(this.edtValidadeCertificado.Text, 1, 2)) < SysUtils.Now())
				{
					System.Windows.Forms.MessageBox.Show("O certificado digital selecionado está vencido. O sistema aceitará a seleção, porém ele não poderá ser utilizado para as conexões com o sistema SEFAZ. Selecione um certificado dentro do prazo de validade. Caso não possua, procure o emissor de sua região e solicite o mesmo para utilização no sistema, instale e selecione o novo certificado nesta opção.", "Certificado Com Validade Vencida", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					this.lblCertificadoExpirado.Visible = true;
				}

				// A 14-digit result is formatted in 2.3.3/4-2 groups, so "12345678000190" becomes
				// "12.345.678/0001-90".
				this.edtCPFCNPJCertificado.Text = global::untRotinas.Units.untRotinas.BuscaCNPJ(Certificado);
				if ((this.edtCPFCNPJCertificado.Text ?? "").Length == 14)
				{
					this.edtCPFCNPJCertificado.Text = CopiaTexto(this.edtCPFCNPJCertificado.Text, 1, 2) + "." + CopiaTexto(this.edtCPFCNPJCertificado.Text, 3, 3) + "." + CopiaTexto(this.edtCPFCNPJCertificado.Text, 6, 3) + "/" + CopiaTexto(this.edtCPFCNPJCertificado.Text, 9, 4) + "-" + CopiaTexto(this.edtCPFCNPJCertificado.Text, 13, 2);
				}
				else
				{
					// An 11-digit result is an e-CPF: after the message, every detail edit and
					// CertificadoSelecionado are cleared, so a save would store no certificate.
					// Any other length is left unformatted.
					if ((this.edtCPFCNPJCertificado.Text ?? "").Length == 11)
					{
						System.Windows.Forms.MessageBox.Show("O certificado digital selecionado é um e-CPF. Para utilização com o sistema de NFe é necessário um certificado e-CNPJ. Selecione outro certificado. Caso não possua um e-CNPJ procure o emissor de sua região e solicite o mesmo para utilização no sistema, instale e selecione o novo certificado nesta opção.", "Certificado Inválido para o Sistema", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

						this.edtNomeCertificado.Text = "";
						this.edtCPFCNPJCertificado.Text = "";
						this.edtValidadeCertificado.Text = "";
						this.edtEmitidoCertificado.Text = "";
						this.edtCidadeCertificado.Text = "";
						this.edtEstadoCertificado.Text = "";
						this.edtPaisCertificado.Text = "";
						global::untConfigurador.Units.untConfigurador.CertificadoSelecionado = "";
					}
				}
			}
		}

	}
}
