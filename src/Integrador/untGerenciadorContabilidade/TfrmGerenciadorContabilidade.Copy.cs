/*
 * A form collects a date range, a destination folder, an optional CNPJ and a set of checkboxes,
 * then hands them to the contabilidade form to produce export files. FormShow and the end of
 * Processa both reset the range to the first and last day of the current month. pnlProcessarClick
 * validates the input and only then calls Processa. Processa switches the configuration's display
 * flags off and saves them, passes every input through static fields of the untContabilidade unit,
 * shows and frees that form, then turns the flags back on and saves again. Mouse-enter handlers
 * either highlight a button panel through MarcaBotao or return both button labels to one color.
 */
namespace untGerenciadorContabilidade {
  using Elrevia.Delphi;
  using Elrevia.Vcl;
  
  
  [Elrevia.Delphi.TUnitNameAttribute("untGerenciadorContabilidade")]
  public class TfrmGerenciadorContabilidade : Elrevia.Vcl.TForm {
    
    public Elrevia.Vcl.TLabel Label4;
    
    public Elrevia.Vcl.TLabel Label5;
    
    public Elrevia.Vcl.TLabel Label6;
    
    public Elrevia.Vcl.TLabel Label7;
    
    public Elrevia.Vcl.TLabel Label8;
    
    public Elrevia.Vcl.TPanel Panel2;
    
    public Elrevia.Vcl.TListBox lbMensagem;
    
    public Elrevia.Vcl.TPanel pnlProcessar;
    
    public Elrevia.Vcl.TLabel lblProcessar;
    
    public Elrevia.Vcl.TImage Image3;
    
    public Elrevia.Vcl.TPanel Panel1;
    
    public Elrevia.Vcl.TLabel Label1;
    
    public Elrevia.Vcl.TPanel pnlSair;
    
    public Elrevia.Vcl.TLabel lblSair;
    
    public Elrevia.Vcl.TImage Image2;
    
    public Elrevia.Vcl.TEdit edtPasta;
    
    public Elrevia.Vcl.TEdit edtCNPJ;
    
    public Elrevia.Vcl.TLabel Label2;
    
    public Elrevia.Vcl.TDateTimePicker dtpDataInicial;
    
    public Elrevia.Vcl.TDateTimePicker dtpDataFinal;
    
    public Elrevia.Vcl.TImage Image1;
    
    public Elrevia.Vcl.TCheckBox cbCancelamento;
    
    public Elrevia.Vcl.TCheckBox cbJuntarArquivos;
    
    public Elrevia.Vcl.TCheckBox cbNFe;
    
    public Elrevia.Vcl.TCheckBox cbCCe;
    
    public Elrevia.Vcl.TCheckBox cbInutilizacao;
    
    public Elrevia.Vcl.TCheckBox cbLimparPasta;
    
    public Elrevia.Vcl.TCheckBox cbExportarICMSUFDest;
    
    public Elrevia.Vcl.TCheckBox cbNFCe;
    
    public void pnlSairClick(object Sender) {
      this.Close();
    }
    
    /// <summary>
    /// Clearing and refreshing the list box removes messages left from an earlier run before the
    /// form is used again.
    /// </summary>
    public void FormShow(object Sender) {
      this.lbMensagem.Clear();
      this.lbMensagem.Refresh();
      // Day 1 is fixed, and the end date below comes from DaysInMonth, so in a 31-day month the
      // range runs from day 1 to day 31 of the current month.
      this.dtpDataInicial.Date = global::Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), ((ushort)(1)));
      this.dtpDataFinal.Date = global::Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.DaysInMonth(Elrevia.Vcl.Units.SysUtils.Now()));
      this.edtPasta.Text = "";
      this.edtCNPJ.Text = "";
      this.dtpDataInicial.SetFocus();
    }
    
    public void topen(object Sender) {
      // Whatever SelecionaPasta returns replaces the folder text; an empty result leaves the field
      // empty, and pnlProcessarClick will then refuse to run.
      this.edtPasta.Text = untRotinas.Units.untRotinas.SelecionaPasta();
    }
    
    public void pnlSairMouseEnter(object Sender) {
      // The hovered panel itself is passed to MarcaBotao.
      untRotinas.Units.untRotinas.MarcaBotao(Sender);
    }
    
    public void pnlProcessarMouseEnter(object Sender) {
      untRotinas.Units.untRotinas.MarcaBotao(Sender);
    }
    
    public void FormMouseEnter(object Sender) {
      // Entering the form, the message list or Panel1 sets both button labels to the same color
      // value, 16777215, so the highlight clears once the pointer leaves a button panel.
      this.lblSair.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
      this.lblProcessar.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
    }
    
    public void lbMensagemMouseEnter(object Sender) {
      this.lblSair.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
      this.lblProcessar.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
    }
    
    public void Panel1MouseEnter(object Sender) {
      this.lblSair.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
      this.lblProcessar.Font.Color = ((Elrevia.Vcl.TColor)(16777215));
    }
    
    public void pnlProcessarClick(object Sender) {
      this.lbMensagem.Clear();
      // The dates are checked before the folder, so only one message is shown at a time. Equal
      // dates pass, which allows a single-day range.
      if ((this.dtpDataInicial.Date > this.dtpDataFinal.Date)) {
        this.lbMensagem.Items.Add("Data final maior que data inicial. Entre novamente com as datas");
        this.lbMensagem.Refresh();
        this.dtpDataInicial.SetFocus();
      }
      else {
        // Only a null or empty folder is rejected. The CNPJ is never checked, so it may be left
        // blank.
        if (string.IsNullOrEmpty(this.edtPasta.Text)) {
          this.lbMensagem.Items.Add("Pasta para gravação dos arquivos deve ser informada");
          this.lbMensagem.Refresh();
          this.edtPasta.SetFocus();
        }
        else {
          this.Processa();
        }
      }
    }
    
    public void cbLimparPastaClick(object Sender) {
      // The prompt appears only when the box has just been checked. Only an mrNo answer unchecks
      // it again, and unchecking never prompts.
      if ((this.cbLimparPasta.Checked 
            && (global::Elrevia.Vcl.Units.Dialogs.MessageDlg("Todos os arquivos na pasta selecionada serão apagados definitivamente. Deseja continuar?", Elrevia.Vcl.TMsgDlgType.mtConfirmation, ((Elrevia.Vcl.TMsgDlgButtons)(3)), 0) == Elrevia.Vcl.TModalResult.mrNo))) {
        this.cbLimparPasta.Checked = false;
      }
    }
    
    internal void Processa() {
      untClasseConfig.TConfig config;
      config = new untClasseConfig.TConfig();
      // The object returned by GerarObjeto replaces the one just created, and all later calls use
      // the returned object.
      config = ((untClasseConfig.TConfig)(config.GerarObjeto()));
      config.ExibirTelas = false;
      config.ExibirMensagens = false;
      // GeraXML saves the flags as false before the contabilidade form is created. Config is then
      // reloaded through GerarObjeto.
      config.GeraXML();
      config = ((untClasseConfig.TConfig)(config.GerarObjeto()));
      this.lbMensagem.Clear();
      this.lbMensagem.Items.Add("Processando arquivos para contabilidade... Aguarde");
      this.lbMensagem.Refresh();
      object form = untContabilidade.Units.untContabilidade.frmContabilidade;
      // CreateForm fills form by reference. The `as` cast stores null in the unit variable if the
      // created object is not a TfrmContabilidade.
      global::Elrevia.Vcl.Units.Forms.Application.CreateForm(untContabilidade.TfrmContabilidade.hz.yv, ref form);
      untContabilidade.Units.untContabilidade.frmContabilidade = form as untContabilidade.TfrmContabilidade;
      // All inputs reach the contabilidade form through static unit fields. They are set after the
      // form exists and before Show is called.
      untContabilidade.Units.untContabilidade.DataInicialCont = this.dtpDataInicial.Date;
      untContabilidade.Units.untContabilidade.DataFinalCont = this.dtpDataFinal.Date;
      untContabilidade.Units.untContabilidade.PastaDestCont = this.edtPasta.Text;
      untContabilidade.Units.untContabilidade.CNPJCont = this.edtCNPJ.Text;
      untContabilidade.Units.untContabilidade.ProcessarNFe = this.cbNFe.Checked;
      untContabilidade.Units.untContabilidade.ProcessarNCFe = this.cbNFCe.Checked;
      untContabilidade.Units.untContabilidade.ProcessarCancelamento = this.cbCancelamento.Checked;
      untContabilidade.Units.untContabilidade.ProcessarCCe = this.cbCCe.Checked;
      untContabilidade.Units.untContabilidade.ProcessarInutilizacao = this.cbInutilizacao.Checked;
      untContabilidade.Units.untContabilidade.JuntarArquivos = this.cbJuntarArquivos.Checked;
      untContabilidade.Units.untContabilidade.LimparPasta = this.cbLimparPasta.Checked;
      untContabilidade.Units.untContabilidade.ExportarICMSUFDest = this.cbExportarICMSUFDest.Checked;
      // Show is followed directly by Free, and the success messages below are added once both
      // calls return.
      untContabilidade.Units.untContabilidade.frmContabilidade.Show();
      untContabilidade.Units.untContabilidade.frmContabilidade.Free();
      this.lbMensagem.Items.Add("Arquivos processados com sucesso");
      this.lbMensagem.Items.Add("Verifique a pasta informada para acesso aos arquivos");
      this.lbMensagem.Refresh();
      // Both flags are set back to true and saved before config is freed, so the stored
      // configuration ends the run with screens and messages enabled.
      config.ExibirTelas = true;
      config.ExibirMensagens = true;
      config.GeraXML();
      config.Free();
      // The dates and CNPJ are reset, but the folder is kept, so the next run writes to the same
      // folder unless it is changed.
      this.dtpDataInicial.Date = global::Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), ((ushort)(1)));
      this.dtpDataFinal.Date = global::Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.DaysInMonth(Elrevia.Vcl.Units.SysUtils.Now()));
      this.edtCNPJ.Text = "";
      this.dtpDataInicial.SetFocus();
    }
    
    /// <summary>
    /// Running the unit's class constructor first makes sure unit-level initialization has happened
    /// before this form type is used.
    /// </summary>
    static TfrmGerenciadorContabilidade() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untGerenciadorContabilidade.Units.untGerenciadorContabilidade).TypeHandle);
    }
    
    public TfrmGerenciadorContabilidade(global::System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    /// <summary>
    /// The CreateNew variant passes Dummy and fm_dotnet straight to the base TForm constructor.
    /// </summary>
    [Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
    public TfrmGerenciadorContabilidade(global::System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 fm_dotnet) : 
            base(AOwner, Dummy, fm_dotnet) {
    }
  }
}
