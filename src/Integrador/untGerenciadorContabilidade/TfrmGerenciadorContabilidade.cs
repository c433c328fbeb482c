/*
 * Collects a date range, destination folder, CNPJ and document-type checkboxes, checks the dates
 * and folder, then passes the values to the contabilidade form through static fields of its unit
 * and shows it. Processa sets ExibirTelas and ExibirMensagens to false in the configuration around
 * that run, then sets both back to true and resets the inputs. The two button panels are
 * highlighted with MarcaBotao on mouse enter, and moving onto the form, the message list or Panel1
 * turns both button labels white again.
 */
namespace untGerenciadorContabilidade
{
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Delphi.System;
    using Elrevia.Vcl.Units;

	[Elrevia.Delphi.TUnitNameAttribute("untGerenciadorContabilidade")]
	public partial class TfrmGerenciadorContabilidade : TForm
	{
		public TLabel Label4;
		
		public TLabel Label5;
		
		public TLabel Label6;
		
		public TLabel Label7;
		
		public TLabel Label8;
		
		public TPanel Panel2;
		
		public TListBox lbMensagem;
		
		public TPanel pnlProcessar;
		
		public TLabel lblProcessar;
		
		public TImage Image3;
		
		public TPanel Panel1;
		
		public TLabel Label1;
		
		public TPanel pnlSair;
		
		public TLabel lblSair;
		
		public TImage Image2;
		
		public TEdit edtPasta;
		
		public TEdit edtCNPJ;
		
		public TLabel Label2;
		
		public TDateTimePicker dtpDataInicial;
		
		public TDateTimePicker dtpDataFinal;
		
		public TImage Image1;
		
		public TCheckBox cbCancelamento;
		
		public TCheckBox cbJuntarArquivos;
		
		public TCheckBox cbNFe;
		
		public TCheckBox cbCCe;
		
		public TCheckBox cbInutilizacao;
		
		public TCheckBox cbLimparPasta;
		
		public TCheckBox cbExportarICMSUFDest;
		
		public TCheckBox cbNFCe;


		public void pnlSairClick(object Sender)
		{
			Close();
		}
		
		public void FormShow(object Sender)
		{
			lbMensagem.Clear();
			lbMensagem.Refresh();
			// Start date is day 1 of the current month and end date is its last day, e.g. April
			// gives 1 to 30 and February of a leap year gives 1 to 29.
			dtpDataInicial.Date = SysUtils.EncodeDate(DateUtils.YearOf(SysUtils.Now()), DateUtils.MonthOf(SysUtils.Now()), 1);
			dtpDataFinal.Date = SysUtils.EncodeDate(DateUtils.YearOf(SysUtils.Now()), DateUtils.MonthOf(SysUtils.Now()), DateUtils.DaysInMonth(SysUtils.Now()));
			edtPasta.Text = "";
			edtCNPJ.Text = "";
			dtpDataInicial.SetFocus();
		}
		
		public void topen(object Sender)
		{
			// Whatever SelecionaPasta returns replaces the folder text, so the validation in
			// pnlProcessarClick sees that value.
			edtPasta.Text = untRotinas.Units.untRotinas.SelecionaPasta();
		}


		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		public void pnlProcessarMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		public void FormMouseEnter(object Sender)
		{
			// Resets both labels to white, undoing the highlight set by MarcaBotao when the
			// pointer leaves a button for the form.
			lblSair.Font.Color = TColor.clWhite;
			lblProcessar.Font.Color = TColor.clWhite;
		}
		
		public void lbMensagemMouseEnter(object Sender)
		{
			lblSair.Font.Color = TColor.clWhite;
			lblProcessar.Font.Color = TColor.clWhite;
		}
		
		public void Panel1MouseEnter(object Sender)
		{
			lblSair.Font.Color = TColor.clWhite;
			lblProcessar.Font.Color = TColor.clWhite;
		}
		
		public void pnlProcessarClick(object Sender)
		{
			lbMensagem.Clear();
			// Blocks processing when the start date is after the end date, then returns focus to
			// the start date.
			if (dtpDataInicial.Date > dtpDataFinal.Date)
			{
				lbMensagem.Items.Add("Data final maior que data inicial. Entre novamente com as datas");
				lbMensagem.Refresh();
				dtpDataInicial.SetFocus();
			}
			else if (string.IsNullOrEmpty(edtPasta.Text))
			{
				lbMensagem.Items.Add("Pasta para gravação dos arquivos deve ser informada");
				lbMensagem.Refresh();
				edtPasta.SetFocus();
			}
			else
			{
				this.Processa();
			}
		}
		
		public void cbLimparPastaClick(object Sender)
		{
			// The dialog appears only when the click has just checked the box. Answering No
			// unchecks it, and unchecking never asks.
			if (cbLimparPasta.Checked && (Elrevia.Vcl.Units.Controls.mrNo == Dialogs.MessageDlg("Todos os arquivos na pasta selecionada serão apagados definitivamente. Deseja continuar?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0)))
			{
				cbLimparPasta.Checked = false;
			}
		}
		
		internal void Processa()
		{
			untClasseConfig.TConfig gConfig = new untClasseConfig.TConfig();
			// The object returned by GerarObjeto replaces the new instance. The flags are then set
			// to false and GeraXML is called before the instance is reloaded.
			gConfig = (untClasseConfig.TConfig)(gConfig.GerarObjeto());
			gConfig.ExibirTelas = false;
			gConfig.ExibirMensagens = false;
			gConfig.GeraXML();
			gConfig = (untClasseConfig.TConfig)(gConfig.GerarObjeto());
			lbMensagem.Clear();
			lbMensagem.Items.Add("Processando arquivos para contabilidade... Aguarde");
			lbMensagem.Refresh();
			// CreateForm takes the target by ref as object, so the unit field is copied into a
			// local and the created form is cast back into it.
			object frmCriado = untContabilidade.Units.untContabilidade.frmContabilidade;
			Elrevia.Vcl.Units.Forms.Application.CreateForm(typeof(untContabilidade.TfrmContabilidade), ref frmCriado);
			untContabilidade.Units.untContabilidade.frmContabilidade = frmCriado as untContabilidade.TfrmContabilidade;
			// All options are copied into the unit's static fields before Show is called on the
			// form.
			untContabilidade.Units.untContabilidade.DataInicialCont = dtpDataInicial.Date;
			untContabilidade.Units.untContabilidade.DataFinalCont = dtpDataFinal.Date;
			untContabilidade.Units.untContabilidade.PastaDestCont = edtPasta.Text;
			untContabilidade.Units.untContabilidade.CNPJCont = edtCNPJ.Text;
			untContabilidade.Units.untContabilidade.ProcessarNFe = cbNFe.Checked;
			untContabilidade.Units.untContabilidade.ProcessarNCFe = cbNFCe.Checked;
			untContabilidade.Units.untContabilidade.ProcessarCancelamento = cbCancelamento.Checked;
			untContabilidade.Units.untContabilidade.ProcessarCCe = cbCCe.Checked;
			untContabilidade.Units.untContabilidade.ProcessarInutilizacao = cbInutilizacao.Checked;
			untContabilidade.Units.untContabilidade.JuntarArquivos = cbJuntarArquivos.Checked;
			untContabilidade.Units.untContabilidade.LimparPasta = cbLimparPasta.Checked;
			untContabilidade.Units.untContabilidade.ExportarICMSUFDest = cbExportarICMSUFDest.Checked;
			untContabilidade.Units.untContabilidade.frmContabilidade.Show();
			// Free runs immediately after Show.
			untContabilidade.Units.untContabilidade.frmContabilidade.Free();
			lbMensagem.Items.Add("Arquivos processados com sucesso");
			lbMensagem.Items.Add("Verifique a pasta informada para acesso aos arquivos");
			lbMensagem.Refresh();
			// Both flags are set to true unconditionally, not back to the values they held before
			// the run.
			gConfig.ExibirTelas = true;
			gConfig.ExibirMensagens = true;
			gConfig.GeraXML();
			gConfig.Free();
			// Resets the range to the current month and clears the CNPJ, but keeps the folder for
			// the next run.
			dtpDataInicial.Date = SysUtils.EncodeDate(DateUtils.YearOf(SysUtils.Now()), DateUtils.MonthOf(SysUtils.Now()), 1);
			dtpDataFinal.Date = SysUtils.EncodeDate(DateUtils.YearOf(SysUtils.Now()), DateUtils.MonthOf(SysUtils.Now()), DateUtils.DaysInMonth(SysUtils.Now()));
			edtCNPJ.Text = "";
			dtpDataInicial.SetFocus();
		}
		
		public TfrmGerenciadorContabilidade(global::System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		/// <summary>
		/// The CreateNew overload passes Dummy and b straight to the base form.
		/// </summary>
		[Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
		public TfrmGerenciadorContabilidade(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In(), DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)(0)))] TCustomForm.__n0be0df517a220723ab663310 b) : 
				base(AOwner, Dummy, b)
		{

		}

	}
}
