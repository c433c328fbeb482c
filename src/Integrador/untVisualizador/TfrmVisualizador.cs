/*
 * Lets the user browse a folder for NFe XML files and shows the selected invoice's key, parties,
 * model, environment, protocol, items and totals. It can also query the invoice's status over the
 * web service and print its DANFE. All three actions share the static Dados (a TNfeProc) and
 * ArqImprimir held in untVisualizador.Units.untVisualizador. FormShow must run first because it
 * creates Dados. After that, flbNFesChange replaces or fills Dados from the selected file, and
 * sbConsultarClick and sbImprimirClick read it. When the selected file is a bare NFe,
 * flbNFesChange wraps it in a processed-NFe structure and writes it to procnfe.tmp, and
 * ArqImprimir points printing at that file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Quricol.Barcode;
using untClasseConfig;
using untClasseConsSitNFe;
using untClasseEnviNFe;
using untClasseProcEvento;
using untClasseProcNFe;
using untClasseRetConsReciNFe;
using untClasseRetConsSitNFe;
using untConnect;
using untConsts;
using untRotinas;
using untVisualizador.Units;

namespace untVisualizador
{
	/// <summary>
	/// Form whose event handlers drive loading, querying and printing. Its controls are filled from
	/// Dados and cleared again by LimpaCampos.
	/// </summary>
	[TUnitName("untVisualizador")]
	public class TfrmVisualizador : TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmVisualizador : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public static readonly MetaTfrmVisualizador Instance = new MetaTfrmVisualizador();
			public MetaTfrmVisualizador() : base(typeof(TfrmVisualizador).TypeHandle) { }
		}
		public TLabel Label13;
		
		public TLabel Label14;
		
		public TLabel Label16;
		
		public TLabel Label17;
		
		public TPanel pnlEsquerdaInteiro;
		
		public TPanel pnlDireitaInteiro;
		
		public TPanel pnlDireitaBaixo;
		
		public TLabel lblDados;
		
		public TPanel pnlDadosNota;
		
		public TLabel Label7;
		
		public TLabel Label8;
		
		public TLabel Label9;
		
		public TLabel Label10;
		
		public TLabel lblChave;
		
		public TLabel lblDestinatario;
		
		public TLabel lblDataEmissao;
		
		public TLabel lblNotaFiscal;
		
		public TPanel pnlTotalNota;
		
		public TLabel Label12;
		
		public TLabel lblValorII;
		
		public TLabel Label15;
		
		public TLabel lblValorIPI;
		
		public TLabel Label18;
		
		public TLabel lblValorPIS;
		
		public TLabel lblValorCOFINS;
		
		public TLabel Label20;
		
		public TPanel pnlValorTotal;
		
		public TLabel Label19;
		
		public TLabel lblValorTotal;
		
		public TPanel pnlItensNota;
		
		public TListView lvItens;
		
		/// <summary>
		/// Holds the print and query buttons; sbImprimir stays disabled until a file yields an NFe.
		/// </summary>
		public TPanel pnlBotoes;
		
		public TSpeedButton sbImprimir;
		
		/// <summary>
		/// Shared busy indicator: its caption is swapped between the printing and querying messages
		/// while the long call runs.
		/// </summary>
		public TPanel pnlProgresso;
		
		public TPanel pnlEsquerdoCima;
		
		public TLabel Label1;
		
		public TPanel pnlDANFE;
		
		/// <summary>
		/// Lists files in dlbNFes's folder filtered by the mask set in FormShow; selecting one
		/// fires flbNFesChange.
		/// </summary>
		public TFileListBox flbNFes;
		
		public TDirectoryListBox dlbNFes;
		
		public TDriveComboBox dcbNFes;
		
		public TFilterComboBox fcbNFes;
		
		/// <summary>
		/// Shown with mmMensagem only when the selected file cannot be read as XML or as an NFe.
		/// </summary>
		public TPanel pnlArquivo;
		
		public TLabel Label2;
		
		public TLabel lblEmitente;
		
		public TLabel Label4;
		
		public TLabel Label5;
		
		public TLabel Label6;
		
		/// <summary>
		/// Shows either the protocol number and receipt time or a red prompt to run the query.
		/// </summary>
		public TLabel lblAutorizacao;
		
		public TLabel lblCancelamento;
		
		public TLabel Label22;
		
		public TSpeedButton sbConsultar;
		
		public TMemo mmMensagem;
		
		public TLabel lblAmbiente;
		
		public TLabel Label11;
		
		public TLabel Label3;
		
		public TLabel Label21;
		
		public TLabel Label23;
		
		public TLabel lblModelo;
		
		public TPanel Panel1;
		
		public TLabel lblTitulo;
		
		public TPanel pnlSair;
		
		public TLabel lblSair;
		
		public TImage Image2;
		
		/// <summary>
		/// Frees the shared Dados before closing. FormShow creates a new one when the form is shown
		/// again.
		/// </summary>
		public void sbSairClick(Object Sender)
		{
			untVisualizador.Units.untVisualizador.Dados.Free();
			Close();
		}

		public void sbImprimirClick(Object Sender)
		{
			// The panel is made visible and refreshed before the blocking print call so the
			// message actually paints.
			pnlDANFE.Caption = "Imprimindo DANFE... Aguarde...";
			pnlDANFE.Visible = true;
			pnlDANFE.Refresh();
			TStringList list1;
			TConfig cfg = new TConfig();
			cfg = (TConfig) cfg.GerarObjeto();
			list1 = new TStringList();
			// ArqImprimir is non-empty only when the selected file was a bare NFe, in which case
			// the wrapped copy in procnfe.tmp is printed. Otherwise the selected file itself is
			// sent.
			if (string.IsNullOrEmpty(untVisualizador.Units.untVisualizador.ArqImprimir))
			{
				list1.Add(flbNFes.FileName + "| |");
			}
			else
			{
				list1.Add(untVisualizador.Units.untVisualizador.ArqImprimir + "| |");
			}
			untRotinas.Units.untRotinas.ImprimeDanfe(list1, "1", "", "", "P", true);
			// The panel is hidden only after ImprimeDanfe returns.
			pnlDANFE.Visible = false;
		}

		public void FormShow(Object Sender)
		{
			// Dados must exist before flbNFesChange or sbConsultarClick run, since both
			// dereference it.
			untVisualizador.Units.untVisualizador.Dados = new TNfeProc();
			TConfig cfg = new TConfig();
			cfg = (TConfig) cfg.GerarObjeto();
			LimpaCampos();
			// Only files whose names end in -procNfe.xml are listed; the starting folder comes
			// from the configured PastaXMLRemessa.
			flbNFes.Mask = "*-procNfe.xml";
			dlbNFes.Directory = System.Convert.ToString(cfg.PastaXMLRemessa);
			cfg.Free();
		}

		public void flbNFesChange(Object Sender)
		{
			// Each selection first resets the error panel, the caption and the previous NFe, so
			// stale data from the last file cannot be shown.
			pnlArquivo.Visible = false;
			pnlArquivo.Refresh();
			lblDados.Caption = "Dados da Nota";
			// Removes the temporary procnfe.tmp written for a previously selected bare NFe.
			if (!string.IsNullOrEmpty(untVisualizador.Units.untVisualizador.ArqImprimir))
			{
				SysUtils.DeleteFile(untVisualizador.Units.untVisualizador.ArqImprimir);
			}
			// Clearing NFe and protNFe makes the NFe test further down reflect only what this file
			// produced.
			if (untVisualizador.Units.untVisualizador.Dados != null)
			{
				untVisualizador.Units.untVisualizador.Dados.NFe = null;
				untVisualizador.Units.untVisualizador.Dados.protNFe = null;
			}
			// With no file selected, nothing beyond the reset above happens.
			if (!string.IsNullOrEmpty(flbNFes.FileName))
			{
				int i;
				TListItem item1;
				XmlDocument doc1;
				TConfig cfg = new TConfig();
				cfg = (TConfig) cfg.GerarObjeto();
				doc1 = new XmlDocument();
				try
				{
					// Load throws on text that is not well-formed XML, which lands in the outer
					// catch with the "não é um XML válido" message.
					doc1.Load(flbNFes.FileName);
					try
					{
						// First attempt: read the document as a processed NFe. Success replaces
						// Dados and empties ArqImprimir, so the selected file is printed as is.
						untVisualizador.Units.untVisualizador.Dados = (TNfeProc) untVisualizador.Units.untVisualizador.Dados.GerarObjeto(doc1);
						untVisualizador.Units.untVisualizador.ArqImprimir = "";
						lblDados.Caption = "Dados da Nota - Arquivo de NFe Processada";
					}
					catch (Exception)
					{
						try
						{
							// Fallback: read the document as a bare NFe. Empty protNFe and infProt
							// objects are attached so the code below can read infProt.nProt. The
							// wrapped result is written to procnfe.tmp in the current folder, and
							// ArqImprimir points printing there.
							TNFe xmlNFe = new TNFe();
							xmlNFe = (TNFe) xmlNFe.GerarObjeto(doc1);
							untVisualizador.Units.untVisualizador.Dados.NFe = xmlNFe;
							untVisualizador.Units.untVisualizador.Dados.protNFe = new TProtNFe();
							untVisualizador.Units.untVisualizador.Dados.protNFe.infProt = new TProtNFeInfProt();
							untVisualizador.Units.untVisualizador.ArqImprimir = dlbNFes.Directory + "\\procnfe.tmp";
							untVisualizador.Units.untVisualizador.Dados.GeraXML(untVisualizador.Units.untVisualizador.ArqImprimir);
							lblDados.Caption = "Dados da Nota - Arquivo de NFe";
						}
						catch (Exception)
						{
							// Both interpretations failed, so the fields are blanked and the
							// message panel explains why.
							LimpaCampos();
							mmMensagem.Clear();
							mmMensagem.Lines.Add("Arquivo");
							mmMensagem.Lines.Add(flbNFes.FileName);
							mmMensagem.Lines.Add("não é de NFe ou de NFe Processada.");
							pnlArquivo.Visible = true;
							pnlArquivo.Refresh();
						}
					}
				}
				catch (Exception)
				{
					LimpaCampos();
					mmMensagem.Clear();
					mmMensagem.Lines.Add("Arquivo");
					mmMensagem.Lines.Add(flbNFes.FileName);
					mmMensagem.Lines.Add("não é um XML válido");
					pnlArquivo.Visible = true;
					pnlArquivo.Refresh();
				}
				// The display is filled only when one of the parses left an NFe in Dados.
				if (untVisualizador.Units.untVisualizador.Dados.NFe != null)
				{
					sbImprimir.Enabled = true;
					// Copy is 1-based, so this takes the 44 characters after the "NFe" prefix of
					// Id.
					lblChave.Caption = Elrevia.Delphi.Units.System.Copy(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.Id, 4, 44);
					if (untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.ItemElementName == 0)
					{
						// Delphi Copy is 1-based. For example, the 14 characters of "12345678000195"
						// display as "12.345.678/0001-95".
						lblEmitente.Caption = Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 1, 2) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 3, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 6, 3) + "/" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 9, 4) + "-" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 13, 2);
					}
					else
					{
						// The 11 characters are formatted as 3.3.3/2. For example, "12345678901"
						// displays as "123.456.789/01".
						lblEmitente.Caption = Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 1, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 4, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 7, 3) + "/" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.Item), 10, 2);
					}
					lblEmitente.Caption = lblEmitente.Caption + " - " + untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.emit.xNome;
					// A missing dest element is shown as an unidentified consumer instead of a
					// document number. A present one uses the same two layouts as the emitter.
					if (untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest != null)
					{
						if (untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.ItemElementName == 0)
						{
							lblDestinatario.Caption = Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 1, 2) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 3, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 6, 3) + "/" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 9, 4) + "-" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 13, 2);
							lblDestinatario.Caption = lblDestinatario.Caption + " - " + untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.xNome;
						}
						else
						{
							lblDestinatario.Caption = Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 1, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 4, 3) + "." + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 7, 3) + "/" + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.Item), 10, 2);
							lblDestinatario.Caption = lblDestinatario.Caption + " - " + untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.dest.xNome;
						}
					}
					else
					{
						lblDestinatario.Caption = "CONSUMIDOR NÃO INFORMADO";
					}
					// Any modelo other than "55" is labelled as 65.
					if (string.Equals(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.modelo, "55"))
					{
						lblModelo.Caption = "55 - NFe";
					}
					else
					{
						lblModelo.Caption = "65 - NFCe";
					}
					// Any tpAmb other than "1" is labelled as 2.
					if (string.Equals(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.tpAmb, "1"))
					{
						lblAmbiente.Caption = "1-Produção";
					}
					else
					{
						lblAmbiente.Caption = "2-Homologação";
					}
					// Keeps the 10 characters of the date at the start of dhEmi.
					lblDataEmissao.Caption = Elrevia.Delphi.Units.System.Copy(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.dhEmi, 1, 10);
					lblNotaFiscal.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.nNF;
					// A bare NFe carries the freshly created infProt, so an empty nProt leads to
					// the red prompt to consult.
					if (string.IsNullOrEmpty(untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.nProt))
					{
						lblAutorizacao.Caption = "Consulte a NFe para verificar o status de autorização";
						lblAutorizacao.Font.Color = TColor.clRed;
					}
					else
					{
						// The date is the first 10 characters of dhRecbto as a string, and the
						// time comes from TimeToStr on the same value.
						lblAutorizacao.Caption = untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.nProt + " em " + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.dhRecbto), 1, 10) + " as " + SysUtils.TimeToStr((TDateTime) untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.dhRecbto);
						lblAutorizacao.Font.Color = TColor.clYellow;
					}
					// Cancellation status is never read from the file; only sbConsultarClick fills
					// it.
					lblCancelamento.Caption = "Consulte a NFe para verificar o status de cancelamento";
					lblCancelamento.Font.Color = TColor.clRed;
					lvItens.Clear();
					// A null det gives an upper bound of 0 - 1 = -1, so no rows are added. With 3
					// items, i runs 0 to 2.
					for (i = 0; i <= (untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det != null ? untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det.Length : 0) - 1; i++)
					{
						item1 = lvItens.Items.Add();
						item1.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.cProd;
						item1.SubItems.Add(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.xProd);
						item1.SubItems.Add(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.qCom);
						item1.SubItems.Add(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.uCom);
						item1.SubItems.Add(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.vUnCom);
						item1.SubItems.Add(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.det[i].prod.vProd);
					}
					// Totals are copied as the raw strings from ICMSTot, without reformatting.
					lblValorII.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.total.ICMSTot.vII;
					lblValorIPI.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.total.ICMSTot.vIPI;
					lblValorPIS.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.total.ICMSTot.vPIS;
					lblValorCOFINS.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.total.ICMSTot.vCOFINS;
					lblValorTotal.Caption = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.total.ICMSTot.vNF;
				}
				// doc1 and cfg are released on every path once a file name was present, including
				// both error paths.
				Elrevia.Delphi.TObjectHelper.Free(doc1);
				cfg.Free();
			}
		}

		public void sbConsultarClick(Object Sender)
		{
			// Without a loaded NFe there is nothing to query, so the handler returns before
			// showing the busy panel.
			if (untVisualizador.Units.untVisualizador.Dados == null || untVisualizador.Units.untVisualizador.Dados.NFe == null)
			{
				return;
			}
			pnlDANFE.Caption = "Consultando NFe... Aguarde...";
			pnlDANFE.Visible = true;
			pnlDANFE.Refresh();
			TRetConsSitNFe retConsSitNFe;
			TConsSitNFe consSitNFe;
			int i;
			XmlDocument doc;
			XmlDocument doc1;
			// The web-service object is built from the invoice's cUF, tpAmb and tpEmis and
			// released at the end.
			TURLWebServices ws = new TURLWebServices(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.cUF, untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.tpAmb, untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.tpEmis);
			// ModeloNota is global state. The Connect call below and the NFe/NFCe wording both
			// read it.
			untClasseConfig.Units.untClasseConfig.ModeloNota = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.modelo;
			consSitNFe = new TConsSitNFe();
			retConsSitNFe = new TRetConsSitNFe();
			// versao is cut from XMLSchema as 4 characters starting at position Length - 7
			// (1-based).
			consSitNFe.versao = Elrevia.Delphi.Units.System.Copy(consSitNFe.XMLSchema, (System.Convert.ToString(consSitNFe.XMLSchema) == null ? 0 : System.Convert.ToString(consSitNFe.XMLSchema).Length) - 7, 4);
			consSitNFe.tpAmb = untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.ide.tpAmb;
			consSitNFe.xServ = "CONSULTAR";
			// chNFe uses the same 44-character slice of Id as lblChave.
			consSitNFe.chNFe = Elrevia.Delphi.Units.System.Copy(untVisualizador.Units.untVisualizador.Dados.NFe.infNFe.Id, 4, 44);
			doc = new XmlDocument();
			// The request is written to consulta.xml in the current folder. Connect sends that
			// file and stores the answer in retconsulta.xml, and both files are deleted at the
			// end.
			doc = consSitNFe.GeraXML(dlbNFes.Directory + "\\consulta.xml");
			doc1 = null;
			try
			{
				// doc1 stays null if Connect throws.
				doc1 = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", dlbNFes.Directory + "\\consulta.xml", dlbNFes.Directory + "\\retconsulta.xml");
			}
			catch (Exception error)
			{
				MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r" + "\r" + error.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
			}
			retConsSitNFe = (TRetConsSitNFe) retConsSitNFe.GerarObjeto(doc1);
			// A protocol already loaded from the file is kept. The one in the response is used
			// only when Dados has none or has one without a protocol number; a response without
			// one leaves the empty protocol of a bare NFe in place for printing.
			if ((untVisualizador.Units.untVisualizador.Dados.protNFe == null || untVisualizador.Units.untVisualizador.Dados.protNFe.infProt == null || string.IsNullOrEmpty(untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.nProt)) && retConsSitNFe.protNFe != null)
			{
				untVisualizador.Units.untVisualizador.Dados.protNFe = retConsSitNFe.protNFe;
			}
			// Dados, possibly with the protocol just taken from the response, is written to
			// procnfe.tmp.
			untVisualizador.Units.untVisualizador.Dados.GeraXML(dlbNFes.Directory + "\\procnfe.tmp");
			string text1;
			// Modelo "65" selects the NFCe wording; any other value uses NFe.
			if (string.Equals(untClasseConfig.Units.untClasseConfig.ModeloNota, "65"))
			{
				text1 = "NFCe";
			}
			else
			{
				text1 = "NFe";
			}
			// Without a protocol number, the status code and reason from the response are shown
			// instead. Only cStat "217" is reported as "não existe". Every other code is reported
			// as "rejeitada".
			if (untVisualizador.Units.untVisualizador.Dados.protNFe != null && untVisualizador.Units.untVisualizador.Dados.protNFe.infProt != null && !string.IsNullOrEmpty(untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.nProt))
			{
				// Authorized branch: the cancellation label starts as "válida". It is overwritten
				// by retCancNFe when present, and then by each event of type "110111". The loop
				// has no break, so the last matching event wins.
				lblAutorizacao.Caption = untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.nProt + " em " + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.dhRecbto), 1, 10) + " as " + SysUtils.TimeToStr((TDateTime) untVisualizador.Units.untVisualizador.Dados.protNFe.infProt.dhRecbto);
				lblAutorizacao.Font.Color = TColor.clYellow;
				lblCancelamento.Caption = text1 + " válida";
				lblCancelamento.Font.Color = TColor.clYellow;
				if (retConsSitNFe.retCancNFe != null)
				{
					lblCancelamento.Caption = retConsSitNFe.retCancNFe.infCanc.nProt + " em " + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(retConsSitNFe.retCancNFe.infCanc.dhRecbto), 1, 10) + " as " + SysUtils.TimeToStr((TDateTime) retConsSitNFe.retCancNFe.infCanc.dhRecbto);
				}
				if (retConsSitNFe.procEventoNFe != null)
				{
					for (i = 0; i <= retConsSitNFe.procEventoNFe.Length - 1; i++)
					{
						if (string.Equals(retConsSitNFe.procEventoNFe[i].evento.infEvento.tpEvento, "110111"))
						{
							// Date is the 10 characters from position 1 and time is the 8
							// characters from position 12 of the dhRegEvento string.
							lblCancelamento.Caption = retConsSitNFe.procEventoNFe[i].retEvento.infEvento.nProt + " em " + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(retConsSitNFe.procEventoNFe[i].retEvento.infEvento.dhRegEvento.ToString()), 1, 10) + " as " + Elrevia.Delphi.Units.System.Copy(System.Convert.ToString(retConsSitNFe.procEventoNFe[i].retEvento.infEvento.dhRegEvento.ToString()), 12, 8);
						}
					}
				}
			}
			else
			{
				lblAutorizacao.Caption = retConsSitNFe.cStat + "-" + retConsSitNFe.xMotivo;
				if (string.Equals(retConsSitNFe.cStat, "217"))
				{
					lblCancelamento.Caption = text1 + " não existe";
				}
				else
				{
					lblCancelamento.Caption = text1 + " rejeitada";
				}
			}
			// Only the request and response files are deleted here; procnfe.tmp is left in place.
			SysUtils.DeleteFile(dlbNFes.Directory + "\\consulta.xml");
			SysUtils.DeleteFile(dlbNFes.Directory + "\\retconsulta.xml");
			ws.Free();
			retConsSitNFe.Free();
			Elrevia.Delphi.TObjectHelper.Free(doc1);
			Elrevia.Delphi.TObjectHelper.Free(doc);
			consSitNFe.Free();
			pnlDANFE.Visible = false;
		}

		/// <summary>
		/// Closes the form without freeing Dados, unlike sbSairClick.
		/// </summary>
		public void pnlSairClick(Object Sender)
		{
			Close();
		}

		/// <summary>
		/// MarcaBotao receives the hovered exit panel as Sender.
		/// </summary>
		public void pnlSairMouseEnter(Object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		/// <summary>
		/// Entering the form's own area sets lblSair's font back to white.
		/// </summary>
		public void FormMouseEnter(Object Sender)
		{
			lblSair.Font.Color = TColor.clWhite;
		}

		/// <summary>
		/// Blanks every data label and the item list and disables printing. mmMensagem and
		/// pnlArquivo are left to the caller.
		/// </summary>
		internal void LimpaCampos()
		{
			sbImprimir.Enabled = false;
			lblChave.Caption = "";
			lblAmbiente.Caption = "";
			lblEmitente.Caption = "";
			lblDestinatario.Caption = "";
			lblDataEmissao.Caption = "";
			lblNotaFiscal.Caption = "";
			lblAutorizacao.Caption = "";
			lblCancelamento.Caption = "";
			lvItens.Clear();
			lblValorII.Caption = "";
			lblValorIPI.Caption = "";
			lblValorPIS.Caption = "";
			lblValorCOFINS.Caption = "";
			lblValorTotal.Caption = "";
			lblModelo.Caption = "";
		}

		/// <summary>
		/// Runs the class constructor of untVisualizador.Units.untVisualizador, so its static state
		/// is initialized before any form code touches Dados or ArqImprimir.
		/// </summary>
		static TfrmVisualizador()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untVisualizador.Units.untVisualizador).TypeHandle);
		}

		/// <summary>
		/// Standard owned-form constructor; all setup happens later in FormShow.
		/// </summary>
		public TfrmVisualizador(System.ComponentModel.Component AOwner) : base(AOwner)
		{}

		/// <summary>
		/// CreateNew variant, passing Dummy and CreateMode straight to the base form.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TfrmVisualizador(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)]TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{}
	}
}
