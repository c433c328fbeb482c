/*
 * Reads note access keys from the recovery text file, one per line, and queries each key's
 * situation through untConnect. It turns each response into a batch-receipt record and writes a
 * pipe-separated line to the return and DANFE text files. It saves the request, response and
 * receipt XMLs in year, month and day folders, then searches back through the dated remessa
 * folders for the note's own XML to build a signed procNFe file. Licence checks for models 55 and
 * 65 run first: if both fail the process exits, and keys of a model that failed are skipped.
 * FormShow or FormActivate starts Executa, and each of its normal paths ends by exiting the
 * process.
 */
namespace untRecuperaRetornoLote
{
	using Elrevia.Delphi;
	
	using Elrevia.Vcl;
	
	[TUnitName("untRecuperaRetornoLote")]
	public class TfrmRecuperaRetornoLote : Elrevia.Vcl.TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmRecuperaRetornoLote : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public static readonly MetaTfrmRecuperaRetornoLote Instance = new MetaTfrmRecuperaRetornoLote();
			public MetaTfrmRecuperaRetornoLote() : base(typeof(TfrmRecuperaRetornoLote).TypeHandle) { }
		}
	/// <summary>
	/// Labels and panels that Executa fills from the configuration and from the key being
	/// recovered; pnlSair closes the form.
	/// </summary>
	public Elrevia.Vcl.TLabel lblRecuperando;
	public Elrevia.Vcl.TImage imgLogomarca;
	public Elrevia.Vcl.TLabel Label1;
	public Elrevia.Vcl.TLabel lblAguarde;
	public Elrevia.Vcl.TPanel pnlSair;
	public Elrevia.Vcl.TLabel Label3;
	public Elrevia.Vcl.TImage Image2;
	public Elrevia.Vcl.TPanel pnlWebservice;
	public Elrevia.Vcl.TPanel pnlUF;
	public Elrevia.Vcl.TPanel pnlAmbiente;
	/// <summary>
	/// With ExibirTelas off the recovery starts here, and because Executa exits the process,
	/// FormActivate never gets to start it again; with ExibirTelas on, activation starts it.
	/// </summary>
	public void FormShow(object Sender)
	{
		untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
		Config = (untClasseConfig.TConfig) Config.GerarObjeto();
		if (!Config.ExibirTelas)
		{
			Executa();
		}
		Config.Free();
	}
	
	public void FormActivate(object Sender)
	{
		Executa();
	}
	
	/// <summary>
	/// Moving over the form clears the button highlight that pnlSairMouseEnter sets.
	/// </summary>
	public void FormMouseEnter(object Sender)
	{
		untRotinas.Units.untRotinas.DesmarcaBotao(this);
	}
	
	public void pnlSairMouseEnter(object Sender)
	{
		untRotinas.Units.untRotinas.MarcaBotao(Sender);
	}
	
	public void pnlSairClick(object Sender)
	{
		this.Close();
	}
	
	/// <summary>
	/// Takes a 1-based substring: null gives empty, an index below 1 becomes 1, and a count that
	/// runs past the end is clamped. Example: Copiar("ABCDEF", 5, 4) clamps the count to 6 - 5 + 1
	/// = 2 and returns "EF"; an index of 7 or a count of 0 returns empty.
	/// </summary>
	private static string Copiar(string Texto, int Indice, int Quantidade)
	{
		if (Texto == null)
		{
			return "";
		}
		if (Indice < 1)
		{
			Indice = 1;
		}
		if (Quantidade <= 0 || Indice > Texto.Length)
		{
			return "";
		}
		if (Quantidade > Texto.Length - Indice + 1)
		{
			Quantidade = Texto.Length - Indice + 1;
		}
		return Texto.Substring(Indice - 1, Quantidade);
	}
	
	/// <summary>
	/// The query object is built once and reused for every key, with only versao and chNFe changing
	/// on each pass.
	/// </summary>
	internal void Executa()
	{
		untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
		Config = (untClasseConfig.TConfig) Config.GerarObjeto();
		untClasseRetConsReciNFe.TRetConsReciNFe RetConsReciNFe = null;
		untClasseConsSitNFe.TConsSitNFe ConsSitNFe = null;
		untClasseRetConsSitNFe.TRetConsSitNFe RetConsSitNFe = null;
		string PastaXMLBase = Config.PastaXMLRetorno;  // XML Básico
		ConsSitNFe = new untClasseConsSitNFe.TConsSitNFe();  // Atribuição de variáveis utilizadas na geração do XML de Requisição do NF
		// tpAmb is the first character of the configured Ambiente.
		ConsSitNFe.tpAmb = Copiar(Config.Ambiente, 1, 1);
		ConsSitNFe.xServ = "CONSULTAR";
		if (!System.String.IsNullOrEmpty(Config.Logomarca))  // Configuração modo visual
		{
			this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);  // Possibilita configurar uma imagem na configuração
		}
		this.pnlWebservice.Caption = Config.URLNFeEvvoNextocolo;
		this.pnlUF.Caption = "UF: " + Config.UF;
		this.pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
		this.Refresh();
		// A non-empty result from ValidarCliente marks a failed licence for that model, "55" for
		// NFe and "65" for NFCe.
		string RetornoValidacaoNFe = untRotinas.Units.untRotinas.ValidarCliente(ConsSitNFe.Certificado, Config, "55");  // Validação da Licença do Cliente
		// Config is reloaded through GerarObjeto before the second check, so the NFCe check gets a
		// fresh object.
		Config = (untClasseConfig.TConfig) Config.GerarObjeto();
		string RetornoValidacaoNFCe = untRotinas.Units.untRotinas.ValidarCliente(ConsSitNFe.Certificado, Config, "65");
		// The run stops here only when both checks fail; if just one fails, the other model's keys
		// are still processed.
		if (!System.String.IsNullOrEmpty(RetornoValidacaoNFe) && !System.String.IsNullOrEmpty(RetornoValidacaoNFCe))
		{
			if (Config.ExibirMensagens)
			{
				System.Windows.Forms.MessageBox.Show("EMISSÃO NFE: " + RetornoValidacaoNFe + "\r" + "\r" + "EMISSÃO NFCE: " + RetornoValidacaoNFCe, "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			System.Environment.Exit(0);
		}
		string PastaXMLRemessaBase = Config.PastaXMLRemessa;
		// Characters 1–4, 6–7 and 9–10 of today's DateToStr text become nested folders under
		// PastaXMLRemessa, each created if missing. This relies on a year-first short date form,
		// matching the Year\Month\Day layout that the search loop uses later.
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);  // Criar diretórios base
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);
		if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
		{
			Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
		}
		// The return and DANFE output files are opened with append false before the key file is
		// read, so each run replaces their earlier contents.
		System.IO.StreamWriter TXTXMLRetorno = new System.IO.StreamWriter(Config.PastaTXTRetorno + "\\" + untRecuperaRetornoLote.Units.untRecuperaRetornoLote.ArquivoRecupera, false, System.Text.Encoding.Default);
		System.IO.StreamWriter TXTXMLRemessa = new System.IO.StreamWriter(Config.PastaTXTRemessa + "\\DANFE-" + untRecuperaRetornoLote.Units.untRecuperaRetornoLote.ArquivoRecupera, false, System.Text.Encoding.Default);
		System.IO.StreamReader TXTRecupera = new System.IO.StreamReader(Config.PastaTXTRemessa + "\\" + untRecuperaRetornoLote.Units.untRecuperaRetornoLote.ArquivoRecupera, System.Text.Encoding.Default);
		while (!TXTRecupera.EndOfStream)
		{
			string ChaveRetorno = TXTRecupera.ReadLine();  // Ler a chave do lote recuperado
			string ChaveRecupera = Elrevia.Vcl.Units.SysUtils.Trim(ChaveRetorno);
			this.lblRecuperando.Caption = "Recuperando: " + ChaveRecupera;
			((Elrevia.Vcl.TControl) this.lblRecuperando).Refresh();
			// Characters 21–22 of the key select the model. The value is kept in the shared
			// ModeloNota static and is also passed to Connect.
			untClasseConfig.Units.untClasseConfig.ModeloNota = Copiar(ChaveRecupera, 21, 2);
			// A key whose model failed the licence check is skipped. The warning shows only for
			// the first such key, because the result is then set to "*". That value is still
			// non-empty, so later keys of the same model are skipped without a message.
			if (System.String.Equals(untClasseConfig.Units.untClasseConfig.ModeloNota, "55") && !System.String.IsNullOrEmpty(RetornoValidacaoNFe))
			{
				if (!System.String.Equals(RetornoValidacaoNFe, "*") && Config.ExibirMensagens)
				{
					System.Windows.Forms.MessageBox.Show("Este lote contém uma ou mais NFes. Porém a validação da sua licença falhou com a seguinte mensagem:\r\r" + RetornoValidacaoNFe + "\r" + "\r" + "O processamento continuará porém apenas as NFCes serão processadas.", "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				RetornoValidacaoNFe = "*";
			}
			else if (System.String.Equals(untClasseConfig.Units.untClasseConfig.ModeloNota, "65") && !System.String.IsNullOrEmpty(RetornoValidacaoNFCe))
			{
				if (!System.String.Equals(RetornoValidacaoNFCe, "*") && Config.ExibirMensagens)
				{
					System.Windows.Forms.MessageBox.Show("Este lote contém uma ou mais NFCes. Porém a validação da sua licença falhou com a seguinte mensagem:\r\r" + RetornoValidacaoNFCe + "\r" + "\r" + "O processamento continuará porém apenas as NFes serão processadas.", "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				RetornoValidacaoNFCe = "*";
			}
			else
			{
				RetConsSitNFe = new untClasseRetConsSitNFe.TRetConsSitNFe();
				// For a schema name ending in _vX.YY.xsd with length L, start L - 7 and count 4
				// pick the four characters X.YY just before ".xsd".
				ConsSitNFe.versao = Copiar(ConsSitNFe.XMLSchema, (ConsSitNFe.XMLSchema ?? "").Length - 7, 4);
				ConsSitNFe.chNFe = ChaveRecupera;
				// The response folders are rebuilt from PastaXMLBase on each key, so the date
				// folders are not appended twice.
				Config.PastaXMLRetorno = PastaXMLBase + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);  // Criar diretórios base
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				System.Xml.XmlDocument XMLRequisicao = new System.Xml.XmlDocument();
				// Copiar(ChaveRecupera, 4, Length) drops the first three characters of the key,
				// with the count clamped to what remains.
				XMLRequisicao = ConsSitNFe.GeraXML(Config.PastaXMLRemessa + "\\" + Copiar(ChaveRecupera, 4, ChaveRecupera.Length) + "-ped-sit.xml");
				System.Xml.XmlDocument XMLRetorno = null;
				try
				{
					// If the connection fails, the error text is shown and Fechar is called with
					// tfAplicacao.
					XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", Config.PastaXMLRemessa + "\\" + Copiar(ChaveRecupera, 4, ChaveRecupera.Length) + "-ped-sit.xml", Config.PastaXMLRetorno + "\\" + RetConsSitNFe.chNFe + "-sit.xml");
				}
				catch (System.Exception Erro)
				{
					System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + Erro.Message, "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
				}
				// The response is turned into RetConsSitNFe, and its chNFe then names the saved
				// -sit.xml file.
				RetConsSitNFe = (untClasseRetConsSitNFe.TRetConsSitNFe) RetConsSitNFe.GerarObjeto(XMLRetorno);  // Responsável por gerar um objeto da classe através de um XML
				XMLRetorno.Save(Config.PastaXMLRetorno + "\\" + RetConsSitNFe.chNFe + "-sit.xml");
				// digVal is read back from the saved file: ReadToFollowing stops on the digVal
				// element, Read moves onto its text node, and that node's Value is stored as
				// bytes. Setting XmlResolver to null keeps external resources from being resolved.
				System.Xml.XmlTextReader LeitorXML = new System.Xml.XmlTextReader(Config.PastaXMLRetorno + "\\" + RetConsSitNFe.chNFe + "-sit.xml");
				LeitorXML.XmlResolver = null;
				LeitorXML.ReadToFollowing("digVal");
				LeitorXML.Read();
				RetConsSitNFe.protNFe.infProt.digVal = Elrevia.Delphi.Units.System.BytesOf(LeitorXML.Value);
				Elrevia.Delphi.TObjectHelper.Free((object) LeitorXML);
				RetConsReciNFe = new untClasseRetConsReciNFe.TRetConsReciNFe();
				Elrevia.Delphi.Units.System.Randomize();
				// For a 44-character key, start 44 - 12 = 32 takes characters 32–44, the last 13;
				// with two UF characters in front, xNRec is 15 characters long.
				string xNRec = Copiar(Config.UF, 1, 2) + Copiar(ChaveRecupera, ChaveRecupera.Length - 12, 13);
				// The receipt gets fixed version 3.10 and status 104 "Lote processado". Its single
				// protNFe entry copies the protocol fields from the situation response, and
				// SetaOcorProtNFe(1) runs before protNFe[0] is used.
				RetConsReciNFe.versao = "3.10";
				RetConsReciNFe.tpAmb = RetConsSitNFe.tpAmb;
				RetConsReciNFe.verAplic = RetConsSitNFe.verAplic;
				RetConsReciNFe.nRec = xNRec;
				RetConsReciNFe.cStat = "104";
				RetConsReciNFe.xMotivo = "Lote processado";
				RetConsReciNFe.cUF = RetConsSitNFe.cUF;
				RetConsReciNFe.SetaOcorProtNFe(1);
				RetConsReciNFe.protNFe[0].versao = "3.10";
				RetConsReciNFe.protNFe[0].infProt = new untClasseRetConsReciNFe.TProtNFeInfProt();
				RetConsReciNFe.protNFe[0].infProt.tpAmb = RetConsSitNFe.tpAmb;
				RetConsReciNFe.protNFe[0].infProt.verAplic = RetConsSitNFe.verAplic;
				RetConsReciNFe.protNFe[0].infProt.chNFe = RetConsSitNFe.chNFe;
				RetConsReciNFe.protNFe[0].infProt.dhRecbto = RetConsSitNFe.protNFe.infProt.dhRecbto;
				RetConsReciNFe.protNFe[0].infProt.nProt = RetConsSitNFe.protNFe.infProt.nProt;
				RetConsReciNFe.protNFe[0].infProt.digVal = RetConsSitNFe.protNFe.infProt.digVal;
				RetConsReciNFe.protNFe[0].infProt.cStat = RetConsSitNFe.cStat;
				RetConsReciNFe.protNFe[0].infProt.xMotivo = RetConsSitNFe.xMotivo;
				RetConsReciNFe.protNFe[0].infProt.Id = "ID" + RetConsSitNFe.protNFe.infProt.nProt;
				// This time the folders come from the protocol's dhRecbto, so the -pro-rec.xml
				// file is stored under the receipt date instead of today's date.
				Config.PastaXMLRetorno = PastaXMLBase + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime) RetConsSitNFe.protNFe.infProt.dhRecbto), 1, 4);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime) RetConsSitNFe.protNFe.infProt.dhRecbto), 6, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copiar(Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime) RetConsSitNFe.protNFe.infProt.dhRecbto), 9, 2);
				if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				RetConsReciNFe.GeraXML(Config.PastaXMLRetorno + "\\" + RetConsReciNFe.protNFe[0].infProt.nProt + "-pro-rec.xml");
				string DigitosRet;
				// Each return line is chNFe|dhRecbto|xNRec|nProt|digVal|cStat|xMotivo|. With
				// NaoGerarDigVal the digVal field is left empty, so the line keeps the same seven
				// fields.
				if (Config.NaoGerarDigVal)
				{
					DigitosRet = RetConsReciNFe.protNFe[0].infProt.chNFe + "|" + Elrevia.Vcl.Units.SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime) RetConsReciNFe.protNFe[0].infProt.dhRecbto) + "|" + xNRec + "|" + RetConsReciNFe.protNFe[0].infProt.nProt + "||" + RetConsReciNFe.protNFe[0].infProt.cStat + "|" + RetConsReciNFe.protNFe[0].infProt.xMotivo + "|";
				}
				else
				{
					DigitosRet = RetConsReciNFe.protNFe[0].infProt.chNFe + "|" + Elrevia.Vcl.Units.SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime) RetConsReciNFe.protNFe[0].infProt.dhRecbto) + "|" + xNRec + "|" + RetConsReciNFe.protNFe[0].infProt.nProt + "|" + System.Text.Encoding.Default.GetString(RetConsReciNFe.protNFe[0].infProt.digVal) + "|" + RetConsReciNFe.protNFe[0].infProt.cStat + "|" + RetConsReciNFe.protNFe[0].infProt.xMotivo + "|";
				}
				TXTXMLRetorno.WriteLine(DigitosRet);
				// The DANFE file gets date|chNFe|xNRec| for the same key.
				DigitosRet = Elrevia.Vcl.Units.SysUtils.DateToStr((Elrevia.Delphi.TDateTime) RetConsReciNFe.protNFe[0].infProt.dhRecbto) + "|" + RetConsReciNFe.protNFe[0].infProt.chNFe + "|" + xNRec + "|";
				TXTXMLRemessa.WriteLine(DigitosRet);
				// The note's own XML is looked for as the key plus "-nfe.xml" under
				// PastaXMLRemessaBase\year\month\day. The search starts at the protocol date and
				// steps back one day whenever loading or parsing fails; FormatFloat("00") pads a
				// month of 5 to "05".
				Elrevia.Delphi.TDateTime DataBusca = (Elrevia.Delphi.TDateTime) RetConsSitNFe.protNFe.infProt.dhRecbto;
				System.Xml.XmlDocument XMLBaixado = new System.Xml.XmlDocument();
				XMLBaixado.XmlResolver = null;
				untClasseEnviNFe.TNFe NotaFiscal = new untClasseEnviNFe.TNFe();
				bool Encontrou = false;
				string PastaXMLRemessaRet = null;
				while (!Encontrou)
				{
					try
					{
						PastaXMLRemessaRet = PastaXMLRemessaBase + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Year()) + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Month()) + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Day()) + "\\" + ChaveRecupera + "-nfe.xml";
						XMLBaixado.Load(PastaXMLRemessaRet);
						NotaFiscal = (untClasseEnviNFe.TNFe) NotaFiscal.GerarObjeto(XMLBaixado);
						Encontrou = true;
					}
					catch (System.Exception)
					{
						DataBusca -= 1;
						// The search gives up once DataBusca is more than 1825 days before now,
						// and Encontrou is then set to true only so the loop can end.
						if (DataBusca < Elrevia.Vcl.Units.SysUtils.Now() - 1825)
						{
							// The form leaves fsStayOnTop while the message is shown and returns
							// to it afterwards.
							this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
							System.Windows.Forms.MessageBox.Show("A NF-e referente a chave " + ChaveRecupera + " não foi encontrada." + "\r" + "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos " + "a partir da data de protocolo.", "NF-e não encontrada", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
							this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
							Encontrou = true;
						}
					}
				}
				untClasseProcNFe.TNfeProc NfeProc = new untClasseProcNFe.TNfeProc();
				NfeProc.NFe = NotaFiscal;
				NfeProc.protNFe = RetConsSitNFe.protNFe;
				NfeProc.versao = RetConsSitNFe.versao;
				System.Xml.XmlDocument XMLProcessado = new System.Xml.XmlDocument();
				// A note found in none of the folders gets no procNFe.
				if (XMLBaixado.DocumentElement != null)
				{
					// The procNFe file is written beside the nfe.xml that was found, named xNRec +
					// "_v" + versao + "-procNfe.xml".
					string ArquivoProcNFe = Elrevia.Vcl.Units.SysUtils.ExtractFilePath(PastaXMLRemessaRet) + xNRec + "_v" + NfeProc.versao + "-procNfe.xml";
					XMLProcessado = NfeProc.GeraXML(ArquivoProcNFe);
					// If the found XML has a Signature element, it is deep-copied with ImportNode
					// into the NFe element of the generated document. The result is then written
					// with a UTF-8 XmlTextWriter to the same path.
					if (XMLBaixado.DocumentElement.GetElementsByTagName("Signature").Item(0) != null)
					{
						XMLProcessado.DocumentElement.GetElementsByTagName("NFe").Item(0).AppendChild(XMLProcessado.ImportNode(XMLBaixado.DocumentElement.GetElementsByTagName("Signature").Item(0), true));
					}
					System.Xml.XmlTextWriter EscritorXML = new System.Xml.XmlTextWriter(ArquivoProcNFe, new System.Text.UTF8Encoding());
					XMLProcessado.WriteTo(EscritorXML);
					EscritorXML.Close();
				}
				// The per-key objects are freed at the end of each pass, while ConsSitNFe and
				// Config are kept for the whole run.
				NotaFiscal.Free();
				NfeProc.Free();
				RetConsSitNFe.Free();
				Elrevia.Delphi.TObjectHelper.Free((object) XMLBaixado);
				Elrevia.Delphi.TObjectHelper.Free((object) XMLProcessado);
				Elrevia.Delphi.TObjectHelper.Free((object) XMLRetorno);
				Elrevia.Delphi.TObjectHelper.Free((object) XMLRequisicao);
				RetConsReciNFe.Free();
			}
		}
		// The output files are closed only after every key has been read.
		TXTXMLRetorno.Close();
		TXTRecupera.Close();
		TXTXMLRemessa.Close();
		// Only the status of the last queried key is checked here. Any value other than 100 is
		// shown before the process exits.
		if (!System.String.Equals(RetConsSitNFe.cStat, "100"))
		{
			this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
			System.Windows.Forms.MessageBox.Show("Status " + RetConsSitNFe.cStat + " - " + RetConsSitNFe.xMotivo + ".", "Consulta de NFe", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
			System.Environment.Exit(0);
		}
		ConsSitNFe.Free();
		Config.Free();
		// The application ends here once the whole batch is done.
		System.Environment.Exit(0);
	}
		/// <summary>
		/// Forces the untRecuperaRetornoLote unit's class constructor to run, because Executa reads
		/// ArquivoRecupera from that unit.
		/// </summary>
		static TfrmRecuperaRetornoLote()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRecuperaRetornoLote.Units.untRecuperaRetornoLote).TypeHandle);
		}

		#region Generated Code
		public TfrmRecuperaRetornoLote(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#endregion Generated Code
	}
}
