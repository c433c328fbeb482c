/*
 * A form that asks the tax web service for its status and records the answer. Executa builds a
 * TConfig, checks the licence for the model held in ModeloStatus, writes the request XML into
 * dated remessa folders and calls untConnect.Connect. It then turns the reply into a
 * TRetConsStatServ and appends one pipe-separated line to a status text file. FormActivate always
 * runs Executa, and FormShow runs it too when ExibirTelas is false; Executa finishes by calling
 * Fechar with tfForm.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
namespace untNFeStatusServico
{
	/// <summary>
	///  Tela que verifica o status de operação do serviço
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("untNFeStatusServico")]
	public class TfrmNFeStatusServico : Elrevia.Vcl.TForm 
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmNFeStatusServico : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// A single shared instance of the class reference, so callers need not build a new
			/// one.
			/// </summary>
			public static readonly MetaTfrmNFeStatusServico Instance = new MetaTfrmNFeStatusServico();
			public MetaTfrmNFeStatusServico() : base(typeof(TfrmNFeStatusServico).TypeHandle) { }
		}
		/// <summary>
		/// Designer-placed controls. Executa loads imgLogomarca and sets the captions of
		/// pnlWebservice, pnlUF and pnlAmbiente before it starts any network work.
		/// </summary>
		public Elrevia.Vcl.TImage imgLogomarca;
		public Elrevia.Vcl.TLabel lblConectando;
		public Elrevia.Vcl.TLabel lblAguarde;
		public Elrevia.Vcl.TPanel pnlWebservice;
		public Elrevia.Vcl.TPanel pnlUF;
		public Elrevia.Vcl.TPanel pnlAmbiente;
		public Elrevia.Vcl.TPanel pnlSair;
		public Elrevia.Vcl.TLabel Label3;
		public Elrevia.Vcl.TImage Image2;
		
		public void FormActivate(Object Sender)
		{
			Executa();
		}
		
		public void FormShow(Object Sender)
		{
			// The new TConfig is used only to call GerarObjeto, and its result takes the
			// variable's place; that is the object later freed.
			var Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			
			untRotinas.Units.untRotinas.GeraLog("FormShow - Gerou objeto de configuração", Config);
			if (Config.ExibirTelas == false) {
				Executa();
			}
			Config.Free();
		}
		
		/// <summary>
		/// Closing by hand is the only exit here; the automatic path closes through Fechar at the
		/// end of Executa.
		/// </summary>
		public void pnlSairClick(Object Sender)
		{	
			Close();
		}
		
		public void pnlSairMouseEnter(Object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		public void FormMouseEnter(Object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		
		/// <summary>
		/// A 1-based substring that never throws. Null text or a zero or negative count gives "", a
		/// start below 1 is moved to 1, a start past the end gives "", and a count that runs past
		/// the end is cut. For example Copiar("ABCDE", 4, 5) sees 3+5 &gt; 5, cuts the count to 2
		/// and returns "DE".
		/// </summary>
		private static string Copiar(string Texto, int Indice, int Quantidade)
		{
			if (Texto == null) {
				return "";
			}
			if (Indice < 1) {
				Indice = 1;
			}
			if (Indice > Texto.Length || Quantidade <= 0) {
				return "";
			}
			if (Indice - 1 + Quantidade > Texto.Length) {
				Quantidade = Texto.Length - Indice + 1;
			}
			return Texto.Substring(Indice - 1, Quantidade);
		}
		
		internal void Executa()
		{
			var Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			
			untRotinas.Units.untRotinas.GeraLog("Executa - Gerou objeto de configuração", Config);
			var ConsStatServ = new untClasseConsStatServ.TConsStatServ();
			untRotinas.Units.untRotinas.GeraLog("Executa - Criou TConsStatServ", Config);
			var XMLRetorno = new System.Xml.XmlDocument();
			untRotinas.Units.untRotinas.GeraLog("Executa - Criou XMLRetorno", Config);
			var RetConsStatServ = new untClasseRetConsStatServ.TRetConsStatServ() ;
			untRotinas.Units.untRotinas.GeraLog("Executa - Criou TRetConsStatServ", Config);
			// An empty or null Logomarca leaves the designed image in place.
			if (!string.IsNullOrEmpty(Config.Logomarca)) {
				imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			// ModeloStatus "65" is the branch whose licence message names NFCe, so the NFCe URL is
			// shown; any other value shows the NFe URL.
			if (untNFeStatusServico.Units.untNFeStatusServico.ModeloStatus == "65") {
				pnlWebservice.Caption = Config.URLNFCeStatusServico;
			} else {
				pnlWebservice.Caption = Config.URLNFeStatusServico;
			}
			pnlUF.Caption = "UF: " + Config.UF;
			pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
			// Repaints now so the captions appear before the slow validation and connection steps
			// block the thread.
			Refresh();
			untRotinas.Units.untRotinas.GeraLog("Executa - Inicia Validação", Config);
			if (untNFeStatusServico.Units.untNFeStatusServico.ModeloStatus == "65") {
				// ValidarCliente returns a non-empty text when no valid licence is found, and that
				// text is added to the message.
				var Retorno = untRotinas.Units.untRotinas.ValidarCliente(ConsStatServ.Certificado, Config, "65");
				if (!string.IsNullOrEmpty(Retorno)) {
					if (Config.ExibirMensagens == true) {
						MessageBox.Show("Não foi encontrada uma licença válida para emissão de NFCe. "+Retorno, "Validação de Licença NFCe", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// Abort leaves Executa here, before any folder, XML file or connection is
					// made; the message box appears only when ExibirMensagens is true.
					SysUtils.Abort();
				}
			} else {
				var Retorno = untRotinas.Units.untRotinas.ValidarCliente(ConsStatServ.Certificado, Config, "55");
				if (!string.IsNullOrEmpty(Retorno)) {
					if (Config.ExibirMensagens == true) {
						MessageBox.Show("Não foi encontrada uma licença válida para emissão de NFe. "+Retorno, "Validação de Licença NFe", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					SysUtils.Abort();
				}
			}
			untRotinas.Units.untRotinas.GeraLog("Executa - Finalizou Validação", Config);
			
			FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
			// The environment code is the first character of Ambiente, and the state code is the
			// first two characters of UF.
			ConsStatServ.tpAmb = Copiar(Config.Ambiente, 1, 1);
			ConsStatServ.cUF = Copiar(Config.UF, 1, 2);
			ConsStatServ.xServ = "STATUS";
			// Takes the four characters just before the last four of XMLSchema, so a name ending
			// "vA.BC.xsd" gives "A.BC". When XMLSchema is null the start works out to -7 and
			// Copiar returns "".
			ConsStatServ.versao = Copiar(ConsStatServ.XMLSchema, (ConsStatServ.XMLSchema == null ? 0 : ConsStatServ.XMLSchema.Length) - 7, 4);
			// ModeloNota must be set before Connect, which reads it.
			untClasseConfig.Units.untClasseConfig.ModeloNota = untNFeStatusServico.Units.untNFeStatusServico.ModeloStatus;
			untRotinas.Units.untRotinas.GeraLog("Executa - Alimentou objeto para envio", Config);
			// Adds year, month and day folders one level at a time, and each level is created
			// before the next is added. This assumes DateToStr puts the year at positions 1–4, the
			// month at 6–7 and the day at 9–10.
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false) {
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false) {
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false) {
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			untRotinas.Units.untRotinas.GeraLog("Executa - Configurou pasta remessa", Config);
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (SysUtils.DirectoryExists(Config.PastaXMLRetorno) == false) {
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (SysUtils.DirectoryExists(Config.PastaXMLRetorno) == false) {
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (SysUtils.DirectoryExists(Config.PastaXMLRetorno) == false) {
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			untRotinas.Units.untRotinas.GeraLog("Executa - Configurou pasta retorno", Config);
			var XMLDados = new System.Xml.XmlDocument();
			untRotinas.Units.untRotinas.GeraLog("Executa - Criou XMLDados", Config);
			// Builds a name shaped like yyyymmddThhmmss from DateTimeToStr at positions 1, 6, 9,
			// 12, 15 and 18. The request and reply files share it, with the suffixes -ped-sta.xml
			// and -sta.xml.
			var NomeArquivo = Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 1, 4) + Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 6, 2) + Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 9, 2) + "T" + Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 12, 2) + Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 15, 2) + Copiar(SysUtils.DateTimeToStr(SysUtils.Now()), 18, 2);
			XMLDados = ConsStatServ.GeraXML(Config.PastaXMLRemessa + "\\" + NomeArquivo + "-ped-sta.xml");
			untRotinas.Units.untRotinas.GeraLog("Executa - Gerou XMLDados", Config);
			try
			{
				untRotinas.Units.untRotinas.GeraLog("Executa - Iniciou conexão", Config);
				// Drops stay-on-top during the call and restores it afterwards. Every later
				// message box is wrapped the same way, so the form does not stay above the dialog.
				FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
				XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfestatusservico", Config.PastaXMLRemessa + "\\" + NomeArquivo + "-ped-sta.xml", Config.PastaXMLRetorno + "\\" + NomeArquivo + "-sta.xml");
				FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
				untRotinas.Units.untRotinas.GeraLog("Executa - Finalizou conexão", Config);
			}
			catch (System.Exception E)
			{
				// A thrown exception leaves XMLRetorno as the empty document it started as, which
				// is not null.
				MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r" + "\r" +E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
				untRotinas.Units.untRotinas.GeraLog("Executa - Finalizou conexão com erro - "+ E.Message, Config);
				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
			}
			// XMLRetorno starts out as a new XmlDocument, so the else branch runs only when
			// Connect returns null.
			if (XMLRetorno != null) {
				RetConsStatServ = (untClasseRetConsStatServ.TRetConsStatServ) RetConsStatServ.GerarObjeto(XMLRetorno);
				untRotinas.Units.untRotinas.GeraLog("Executa - Deserializou objeto de retorno", Config);
				string NomeArquivoRetorno;
				// The bits value decides between two file names in PastaTXTRetorno.
				if (untVars.Units.untVars.bits == "16") {
					NomeArquivoRetorno = Config.PastaTXTRetorno + "\\Status.txt";
				} else {
					NomeArquivoRetorno = Config.PastaTXTRetorno + "\\StatusServico.txt";
				}
				// Opens in append mode, so each run adds one line and earlier results stay in the
				// file.
				var ArqRetorno = new System.IO.StreamWriter(NomeArquivoRetorno, true, System.Text.Encoding.Default);
				untRotinas.Units.untRotinas.GeraLog("Executa - Criou TXT retorno", Config);
				string Linha;
				// Ten reply fields, each followed by "|", so the line ends with a trailing
				// separator; the two timestamps are formatted by DateTimeToStr.
				Linha = RetConsStatServ.versao + "|" 
					+ RetConsStatServ.tpAmb + "|" 
					+ RetConsStatServ.verAplic + "|" 
					+ RetConsStatServ.cStat + "|" 
					+ RetConsStatServ.xMotivo + "|" 
					+ RetConsStatServ.cUF + "|" 
					+ SysUtils.DateTimeToStr(RetConsStatServ.dhRecbto) + "|" 
					+ RetConsStatServ.tMed + "|" 
					+ SysUtils.DateTimeToStr(RetConsStatServ.dhRetorno) + "|" 
					+ RetConsStatServ.xObs + "|";
				ArqRetorno.WriteLine(Linha);
				ArqRetorno.Close();
				untRotinas.Units.untRotinas.GeraLog("Executa - Salvou TXT retorno", Config);
				if (Config.ExibirMensagens == true) {
					FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
					// Reports cStat and xMotivo with the receipt date and time, split by DateToStr
					// and TimeToStr.
					MessageBox.Show("Status " + RetConsStatServ.cStat + " - " + RetConsStatServ.xMotivo + " em " + SysUtils.DateToStr(RetConsStatServ.dhRecbto) + " as " + SysUtils.TimeToStr(RetConsStatServ.dhRecbto) + ".", "Status do Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
					FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
				}
			} else {
				FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
				MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ." + "\r" + "\r" + "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se" + "\r" + "o site abaixo está respondendo, digitando este endereço no seu navegador." + "\r" + "\r" + Config.URLNFeStatusServico + "\r" + "\r" + "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes " + "\r" + "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
				FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
			}
			untRotinas.Units.untRotinas.GeraLog("Executa - Finalizou processo", Config);
			// Frees the working objects in the reverse order of their creation, with Config last.
			RetConsStatServ.Free();
			Elrevia.Delphi.TObjectHelper.Free(XMLRetorno);
			Elrevia.Delphi.TObjectHelper.Free(XMLDados);
			ConsStatServ.Free();
			Config.Free();
			untRotinas.Units.untRotinas.GeraLog("Executa - Liberou objetos da memória", Config);
			// tfForm closes only this form; the connection-error path uses tfAplicacao instead.
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}
		public TfrmNFeStatusServico(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
		[Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
		public TfrmNFeStatusServico(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(global::Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310))] global::Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode) {
		}
		/// <summary>
		/// Runs the unit's static constructor first, so unit-level values such as ModeloStatus are
		/// set before the form first uses them.
		/// </summary>
		static TfrmNFeStatusServico() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untNFeStatusServico.Units.untNFeStatusServico).TypeHandle); }
	}
}
