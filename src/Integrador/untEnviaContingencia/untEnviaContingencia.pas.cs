/*
 * Sends invoice batches that were issued in contingency and are waiting in a folder, then queries
 * the tax authority for the result of each receipt and records the protocols. Inicia lists the
 * batch files, clbLotesClick and lvNotasSelectItem re-read a batch from disk to show its notes and
 * items, and sbEnviarClick checks the configuration and service status before calling
 * EnviaArquivos. EnviaArquivos works in two phases: it first transmits every checked batch and
 * collects receipt numbers, then it queries each receipt. After both phases it writes
 * pipe-separated result lines to two text files, moves the sent files into dated folders and
 * builds a combined note-plus-protocol XML for authorized notes. The folder, the file ID and the
 * note model live in static state (PastaContingencia, IDArquivo, ModeloNota) that FormShow sets
 * and the other methods read.
 */
namespace untEnviaContingencia
{
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using untClasseEnviNFe;
	
	
	
	[Elrevia.Delphi.TUnitName("untEnviaContingencia")]
	public partial class TfrmEnviaContingencia : Elrevia.Vcl.TForm
	{
		public Elrevia.Vcl.TPanel pnlEsquerdaInteiro;
		public Elrevia.Vcl.TPanel pnlEsquerdoCima;
		/// <summary>
		/// Holds batch file names relative to PastaContingencia. A checked entry marks a batch that
		/// EnviaArquivos will send, and the selected entry is the batch whose contents are shown.
		/// </summary>
		public Elrevia.Vcl.TCheckListBox clbLotes;
		public Elrevia.Vcl.TPanel pnlDireitaInteiro;
		public Elrevia.Vcl.TPanel pnlDireitaCima;
		public Elrevia.Vcl.TPanel pnlDireitaBaixo;
		public Elrevia.Vcl.TLabel Label1;
		public Elrevia.Vcl.TCheckBox CheckBox1;
		public Elrevia.Vcl.TLabel cbMarcarTodos;
		public Elrevia.Vcl.TCheckBox CheckBox2;
		public Elrevia.Vcl.TLabel cbDesmarcarTodos;
		public Elrevia.Vcl.TCheckBox CheckBox3;
		public Elrevia.Vcl.TLabel cbInverterSelecao;
		public Elrevia.Vcl.TLabel Label2;
		public Elrevia.Vcl.TLabel Label3;
		public Elrevia.Vcl.TPanel pnlDadosLote;
		public Elrevia.Vcl.TLabel Label4;
		public Elrevia.Vcl.TLabel Label5;
		public Elrevia.Vcl.TLabel Label6;
		/// <summary>
		/// Each row's caption is a note's infNFe.Id, which lvNotasSelectItem matches to find the
		/// note to show.
		/// </summary>
		public Elrevia.Vcl.TListView lvNotas;
		public Elrevia.Vcl.TPanel pnlDadosNota;
		public Elrevia.Vcl.TLabel Label7;
		public Elrevia.Vcl.TLabel Label8;
		public Elrevia.Vcl.TLabel Label9;
		public Elrevia.Vcl.TLabel Label10;
		public Elrevia.Vcl.TPanel pnlTotalNota;
		public Elrevia.Vcl.TPanel pnlItensNota;
		public Elrevia.Vcl.TListView lvItens;
		public Elrevia.Vcl.TLabel lblIdLote;
		public Elrevia.Vcl.TLabel lblDataLote;
		public Elrevia.Vcl.TLabel lblVersaoLote;
		public Elrevia.Vcl.TLabel lblIdNota;
		public Elrevia.Vcl.TLabel lblDestinatario;
		public Elrevia.Vcl.TLabel lblDataEmissao;
		public Elrevia.Vcl.TLabel lblNotaFiscal;
		public Elrevia.Vcl.TLabel Label12;
		public Elrevia.Vcl.TLabel lblValorII;
		public Elrevia.Vcl.TLabel Label13;
		public Elrevia.Vcl.TLabel Label14;
		public Elrevia.Vcl.TLabel Label15;
		public Elrevia.Vcl.TLabel lblValorIPI;
		public Elrevia.Vcl.TLabel Label16;
		public Elrevia.Vcl.TLabel Label17;
		public Elrevia.Vcl.TLabel Label18;
		public Elrevia.Vcl.TLabel lblValorPIS;
		public Elrevia.Vcl.TLabel lblValorCOFINS;
		public Elrevia.Vcl.TLabel Label20;
		public Elrevia.Vcl.TPanel pnlValorTotal;
		public Elrevia.Vcl.TLabel Label19;
		public Elrevia.Vcl.TLabel lblValorTotal;
		public Elrevia.Vcl.TSpeedButton sbEnviar;
		public Elrevia.Vcl.TPanel pnlBotoes;
		public Elrevia.Vcl.TPanel pnlProgresso;
		/// <summary>
		/// pbEnviando counts batches sent in the first phase of EnviaArquivos and pbConsultando
		/// counts receipts queried in the second, so each Max is set to its own count.
		/// </summary>
		public Elrevia.Vcl.TProgressBar pbEnviando;
		public Elrevia.Vcl.TLabel lblEnviando;
		public Elrevia.Vcl.TLabel lblarquivos;
		public Elrevia.Vcl.TProgressBar pbConsultando;
		public Elrevia.Vcl.TPanel Panel1;
		public Elrevia.Vcl.TLabel lblTitulo;
		public Elrevia.Vcl.TPanel pnlSair;
		public Elrevia.Vcl.TLabel lblSair;
		public Elrevia.Vcl.TImage Image2;
		public Elrevia.Vcl.TPanel Panel2;
		public Elrevia.Vcl.TLabel Label11;
		/// <summary>
		/// Shows IDArquivo, which names the two result text files; edits are stored back on exit.
		/// </summary>
		public Elrevia.Vcl.TEdit edtIDArquivo;
		
		/// <summary>
		/// Checks every batch in the list so that all of them are sent.
		/// </summary>
		public void cbMarcarTodosClick(object Sender)
		{
			int pos;
			for (pos = 0; pos <= clbLotes.Count - 1; pos++)
			{
				clbLotes.set_Checked(pos, true);
			}
		}
		
		/// <summary>
		/// Unchecks every batch in the list.
		/// </summary>
		public void cbDesmarcarTodosClick(object Sender)
		{
			int pos;
			for (pos = 0; pos <= clbLotes.Count - 1; pos++)
			{
				clbLotes.set_Checked(pos, false);
			}
		}
		
		/// <summary>
		/// Flips the check state of each batch, so checked ones become unchecked and the reverse.
		/// </summary>
		public void cbInverterSelecaoClick(object Sender)
		{
			int pos;
			for (pos = 0; pos <= clbLotes.Count - 1; pos++)
			{
				clbLotes.set_Checked(pos, !clbLotes.get_Checked(pos));
			}
		}
		
		/// <summary>
		/// Loads the selected batch file from PastaContingencia, parses it into a TEnviNFe and
		/// fills the batch labels and the note list. The parsed objects are freed before returning,
		/// so later clicks read the file again.
		/// </summary>
		public void clbLotesClick(object Sender)
		{
			TEnviNFe ENotaFiscal = default;
			int Pos;
			Elrevia.Vcl.TListItem FLinha = default;
			System.Xml.XmlDocument TextArqu = default;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			TextArqu = new System.Xml.XmlDocument();
			// The path is the contingency folder, a backslash and the selected list entry, which
			// is why list entries hold names without the folder.
			TextArqu.Load(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", clbLotes.Items.get_Strings(clbLotes.ItemIndex)));
			ENotaFiscal = new TEnviNFe();
			ENotaFiscal = (TEnviNFe)ENotaFiscal.GerarObjeto(TextArqu);
			lblIdLote.Caption = ENotaFiscal.idLote;
			lblVersaoLote.Caption = ENotaFiscal.versao;
			lvNotas.Clear();
			// A null NFe array counts as zero notes, so the loop body does not run.
			for (Pos = 0; Pos <= (ENotaFiscal.NFe != null ? ENotaFiscal.NFe.Length : 0) - 1; Pos++)
			{
				FLinha = lvNotas.Items.Add();
				FLinha.Caption = ENotaFiscal.NFe[Pos].infNFe.Id;
				if ((ENotaFiscal.NFe[Pos].infNFe.dest != null))
				{
					FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.dest.xNome);
				}else{
					// A note without a dest block still gets a row, with this fixed text in the
					// recipient column.
					FLinha.SubItems.Add("NOME DO DESTINATÁRIO NÃO INFORMADO");
				}
				// Overwritten on each pass, so the batch date shown is the first ten characters of
				// the last note's dhEmi.
				lblDataLote.Caption = Copy(ENotaFiscal.NFe[Pos].infNFe.ide.dhEmi, 1, 10);
			}
			// Selects the first note row so that its details can be shown after the list is
			// rebuilt.
			lvNotas.Items[0].Selected = true;
			lvNotas.Refresh();
			ENotaFiscal.Free();
			Elrevia.Delphi.TObjectHelper.Free(TextArqu);
			Config.Free();
		}
		
		/// <summary>
		/// Shows the details of the clicked note. It reloads the selected batch file, finds the
		/// note whose Id equals the row caption, then fills the recipient, date, number, item list
		/// and tax totals.
		/// </summary>
		public void lvNotasSelectItem(object Sender, Elrevia.Vcl.TListItem Item, bool Selected)
		{
			// Does nothing while the batch list is empty.
			if (clbLotes.Count > 0)
				{
					TEnviNFe ENotaFiscal = default;
					int Pos;
					int pos;
					Elrevia.Vcl.TListItem FLinha = default;
					System.Xml.XmlDocument TextArqu = default;
					untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
					Config = (untClasseConfig.TConfig)Config.GerarObjeto();
					TextArqu = new System.Xml.XmlDocument();
					TextArqu.Load(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", clbLotes.Items.get_Strings(clbLotes.ItemIndex)));
					ENotaFiscal = new TEnviNFe();
					ENotaFiscal = (TEnviNFe)ENotaFiscal.GerarObjeto(TextArqu);
					// Pos starts at -1 and takes the index of the first note whose Id matches the
					// row caption in an ordinal comparison.
					Pos = -1;
					for (pos = 0; pos <= (ENotaFiscal.NFe != null ? ENotaFiscal.NFe.Length : 0) - 1; pos++)
					{
						if (CompareStr(ENotaFiscal.NFe[pos].infNFe.Id, Item.Caption) == 0)
						{
							Pos = pos;
							break;
						}
					}
					lblIdNota.Caption = ENotaFiscal.NFe[Pos].infNFe.Id;
					lblDestinatario.Caption = "";
					if ((ENotaFiscal.NFe[Pos].infNFe.dest != null))
					{
						// Formats the recipient document from dest.Item. For a CNPJ, for example,
						// "12345678000199" becomes "12.345.678/0001-99" through cuts of 2, 3, 3, 4
						// and 2 characters. Any other type is cut 3, 3, 3 and 2, so "12345678901"
						// becomes "123.456.789/01".
						switch (ENotaFiscal.NFe[Pos].infNFe.dest.ItemElementName)
						{
							case untClasseBase.TipoDocumento.tdCNPJ:
								lblDestinatario.Caption = string.Concat(Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 1, 2), ".", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 3, 3), ".", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 6, 3), "/", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 9, 4), "-", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 13, 2));
								break;
							default:
								lblDestinatario.Caption = string.Concat(Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 1, 3), ".", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 4, 3), ".", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 7, 3), "/", Copy(ENotaFiscal.NFe[Pos].infNFe.dest.Item, 10, 2));
								break;
						}
					}
					// The recipient name, or a fixed text when dest is null, is appended after " -
					// ". When dest is null the caption begins with that separator because the
					// document part stays empty.
					if ((ENotaFiscal.NFe[Pos].infNFe.dest != null))
					{
						lblDestinatario.Caption = string.Concat(lblDestinatario.Caption, " - ", ENotaFiscal.NFe[Pos].infNFe.dest.xNome);
					}else{
						lblDestinatario.Caption = string.Concat(lblDestinatario.Caption, " - NOME DO DESTINATÁRIO NÃO INFORMADO");
					}
					lblDataEmissao.Caption = Copy(ENotaFiscal.NFe[Pos].infNFe.ide.dhEmi, 1, 10);
					lblNotaFiscal.Caption = ENotaFiscal.NFe[Pos].infNFe.ide.nNF;
					lvItens.Clear();
					// Adds one row per det entry: product code, then description, quantity, unit,
					// unit value and total value as sub-items.
					for (pos = 0; pos <= (ENotaFiscal.NFe[Pos].infNFe.det != null ? ENotaFiscal.NFe[Pos].infNFe.det.Length : 0) - 1; pos++)
					{
						FLinha = lvItens.Items.Add();
						FLinha.Caption = ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.cProd;
						FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.xProd);
						FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.qCom);
						FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.uCom);
						FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.vUnCom);
						FLinha.SubItems.Add(ENotaFiscal.NFe[Pos].infNFe.det[pos].prod.vProd);
					}
					// The five totals come straight from ICMSTot as text, with no formatting.
					lblValorII.Caption = ENotaFiscal.NFe[Pos].infNFe.total.ICMSTot.vII;
					lblValorIPI.Caption = ENotaFiscal.NFe[Pos].infNFe.total.ICMSTot.vIPI;
					lblValorPIS.Caption = ENotaFiscal.NFe[Pos].infNFe.total.ICMSTot.vPIS;
					lblValorCOFINS.Caption = ENotaFiscal.NFe[Pos].infNFe.total.ICMSTot.vCOFINS;
					lblValorTotal.Caption = ENotaFiscal.NFe[Pos].infNFe.total.ICMSTot.vNF;
					ENotaFiscal.Free();
					Elrevia.Delphi.TObjectHelper.Free(TextArqu);
					Config.Free();
				}
		}
		
		/// <summary>
		/// Closes the form.
		/// </summary>
		public void sbSairClick(object Sender)
		{
			this.Close();
		}
		
		/// <summary>
		/// Sends the checked batches when at least one is checked. Sending goes ahead only if the
		/// first character of the configured emission type is "1" and the contingency status query
		/// returns "107"; otherwise a message explains the reason. In every case where a batch was
		/// checked, the progress panel is hidden afterwards and the list is rebuilt from the
		/// folder.
		/// </summary>
		public void sbEnviarClick(object Sender)
		{
			int FSelecionados;
			int pos;
			FSelecionados = 0;
			for (pos = 0; pos <= clbLotes.Count - 1; pos++)
			{
				if (clbLotes.get_Checked(pos))
				{
					++FSelecionados;
				}
			}
			if (FSelecionados == 0)
			{
				MessageBox.Show("Não existem lotes selecionados para envio.\r\rNão foi selecionado nenhum lote da lista para envio. Selecione os lotes que deseja enviar marcando a caixa de seleção dos respectivos arquivos e tente enviar novamente.", "Nenhum lote selecionado", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}else{
				// EnviaArquivos builds both progress bars up from zero, so both are reset here
				// before each run.
				pbEnviando.Max = 0;
				pbConsultando.Max = 0;
				pnlProgresso.Visible = true;
				pnlProgresso.Refresh();
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				Config = (untClasseConfig.TConfig)Config.GerarObjeto();
				if (CompareStr(Copy(Config.GetTipoEmissao(), 1, 1), "1") == 0)
				{
					if (CompareStr(untRotinas.Units.untRotinas.ConsultaStatusContingencia(), "107") == 0)
					{
						EnviaArquivos();
					}else{
						MessageBox.Show(string.Concat("Ambiente normal da SEFAZ ", Config.UF, " ainda está fora do ar.", "\r", "\r", "Aguarde até que o sistema esteja em pleno funcionamento e tente novamente."), "Ambiente Normal fora de operação", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}else{
					MessageBox.Show("Ambiente ainda está configurado para emissão em contingência.\r\rNenhum arquivo de lote emitido em contingência pode ser transmitido até que o sistema esteja configurado para emissão em ambiente normal e este esteja em pleno funcionamento. Faça a configuração do sistema e tente novamente.", "Ambiente Configurado para Contingência", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				Config.Free();
				pnlProgresso.Visible = false;
				// The list is emptied before Inicia so that the indexes Inicia checks start at
				// zero again. Batches that were sent have been moved out of the folder and no
				// longer appear.
				clbLotes.Clear();
				Inicia();
			}
		}
		
		// The list is filled on the first activation only: a later one (back from another window)
		// keeps the batches and their checks as the user left them. sbEnviarClick fills it anew
		// after a send.
		private bool Iniciado;
		
		/// <summary>
		/// Runs Inicia only on the first activation and uses the Iniciado flag to skip it
		/// afterwards.
		/// </summary>
		public void FormActivate(object Sender)
		{
			if (!Iniciado)
			{
				Iniciado = true;
				Inicia();
			}
		}
		
		/// <summary>
		/// Closes the form when the exit panel is clicked.
		/// </summary>
		public void pnlSairClick(object Sender)
		{
			this.Close();
		}
		
		/// <summary>
		/// Passes the hovered exit panel to MarcaBotao.
		/// </summary>
		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		/// <summary>
		/// Resets the exit label to white when the pointer moves over the form itself.
		/// </summary>
		public void FormMouseEnter(object Sender)
		{
			lblSair.Font.Color = Elrevia.Vcl.Units.Graphics.clWhite;
		}
		
		/// <summary>
		/// Chooses the contingency folder, the title suffix and the note model from the
		/// Contingencia setting. The folder is a subfolder of PastaXMLRemessa: "contingencia\nfe"
		/// and model "55" for offline NFe, "contingencia\nfce" and model "65" for offline NFCe, and
		/// "contingencia\epec" and model "55" for EPEC. For any other value these are left as they
		/// were.
		/// </summary>
		public void FormShow(object Sender)
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcOffLine)
			{
				untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia = string.Concat(Config.PastaXMLRemessa, "\\contingencia\\nfe");
				lblTitulo.Caption = string.Concat(lblTitulo.Caption, " OffLine NFe");
				untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
			}else{
				if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcOffLineNFCe)
				{
					untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia = string.Concat(Config.PastaXMLRemessa, "\\contingencia\\nfce");
					lblTitulo.Caption = string.Concat(lblTitulo.Caption, " OffLine NFCe");
					untClasseConfig.Units.untClasseConfig.ModeloNota = "65";
				}else{
					if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcEPEC)
					{
						untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia = string.Concat(Config.PastaXMLRemessa, "\\contingencia\\epec");
						lblTitulo.Caption = string.Concat(lblTitulo.Caption, " EPEC");
						untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
					}
				}
			}
			// A blank IDArquivo gets a default made from the current date and time: a four-digit
			// year and then two digits each for month, day, hour, minute and second, which gives
			// 14 digits in all. A non-blank ID from an earlier use is kept.
			if (CompareStr(Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo), "") == 0)
			{
				untEnviaContingencia.Units.untEnviaContingencia.IDArquivo = string.Concat(Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", Elrevia.Vcl.Units.SysUtils.Now().Year()), Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.Now().Month()), Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.Now().Day()), Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.Now().Hour()), Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.Now().Minute()), Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.Now().Second()));
			}
			edtIDArquivo.Text = untEnviaContingencia.Units.untEnviaContingencia.IDArquivo;
		}
		
		/// <summary>
		/// Stores the edited ID so that EnviaArquivos names its result files with it.
		/// </summary>
		public void edtIDArquivoExit(object Sender)
		{
			untEnviaContingencia.Units.untEnviaContingencia.IDArquivo = edtIDArquivo.Text;
		}
		
		/// <summary>
		/// Sends every checked batch and then queries every receipt that came back. Phase one
		/// writes a summary line per note to the "-cont-rec" file and protocol lines to the
		/// "-cont-pro-rec" file, and moves note and batch files into today's folder. Phase two
		/// writes the receipt query results to the second file and builds the combined procNFe
		/// files. The two phases share the receipt list Retorno and the ModeloNota global.
		/// </summary>
		internal void EnviaArquivos()
		{
			untClasseRetEnvNFe.TRetEnviNFe TipoRetEnviNFe = default;
			int Posic;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			System.Xml.XmlDocument ConfXML, RetEnvi, RetConsReci;
			TEnviNFe ConfENFe = new TEnviNFe();
			untClasseConsReciNFe.TConsReciNFe ConsReciNFe;
			untClasseRetConsReciNFe.TRetConsReciNFe TipoRetConsReciNFe;
			TNFe ConfNFe;
			int Linha;
			int pos;
			string Str;
			System.IO.StreamWriter TextoRetorno, TextoRetornoCompleto;
			Elrevia.Vcl.TStringList Retorno;
			string PastaXMLNota;
			string PastaXMLNotaProc;
			// The license is checked for model "55" and model "65", with the configuration
			// reloaded between the two checks. The process ends only when both checks return a
			// non-empty text, so passing either one lets sending continue.
			string TextoValidacao = untRotinas.Units.untRotinas.ValidarCliente(ConfENFe.Certificado, Config, "55");
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			string TextoValidacao65 = untRotinas.Units.untRotinas.ValidarCliente(ConfENFe.Certificado, Config, "65");
			if ((CompareStr(TextoValidacao, "") != 0) && (CompareStr(TextoValidacao65, "") != 0))
				{
					if (Config.ExibirMensagens)
					{
						MessageBox.Show(string.Concat("EMISSÃO NFE: ", TextoValidacao, "\r", "\r", "EMISSÃO NFCE: ", TextoValidacao65), "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					Halt();
				}
			ConfENFe.Free();
			string PastaDia;
			// Characters 1 to 4, 6 and 7, and 9 and 10 of the DateToStr text name three nested
			// folders under PastaXMLRemessa. Each level is created if it is missing, and the
			// result is the folder where sent files are moved.
			PastaDia = string.Concat(Config.PastaXMLRemessa, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDia))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(PastaDia);
			}
			PastaDia = string.Concat(PastaDia, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDia))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(PastaDia);
			}
			PastaDia = string.Concat(PastaDia, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDia))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(PastaDia);
			}
			// The same three date parts are appended to this Config object's PastaXMLRetorno,
			// which changes the path in memory for the rest of phase one. It is used for the
			// "-rec.xml" responses.
			Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			// When bits is "16" the file name is short: Copy takes five characters starting at
			// position length - 5 of the trimmed ID. For a 14-character ID that is positions 9 to
			// 13, and "cr.txt" is appended. Otherwise the full ID is followed by "-cont-rec.txt".
			if (CompareStr(untVars.Units.untVars.bits, "16") == 0)
			{
				TextoRetorno = new System.IO.StreamWriter(string.Concat(Config.PastaTXTRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo), (Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo)?.Length ?? 0) - 5, 5), "cr.txt"), false, System.Text.Encoding.Default);
			}else{
				TextoRetorno = new System.IO.StreamWriter(string.Concat(Config.PastaTXTRetorno, "\\", Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo), "-cont-rec.txt"), false, System.Text.Encoding.Default);
			}
			if (CompareStr(untVars.Units.untVars.bits, "16") == 0)
			{
				TextoRetornoCompleto = new System.IO.StreamWriter(string.Concat(Config.PastaTXTRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo), (Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo)?.Length ?? 0) - 5, 5), "cpr.txt"), false, System.Text.Encoding.Default);
			}else{
				TextoRetornoCompleto = new System.IO.StreamWriter(string.Concat(Config.PastaTXTRetorno, "\\", Elrevia.Vcl.Units.SysUtils.Trim(untEnviaContingencia.Units.untEnviaContingencia.IDArquivo), "-cont-pro-rec.txt"), false, System.Text.Encoding.Default);
			}
			// This first pass counts the checked batches to set the maximum of the send progress
			// bar before any batch is sent.
			for (Posic = 0; Posic <= clbLotes.Count - 1; Posic++)
			{
				if (clbLotes.get_Checked(Posic))
				{
					pbEnviando.Max = pbEnviando.Max + 1;
				}
			}
			Retorno = new Elrevia.Vcl.TStringList();
			for (Posic = 0; Posic <= clbLotes.Count - 1; Posic++)
			{
				if (clbLotes.get_Checked(Posic))
				{
					ConfENFe = new TEnviNFe();
					ConfXML = new System.Xml.XmlDocument();
					ConfXML.Load(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", clbLotes.Items.get_Strings(Posic)));
					ConfENFe = (TEnviNFe)ConfENFe.GerarObjeto(ConfXML);
					RetEnvi = new System.Xml.XmlDocument();
					try
					{
						ConfENFe.indSinc = "0";
						// The model of the first note decides ModeloNota for the whole batch. The
						// value set for the last batch is still in place when the receipt queries
						// in phase two pass it to Connect.
						if (CompareStr(ConfENFe.NFe[0].infNFe.ide.modelo, "65") == 0)
						{
							untClasseConfig.Units.untClasseConfig.ModeloNota = "65";
						}else{
							untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
						}
						// Sends the batch file from the contingency folder to "nferecepcao". The
						// response goes to the dated return folder as the idLote padded to nine
						// digits plus "-rec.xml"; for example, idLote "123" gives
						// "000000123-rec.xml".
						RetEnvi = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nferecepcao", string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", clbLotes.Items.get_Strings(Posic)), string.Concat(Config.PastaXMLRetorno, "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000", Elrevia.Vcl.Units.SysUtils.StrToFloat(ConfENFe.idLote)), "-rec.xml"));
					}
					catch(System.Exception E)
					{
						// On a connection failure the error text is shown and Fechar is called
						// with tfAplicacao.
						MessageBox.Show(string.Concat("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r", E.Message), "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
						untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
					}
					// The response is first parsed as a TRetEnviNFe. If that throws, the catch
					// below parses it as a TRetConsReciNFe instead, still records its receipt
					// number and moves the note files.
					try
					{
						TipoRetEnviNFe = new untClasseRetEnvNFe.TRetEnviNFe();
						TipoRetEnviNFe = (untClasseRetEnvNFe.TRetEnviNFe)TipoRetEnviNFe.GerarObjeto(RetEnvi);
						if ((TipoRetEnviNFe.infRec != null))
						{
							// Only responses with an infRec add a receipt number, so only those
							// batches are queried in phase two.
							Retorno.Add(TipoRetEnviNFe.infRec.nRec);
						}
						for (Linha = 0; Linha <= (ConfENFe.NFe != null ? ConfENFe.NFe.Length : 0) - 1; Linha++)
						{
							if ((TipoRetEnviNFe.infRec != null))
							{
								// The summary line has version, environment, application version,
								// status, reason, state, receipt number, receipt time, mean time,
								// note Id and note number. Without infRec, the receipt number,
								// time and mean time are left empty.
								Str = string.Concat(TipoRetEnviNFe.versao, "|", TipoRetEnviNFe.tpAmb, "|", TipoRetEnviNFe.verAplic, "|", TipoRetEnviNFe.cStat, "|", TipoRetEnviNFe.xMotivo, "|", TipoRetEnviNFe.cUF, "|", TipoRetEnviNFe.infRec.nRec, "|", Elrevia.Vcl.Units.SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)TipoRetEnviNFe.dhRecbto), "|", TipoRetEnviNFe.infRec.tMed, "|", ConfENFe.NFe[Linha].infNFe.Id, "|", ConfENFe.NFe[Linha].infNFe.ide.nNF, "|");
							}else{
								Str = string.Concat(TipoRetEnviNFe.versao, "|", TipoRetEnviNFe.tpAmb, "|", TipoRetEnviNFe.verAplic, "|", TipoRetEnviNFe.cStat, "|", TipoRetEnviNFe.xMotivo, "|", TipoRetEnviNFe.cUF, "|", "|", "|", "|", ConfENFe.NFe[Linha].infNFe.Id, "|", ConfENFe.NFe[Linha].infNFe.ide.nNF, "|");
							}
							TextoRetorno.WriteLine(Str);
							// The note file name is the note Id without its first three
							// characters, up to 44 characters, plus "-nfe.xml". It moves from the
							// contingency folder to today's folder, where phase two looks for it.
							Elrevia.Vcl.Units.Windows.MoveFile(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", Copy(ConfENFe.NFe[Linha].infNFe.Id, 4, 44), "-nfe.xml"), string.Concat(PastaDia, "\\", Copy(ConfENFe.NFe[Linha].infNFe.Id, 4, 44), "-nfe.xml"));
							// The protocols are handled once, after the last invoice of the batch
							// has been moved.
							if ((TipoRetEnviNFe.protNFe != null) && (Linha == (ConfENFe.NFe != null ? ConfENFe.NFe.Length : 0) - 1))
							{
								for (pos = 0; pos <= (TipoRetEnviNFe.protNFe != null ? TipoRetEnviNFe.protNFe.Length : 0) - 1; pos++)
								{
									// An "A" line with the response header is written before each
									// protocol's "B" line, so the header repeats once per
									// protocol.
									Str = string.Concat("A|", TipoRetEnviNFe.versao, "|", TipoRetEnviNFe.tpAmb, "|", TipoRetEnviNFe.verAplic, "|", "|", TipoRetEnviNFe.cStat, "|", TipoRetEnviNFe.xMotivo, "|", TipoRetEnviNFe.cUF, "|");
									TextoRetornoCompleto.WriteLine(Str);
									// The "B" line ends with characters 26 to 34 of the access
									// key, taken by Copy.
									Str = string.Concat("B|", TipoRetEnviNFe.protNFe[pos].versao, "|", TipoRetEnviNFe.protNFe[pos].infProt.Id, "|", TipoRetEnviNFe.protNFe[pos].infProt.tpAmb, "|", TipoRetEnviNFe.protNFe[pos].infProt.verAplic, "|", TipoRetEnviNFe.protNFe[pos].infProt.chNFe, "|", TipoRetEnviNFe.protNFe[pos].infProt.dhRecbto.ToString(), "|", TipoRetEnviNFe.protNFe[pos].infProt.nProt, "|", "|", TipoRetEnviNFe.protNFe[pos].infProt.cStat, "|", TipoRetEnviNFe.protNFe[pos].infProt.xMotivo, "|", Copy(TipoRetEnviNFe.protNFe[pos].infProt.chNFe, 26, 9), "|");
									TextoRetornoCompleto.WriteLine(Str);
									if ((TipoRetEnviNFe.protNFe[pos].infProt != null))
									{
										Elrevia.Delphi.TDateTime dateTime;
										// Only protocols with status "100", "110" or "150" get a
										// combined procNFe file.
										if ((CompareStr(TipoRetEnviNFe.protNFe[pos].infProt.cStat, "100") == 0) || (CompareStr(TipoRetEnviNFe.protNFe[pos].infProt.cStat, "110") == 0) || (CompareStr(TipoRetEnviNFe.protNFe[pos].infProt.cStat, "150") == 0))
										{
											dateTime = (Elrevia.Delphi.TDateTime)TipoRetEnviNFe.protNFe[pos].infProt.dhRecbto;
											XmlDocument CFeVendaCanc = default;
											CFeVendaCanc = new System.Xml.XmlDocument();
											bool saiu = false;
											// Looks for the note XML in the dated folder of
											// dhRecbto and steps back one day per failed load.
											// Subtracting 1 from a TDateTime is one day. The
											// search gives up once the date falls more than 5 *
											// 365 = 1825 days before now, which is up to about
											// 1826 tries when dhRecbto is today.
											while (!saiu)
											{
												try
												{
													Str = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Year()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Month()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Day()), "\\", TipoRetEnviNFe.protNFe[pos].infProt.chNFe, "-nfe.xml");
													CFeVendaCanc.Load(Str);
													saiu = true;
												}
												catch(System.Exception)
												{
													dateTime = dateTime - 1;
													if (dateTime < (Elrevia.Vcl.Units.SysUtils.Now() - 5 * 365))
													{
														// The form stops staying on top while the message is
														// shown and then returns to staying on top.
														this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
														if (Config.ExibirMensagens)
														{
															MessageBox.Show(string.Concat("A NF-e referente a chave ", TipoRetEnviNFe.protNFe[pos].infProt.chNFe, " não foi encontrada.", "\r", "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos ", "a partir de hoje."), "NF-e não encontrada", MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
														this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
														saiu = true;
													}
												}
											}
											// When no load succeeded the document has no NFe root,
											// so this protocol is skipped and the loop moves on to
											// the next one.
											if (CFeVendaCanc["NFe"] == null)
											{
												Elrevia.Delphi.TObjectHelper.Free(CFeVendaCanc);
												continue;
											}
											untClasseProcNFe.TNfeProc ProcNFe;
											XmlDocument ConfXML2;
											XmlNode nodeA;
											System.Xml.XmlTextWriter textWriter = default;
											ProcNFe = new untClasseProcNFe.TNfeProc();
											// The version is four characters of XMLSchema starting
											// seven from the end. For a schema name of 20
											// characters that is positions 13 to 16.
											ProcNFe.versao = Copy(ProcNFe.XMLSchema, (ProcNFe.XMLSchema?.Length ?? 0) - 7, 4);
											// The folder is built from the year, month and day of
											// dhRecbto, as in the search path above. The file is
											// named nProt, then "_v" and the schema version, then
											// "-procNfe.xml".
											PastaXMLNotaProc = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetEnviNFe.protNFe[pos].infProt.dhRecbto).Year()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetEnviNFe.protNFe[pos].infProt.dhRecbto).Month()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetEnviNFe.protNFe[pos].infProt.dhRecbto).Day()), "\\", TipoRetEnviNFe.protNFe[pos].infProt.nProt, "_v", Copy(ProcNFe.XMLSchema, (ProcNFe.XMLSchema?.Length ?? 0) - 7, 4), "-procNfe.xml");
											ConfXML2 = ProcNFe.GeraXML(PastaXMLNotaProc);
											nodeA = ConfXML2["nfeProc"];
											nodeA.AppendChild(ConfXML2.ImportNode(CFeVendaCanc["NFe"], true));
											// The pos-th protNFe element of the raw response, in
											// document order, is paired with protNFe[pos] of the
											// parsed object and copied after the note.
											nodeA.AppendChild(ConfXML2.ImportNode(RetEnvi.DocumentElement.GetElementsByTagName("protNFe").Item(pos), true));
											// Writes the assembled document in UTF-8 to the same
											// path that was passed to GeraXML.
											textWriter = new System.Xml.XmlTextWriter(PastaXMLNotaProc, new System.Text.UTF8Encoding());
											ConfXML2.WriteTo(textWriter);
											textWriter.Close();
											ProcNFe = (untClasseProcNFe.TNfeProc)ProcNFe.GerarObjeto(ConfXML2);
											ProcNFe.Free();
											Elrevia.Delphi.TObjectHelper.Free(CFeVendaCanc);
											Elrevia.Delphi.TObjectHelper.Free(ConfXML2);
										}
									}
								}
							}
						}
						TipoRetEnviNFe.Free();
					}
					catch(System.Exception)
					{
						TipoRetConsReciNFe = new untClasseRetConsReciNFe.TRetConsReciNFe();
						TipoRetConsReciNFe = (untClasseRetConsReciNFe.TRetConsReciNFe)TipoRetConsReciNFe.GerarObjeto(RetEnvi);
						Retorno.Add(TipoRetConsReciNFe.nRec);
						for (Linha = 0; Linha <= (ConfENFe.NFe != null ? ConfENFe.NFe.Length : 0) - 1; Linha++)
						{
							Elrevia.Vcl.Units.Windows.MoveFile(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", Copy(ConfENFe.NFe[Linha].infNFe.Id, 4, 44), "-nfe.xml"), string.Concat(PastaDia, "\\", Copy(ConfENFe.NFe[Linha].infNFe.Id, 4, 44), "-nfe.xml"));
						}
						TipoRetConsReciNFe.Free();
					}
					// After its notes, the batch file itself moves to today's folder, so Inicia no
					// longer lists it.
					Elrevia.Vcl.Units.Windows.MoveFile(string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\", clbLotes.Items.get_Strings(Posic)), string.Concat(PastaDia, "\\", clbLotes.Items.get_Strings(Posic)));
					Elrevia.Delphi.TObjectHelper.Free(RetEnvi);
					Elrevia.Delphi.TObjectHelper.Free(ConfXML);
					ConfENFe.Free();
					pbEnviando.Position = pbEnviando.Position + 1;
					lblEnviando.Caption = string.Concat("Enviando lote ", clbLotes.Items.get_Strings(Posic));
					lblarquivos.Caption = string.Concat("Enviados ", Elrevia.Vcl.Units.SysUtils.IntToStr(pbEnviando.Position), " de ", Elrevia.Vcl.Units.SysUtils.IntToStr(pbEnviando.Max));
					pnlProgresso.Refresh();
					// The batch is unchecked once handled, so the list shows which batches are
					// done.
					clbLotes.set_Checked(Posic, false);
				}
			}
			TextoRetorno.Close();
			Config.Free();
			// Phase two starts here: one query per receipt number collected in phase one.
			pbConsultando.Max = Retorno.Count;
			for (Posic = 0; Posic <= Retorno.Count - 1; Posic++)
			{
				// A new Config is loaded for each receipt because the dated folders below are
				// appended to its paths. Reusing the object would nest the date folders again on
				// the next pass.
				Config = new untClasseConfig.TConfig();
				Config = (untClasseConfig.TConfig)Config.GerarObjeto();
				RetConsReci = new System.Xml.XmlDocument();
				TipoRetConsReciNFe = new untClasseRetConsReciNFe.TRetConsReciNFe();
				ConsReciNFe = new untClasseConsReciNFe.TConsReciNFe();
				ConsReciNFe.versao = Copy(ConsReciNFe.XMLSchema, (ConsReciNFe.XMLSchema?.Length ?? 0) - 7, 4);
				// The environment sent is the first character of the configured Ambiente.
				ConsReciNFe.tpAmb = Copy(Config.Ambiente, 1, 1);
				ConsReciNFe.nRec = Retorno.get_Strings(Posic);
				ConfXML = new System.Xml.XmlDocument();
				Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRemessa))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
				}
				Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRemessa))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
				}
				Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRemessa))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
				}
				// GeraXML writes the query for this receipt to the dated remessa folder as the
				// receipt number plus "-ped-rec.xml". Connect then sends that file.
				ConfXML = ConsReciNFe.GeraXML(string.Concat(Config.PastaXMLRemessa, "\\", Retorno.get_Strings(Posic), "-ped-rec.xml"));
				Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
				if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaXMLRetorno))
				{
					Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
				}
				try
				{
					// The answer is saved as the receipt number plus "-pro-rec.xml" in the dated
					// return folder. The reader below opens that file.
					RetConsReci = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nferetrecepcao", string.Concat(Config.PastaXMLRemessa, "\\", Retorno.get_Strings(Posic), "-ped-rec.xml"), string.Concat(Config.PastaXMLRetorno, "\\", Retorno.get_Strings(Posic), "-pro-rec.xml"));
				}
				catch(System.Exception E)
				{
					MessageBox.Show(string.Concat("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r", E.Message), "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
					untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
				}
				TipoRetConsReciNFe = (untClasseRetConsReciNFe.TRetConsReciNFe)TipoRetConsReciNFe.GerarObjeto(RetConsReci);
				// While the status is "105", the user is asked to wait and retry. OK repeats the
				// query and Cancel ends the process.
				while (CompareStr(TipoRetConsReciNFe.cStat, "105") == 0)
				{
					if (MessageBox.Show(string.Concat("Problemas na consulta do protocolo ", Retorno.get_Strings(Posic), ".", "\r", "\r", "A consulta a este protocolo retornou a seguinte mensagem:", "\r", "Status ", TipoRetConsReciNFe.cStat, " - ", TipoRetConsReciNFe.xMotivo, "\r", "Aguarde alguns segundos e click OK para tentar novamente ou CANCELAR para interromper"), string.Concat("Falha na consulta do protocolo ", Retorno.get_Strings(Posic)), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
					{
						Halt();
					}
					try
					{
						RetConsReci = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nferetrecepcao", string.Concat(Config.PastaXMLRemessa, "\\", Retorno.get_Strings(Posic), "-ped-rec.xml"), string.Concat(Config.PastaXMLRetorno, "\\", Retorno.get_Strings(Posic), "-pro-rec.xml"));
					}
					catch(System.Exception E)
					{
						MessageBox.Show(string.Concat("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r", E.Message), "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
						untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
					}
					TipoRetConsReciNFe = (untClasseRetConsReciNFe.TRetConsReciNFe)TipoRetConsReciNFe.GerarObjeto(RetConsReci);
				}
				Str = string.Concat("A|", TipoRetConsReciNFe.versao, "|", TipoRetConsReciNFe.tpAmb, "|", TipoRetConsReciNFe.verAplic, "|", TipoRetConsReciNFe.nRec, "|", TipoRetConsReciNFe.cStat, "|", TipoRetConsReciNFe.xMotivo, "|", TipoRetConsReciNFe.cUF, "|");
				TextoRetornoCompleto.WriteLine(Str);
				// XmlResolver is null, so no external resources are resolved while the saved
				// response is read.
				System.Xml.XmlTextReader xmlTextReader = new System.Xml.XmlTextReader(string.Concat(Config.PastaXMLRetorno, "\\", Retorno.get_Strings(Posic), "-pro-rec.xml"));
				xmlTextReader.XmlResolver = null;
				// Config is reloaded so that PastaXMLRemessa is back to its base path, without the
				// date folders added above. The note path below and the procNFe paths depend on
				// that base.
				Config.Free();
				Config = new untClasseConfig.TConfig();
				Config = (untClasseConfig.TConfig)Config.GerarObjeto();
				// Builds one "B" line for each protNFe in the saved response by reading forward
				// element by element. The fields are versao, Id, tpAmb, verAplic, chNFe, dhRecbto,
				// nProt or a blank, the following value, cStat, xMotivo and the note number.
				while (xmlTextReader.ReadToFollowing("protNFe"))
				{
					Str = "B|";
					xmlTextReader.MoveToAttribute("versao");
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("infProt");
					xmlTextReader.MoveToAttribute("Id");
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("tpAmb");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("verAplic");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("chNFe");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					// While the reader is on the chNFe text, it builds the path of that note in
					// today's remessa folder. Phase one moved the sent notes into that folder.
					PastaXMLNota = string.Concat(Config.PastaXMLRemessa, "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4), "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2), "\\", Copy(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2), "\\", xmlTextReader.Value, "-nfe.xml");
					xmlTextReader.ReadToFollowing("dhRecbto");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					// Three reads step three nodes past the dhRecbto text, and that node is tested
					// for nProt. When nProt is present its value is taken and the reader moves on
					// to digVal.
					xmlTextReader.Read();
					xmlTextReader.Read();
					xmlTextReader.Read();
					if (CompareStr(xmlTextReader.Name, "nProt") == 0)
					{
						xmlTextReader.Read();
						Str = string.Concat(Str, xmlTextReader.Value, "|");
						xmlTextReader.ReadToFollowing("digVal");
					}else{
						Str = string.Concat(Str, " |");
					}
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("cStat");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					xmlTextReader.ReadToFollowing("xMotivo");
					xmlTextReader.Read();
					Str = string.Concat(Str, xmlTextReader.Value, "|");
					ConfXML = new System.Xml.XmlDocument();
					// The note file is loaded only to append its nNF as the last field of the
					// line.
					ConfXML.Load(PastaXMLNota);
					ConfNFe = new TNFe();
					ConfNFe = (TNFe)ConfNFe.GerarObjeto(ConfXML);
					Str = string.Concat(Str, ConfNFe.infNFe.ide.nNF, "|");
					ConfNFe.Free();
					Elrevia.Delphi.TObjectHelper.Free(ConfXML);
					TextoRetornoCompleto.WriteLine(Str);
				}
				xmlTextReader.Close();
				// Builds procNFe files for authorized protocols in the same way as phase one. It
				// pairs protNFe[Linha] of the parsed answer with the Linha-th protNFe element of
				// the raw response.
				for (Linha = 0; Linha <= (TipoRetConsReciNFe.protNFe != null ? TipoRetConsReciNFe.protNFe.Length : 0) - 1; Linha++)
				{
					if ((TipoRetConsReciNFe.protNFe[Linha].infProt != null))
					{
						Elrevia.Delphi.TDateTime dateTime;
						if ((CompareStr(TipoRetConsReciNFe.protNFe[Linha].infProt.cStat, "100") == 0) || (CompareStr(TipoRetConsReciNFe.protNFe[Linha].infProt.cStat, "110") == 0) || (CompareStr(TipoRetConsReciNFe.protNFe[Linha].infProt.cStat, "150") == 0))
						{
							dateTime = (Elrevia.Delphi.TDateTime)TipoRetConsReciNFe.protNFe[Linha].infProt.dhRecbto;
							XmlDocument CFeVendaCanc = default;
							CFeVendaCanc = new System.Xml.XmlDocument();
							bool saiu = false;
							while (!saiu)
							{
								try
								{
									Str = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Year()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Month()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", dateTime.Day()), "\\", TipoRetConsReciNFe.protNFe[Linha].infProt.chNFe, "-nfe.xml");
									CFeVendaCanc.Load(Str);
									saiu = true;
								}
								catch(System.Exception)
								{
									dateTime = dateTime - 1;
									if (dateTime < (Elrevia.Vcl.Units.SysUtils.Now() - 5 * 365))
									{
										this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
										if (Config.ExibirMensagens)
										{
											MessageBox.Show(string.Concat("A NF-e referente a chave ", TipoRetConsReciNFe.protNFe[Linha].infProt.chNFe, " não foi encontrada.", "\r", "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos ", "a partir de hoje."), "NF-e não encontrada", MessageBoxButtons.OK, MessageBoxIcon.Information);
										}
										this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
										saiu = true;
									}
								}
							}
							if (CFeVendaCanc["NFe"] == null)
							{
								Elrevia.Delphi.TObjectHelper.Free(CFeVendaCanc);
								continue;
							}
							untClasseProcNFe.TNfeProc ProcNFe;
							XmlDocument ConfXML2;
							XmlNode nodeA;
							System.Xml.XmlTextWriter textWriter = default;
							ProcNFe = new untClasseProcNFe.TNfeProc();
							ProcNFe.versao = Copy(ProcNFe.XMLSchema, (ProcNFe.XMLSchema?.Length ?? 0) - 7, 4);
							PastaXMLNotaProc = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetConsReciNFe.protNFe[Linha].infProt.dhRecbto).Year()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetConsReciNFe.protNFe[Linha].infProt.dhRecbto).Month()), "\\", Elrevia.Vcl.Units.SysUtils.FormatFloat("00", ((Elrevia.Delphi.TDateTime)TipoRetConsReciNFe.protNFe[Linha].infProt.dhRecbto).Day()), "\\", TipoRetConsReciNFe.protNFe[Linha].infProt.nProt, "_v", Copy(ProcNFe.XMLSchema, (ProcNFe.XMLSchema?.Length ?? 0) - 7, 4), "-procNfe.xml");
							ConfXML2 = ProcNFe.GeraXML(PastaXMLNotaProc);
							nodeA = ConfXML2["nfeProc"];
							nodeA.AppendChild(ConfXML2.ImportNode(CFeVendaCanc["NFe"], true));
							nodeA.AppendChild(ConfXML2.ImportNode(RetConsReci.DocumentElement.GetElementsByTagName("protNFe").Item(Linha), true));
							textWriter = new System.Xml.XmlTextWriter(PastaXMLNotaProc, new System.Text.UTF8Encoding());
							ConfXML2.WriteTo(textWriter);
							textWriter.Close();
							ProcNFe = (untClasseProcNFe.TNfeProc)ProcNFe.GerarObjeto(ConfXML2);
							ProcNFe.Free();
							Elrevia.Delphi.TObjectHelper.Free(CFeVendaCanc);
							Elrevia.Delphi.TObjectHelper.Free(ConfXML2);
						}
					}
				}
				Elrevia.Delphi.TObjectHelper.Free(RetConsReci);
				Elrevia.Delphi.TObjectHelper.Free(ConfXML);
				Elrevia.Delphi.TObjectHelper.Free(xmlTextReader);
				TipoRetConsReciNFe.Free();
				ConsReciNFe.Free();
				// Advances the query progress and names the receipt just handled.
				pbConsultando.Position = pbConsultando.Position + 1;
				lblEnviando.Caption = string.Concat("Consulta Protocolo ", Retorno.get_Strings(Posic));
				lblarquivos.Caption = string.Concat("Consultados ", Elrevia.Vcl.Units.SysUtils.IntToStr(pbConsultando.Position), " de ", Elrevia.Vcl.Units.SysUtils.IntToStr(pbConsultando.Max));
				pnlProgresso.Refresh();
			}
			TextoRetornoCompleto.Close();
			Retorno.Free();
			Config.Free();
			// The success message is shown once both phases have finished.
			MessageBox.Show("Lotes enviados e consultados com sucesso.\r\rTodos os lotes selecionados já foram enviados e movidos para a pasta padrão do dia. Todos os protocolos gerados no retorno também já foram consultados com sucesso.", "Lotes enviados", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Clears every batch and note display, then lists the "*lot.xml" files of the contingency
		/// folder, creating that folder if it is missing. When files are found, each is added
		/// checked and the first one is selected and shown. When none are found, a message matching
		/// the contingency mode is shown. It ends with the same two-model license check as
		/// EnviaArquivos.
		/// </summary>
		internal void Inicia()
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			lblIdLote.Caption = "";
			lblVersaoLote.Caption = "";
			lblDataLote.Caption = "";
			lvNotas.Clear();
			lblIdNota.Caption = "";
			lblDestinatario.Caption = "";
			lblDataEmissao.Caption = "";
			lblNotaFiscal.Caption = "";
			lvItens.Clear();
			lblValorII.Caption = "";
			lblValorIPI.Caption = "";
			lblValorPIS.Caption = "";
			lblValorCOFINS.Caption = "";
			lblValorTotal.Caption = "";
			if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia);
			}
			int I;
			TEnviNFe ENotaFiscal;
			string[] options = Directory.GetFiles(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "*lot.xml");
			if (((options != null ? options.Length : 0) == 0))
			{
				if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcOffLine)
				{
					MessageBox.Show("Não existem lotes NFe emitidos em contingência offline disponíveis para envio.\r\rNenhum lote NFe foi emitido em contingência offline ou os arquivos referentes a estes lotes foram apagados da pasta de remessa da contingência. Verifique se os lotes não foram enviados anteriormente, mova os arquivos referentes aos lotes e notas emitidas para a pasta de remessa da contingência e repita este processo.", "Não existem lotes em contingência offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}else{
					if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcOffLineNFCe)
					{
						MessageBox.Show("Não existem lotes NFCe emitidos em contingência offline disponíveis para envio.\r\rNenhum lote NFCe foi emitido em contingência offline ou os arquivos referentes a estes lotes foram apagados da pasta de remessa da contingência. Verifique se os lotes não foram enviados anteriormente, mova os arquivos referentes aos lotes e notas emitidas para a pasta de remessa da contingência e repita este processo.", "Não existem lotes em contingência offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}else{
						if (untEnviaContingencia.Units.untEnviaContingencia.Contingencia == untConsts.TipoContingencia.tcEPEC)
						{
							MessageBox.Show("Não existem lotes emitidos em contingência DPEC disponíveis para envio.\r\rNenhum lote foi emitido em contingência DPEC ou os arquivos referentes a estes lotes foram apagados da pasta de remessa DPEC. Verifique se os lotes não foram enviados anteriormente, mova os arquivos referentes aos lotes e notas emitidas para a pasta de remessa DPEC e repita este processo.", "Não existem lotes em contingência DPEC", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}else{
				for (I = 0; I <= (options != null ? options.Length : 0) - 1; I++)
				{
					// Removes the folder and its backslash from the full path. For a folder of 4
					// characters the prefix is 5 characters long, so Copy starts at position 6 and
					// keeps the rest of the path.
					clbLotes.Items.Add(Copy(options[I], string.Concat(untEnviaContingencia.Units.untEnviaContingencia.PastaContingencia, "\\").Length + 1, options[I]?.Length ?? 0));
					clbLotes.set_Checked(I, true);
				}
				clbLotes.set_Selected(0, true);
				// Shows the first batch the same way a click on it would.
				clbLotesClick(this);
			}
			ENotaFiscal = new untClasseEnviNFe.TEnviNFe();
			string TextoValidacao = untRotinas.Units.untRotinas.ValidarCliente(ENotaFiscal.Certificado, Config, "55");
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			string TextoValidacao65 = untRotinas.Units.untRotinas.ValidarCliente(ENotaFiscal.Certificado, Config, "65");
			if ((CompareStr(TextoValidacao, "") != 0) && (CompareStr(TextoValidacao65, "") != 0))
				{
					if (Config.ExibirMensagens)
					{
						MessageBox.Show(string.Concat("EMISSÃO NFE: ", TextoValidacao, "\r", "\r", "EMISSÃO NFCE: ", TextoValidacao65), "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					Halt();
				}
			ENotaFiscal.Free();
			Config.Free();
		}
		
		/// <summary>
		/// Works like a one-based substring that never throws. Index below 1 starts at the first
		/// character, the start is limited to the string length and a negative Count gives "". For
		/// example, Copy("abcdef", 3, 2) gives Inicio 2 and Quantidade min(4, 2) = 2, so "cd".
		/// Copy(null, 1, 5) gives "".
		/// </summary>
		private static string Copy(string S, int Index, int Count)
		{
			int Tamanho = (S != null) ? S.Length : 0;
			int Inicio;
			int Quantidade;
			if (Index < 1)
			{
				Inicio = 0;
			}else{
				Inicio = Math.Min(Index - 1, Tamanho);
			}
			if (Count < 0)
			{
				Quantidade = 0;
			}else{
				Quantidade = Math.Min(Tamanho - Inicio, Count);
			}
			if (Quantidade <= 0)
			{
				return "";
			}
			return S.Substring(Inicio, Quantidade);
		}
		
		/// <summary>
		/// An ordinal comparison in which null counts as "", so it returns 0 when both strings hold
		/// the same characters or are both null or empty.
		/// </summary>
		private static int CompareStr(string S1, string S2)
		{
			return string.CompareOrdinal(S1 ?? "", S2 ?? "");
		}
		
		/// <summary>
		/// Ends the process at once with exit code 0. Nothing after the call runs.
		/// </summary>
		private static void Halt()
		{
			Environment.Exit(0);
		}
		
		/// <summary>
		/// Forces the class constructor of the unit type to run first, so its static fields such as
		/// PastaContingencia are initialized before any instance uses them.
		/// </summary>
		static TfrmEnviaContingencia()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untEnviaContingencia.Units.untEnviaContingencia).TypeHandle);
		}
		
		/// <summary>
		/// Creates the form owned by AOwner through the base form constructor.
		/// </summary>
		public TfrmEnviaContingencia(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmEnviaContingencia(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}
		
	}
	
}
