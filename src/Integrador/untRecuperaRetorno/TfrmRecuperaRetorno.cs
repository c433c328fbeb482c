/*
 * Recovers the authorization return of one NF-e whose key is in untRecuperaRetorno.ChaveRec.
 * Executa writes a situation query, sends it through untConnect.Connect, then parses and saves the
 * answer. For status 100 or 101 it writes a receipt-return XML and a pipe-delimited TXT line, then
 * searches the dated remittance folders for the original note and writes a procNFe file carrying
 * the note, its protocol and its signature. For status 101 it also turns events of type 110111
 * into an event-return XML, a two-line TXT and a proc file. The form runs Executa from FormShow or
 * FormActivate and closes itself by posting WM_CLOSE.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using untClasseConsSitNFe;
using untClasseRetConsSitNFe;
using untClasseConfig;
using untClasseRetConsReciNFe;
using untClasseRetEnvEvento;
using untClasseProcEvento;
using untClasseProcNFe;
using untClasseEnviNFe;

namespace untRecuperaRetorno
{

/// <summary>
/// Form that shows the logo, web service, UF and environment while Executa runs, plus an exit panel
/// whose labels are highlighted on hover.
/// </summary>
[Elrevia.Delphi.TUnitNameAttribute("untRecuperaRetorno")]
public class TfrmRecuperaRetorno : TForm
{
    /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
    public sealed class MetaTfrmRecuperaRetorno : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
        /// <summary>
        /// Single shared class reference; its constructor hands the form's type handle to the base
        /// metaclass.
        /// </summary>
        public static readonly MetaTfrmRecuperaRetorno Instance = new MetaTfrmRecuperaRetorno();
        public MetaTfrmRecuperaRetorno() : base(typeof(TfrmRecuperaRetorno).TypeHandle) { }
    }
	/// <summary>
	/// Windows message posted to close a window; it is queued, so the close happens after the
	/// current handler returns.
	/// </summary>
	private const uint WM_CLOSE = 0x0010;
	
	public TImage imgLogomarca;
	
	public Elrevia.Vcl.TLabel Label1;
	
	public TLabel lblAguarde;
	
	public TPanel pnlSair;
	
	public TLabel Label3;
	
	public TImage Image2;
	
	/// <summary>
	/// pnlWebservice, pnlUF and pnlAmbiente only show configuration values; Executa sets their
	/// captions.
	/// </summary>
	public TPanel pnlWebservice;
	
	public TPanel pnlUF;
	
	public TPanel pnlAmbiente;
	public void FormActivate(System.Object Sender)
	{
		
		// Executou is set at the start of Executa, so later activations do not run the recovery
		// again.
		if (!Executou)
		{
			Executa();
		}
	}
	
	public void FormShow(System.Object Sender)
	{
		
		TConfig Config;
		
		Config = new TConfig();
		Config = (TConfig) Config.GerarObjeto();
		// With screens hidden, the recovery starts as soon as the form is shown, without waiting
		// for activation.
		if (!Config.ExibirTelas)
		{
			
			Executa();
		}
		
		Config.Free();
	}
	
	public void FormMouseEnter(System.Object Sender)
	{
		
		// Resets every owned label to white when the mouse returns to the form background, undoing
		// MarcaBotao.
		DesmarcaBotao(this);
	}
	
	public void pnlSairMouseEnter(System.Object Sender)
	{
		
		MarcaBotao(Sender);
	}
	
	public void pnlSairClick(System.Object Sender)
	{
		
		this.Close();
	}
	
	/// <summary>
	/// Loop flag for the note search in Executa; it becomes true when the note is loaded or when
	/// the search gives up.
	/// </summary>
	internal bool Abriu;
	
	private bool Executou;
	
	internal void Executa()
	{
		// Set before any work, so an exception thrown partway still leaves Executa marked as
		// having run.
		Executou = true;
		TConfig Config = new TConfig();
		Config = (TConfig) Config.GerarObjeto();
		TRetConsSitNFe RetConsSit;
		TRetConsReciNFe RetConsRecibo;
		TRetEnvEvento RetEnvEvento;
		TConsSitNFe ConsSit = null;
		TNFe Nota;
		TNfeProc Nota_Proc = null;
		TProcEvento ProcEvento;
		XmlDocument DOMNota;
		XmlDocument DOMCanc;
		XmlDocument DOMRet;
		Elrevia.Delphi.Text ArqTXT = default(Elrevia.Delphi.Text);
		string A;
		string              RetornoRec;
		string              RetornoRemessa;
		TDateTime           DataPesquisa;
		string              NomeArq = null;
		XmlTextWriter       xmltw1 = null;
		string              DiretorioXMLRet1;
		string              DiretorioXMLRem1;
		
		DiretorioXMLRet1 = Config.PastaXMLRetorno;
		
		// Cleared first because it is assigned only when a procNFe is written; it stays empty for
		// other statuses or when the note is not found.
		untRecuperaRetorno.Units.untRecuperaRetorno.RetornoRec = "";
		
		ConsSit = new TConsSitNFe();
		
		RetConsSit = new TRetConsSitNFe();
		// An empty Logomarca keeps the image placed on the form at design time.
		if (Elrevia.Delphi.Units.System.Compare(Config.Logomarca, "")!=0)
		{
			this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
		}
		this.pnlWebservice.Caption = Config.URLNFeEvvoNextocolo;
		this.pnlUF.Caption = "UF: " + Config.UF;
		this.pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;

		// Executa runs synchronously, so the captions are painted now, before the blocking web
		// service call.
		this.Refresh();
		
		// Takes 4 characters starting 7 from the end of the schema name; for a name ending in
		// v4.00.xsd this yields 4.00.
		ConsSit.versao = Elrevia.Delphi.Units.System.Copy(ConsSit.XMLSchema, (ConsSit.XMLSchema != null ? ConsSit.XMLSchema.Length : 0) - 7, 4);
		// Keeps only the first character of Ambiente.
		ConsSit.tpAmb = Elrevia.Delphi.Units.System.Copy(Config.Ambiente, 1, 1);
		ConsSit.xServ = "CONSULTAR";
		ConsSit.chNFe = untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec;
		
		// ModeloNota is set from characters 21 and 22 of ChaveRec before the connection, because
		// Connect receives it as its first argument.
		untClasseConfig.Units.untClasseConfig.ModeloNota = Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec, 21, 2);
		
		DiretorioXMLRem1 = Config.PastaXMLRemessa;
		// Characters 1–4, 6–7 and 9–10 of today's date string give year, month and day folders
		// when the short date format is year first with one-character separators. CreateDir makes
		// one level per call, so the levels are built in this order.
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),1,4);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),6,2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),9,2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		
		
		// The return folder gets the same year, month and day levels; DiretorioXMLRet1 keeps the
		// base folder for the rebuild from the protocol date below.
		Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),1,4);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
		}
		
		Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),6,2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
		}
		
		Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()),9,2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
		}
		
		XmlDocument xmlDocument1 = new XmlDocument();
		// The request file name drops the first three characters of ChaveRec; Connect below is
		// given the same path, so the file must be written first.
		xmlDocument1 = ConsSit.GeraXML(Config.PastaXMLRemessa + '\\' + Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec, 4, untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec != null ? untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec.Length : 0) + "-ped-sit.xml");

		XmlDocument XMLRetorno = default(XmlDocument);
		try
		{
			// Sends the request file to the nfeconsulta service and returns the parsed response
			// document.
			XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", Config.PastaXMLRemessa+'\\'+ Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec, 4, untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec != null ? untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec.Length : 0) +"-ped-sit.xml", Config.PastaXMLRetorno + '\\' + RetConsSit.chNFe + "-sit.xml");
		}
		catch (Exception E)
		{
			Exception ErroAoAbrirXML = E;
			MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + ErroAoAbrirXML.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// tfAplicacao ends the process with ExitProcess, so the code below never runs with
			// XMLRetorno still null.
			Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
		}
		
		// Fills RetConsSit from the response; the saved file name depends on the chNFe parsed
		// here.
		RetConsSit = (TRetConsSitNFe) RetConsSit.GerarObjeto(XMLRetorno);
		XMLRetorno.Save(Config.PastaXMLRetorno + '\\' + RetConsSit.chNFe + "-sit.xml");
		
		XmlTextReader reader = new XmlTextReader(Config.PastaXMLRetorno + '\\' + RetConsSit.chNFe + "-sit.xml");
		reader.ReadToFollowing("digVal");
		reader.Read();
		Elrevia.Delphi.TObjectHelper.Free((object)reader);
		
		// The status message appears only when the status is neither 100 nor 101 and Contabilidade
		// is off. The form leaves stay-on-top while the box is open and gets it back afterwards.
		if (((Elrevia.Delphi.Units.System.Compare(RetConsSit.cStat, "100")!=0) && (Elrevia.Delphi.Units.System.Compare(RetConsSit.cStat, "101")!=0) && (!untRecuperaRetorno.Units.untRecuperaRetorno.Contabilidade)))
		{
			this.FormStyle = TFormStyle.fsNormal;
			MessageBox.Show("Status " + RetConsSit.cStat + " - " + RetConsSit.xMotivo + '.', "Consulta de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.FormStyle = TFormStyle.fsStayOnTop;
			Elrevia.Delphi.Compiler.ProcessMessages();
		}
		
		// For status 100 or 101, rebuilds a receipt-style return from the situation answer,
		// carrying the same protocol data.
		if (((Elrevia.Delphi.Units.System.Compare(RetConsSit.cStat, "100")==0) || (Elrevia.Delphi.Units.System.Compare(RetConsSit.cStat, "101")==0)))
		{
			RetConsRecibo = new TRetConsReciNFe();
			
			Elrevia.Delphi.Units.System.Randomize();
			// Receipt number is the first 2 characters of UF followed by the last 13 characters of
			// ChaveRec; Copy from length minus 12 for 13 characters reaches exactly the end.
			RetornoRec = Elrevia.Delphi.Units.System.Copy(Config.UF,1,2) + Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec,(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec != null ? untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec.Length : 0) - 12,13);
			RetConsRecibo.versao = "4.00";
			RetConsRecibo.tpAmb = RetConsSit.tpAmb;
			RetConsRecibo.verAplic = RetConsSit.verAplic;
			RetConsRecibo.nRec = RetornoRec;
			RetConsRecibo.cStat = "104";
			RetConsRecibo.xMotivo = "Lote processado";
			RetConsRecibo.cUF = RetConsSit.cUF;
			// Sizes protNFe to one entry; it must run before protNFe[0] is used below.
			RetConsRecibo.SetaOcorProtNFe(1);
			RetConsRecibo.protNFe[0].versao = "4.00";
			RetConsRecibo.protNFe[0].infProt = new untClasseRetConsReciNFe.TProtNFeInfProt();
			RetConsRecibo.protNFe[0].infProt.tpAmb = RetConsSit.tpAmb;
			RetConsRecibo.protNFe[0].infProt.verAplic = RetConsSit.verAplic;
			RetConsRecibo.protNFe[0].infProt.chNFe = RetConsSit.chNFe;
			RetConsRecibo.protNFe[0].infProt.dhRecbto = RetConsSit.protNFe.infProt.dhRecbto;
			RetConsRecibo.protNFe[0].infProt.nProt = RetConsSit.protNFe.infProt.nProt;
			RetConsRecibo.protNFe[0].infProt.digVal = RetConsSit.protNFe.infProt.digVal;
			RetConsRecibo.protNFe[0].infProt.cStat = RetConsSit.cStat;
			RetConsRecibo.protNFe[0].infProt.xMotivo = RetConsSit.xMotivo;
			RetConsRecibo.protNFe[0].infProt.Id = "ID" + RetConsSit.protNFe.infProt.nProt;
			// Folder is rebuilt from the base using the protocol's dhRecbto instead of today, so
			// the receipt file lands under the day of the protocol.
			Config.PastaXMLRetorno = DiretorioXMLRet1;
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 1, 4);
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}

			Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 6, 2);
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}

			Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 9, 2);
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			RetConsRecibo.GeraXML(Config.PastaXMLRetorno + '\\' + RetornoRec + "-pro-rec.xml");
			
			// When bits is 16, the TXT name is the last 8 characters of ChaveRec; otherwise it is
			// the full key with -rec-ret.txt.
			if (Elrevia.Delphi.Units.System.Compare(untVars.Units.untVars.bits, "16")==0)
			{
				Elrevia.Delphi.Units.System.Assign(ref ArqTXT, Config.PastaTXTRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec,(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec != null ? untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec.Length : 0) - 7,8) + ".txt");
			}
			else
			{
				Elrevia.Delphi.Units.System.Assign(ref ArqTXT, Config.PastaTXTRetorno + '\\' + untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec + "-rec-ret.txt");
			}
			Elrevia.Delphi.Units.System.Rewrite(ArqTXT);
			
			// Both layouts have the same fields: key, dhRecbto, receipt, nProt, digVal, cStat,
			// xMotivo. With NaoGerarDigVal the digVal field is left empty (the double bar), so
			// positions stay the same.
			if (Config.NaoGerarDigVal)
			{
				A = RetConsRecibo.protNFe[0].infProt.chNFe + '|' + Elrevia.Vcl.Units.SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)RetConsRecibo.protNFe[0].infProt.dhRecbto) + '|' + RetornoRec + '|' + RetConsRecibo.protNFe[0].infProt.nProt + "||" + RetConsRecibo.protNFe[0].infProt.cStat + '|' + RetConsRecibo.protNFe[0].infProt.xMotivo + '|';
			}
			else
			{
				A = RetConsRecibo.protNFe[0].infProt.chNFe + '|' + Elrevia.Vcl.Units.SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)RetConsRecibo.protNFe[0].infProt.dhRecbto) + '|' + RetornoRec + '|' + RetConsRecibo.protNFe[0].infProt.nProt + '|' + Elrevia.Delphi.Units.System.Let(RetConsRecibo.protNFe[0].infProt.digVal) + '|' + RetConsRecibo.protNFe[0].infProt.cStat + '|' + RetConsRecibo.protNFe[0].infProt.xMotivo + '|';
			}
			ArqTXT.WriteWideString(A, 0).WriteLn();
			Elrevia.Delphi.Units.System.CloseFile(ArqTXT);
			
			// The note search starts at the protocol date and walks back one day per failed
			// attempt.
			DataPesquisa = (Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto;
			DOMNota = new XmlDocument();
			Nota = new TNFe();
			Abriu = false;
			while (!Abriu)
			{
				try
				{
					// Path is base\year\month\day\ChaveRec-nfe.xml; FormatFloat 00 pads month and
					// day, so month 5 becomes 05 and the year keeps all four digits.
					NomeArq = DiretorioXMLRem1 + '\\' + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DataPesquisa.Year()) + '\\' + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DataPesquisa.Month()) + '\\' + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", DataPesquisa.Day()) + '\\' + untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec + "-nfe.xml";
					DOMNota.Load(NomeArq);
					

					Nota = (TNFe) Nota.GerarObjeto(DOMNota);
					Abriu = true;
				}
				catch (Exception)
				{
					// Any exception counts as not found here, whether the file is missing or fails
					// to load or to parse. TDateTime minus 1 is one day earlier.
					DataPesquisa = DataPesquisa - 1;
					// Stops once the date falls more than 1825 days before now, counting from the
					// current time and not from the protocol date.
					if (DataPesquisa < Elrevia.Vcl.Units.SysUtils.Now()-1825)
					{
						this.FormStyle = TFormStyle.fsNormal;
						MessageBox.Show("A NF-e referente a chave " + untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec + " não foi encontrada." + "\r" +

								"A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos " + "a partir da data de protocolo.", "NF-e não encontrada", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.FormStyle = TFormStyle.fsStayOnTop;
						// Setting Abriu only ends the loop; DOMNota stays empty, so no procNFe
						// is written below.
						Abriu = true;
					}
				}
			}
			
			// A note found in none of the folders gets no procNFe.
			if (DOMNota.DocumentElement != null)
			{
				// Pairs the loaded note with the protocol from the situation answer; the version
				// comes from the situation answer too.
				Nota_Proc = new TNfeProc();
				Nota_Proc.NFe = Nota;
				Nota_Proc.protNFe = RetConsSit.protNFe;
				Nota_Proc.protNFe.infProt.digVal = RetConsSit.protNFe.infProt.digVal;
			
				Nota_Proc.versao = RetConsSit.versao;
			
			
				DOMRet = new XmlDocument();
				// The procNFe goes into the folder where the note was found, named
				// nProt_vVersion-procNfe.xml.
				RetornoRemessa = Elrevia.Vcl.Units.SysUtils.ExtractFilePath(NomeArq) + Nota_Proc.protNFe.infProt.nProt + '_' + 'v' + Nota_Proc.versao + "-procNfe.xml";
				DOMRet = Nota_Proc.GeraXML(RetornoRemessa);
			
				// Publishes the procNFe path through the unit's RetornoRec.
				untRecuperaRetorno.Units.untRecuperaRetorno.RetornoRec = RetornoRemessa;


				// Copies the first Signature element of the loaded note, deeply, into the first
				// NFe element of the output. ImportNode is needed because a node cannot be
				// appended to a different XmlDocument.
				if (DOMNota.DocumentElement.GetElementsByTagName("Signature").Item(0) != null)
				{
					DOMRet.DocumentElement.GetElementsByTagName("NFe").Item(0).AppendChild(DOMRet.ImportNode(DOMNota.DocumentElement.GetElementsByTagName("Signature").Item(0), true));
				}
			

				// Rewrites RetornoRemessa with the document that now includes the signature; the
				// parameterless UTF8Encoding writes no byte order mark.
				xmltw1 = new XmlTextWriter(RetornoRemessa, new UTF8Encoding());
				DOMRet.WriteTo(xmltw1);
				xmltw1.Close();
				Nota_Proc.Free();
			}
			RetConsRecibo.Free();
			Nota.Free();
		}
		
		// Status 101 continues here after the block above has already run for it.
		if (Elrevia.Delphi.Units.System.Compare(RetConsSit.cStat, "101")==0)
		{
			
			RetEnvEvento = new TRetEnvEvento();
			
			if (RetConsSit.procEventoNFe != null)
			{
				int j = 0;
				// Every event of type 110111 overwrites the same fields and retEvento[0], so when
				// several match, the last one is kept.
				while (j < RetConsSit.procEventoNFe.Length)
				{
					if (Elrevia.Delphi.Units.System.Compare(RetConsSit.procEventoNFe[j].evento.infEvento.tpEvento, "110111")==0)
					{
						RetEnvEvento.idLote = "1";
						RetEnvEvento.tpAmb = RetConsSit.procEventoNFe[j].retEvento.infEvento.tpAmb;
						RetEnvEvento.verAplic = RetConsSit.procEventoNFe[j].retEvento.infEvento.verAplic;
						RetEnvEvento.cOrgao = RetConsSit.procEventoNFe[j].retEvento.infEvento.cOrgao;
						RetEnvEvento.cStat = "128";
						RetEnvEvento.xMotivo = "Lote de Evento Processado";
						RetEnvEvento.SetaOcorRetEvento(1);
						RetEnvEvento.retEvento[0] = RetConsSit.procEventoNFe[j].retEvento;
						RetEnvEvento.versao = "1.00";
					} // if
					j++;
				} // for
				
				// Same protocol-date folder rebuild as for the receipt file.
				Config.PastaXMLRetorno = DiretorioXMLRet1;
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 1, 4);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 6, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + '\\' + Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime)RetConsSit.protNFe.infProt.dhRecbto), 9, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				RetEnvEvento.GeraXML(Config.PastaXMLRetorno + '\\' + "gcan-rec-can-" + untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec + ".xml");

				
				// When bits is 16, the name is g plus 7 characters starting 7 from the end, i.e.
				// the last 8 characters without the final one, keeping an 8-character base name.
				if (Elrevia.Delphi.Units.System.Compare(untVars.Units.untVars.bits, "16")==0)
				{
					Elrevia.Delphi.Units.System.Assign(ref ArqTXT, Config.PastaTXTRetorno + '\\' + 'g' + Elrevia.Delphi.Units.System.Copy(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec,(untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec != null ? untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec.Length : 0) - 7,7) + ".txt");
				}
				else
				{
					Elrevia.Delphi.Units.System.Assign(ref ArqTXT, Config.PastaTXTRetorno + '\\' + "gcan-" + untRecuperaRetorno.Units.untRecuperaRetorno.ChaveRec + ".txt");
				}
				Elrevia.Delphi.Units.System.Rewrite(ArqTXT);
				// Line A holds the batch-level fields of the event return; line B holds the fields
				// of retEvento[0].
				A = "A" + '|' + RetEnvEvento.idLote + '|' + RetEnvEvento.tpAmb + '|' + RetEnvEvento.verAplic + '|' + RetEnvEvento.cOrgao + '|' + RetEnvEvento.cStat + '|' + RetEnvEvento.xMotivo + '|' + RetEnvEvento.versao + '|';
				ArqTXT.WriteWideString(A, 0).WriteLn();
				A = "B" + '|' + RetEnvEvento.retEvento[0].infEvento.tpAmb + '|' + RetEnvEvento.retEvento[0].infEvento.verAplic + '|' + RetEnvEvento.retEvento[0].infEvento.cOrgao + '|' + RetEnvEvento.retEvento[0].infEvento.cStat + '|' + RetEnvEvento.retEvento[0].infEvento.xMotivo + '|' + RetEnvEvento.retEvento[0].infEvento.chNFe + '|' + RetEnvEvento.retEvento[0].infEvento.tpEvento + '|' + RetEnvEvento.retEvento[0].infEvento.nSeqEvento + '|' + RetEnvEvento.retEvento[0].infEvento.Item + '|' + RetEnvEvento.retEvento[0].infEvento.emailDest + '|' + RetEnvEvento.retEvento[0].infEvento.dhRegEvento + '|' + RetEnvEvento.retEvento[0].infEvento.nProt + '|' + RetEnvEvento.retEvento[0].infEvento.Id + '|' + RetEnvEvento.retEvento[0].versao + '|';
				ArqTXT.WriteWideString(A, 0).WriteLn();
				Elrevia.Delphi.Units.System.CloseFile(ArqTXT);
				ProcEvento = new TProcEvento();
				// The proc file is built from the first entry of procEventoNFe.
				ProcEvento = RetConsSit.procEventoNFe[0];
				
				DOMCanc = new XmlDocument();
				// Folder levels come straight from characters 1–4, 6–7 and 9–10 of the dhRegEvento
				// string; the name combines the note protocol number with the event version.
				RetornoRemessa = DiretorioXMLRem1 + '\\' + Elrevia.Delphi.Units.System.Copy(RetEnvEvento.retEvento[0].infEvento.dhRegEvento,1,4) + '\\' + Elrevia.Delphi.Units.System.Copy(RetEnvEvento.retEvento[0].infEvento.dhRegEvento,6,2) + '\\' + Elrevia.Delphi.Units.System.Copy(RetEnvEvento.retEvento[0].infEvento.dhRegEvento,9,2) + '\\' + RetConsSit.protNFe.infProt.nProt + '_' + 'v' + RetConsSit.procEventoNFe[0].versao + "-proccan.xml";
				DOMCanc = ProcEvento.GeraXML(RetornoRemessa);
				
				RetEnvEvento.Free();
				ProcEvento.Free();
			} // if
		} // if
		
		Elrevia.Delphi.TObjectHelper.Free((object)XMLRetorno);
		Elrevia.Delphi.TObjectHelper.Free((object)xmlDocument1);
		RetConsSit.Free();
		ConsSit.Free();
		Config.Free();
	    
		// Both branches post WM_CLOSE; Fechar with tfForm does nothing more, so only the route
		// differs.
		if (!untRecuperaRetorno.Units.untRecuperaRetorno.Contabilidade)
		{
			Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}
		else
		{
			Elrevia.Vcl.Units.Windows.PostMessage(this.Handle, WM_CLOSE, System.IntPtr.Zero, System.IntPtr.Zero);
		}
	}
	
	/// <summary>
	/// Walks the form's owned components (Components, not parented Controls) and paints every
	/// TLabel white.
	/// </summary>
	internal void DesmarcaBotao(Elrevia.Vcl.TForm Form)
	{
		
		int i = 0;
		while (i < Elrevia.Vcl.TComponentHelper.get_ComponentCount(Form))
		{
			if (Elrevia.Vcl.TComponentHelper.get_Components(Form, i) is Elrevia.Vcl.TLabel)
			{
				((Elrevia.Vcl.TLabel) Elrevia.Vcl.TComponentHelper.get_Components(Form, i)).Font.Color = (Elrevia.Vcl.TColor) 0xFFFFFF;
			}
			i++;
		}
	}
	
	/// <summary>
	/// Highlights the labels inside the hovered panel; a label passes its parent. Sender must be a
	/// panel or sit directly on one, or the cast throws InvalidCastException.
	/// </summary>
	internal void MarcaBotao(System.Object Sender)
	{
		
		int i = 0;
		Elrevia.Vcl.TPanel Panel;
		if (Sender is Elrevia.Vcl.TPanel)
		{
			Panel = (Elrevia.Vcl.TPanel) Sender;
		}
		else
		{
			Panel = (Elrevia.Vcl.TPanel) ((TControl) Sender).Parent;
		}
		
		i = 0;
		// Uses Controls, so only labels placed directly on this panel change color.
		while (i < Panel.ControlCount)
		{
			if (Panel.get_Controls(i) is Elrevia.Vcl.TLabel)
			{
				((Elrevia.Vcl.TLabel) Panel.get_Controls(i)).Font.Color = (Elrevia.Vcl.TColor) 0x00FFFF;
			}
			i++;
		}
	}
	
	/// <summary>
	/// Queues WM_CLOSE for the form; with tfAplicacao it then calls ExitProcess, which ends the
	/// process at once with exit code 0, before the queued close is processed.
	/// </summary>
	internal void Fechar(Elrevia.Vcl.TForm Form, untConsts.TipoFinalizacao Tipo)
	{
		
		Elrevia.Vcl.Units.Windows.PostMessage(Form.Handle, WM_CLOSE, System.IntPtr.Zero, System.IntPtr.Zero); // fecha tela
		
		if (Tipo == untConsts.TipoFinalizacao.tfAplicacao)
		{
			Elrevia.Vcl.Units.Windows.ExitProcess(0);
		}
	}
	
	public TfrmRecuperaRetorno(System.ComponentModel.Component AOwner) : base(AOwner)
	{
		
	}
	
	static TfrmRecuperaRetorno()
	{
		// Runs the unit's class constructor, so its shared values such as ChaveRec, RetornoRec and
		// Contabilidade are initialized before any form instance uses them.
		RuntimeHelpers.RunClassConstructor(typeof(untRecuperaRetorno.Units.untRecuperaRetorno).TypeHandle);
	}
}

}
