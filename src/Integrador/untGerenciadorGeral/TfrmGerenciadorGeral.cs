/*
 * Lets a user browse folders of NF-e XML files, pick one and see its key, parties, environment,
 * items and totals, then asks the SEFAZ service for the note's current status and shows
 * authorization, denial, cancellation and the latest correction letter. The parsed note and the
 * consultation reply live in shared fields of the untGerenciadorGeral unit. FormShow creates them,
 * each file selection replaces them and FormClose frees them. Every command handler reads them, so
 * a file must be selected and consulted before cancel, print, e-mail or correction can act on it.
 * Cancellation and correction write a pipe-separated text file into the outgoing TXT folder, run
 * the event reception form, then read two reply lines from the return folder. Printing and e-mail
 * build pipe-separated lists of file paths under the dated remittance folder tree and pass them to
 * helper routines.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using untClasseConfig;
using untClasseConfig.Units;
using untClasseConsSitNFe;
using untClasseEnviNFe;
using untClasseProcEvento;
using untClasseRetConsSitNFe;
using untConnect.Units;
using untGerenciadorGeral.Units;
using untRecepcaoEvento;
using untRecepcaoEvento.Units;
using untRotinas;
using untRotinas.Units;

namespace untGerenciadorGeral {
	/// <summary>
	/// Apart from its controls, the form keeps its state in the unit-level fields NFe,
	/// RetornoConsulta, NFeDenegada, NFeCancelada, UltimaSequenciaCCe and UltimaCorrecaoCCe. These
	/// are reached through the unit type, so they are shared rather than held per instance.
	/// </summary>
	[TUnitName("untGerenciadorGeral")]
	public class TfrmGerenciadorGeral : TForm {
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmGerenciadorGeral : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public static readonly MetaTfrmGerenciadorGeral Instance = new MetaTfrmGerenciadorGeral();
			public MetaTfrmGerenciadorGeral() : base(typeof(TfrmGerenciadorGeral).TypeHandle) { }
		}
		public TPanel Panel1;
		public TLabel lblTitulo;
		public TPanel pnlSair;
		public TLabel lblSair;
		public TImage Image2;
		public TPanel Panel2;
		public TPanel pnlSelecao;
		/// <summary>
		/// The drive, folder and file lists work together as one browser. FormShow sets the file
		/// mask and the start folder, and a change in flbNFes loads the chosen note.
		/// </summary>
		public TDriveComboBox dcbNFes;
		public TDirectoryListBox dlbNFes;
		public TFileListBox flbNFes;
		public TPanel Panel3;
		public TLabel Label2;
		public TPanel Panel4;
		public TPanel Panel5;
		public TPanel Panel6;
		public TPanel Panel7;
		public TPanel Panel8;
		public TPanel pnlDadosNota;
		public TLabel Label7;
		public TLabel Label8;
		public TLabel Label9;
		public TLabel Label10;
		public TLabel lblChave;
		public TLabel lblDestinatario;
		public TLabel lblDataEmissao;
		public TLabel lblNotaFiscal;
		public TLabel Label3;
		public TLabel lblEmitente;
		public TLabel Label6;
		public TLabel lblAutorizacao;
		public TLabel lblCancelamento;
		public TLabel Label22;
		public TLabel lblAmbiente;
		public TLabel Label11;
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
		public TPanel Panel9;
		/// <summary>
		/// Holds one row per det entry. The product code is the caption, followed by description,
		/// quantity, unit, unit value and total as sub-items, in that order.
		/// </summary>
		public TListView lvItens;
		public TLabel Label4;
		/// <summary>
		/// This is the status area. Most handlers clear it and call Refresh so the text is painted
		/// before the slower work that follows.
		/// </summary>
		public TListBox lbMensagem;
		/// <summary>
		/// Hidden panel for the cancellation reason. ComandoCancelar shows it; CancelaNFe and
		/// Image4Click hide it again.
		/// </summary>
		public TPanel pnlJustificativa;
		public TLabel Label5;
		public TImage imgConfirmaCancelamento;
		public TEdit edtJustificativa;
		public TImage Image4;
		public TPanel pnlComando;
		public TLabel lblComando;
		public TImage imgComando;
		public TImage imgCancelar;
		public TImage imgImprimirDANFE;
		public TImage imgEnviarEmail;
		/// <summary>
		/// Hidden address panel. ComandoEnviarEmail shows it, and both its confirm and cancel
		/// images empty edtEmail and hide it.
		/// </summary>
		public TPanel pnlEmail;
		public TLabel Label1;
		public TImage imgConfirmaEmail;
		public TImage imgCancelaEmail;
		public TEdit edtEmail;
		public TLabel Label13;
		public TImage imgEnviarCCe;
		/// <summary>
		/// Hidden correction-letter panel. ComandoEnviarCCe opens it prefilled with the last
		/// accepted correction text.
		/// </summary>
		public TPanel pnlCCe;
		public TLabel Label14;
		public TImage imgConfirmaCCe;
		public TImage imgCancelaCCe;
		public TMemo mmCorrecao;
		public TLabel Label16;
		/// <summary>
		/// Shows "sequence - text" for the latest correction letter, as found by ConsultaNFe or
		/// accepted by imgConfirmaCCeClick.
		/// </summary>
		public TLabel lblUltimaCorrecao;
		public TLabel Label17;
		public TLabel lblVersaoLayout;

		/// <summary>
		/// The label, image and panel of the exit button each pass themselves to MarcaBotao on
		/// hover. Moving onto the form or Panel3 sets lblSair back to white.
		/// </summary>
		public void lblSairMouseEnter(Object Sender) {
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		public void Image2MouseEnter(Object Sender) {
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		public void pnlSairMouseEnter(Object Sender) {
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		/// <summary>
		/// Closing the form fires FormClose, which frees the shared note objects.
		/// </summary>
		public void pnlSairClick(Object Sender) {
			base.Close();
		}

		/// <summary>
		/// Starts from a clean screen and creates fresh shared NFe and RetornoConsulta objects for
		/// the later handlers.
		/// </summary>
		public void FormShow(Object Sender) {
			{
				bool Done;
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				// GerarObjeto returns the loaded configuration object, which replaces the empty
				// one. The same two-step pattern is used wherever this form needs a TConfig.
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				LimpaCampos();
				lbMensagem.Clear();
				lbMensagem.Refresh();
				// Only names ending in -nfe.xml are listed. ConsultaNFe later takes the first 44
				// characters of the selected name.
				flbNFes.Mask = "*-nfe.xml";
				TDateTime Data = SysUtils.Now();
				Done = false;
				// Setting Directory raises when the folder does not exist, so the loop steps back
				// one day at a time until a year\month\day folder under PastaXMLRemessa is
				// accepted or no year folder at or before that date remains.
				while (!Done) {
					try {
						// The path is PastaXMLRemessa\year\month\day, zero padded by FormatFloat
						// to four, two and two digits.
						dlbNFes.Directory = Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("0000", Data.Year()) + "\\" + SysUtils.FormatFloat("00", Data.Month()) + "\\" + SysUtils.FormatFloat("00", Data.Day());
						Done = true;
					}
					catch (Exception) {
						// Subtracting 1 from a TDateTime moves back one day, and the year check
						// uses the new date. If PastaXMLRemessa itself is missing, ExistePastaAno
						// returns false and the loop ends at once, leaving dlbNFes.Directory
						// unchanged.
						Data -= 1;
						Done = !ExistePastaAno(Config.PastaXMLRemessa, (int)Data.Year());
					}
				}
				Config.Free();
				// These shared objects also act as factories. flbNFesChange and ConsultaNFe call
				// GerarObjeto on them and store the result back in the same field.
				untGerenciadorGeral.Units.untGerenciadorGeral.NFe = new untClasseEnviNFe.TNFe();
				untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta = new untClasseRetConsSitNFe.TRetConsSitNFe();
			}
		}

		public void FormMouseEnter(Object Sender) {
			lblSair.Font.Color = TColor.clWhite;
		}

		/// <summary>
		/// Runs whenever the file list selection changes; an empty FileName does nothing.
		/// </summary>
		public void flbNFesChange(Object Sender) {
			if (!string.IsNullOrEmpty(flbNFes.FileName)) {
				lbMensagem.Clear();
				lbMensagem.Refresh();
				int i;
				TListItem li;
				int ii;
				XmlDocument XML;
				bool Valido;
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				XML = new XmlDocument();
				try {
					// Any load or parse failure lands in the catch. It clears the fields and
					// prints the file name between the two message lines.
					XML.Load(flbNFes.FileName);
					// GerarObjeto on the current shared NFe builds the object for this XML, and
					// its result replaces the shared reference.
					untGerenciadorGeral.Units.untGerenciadorGeral.NFe = ((untClasseEnviNFe.TNFe)(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.GerarObjeto(XML)));
					Valido = true;
				}
				catch (Exception) {
					LimpaCampos();
					lbMensagem.Clear();
					lbMensagem.Items.Add("Arquivo");
					lbMensagem.Items.Add(flbNFes.FileName);
					lbMensagem.Items.Add("não é um XML válido");
					lbMensagem.Refresh();
					Valido = false;
				}
				// Valido covers the exception path, and the null check guards against a null
				// result from GerarObjeto.
				if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe != null && Valido) {
					// The key is the 44 characters that follow the first three characters of Id.
					// ConsultaNFe derives chNFe the same way.
					lblChave.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.Id.Substring(3, 44);
					// ItemElementName 0 uses the 14-character layout, so 12345678000195 becomes
					// 12.345.678/0001-95. Any other value uses the 11-character layout, so
					// 12345678901 becomes 123.456.789-01. The same rule is applied to dest below.
					if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.ItemElementName == 0) {
						lblEmitente.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(0, 2) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(2, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(5, 3) + "/" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(8, 4) + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(12, 2);
					}
					else {
						lblEmitente.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(0, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(3, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(6, 3) + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.Item.Substring(9, 2);
					}
					lblEmitente.Caption = lblEmitente.Caption + " - " + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.emit.xNome;
					lblDestinatario.Caption = "";
					if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest != null) {
						if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.ItemElementName == 0) {
							lblDestinatario.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(0, 2) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(2, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(5, 3) + "/" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(8, 4) + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(12, 2);
						}
						else {
							lblDestinatario.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(0, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(3, 3) + "." + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(6, 3) + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.Item.Substring(9, 2);
						}
					}
					// When dest is absent, the document part stays empty, so the caption starts
					// with the separator: " - NOME DO DESTINATÁRIO NÃO INFORMADO".
					if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest != null) {
						lblDestinatario.Caption = lblDestinatario.Caption + " - " + untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.dest.xNome;
					}
					else {
						lblDestinatario.Caption = lblDestinatario.Caption + " - NOME DO DESTINATÁRIO NÃO INFORMADO";
					}
					// Any tpAmb other than "1" is shown as 2-Homologação.
					if (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.tpAmb == "1") {
						lblAmbiente.Caption = "1-Produção";
					}
					else {
						lblAmbiente.Caption = "2-Homologação";
					}
					// Only the first ten characters of dhEmi are shown. Printing and e-mail parse
					// the same ten characters with DataAnoMesDia to find the emission folder.
					lblDataEmissao.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.dhEmi.Substring(0, 10);
					lblNotaFiscal.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.nNF;
					lblVersaoLayout.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.versao;
					lvItens.Clear();
					// ii is the last index, so a null or empty det gives -1 and the loop adds no
					// rows.
					ii = (untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det == null ? 0 : untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det.Length) - 1;
					for (i = 0; i <= ii; i++) {
						li = lvItens.Items.Add();
						li.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.cProd;
						li.SubItems.Add(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.xProd);
						li.SubItems.Add(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.qCom);
						li.SubItems.Add(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.uCom);
						li.SubItems.Add(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.vUnCom);
						li.SubItems.Add(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.det[i].prod.vProd);
					}
					// Totals are copied as the strings stored in the note, without reformatting.
					lblValorII.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.total.ICMSTot.vII;
					lblValorIPI.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.total.ICMSTot.vIPI;
					lblValorPIS.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.total.ICMSTot.vPIS;
					lblValorCOFINS.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.total.ICMSTot.vCOFINS;
					lblValorTotal.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.total.ICMSTot.vNF;
					lbMensagem.Clear();
					lbMensagem.Items.Add("Consultando NFe... Aguarde");
					lbMensagem.Refresh();
					// ConsultaNFe runs after the fields above because it reads the shared NFe, the
					// selected file name and the browsed folder. It then fills the authorization,
					// cancellation and correction labels.
					ConsultaNFe();
					TObjectHelper.Free(XML);
					Config.Free();
					lbMensagem.Clear();
					lbMensagem.Refresh();
				}
			}
		}

		/// <summary>
		/// Frees the two shared objects that FormShow created; the next FormShow creates them
		/// again.
		/// </summary>
		public void FormClose(Object Sender, ref TCloseAction Action) {
			untGerenciadorGeral.Units.untGerenciadorGeral.NFe.Free();
			untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.Free();
		}

		/// <summary>
		/// The justification needs at least 15 characters, and a null text counts as 0. With 14
		/// characters, for example, only the message appears and the panel stays open.
		/// </summary>
		public void imgConfirmaCancelamentoClick(Object Sender) {
			{
				string Justificativa = edtJustificativa.Text;
				if ((Justificativa == null ? 0 : Justificativa.Length) < 15) {
					lbMensagem.Clear();
					lbMensagem.Items.Add("Justificativa de cancelamento deve ter no mínimo 15 dígitos.");
					lbMensagem.Refresh();
				}
				else {
					CancelaNFe();
					pnlJustificativa.Visible = false;
				}
			}
		}

		/// <summary>
		/// Abandons the cancellation: it empties the reason and hides the panel without sending
		/// anything.
		/// </summary>
		public void Image4Click(Object Sender) {
			edtJustificativa.Text = "";
			pnlJustificativa.Visible = false;
		}

		/// <summary>
		/// The checks run in order: an authorization protocol must exist, the note must be neither
		/// denied nor already cancelled, and the user must confirm. Only then is the justification
		/// panel opened; the request itself waits for imgConfirmaCancelamentoClick.
		/// </summary>
		public void ComandoCancelar(Object Sender) {
			if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe != null) {
				if (untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada) {
					lbMensagem.Clear();
					lbMensagem.Items.Add("NFe Denegada. Confira os dados acima.");
					lbMensagem.Refresh();
				}
				else if (untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada) {
					lbMensagem.Clear();
					lbMensagem.Items.Add("NFe já cancelada anteriormente. Confira os dados acima.");
					lbMensagem.Refresh();
				}
				else if (Dialogs.MessageDlg("Confirma o cancelamento da NFe " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe + "?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Elrevia.Vcl.Units.Controls.mrYes) {
					pnlJustificativa.Visible = true;
					edtJustificativa.SetFocus();
				}
				else {
					lbMensagem.Clear();
					lbMensagem.Items.Add("Operação cancelada pelo usuário");
					lbMensagem.Refresh();
				}
			}
			else {
				lbMensagem.Clear();
				lbMensagem.Items.Add("NFe não autorizada pela SEFAZ. Não pode ser cancelada!");
				lbMensagem.Refresh();
			}
		}

		/// <summary>
		/// Printing is allowed only for reply statuses 100, 101, 110 and 150; any other status just
		/// shows a message.
		/// </summary>
		public void ComandoImprimirDANFE(Object Sender) {
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
			if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "100" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "101" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "110" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "150") {
				lbMensagem.Clear();
				lbMensagem.Items.Add("Imprimindo DANFE... Aguarde");
				lbMensagem.Refresh();
				// S gets one line made of the note XML path, the receipt date-time, the protocol
				// number and a blank field, each followed by a pipe.
				TStringList S = new TStringList();
				S.Clear();
				// The folder comes from the emission date, not from the folder being browsed.
				// A year-month-day date is read by its parts; any other form uses the locale.
				TDateTime DataEmissao = DataAnoMesDia(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.dhEmi.Substring(0, 10));
				S.Add(Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("0000", DataEmissao.Year()) + "\\" + SysUtils.FormatFloat("00", DataEmissao.Month()) + "\\" + SysUtils.FormatFloat("00", DataEmissao.Day()) + "\\" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe + "-nfe.xml|" + SysUtils.DateTimeToStr(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.dhRecbto) + "|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.nProt + "| |");
				untRotinas.Units.untRotinas.ImprimeDanfe(S, "1", "", "", "N", true);
				S.Free();
				lbMensagem.Clear();
				lbMensagem.Refresh();
			}
			else {
				lbMensagem.Clear();
				lbMensagem.Items.Add("NFe não autorizada. Não pode ser impressa.");
				lbMensagem.Refresh();
			}
			// Config is freed after both branches because it is created before the status check.
			Config.Free();
		}

		/// <summary>
		/// Only opens the address panel; the sending happens in imgConfirmaEmailClick.
		/// </summary>
		public void ComandoEnviarEmail(Object Sender) {
			pnlEmail.Visible = true;
			edtEmail.SetFocus();
		}

		/// <summary>
		/// Accepts reply statuses 100, 101 and 110, then rejects denied or already cancelled notes.
		/// The memo is refilled with UltimaCorrecaoCCe, so the user edits the previous correction
		/// instead of starting blank.
		/// </summary>
		public void ComandoEnviarCCe(Object Sender) {
			{
				if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "100" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "101" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "110") {
					if (untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada) {
						lbMensagem.Clear();
						lbMensagem.Items.Add("NFe denegada. Não pode ser corrigida.");
						lbMensagem.Refresh();
					}
					else if (untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada) {
						lbMensagem.Clear();
						lbMensagem.Items.Add("NFe já cancelada anteriormente. Não pode ser corrigida.");
						lbMensagem.Refresh();
					}
					else {
						pnlCCe.Visible = true;
						mmCorrecao.Clear();
						mmCorrecao.Lines.Add(untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe);
						mmCorrecao.SetFocus();
					}
				}
				else {
					lbMensagem.Clear();
					lbMensagem.Items.Add("NFe não autorizada. Não pode ser corrigida.");
					lbMensagem.Refresh();
				}
			}
		}

		public void Panel3MouseEnter(Object Sender) {
			lblSair.Font.Color = TColor.clWhite;
		}

		/// <summary>
		/// Hovering over the command area panels sets lblComando back to white.
		/// </summary>
		public void Panel2MouseEnter(Object Sender) {
			lblComando.Font.Color = TColor.clWhite;
		}

		public void Panel5MouseEnter(Object Sender) {
			lblComando.Font.Color = TColor.clWhite;
		}

		/// <summary>
		/// Sends only for statuses 100 and 101. In every case it then empties the address and hides
		/// the panel.
		/// </summary>
		public void imgConfirmaEmailClick(Object Sender) {
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
			if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "100" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "101") {
				lbMensagem.Clear();
				lbMensagem.Items.Add("Enviando E-Mail... Aguarde");
				lbMensagem.Refresh();
				TStringList S = new TStringList();
				S.Clear();
				int i;
				TDateTime DataEmissao = DataAnoMesDia(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.dhEmi.Substring(0, 10));
				// The line starts with the processed note file, named from the protocol number and
				// lblVersaoLayout, followed by the typed address. For protocol P and layout 4.00,
				// the file is P_v4.00-procNfe.xml in the emission-date folder.
				string Arquivos = Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("0000", DataEmissao.Year()) + "\\" + SysUtils.FormatFloat("00", DataEmissao.Month()) + "\\" + SysUtils.FormatFloat("00", DataEmissao.Day()) + "\\" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.nProt + "_v" + lblVersaoLayout.Caption + "-procNfe.xml" + "|" + edtEmail.Text + "|";
				// A cancellation in retCancNFe adds its -procCancNfe.xml file, dated by its
				// receipt time. Otherwise, every procEventoNFe entry whose tpEvento is 110111 adds
				// a _v1.00-proccan.xml file dated by its registration time, so several such
				// entries add several paths.
				if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe != null) {
					Arquivos = Arquivos + Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("0000", untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.dhRecbto.Year) + "\\" + SysUtils.FormatFloat("00", untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.dhRecbto.Month) + "\\" + SysUtils.FormatFloat("00", untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.dhRecbto.Day) + "\\" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.nProt + "_v" + lblVersaoLayout.Caption + "-procCancNfe.xml" + "|";
				}
				else if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe != null) {
					for (i = 0; i <= untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe.Length - 1; i++) {
						if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[i].retEvento.infEvento.tpEvento == "110111") {
							TDateTime DataEvento = DataAnoMesDia(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[i].retEvento.infEvento.dhRegEvento.Substring(0, 10));
							Arquivos = Arquivos + Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("0000", DataEvento.Year()) + "\\" + SysUtils.FormatFloat("00", DataEvento.Month()) + "\\" + SysUtils.FormatFloat("00", DataEvento.Day()) + "\\" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[i].retEvento.infEvento.nProt + "_v1.00-proccan.xml" + "|";
						}
					}
				}
				// All the paths and the address go to EnviaEmail as one pipe-separated line.
				S.Add(Arquivos);
				untRotinas.Units.untRotinas.EnviaEmail(S);
				S.Free();
				lbMensagem.Clear();
				lbMensagem.Refresh();
			}
			else {
				lbMensagem.Clear();
				lbMensagem.Items.Add("NFe não autorizada. Não pode ser enviada por e-mail.");
				lbMensagem.Refresh();
			}
			Config.Free();
			edtEmail.Text = "";
			pnlEmail.Visible = false;
		}

		public void imgCancelaEmailClick(Object Sender) {
			edtEmail.Text = "";
			pnlEmail.Visible = false;
		}

		/// <summary>
		/// Discards the edited text, while UltimaCorrecaoCCe keeps its previous value for the next
		/// opening.
		/// </summary>
		public void imgCancelaCCeClick(Object Sender) {
			mmCorrecao.Lines.Clear();
			pnlCCe.Visible = false;
		}

		/// <summary>
		/// Sends the memo text as the next correction letter, through a text file handed to the
		/// event reception form, and reads the reply from the return folder.
		/// </summary>
		public void imgConfirmaCCeClick(Object Sender) {
			{
				int i;
				string Det;
				string ArquivoCCe;
				string s;
				TStringList S;
				Text TXT = default(Text);
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				// The configuration is saved with both display flags off before the event form
				// runs, then reloaded. At the end it is saved again with both flags set to true.
				Config.ExibirTelas = false;
				Config.ExibirMensagens = false;
				Config.GeraXML();
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				lbMensagem.Clear();
				lbMensagem.Items.Add("Enviando Carta de Correção para chave " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe);
				lbMensagem.Refresh();
				// The file name is 110110, the 44-character key and the next sequence as two
				// digits, so with UltimaSequenciaCCe 2 it ends in 03.txt. The reply is read from
				// the same name in PastaTXTRetorno.
				ArquivoCCe = "110110" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe + SysUtils.FormatFloat("00", untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe + 1) + ".txt";
				Elrevia.Delphi.Units.System.Assign(ref TXT, Config.PastaTXTRemessa + "\\" + ArquivoCCe);
				Elrevia.Delphi.Units.System.Rewrite(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				Det = "";
				// Memo lines are joined with single spaces and then trimmed, so line breaks never
				// reach the pipe-separated record. Lines "a" and "b" build " a b", which trims to
				// "a b".
				for (i = 0; i <= mmCorrecao.Lines.Count - 1; i++) {
					Det = Det + " " + mmCorrecao.Lines[i];
				}
				// The record is CCE|characters 6 to 19 of the key|key|sequence|text| on one line.
				// Unlike the file name, the sequence here has no zero padding.
				TXT.WriteWideString("CCE|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe.Substring(6, 14) + "|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe + "|" + SysUtils.IntToStr(untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe + 1) + "|" + SysUtils.Trim(Det) + "|", 0).WriteLn();
				Elrevia.Delphi.Units.System.IOResult();
				Elrevia.Delphi.Units.System.Close(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				object frmRecepcaoEvento = untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento;
				// The event form is created, given the file name through ArquivoEvento, shown and
				// freed, in that order. The reply file is read as soon as Show returns.
				Forms.Application.CreateForm(typeof(TfrmRecepcaoEvento), ref frmRecepcaoEvento);
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento = frmRecepcaoEvento as TfrmRecepcaoEvento;
				untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento = ArquivoCCe;
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Show();
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Free();
				S = new TStringList();
				Elrevia.Delphi.Units.System.Assign(ref TXT, Config.PastaTXTRetorno + "\\" + ArquivoCCe);
				Elrevia.Delphi.Units.System.Reset(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				// The reply has two lines. Fields 5 and 6 of the first line and fields 4 and 5 of
				// the second go to the message list.
				s = TXT.ReadWideString();
				TXT.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				S = untRotinas.Units.untRotinas.Split(s, "|");
				lbMensagem.Items.Add(S[5] + " - " + S[6]);
				lbMensagem.Refresh();
				s = TXT.ReadWideString();
				TXT.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				S = untRotinas.Units.untRotinas.Split(s, "|");
				lbMensagem.Items.Add(S[4] + " - " + S[5]);
				lbMensagem.Refresh();
				pnlCCe.Visible = false;
				// Only when field 4 of the second reply line is 135 or 155 does the sequence
				// advance and the sent text become the last correction. For example, sequence 2
				// becomes 3 and lblUltimaCorrecao shows "3 - text".
				if (S[4] == "135" || S[4] == "155") {
					untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe++;
					untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe = SysUtils.Trim(Det);
					lblUltimaCorrecao.Caption = SysUtils.IntToStr(untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe) + " - " + untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe;
					lblUltimaCorrecao.Refresh();
				}
				S.Free();
				Elrevia.Delphi.Units.System.Close(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				Config.ExibirTelas = true;
				Config.ExibirMensagens = true;
				Config.GeraXML();
				Config.Free();
			}
		}

		/// <summary>
		/// Each key release runs the whole text through VerificaCaracteresSemTrim. Replacing Text
		/// moves the caret, so SelStart then puts it after the last character and typing continues
		/// at the end.
		/// </summary>
		public void mmCorrecaoKeyUp(Object Sender, ref ushort Key, TShiftState Shift) {
			if (Key.ToString() != " ") {
				mmCorrecao.Text = untRotinas.Units.untRotinas.VerificaCaracteresSemTrim(mmCorrecao.Text);
				(mmCorrecao).SelStart = ((mmCorrecao.Text == null) ? 0 : mmCorrecao.Text.Length);
			}
		}

		/// <summary>
		/// Applies the same filter and caret handling as mmCorrecaoKeyUp, here to the cancellation
		/// reason.
		/// </summary>
		public void edtJustificativaKeyUp(Object Sender, ref ushort Key, TShiftState Shift) {
			if (Key.ToString() != " ") {
				edtJustificativa.Text = untRotinas.Units.untRotinas.VerificaCaracteresSemTrim(edtJustificativa.Text);
				(edtJustificativa).SelStart = ((edtJustificativa.Text == null) ? 0 : edtJustificativa.Text.Length);
			}
		}

		/// <summary>
		/// Surrounding spaces are trimmed only when leaving the control, because the key-up filter
		/// uses the variant without trim; the memo and the e-mail box do the same.
		/// </summary>
		public void edtJustificativaExit(Object Sender) {
			edtJustificativa.Text = SysUtils.Trim(edtJustificativa.Text);
		}

		public void mmCorrecaoExit(Object Sender) {
			mmCorrecao.Text = SysUtils.Trim(mmCorrecao.Text);
		}

		public void edtEmailExit(Object Sender) {
			edtEmail.Text = SysUtils.Trim(edtEmail.Text);
		}

		/// <summary>
		/// A text shaped like YYYY-MM-DD is cut at fixed offsets into year, month and day and
		/// encoded directly. Any other text goes to StrToDate, which follows the current locale's
		/// date format.
		/// </summary>
		private TDateTime DataAnoMesDia(string Texto) {
			if (Texto.Length == 10 && Texto[4] == '-' && Texto[7] == '-') {
				return SysUtils.EncodeDate((ushort)SysUtils.StrToInt(Texto.Substring(0, 4)), (ushort)SysUtils.StrToInt(Texto.Substring(5, 2)), (ushort)SysUtils.StrToInt(Texto.Substring(8, 2)));
			}
			return SysUtils.StrToDate(Texto);
		}

		/// <summary>
		/// Returns true if Pasta has an immediate subfolder whose whole name parses as an integer
		/// no greater than Ano. For example, with subfolders 7, 12 and abc, Ano 10 gives true
		/// through 7 and Ano 5 gives false. A missing Pasta gives false.
		/// </summary>
		private bool ExistePastaAno(string Pasta, int Ano) {
			if (!global::System.IO.Directory.Exists(Pasta)) {
				return false;
			}
			foreach (string Sub in global::System.IO.Directory.GetDirectories(Pasta)) {
				int A;
				if (int.TryParse(global::System.IO.Path.GetFileName(Sub), out A) && A <= Ano) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Empties the note and status labels and the item list. Colours set by ConsultaNFe or
		/// CancelaNFe stay as they were.
		/// </summary>
		internal void LimpaCampos() {
			lblChave.Caption = "";
			lblAmbiente.Caption = "";
			lblEmitente.Caption = "";
			lblDestinatario.Caption = "";
			lblDataEmissao.Caption = "";
			lblNotaFiscal.Caption = "";
			lblAutorizacao.Caption = "";
			lblVersaoLayout.Caption = "";
			lblCancelamento.Caption = "";
			lblUltimaCorrecao.Caption = "";
			lvItens.Clear();
			lblValorII.Caption = "";
			lblValorIPI.Caption = "";
			lblValorPIS.Caption = "";
			lblValorCOFINS.Caption = "";
			lblValorTotal.Caption = "";
		}

		/// <summary>
		/// Writes gcan.txt as CAN|characters 6 to 19 of the key|key|1|authorization
		/// protocol|trimmed reason|. It then runs the event reception form on that file and reads
		/// two reply lines from gcan.txt in PastaTXTRetorno, with the same configuration and form
		/// steps as imgConfirmaCCeClick.
		/// </summary>
		internal void CancelaNFe() {
			{
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				Config.ExibirTelas = false;
				Config.ExibirMensagens = false;
				Config.GeraXML();
				Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));
				lbMensagem.Clear();
				lbMensagem.Items.Add("Cancelando NFe " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe);
				lbMensagem.Refresh();
				TStringList S;
				Text TXT = default(Text);
				Elrevia.Delphi.Units.System.Assign(ref TXT, Config.PastaTXTRemessa + "\\gcan.txt");
				Elrevia.Delphi.Units.System.Rewrite(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				TXT.WriteWideString("CAN|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe.Substring(6, 14) + "|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.chNFe + "|1|" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.nProt + "|" + SysUtils.Trim(edtJustificativa.Text) + "|", 0).WriteLn();
				Elrevia.Delphi.Units.System.IOResult();
				Elrevia.Delphi.Units.System.Close(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				object frmRecepcaoEvento = untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento;
				Forms.Application.CreateForm(typeof(TfrmRecepcaoEvento), ref frmRecepcaoEvento);
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento = frmRecepcaoEvento as TfrmRecepcaoEvento;
				untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento = "gcan.txt";
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Show();
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Free();
				S = new TStringList();
				Elrevia.Delphi.Units.System.Assign(ref TXT, Config.PastaTXTRetorno + "\\gcan.txt");
				Elrevia.Delphi.Units.System.Reset(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				string Linha = TXT.ReadWideString();
				TXT.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				S = untRotinas.Units.untRotinas.Split(Linha, "|");
				lbMensagem.Items.Add(S[5] + " - " + S[6]);
				lbMensagem.Refresh();
				Linha = TXT.ReadWideString();
				TXT.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				S = untRotinas.Units.untRotinas.Split(Linha, "|");
				lbMensagem.Items.Add(S[4] + " - " + S[5]);
				lbMensagem.Refresh();
				// Field 4 of the second reply line decides the outcome, so 200 is an error and 199
				// is not. Above 199, the error shows on a red background. Otherwise fields 13 and
				// 12 supply the protocol, date and time, and NFeCancelada is set.
				if (SysUtils.StrToInt(S[4]) > 199) {
					lblCancelamento.Font.Color = TColor.clWhite;
					lblCancelamento.Color = TColor.clRed;
					lblCancelamento.Caption = "ERRO: " + S[4] + " - " + S[5];
				}
				else {
					lblCancelamento.Font.Color = TColor.clRed;
					lblCancelamento.Color = TColor.clWhite;
					lblCancelamento.Caption = S[13] + " em " + S[12].Substring(0, 10) + " as " + S[12].Substring(11, 8);
					untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada = true;
				}
				// NFeDenegada is cleared whatever the outcome.
				untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada = false;
				pnlJustificativa.Visible = false;
				S.Free();
				Elrevia.Delphi.Units.System.Close(TXT);
				Elrevia.Delphi.Units.System.IOResult();
				Config.ExibirTelas = true;
				Config.ExibirMensagens = true;
				Config.GeraXML();
				Config.Free();
			}
		}

		/// <summary>
		/// Builds a status request from the shared NFe and posts it through untConnect. It turns
		/// the reply into the shared RetornoConsulta and derives the labels, NFeDenegada,
		/// NFeCancelada and the correction fields from it.
		/// </summary>
		internal void ConsultaNFe() {
			{
				TConsSitNFe ConsSitNFe;
				int iInd;
				XmlDocument RetConsulta = default(XmlDocument), XMLConsulta = default(XmlDocument);
				untRotinas.TURLWebServices UrlWS = new untRotinas.TURLWebServices(untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.cUF, untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.tpAmb, untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.tpEmis);
				// ModeloNota is a unit-level setting. It is assigned here, before Connect, which
				// receives it as its first argument.
				untClasseConfig.Units.untClasseConfig.ModeloNota = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.modelo;
				ConsSitNFe = new TConsSitNFe();
				// versao takes the four characters that start eight from the end of XMLSchema, so
				// a schema name ending in _v4.00.xsd yields 4.00.
				ConsSitNFe.versao = ConsSitNFe.XMLSchema.Substring(((ConsSitNFe.XMLSchema == null) ? 0 : ConsSitNFe.XMLSchema.Length) - 8, 4);
				ConsSitNFe.tpAmb = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.ide.tpAmb;
				ConsSitNFe.xServ = "CONSULTAR";
				ConsSitNFe.chNFe = untGerenciadorGeral.Units.untGerenciadorGeral.NFe.infNFe.Id.Substring(3, 44);
				XMLConsulta = new XmlDocument();
				// The request and reply XML are written beside the browsed note as consulta.xml
				// and retconsulta.xml, and both are deleted at the end.
				XMLConsulta = ConsSitNFe.GeraXML(dlbNFes.Directory + "\\consulta.xml");
				try {
					RetConsulta = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", dlbNFes.Directory + "\\consulta.xml", dlbNFes.Directory + "\\retconsulta.xml");
				}
				catch (Exception E) {
					lbMensagem.Clear();
					lbMensagem.Items.Add("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem:");
					lbMensagem.Items.Add(E.Message);
					lbMensagem.Refresh();
				}
				untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta = ((untClasseRetConsSitNFe.TRetConsSitNFe)(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.GerarObjeto(RetConsulta)));
				// If the reply lacks the protocol but its status is 100, 101 or 110, the protocol
				// is taken from BuscaNFeProc using the first 44 characters of the selected file
				// name.
				if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe == null) {
					if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "100" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "101" || untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "110") {
						untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe = untRotinas.Units.untRotinas.BuscaNFeProc(StrUtils.LeftStr(SysUtils.ExtractFileName(flbNFes.FileName), 44)).protNFe;
					}
				}
				lblUltimaCorrecao.Caption = "";
				if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe != null) {
					lblAutorizacao.Font.Color = TColor.clBlue;
					// The date part is the first ten characters of dhRecbto.ToString(), so it
					// depends on the current culture's date format.
					lblAutorizacao.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.nProt + " em " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.dhRecbto.ToString().Substring(0, 10) + " as " + SysUtils.TimeToStr(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.dhRecbto);
					lblAutorizacao.Font.Color = TColor.clBlue;
					// Status 110 marks the note as denied; any other status that has a protocol is
					// shown as valid.
					if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "110") {
						lblCancelamento.Font.Color = TColor.clRed;
						lblCancelamento.Color = TColor.clWhite;
						lblCancelamento.Caption = "NFe denegada - " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.cStat + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.protNFe.infProt.xMotivo;
						untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada = true;
					}
					else {
						lblCancelamento.Font.Color = TColor.clBlue;
						lblCancelamento.Color = TColor.clWhite;
						lblCancelamento.Caption = "NFe válida";
						untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada = false;
					}
					// The correction state and NFeCancelada are reset for this note before
					// retCancNFe and the event list may set them again.
					untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe = 0;
					untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe = "";
					untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada = false;
					// A retCancNFe replaces the caption with its protocol and time and marks the
					// note cancelled.
					if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe != null) {
						lblCancelamento.Font.Color = TColor.clRed;
						lblCancelamento.Color = TColor.clWhite;
						lblCancelamento.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.nProt + " em " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.dhRecbto.ToString().Substring(0, 10) + " as " + SysUtils.TimeToStr(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.retCancNFe.infCanc.dhRecbto);
						untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada = true;
						untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada = false;
					}
					// Entries are scanned in array order, so among tpEvento 110110 entries the
					// last one sets the sequence and the text. A 110111 entry marks the note
					// cancelled, with the date and time cut from dhRegEvento.
					if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe != null) {
						for (iInd = 0; iInd <= untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe.Length - 1; iInd++) {
							if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].evento.infEvento.tpEvento == "110110") {
								untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe = SysUtils.StrToInt(untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].evento.infEvento.nSeqEvento);
								untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe = untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].evento.infEvento.detEvento.Item1;
								lblUltimaCorrecao.Caption = SysUtils.IntToStr(untGerenciadorGeral.Units.untGerenciadorGeral.UltimaSequenciaCCe) + " - " + untGerenciadorGeral.Units.untGerenciadorGeral.UltimaCorrecaoCCe;
							}
							else if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].evento.infEvento.tpEvento == "110111") {
								lblCancelamento.Font.Color = TColor.clRed;
								lblCancelamento.Color = TColor.clWhite;
								lblCancelamento.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].retEvento.infEvento.nProt + " em " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].retEvento.infEvento.dhRegEvento.Substring(0, 10) + " as " + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.procEventoNFe[iInd].retEvento.infEvento.dhRegEvento.Substring(11, 8);
								untGerenciadorGeral.Units.untGerenciadorGeral.NFeCancelada = true;
								untGerenciadorGeral.Units.untGerenciadorGeral.NFeDenegada = false;
							}
						}
					}
				}
				else {
					// Without a protocol, the reply status and reason are shown. Statuses 217 and
					// 999 get their own captions, and any other status is labelled as rejected.
					lblAutorizacao.Font.Color = TColor.clRed;
					lblCancelamento.Font.Color = TColor.clRed;
					lblCancelamento.Color = TColor.clWhite;
					lblAutorizacao.Caption = untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat + "-" + untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.xMotivo;
					if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "217") {
						lblCancelamento.Caption = "NFe não existe";
					}
					else if (untGerenciadorGeral.Units.untGerenciadorGeral.RetornoConsulta.cStat == "999") {
						lblCancelamento.Caption = "Falha na consulta";
					}
					else {
						lblCancelamento.Caption = "NFe rejeitada";
					}
				}
				SysUtils.DeleteFile(dlbNFes.Directory + "\\consulta.xml");
				SysUtils.DeleteFile(dlbNFes.Directory + "\\retconsulta.xml");
				UrlWS.Free();
				TObjectHelper.Free(RetConsulta);
				TObjectHelper.Free(XMLConsulta);
				ConsSitNFe.Free();
			}
		}

		/// <summary>
		/// Runs the unit's static constructor before the form is used, so the unit's static state
		/// is set up first.
		/// </summary>
		static TfrmGerenciadorGeral() {
			RuntimeHelpers.RunClassConstructor(typeof(untGerenciadorGeral.Units.untGerenciadorGeral).TypeHandle);
		}

		public TfrmGerenciadorGeral(Component AOwner) : base(AOwner) {
		}

		/// <summary>
		/// Constructor exposed under the name CreateNew; Dummy and _p2 are passed through to the
		/// base form.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TfrmGerenciadorGeral(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 _p2) : base(AOwner, Dummy, _p2) {
		}
	}
}
