/*
 * Processes a batch TXT of number ranges to invalidate; each pipe-delimited line gives year,
 * model, series, first and last number, and justification. Executa loads the configuration, shows
 * it, checks the licence for models "55" and "65", and builds dated request and reply folders. For
 * each line it builds an XML request with TInutNFe, sends it through untConnect, saves and parses
 * the reply with TRetInutNFe, and appends one result line to a same-named TXT in the return
 * folder. Lines for a model whose licence check failed are skipped after a one-time warning, and
 * the run ends with Halt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untNFeInutilizacaoLote
{
	[TUnitNameAttribute("untNFeInutilizacaoLote")]
	public partial class TfrmNFeInutilizacaoLote : TForm
	{
		/// <summary>
		/// Executa ends with Halt, so the process stops after the first full run.
		/// </summary>
		public void FormActivate(Object Sender)
		{
			Executa();
		}
		
		/// <summary>
		/// When screens are disabled, the work starts from OnShow. The config object here is
		/// separate from the one Executa builds and is freed right after.
		/// </summary>
		public void FormShow(Object Sender)
		{
			untClasseConfig.TConfig objConfig;

			// Data de Instacia do objeto de configuração
			objConfig = new untClasseConfig.TConfig();
			objConfig = (untClasseConfig.TConfig)(objConfig.GerarObjeto());

			// Caso a opção de exibição de telas esteja desabilitada
			// então executa diretamente
			if (!objConfig.ExibirTelas)
				Executa();

			objConfig.Free();
		}
		
		public void FormMouseEnter(Object Sender)
		{
			// Moving over the form clears the highlight that pnlSairMouseEnter sets.
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		
		public void pnlSairMouseEnter(Object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		public void pnlSairClick(Object Sender)
		{
			// Closes only this form; the batch path instead ends through Halt.
			base.Close();
		}
		
		/// <summary>
		/// The order of steps matters: configuration and licence checks first, then the dated
		/// folders, then the result file is created before the request file is read line by line.
		/// </summary>
		internal void Executa()
		{
	    	// Objetos
	    	untClasseConfig.TConfig mConfig;
	    	// CFG keeps certificate, schema name and the shared infInut part. infInut is created
	    	// once, and only its per-line fields are overwritten for each range.
	    	untClasseInutNFe.TInutNFe CFG;
	    	string vpaRetorno;
	    	string vlLinhaRetorno;
	    	untClasseRetInutNFe.TRetInutNFe mRetInutNFe;
	    	System.Xml.XmlDocument pXML;
	    	System.Xml.XmlDocument pXMLRetorno;
	    	Elrevia.Delphi.Text vlTXT = default(Elrevia.Delphi.Text);
	    	Elrevia.Delphi.Text vlTXTRetorno = default(Elrevia.Delphi.Text);
	    	string vlAno;
	    	string vlModelo;
	    	string vlSerie;
	    	string vlNumeroInicial;
	    	string vlNumeroFinal;
	    	string vlJustificativa;
	    	string vlErroValidacao;
	    	string vlErroValidacaoNFCe;
	    	System.Exception Ex;

	    	// Cria objetos
	    	mConfig = new untClasseConfig.TConfig();
	    	mConfig = (untClasseConfig.TConfig)(mConfig.GerarObjeto());
	    	CFG = new untClasseInutNFe.TInutNFe();
	    	pXMLRetorno = new System.Xml.XmlDocument();
	    	mRetInutNFe = new untClasseRetInutNFe.TRetInutNFe();

	    	// Exibe dados de configuração em tela
	    	if (!string.IsNullOrEmpty(mConfig.Logomarca))
	    		imgLogomarca.Picture.LoadFromFile(mConfig.Logomarca);
	    	pnlWebservice.Caption = mConfig.URLNFeInutilizacao;
	    	pnlUF.Caption = "UF: " + mConfig.UF;
	    	pnlAmbiente.Caption = "Ambiente: " + mConfig.Ambiente;
	    	Refresh();

			// Valida se o sistema pode fazer a comunicação
	    	vlErroValidacao = untRotinas.Units.untRotinas.ValidarCliente(CFG.Certificado, mConfig, "55");
			// GerarObjeto runs again between the two checks, so the NF-CE check gets a freshly
			// generated config, and mConfig points to that object from here on.
			mConfig = (untClasseConfig.TConfig)(mConfig.GerarObjeto());
			vlErroValidacaoNFCe = untRotinas.Units.untRotinas.ValidarCliente(CFG.Certificado, mConfig, "65");

			// Caso a licença não tenha permitido o processamento de NFe ou NFCe, informa e finaliza a aplicação
			if (!string.IsNullOrEmpty(vlErroValidacao) && !string.IsNullOrEmpty(vlErroValidacaoNFCe))
			{
				// Halts only when both checks returned a message. If just one failed, processing
				// continues and the loop skips that model's lines.
				if (mConfig.ExibirMensagens)
					MessageBox.Show("EMISSÃO NFE: " + vlErroValidacao + "\r" +
						"\r" +
						"EMISSÃO NFCE: " + vlErroValidacaoNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				Elrevia.Delphi.Units.System.Halt();
			}

	    	// Sistema de Inutilização de Numeros de NFe e NFCe
	    	CFG.versao = Elrevia.Delphi.Units.System.Copy(CFG.XMLSchema, (CFG.XMLSchema?.Length ?? 0) - 7, 4);
	    	// The version set above is four characters starting seven before the end of XMLSchema;
	    	// a name ending "_vX.YZ.xsd" gives "X.YZ".
	    	CFG.infInut = new untClasseInutNFe.TInutNFeInfInut();
	    	// Takes the first character of Ambiente and the first two of UF, so both config
	    	// strings must begin with their code.
	    	CFG.infInut.tpAmb = Elrevia.Delphi.Units.System.Copy(mConfig.Ambiente, 1, 1);
	    	CFG.infInut.xServ = "INUTILIZAR";
	    	CFG.infInut.cUF = Elrevia.Delphi.Units.System.Copy(mConfig.UF, 1, 2);

	    	// Se ouver um CNPJ alternativo definido
	    	// então use o mesmo caso contrário use o CNPJ do certificado
	    	if (string.IsNullOrEmpty(untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote.CNPJFilialLote))
	    		CFG.infInut.CNPJ = untRotinas.Units.untRotinas.BuscaCNPJ(CFG.Certificado);
	    	else
	    		CFG.infInut.CNPJ = untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote.CNPJFilialLote;

			// Gerar node de Remessa
			mConfig.PastaXMLRemessa = mConfig.PastaXMLRemessa + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);

			// Each level appends a slice of DateToStr(Now) (characters 1-4, then 6-7, then 9-10)
			// and creates that folder if it is absent. CreateDir makes one level at a time, so the
			// base folder must already exist. The slices yield year, month and day only when the
			// short date format is laid out that way.
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRemessa))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRemessa);

			mConfig.PastaXMLRemessa = mConfig.PastaXMLRemessa + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);

			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRemessa))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRemessa);

			mConfig.PastaXMLRemessa = mConfig.PastaXMLRemessa + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);

			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRemessa))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRemessa);

			// Gerar node de Retorno
			mConfig.PastaXMLRetorno = mConfig.PastaXMLRetorno + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4);

			// Same three-level dated scheme for replies, so request and reply files of a run land
			// in matching folders.
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRetorno))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRetorno);

			mConfig.PastaXMLRetorno = mConfig.PastaXMLRetorno + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2);

			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRetorno))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRetorno);

			mConfig.PastaXMLRetorno = mConfig.PastaXMLRetorno + @"\" +
				Elrevia.Delphi.Units.System.Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2);

			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(mConfig.PastaXMLRetorno))
				Elrevia.Vcl.Units.SysUtils.CreateDir(mConfig.PastaXMLRetorno);

	    	// Abre arquivo de retorno TXT
	    	Elrevia.Delphi.Units.System.AssignFile(ref vlTXTRetorno, mConfig.PastaTXTRetorno + @"\" + untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote.ArquivoInut);
	    	// Rewrite creates or empties the result file, which has the same name as the input
	    	// file but sits in PastaTXTRetorno.
	    	Elrevia.Delphi.Units.System.Rewrite(vlTXTRetorno);

	    	// Percorre o arquivo TXT enviado para fazer a Inutilização de NFe
	    	Elrevia.Delphi.Units.System.AssignFile(ref vlTXT, mConfig.PastaTXTRemessa + @"\" + untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote.ArquivoInut);
	    	Elrevia.Delphi.Units.System.Reset(vlTXT);

	    	while (!vlTXT.Eof())
			{
	    		// Captura os Dados do Arquivo TXT
	    		vpaRetorno = vlTXT.ReadWideString();
	    		vlTXT.ReadLn();
	    		// For the line "AA|55|1|25|30|reason|", each field is cut at the next pipe. The
	    		// justification therefore needs a trailing pipe; without one, Pos returns 0 and
	    		// the field comes out empty.
	    		vlAno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);
	    		vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    		vlModelo = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);
	    		vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    		vlSerie = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);
	    		vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    		vlNumeroInicial = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);
	    		vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    		vlNumeroFinal = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);
	    		vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    		vlJustificativa = Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1);

	    		// ModeloNota is shared state in untClasseConfig; it is set for every line and
	    		// passed to Connect as the model.
	    		untClasseConfig.Units.untClasseConfig.ModeloNota = vlModelo;

				// Caso o modelo seja NFe mas a licença tenha negado a emissão
				// apesar de continuar o processamento, exibe uma mensagem uma única vez
				if ((untClasseConfig.Units.untClasseConfig.ModeloNota == "55") && !string.IsNullOrEmpty(vlErroValidacao))
				{
					// "*" records that the warning has already been shown: the first skipped NF-e
					// line shows the message, later ones only set "*" again. Skipped lines are
					// neither sent nor written to the result file.
					if ((vlErroValidacao != "*") && (mConfig.ExibirMensagens))
						MessageBox.Show("Este lote contém uma ou mais NFes. Porém a validação da sua licença falhou com a seguinte mensagem:" + "\r\r" +
										vlErroValidacao + "\r" +
										"\r" +
										"O processamento continuará porém apenas as NFCes serão processadas.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					vlErroValidacao = "*";
				}

				// Caso o modelo seja NFCe mas a licença tenha negado a emissão
				// apesar de continuar o processamento, exibe uma mensagem uma única vez
				else if ((untClasseConfig.Units.untClasseConfig.ModeloNota == "65") && !string.IsNullOrEmpty(vlErroValidacaoNFCe))
				{
					// Same one-time handling for NF-CE lines when the second check failed. Lines
					// of any other model, or of a model whose check passed, go to the final
					// branch.
					if ((vlErroValidacaoNFCe != "*") && (mConfig.ExibirMensagens))
						MessageBox.Show("Este lote contém uma ou mais NFCes. Porém a validação da sua licença falhou com a seguinte mensagem:" + "\r\r" +
									vlErroValidacaoNFCe + "\r" +
									"\r" +
									"O processamento continuará porém apenas as NFes serão processadas.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					vlErroValidacaoNFCe = "*";
				}
				else
				{
	    			// The display is refreshed per range, because the loop runs without returning
	    			// to the message loop.
	    			lblID.Caption = "Inutilizando: " + vlNumeroInicial + " a " + vlNumeroFinal;
	    			Refresh();

	    			// Captura os Dados da Nota Fiscal
	    			CFG.infInut.ano = vlAno;
	    			CFG.infInut.modelo = vlModelo;
	    			CFG.infInut.serie = vlSerie;
	    			CFG.infInut.nNFIni = vlNumeroInicial;
	    			CFG.infInut.nNFFin = vlNumeroFinal;
	    			CFG.infInut.xJust = vlJustificativa;

	    			// Monta o ID
	    			CFG.infInut.Id = "ID" + CFG.infInut.cUF + vlAno + CFG.infInut.CNPJ +
	    								CFG.infInut.modelo + Elrevia.Vcl.Units.SysUtils.FormatFloat("000", Elrevia.Vcl.Units.SysUtils.StrToFloat(CFG.infInut.serie)) +
	    								Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000", Elrevia.Vcl.Units.SysUtils.StrToFloat(CFG.infInut.nNFIni)) +
	    								Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000", Elrevia.Vcl.Units.SysUtils.StrToFloat(CFG.infInut.nNFFin));

	    			// Cria o XML a ser enviado
	    			pXML = new System.Xml.XmlDocument();
	    			// The Id built above is "ID" + cUF + year + CNPJ + model + series padded to 3
	    			// + first and last numbers padded to 9. For example, series "1" and range 25
	    			// to 30 end in "001000000025000000030". StrToFloat raises if any of these
	    			// fields is not numeric. The request path given here is the same one passed to
	    			// Connect as its input file.
	    			pXML = CFG.GeraXML(mConfig.PastaXMLRemessa + @"\" + CFG.infInut.Id + "-ped-inu.xml");

	    			// Envia o XML para o webService
	    			try
	    			{
	    				// Envia o XML
	    				pXMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota,
	    														"nfeinutilizacao",
	    														mConfig.PastaXMLRemessa + @"\" + CFG.infInut.Id + "-ped-inu.xml",
	    														mConfig.PastaXMLRetorno + @"\" + CFG.infInut.Id + "-inu.xml");
	    			}
	    			catch(Exception CachedException)
	    			{
						Ex = CachedException;

	    				// Shown regardless of ExibirMensagens, unlike the other messages; Fechar
	    				// is then called with application scope.
	    				System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: " + "\r\r" + Ex.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	    				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
	    			}

	    			// Desmembra o XML de Retorno
	    			mRetInutNFe = new untClasseRetInutNFe.TRetInutNFe();
	    			// GerarObjeto reads the reply XML into the fields used for the result line.
	    			mRetInutNFe = (untClasseRetInutNFe.TRetInutNFe)(mRetInutNFe.GerarObjeto(pXMLRetorno));

	    			// Saved to the same "-inu.xml" path that was given to Connect for the reply.
	    			pXMLRetorno.Save(mConfig.PastaXMLRetorno + @"\" + CFG.infInut.Id + "-inu.xml");

	    			// Grava a linha no TXT de retorno
	    			vlLinhaRetorno = mRetInutNFe.versao + "|" +
								mRetInutNFe.infInut.Id + "|" +
								mRetInutNFe.infInut.tpAmb + "|" +
								mRetInutNFe.infInut.verAplic + "|" +
								mRetInutNFe.infInut.cStat + "|" +
								mRetInutNFe.infInut.xMotivo + "|" +
								mRetInutNFe.infInut.cUF + "|" +
								mRetInutNFe.infInut.ano + "|" +
								mRetInutNFe.infInut.CNPJ + "|" +
								mRetInutNFe.infInut.modelo + "|" +
								mRetInutNFe.infInut.serie + "|" +
								mRetInutNFe.infInut.nNFIni + "|" +
								mRetInutNFe.infInut.nNFFin + "|" +
								Elrevia.Vcl.Units.SysUtils.DateTimeToStr(mRetInutNFe.infInut.dhRecbto) +
								"|" +
								mRetInutNFe.infInut.nProt + "|";
	    			// Writes fifteen reply fields, each followed by a pipe: version, Id,
	    			// environment, application version, status, reason, UF, year, CNPJ, model,
	    			// series, first and last number, receipt time (via DateTimeToStr) and
	    			// protocol.
	    			vlTXTRetorno.WriteWideString(vlLinhaRetorno, 0).WriteLn();

	    			// Per-line objects are freed here; both are assigned again on the next
	    			// processed line.
	    			mRetInutNFe.Free();
	    			Elrevia.Delphi.TObjectHelper.Free(pXMLRetorno);
	    			Elrevia.Delphi.TObjectHelper.Free(pXML);
				}
			}

	    	// Fecha o arquivo de retorno TXT
	    	Elrevia.Delphi.Units.System.CloseFile(vlTXTRetorno);

	    	CFG.Free();
	    	mConfig.Free();
	    	// Halt ends the process, so control never returns to the form's message loop.
	    	Elrevia.Delphi.Units.System.Halt();
		}

		public TfrmNFeInutilizacaoLote(System.ComponentModel.Component AOwner) : 
			base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmNFeInutilizacaoLote(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}
		
		static TfrmNFeInutilizacaoLote()
		{
			// Runs the untNFeInutilizacaoLote unit's static constructor first, so CNPJFilialLote
			// and ArquivoInut are ready before Executa reads them.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untNFeInutilizacaoLote.Units.untNFeInutilizacaoLote).TypeHandle);
		}
		
		/// <summary>
		/// lblID shows the current range; the panels below show the webservice, UF and environment,
		/// and pnlSair handles hover and close.
		/// </summary>
		public TLabel lblID;
		public TImage imgLogomarca;
		public TLabel Label1;
		public TLabel lblAguarde;
		public TPanel pnlWebservice;
		public TPanel pnlUF;
		public TPanel pnlAmbiente;
		public TPanel pnlSair;
		public TLabel Label3;
		public TImage Image2;
	}
}
