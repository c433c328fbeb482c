/*
 * A form whose click handlers each open one task window as a modal dialog, wait for it to close
 * and then free it. Each handler creates its dialog through the application's CreateForm, which
 * stores the dialog in a global of that dialog's unit; the handler then reads the global back to
 * configure, show and free it. Four actions reuse one general form and differ only in the title,
 * command caption, picture and click handler set on it before showing. Some handlers pass their
 * choice to the next form through unit globals such as ModeloStatus or Contingencia rather than
 * through parameters.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using untNFeStatusServico;
using untVars;
using untConfigurador;
using untSenhaADM;
using untGerenciadorEnviar;
using untGerenciadorGeral;
using untGerenciadorInutilizar;
using untGerenciadorContabilidade;
using untGerenciadorDanfeCliente;
using untEnviaContingencia;
using untConsts;

namespace untGerenciador
{
    /// <summary>
    /// The unit-name attribute and the nested class reference let this form be created by
    /// CreateForm in the same way as the dialogs it opens.
    /// </summary>
    [TUnitName("untGerenciador")]
    public class TfrmGerenciador : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmGerenciador : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Single shared instance of the class reference, so callers never need to build their
            /// own before calling CreateForm.
            /// </summary>
            public static readonly MetaTfrmGerenciador Instance = new MetaTfrmGerenciador();
            public MetaTfrmGerenciador() : base(typeof(TfrmGerenciador).TypeHandle) { }
        }
        /// <summary>
        /// None of these control fields is read or written by the handlers in this class; the mouse
        /// handlers work on the Sender they receive instead.
        /// </summary>
        public TLabel Label1;
        public TPanel pnlEnviar;
        public TImage Image1;
        public TLabel Label2;
        public TPanel Panel2;
        public TLabel Label3;
        public TImage Image2;
        public TPanel pnlCancelar;
        public TImage Image3;
        public TLabel Label4;
        public TPanel pnlInutilizar;
        public TImage Image4;
        public TLabel Label5;
        public TPanel pnlConsultar;
        public TImage Image5;
        public TLabel Label6;
        public TPanel pnlDanfe;
        public TImage Image6;
        public TLabel Label7;
        public TPanel pnlEmail;
        public TImage Image7;
        public TLabel Label8;
        public TPanel pnlStatusNFCe;
        public TImage Image8;
        public TLabel Label9;
        public TPanel pnlCartaCorrecao;
        public TImage Image9;
        public TLabel Label10;
        public TLabel Label11;
        public TLabel Label12;
        public TLabel Label13;
        public TLabel Label14;
        public TLabel Label15;
        public TLabel Label16;
        public TLabel Label17;
        public TLabel Label18;
        public TPanel pnlConfiguracao;
        public TImage Image10;
        public TLabel Label19;
        public TLabel Label20;
        public TPanel pnlContabilidade;
        public TImage Image11;
        public TLabel Label21;
        public TLabel Label22;
        public TPanel pnlDanfeCliente;
        public TLabel Label23;
        public TLabel Label24;
        public TImage Image12;
        public TPanel pnlUpdate;
        public TImage Image13;
        public TLabel Label25;
        public TLabel Label26;
        public TPanel pnlContingenciaNFe;
        public TImage Image14;
        public TLabel Label27;
        public TLabel Label28;
        public TPanel pnlContingenciaNFCe;
        public TImage Image15;
        public TLabel Label29;
        public TLabel Label30;
        public TPanel pnlStatusNFe;
        public TImage Image16;
        public TLabel Label31;
        public TLabel Label32;

        /// <summary>
        /// Closing this form ends the menu; no dialog is left open here, because every other
        /// handler frees its dialog before returning.
        /// </summary>
        public void Panel2Click(System.Object Sender)
        {
            this.Close();
        }

        /// <summary>
        /// Uses Sender rather than a named panel, so the same handler can serve any panel.
        /// DesmarcaBotao receives the whole form and MarcaBotao only the control under the mouse,
        /// and this order makes the mark step run last.
        /// </summary>
        public void pnlEnviarMouseEnter(System.Object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        /// <summary>
        /// Same create, show, free sequence as pnlStatusNFeClick, but it sets ModeloStatus to "65"
        /// instead of "55".
        /// </summary>
        public void pnlStatusNFCeClick(System.Object Sender)
        {
            // CreateForm takes an untyped ref argument, so the typed global is copied into an
            // object local, passed by ref and then cast back into the global. The cast gives null
            // if the created object is not a TfrmNFeStatusServico.
            object frm = untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmNFeStatusServico.MetaTfrmNFeStatusServico.Instance, ref frm);
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico = frm as TfrmNFeStatusServico;
            // These two globals are set after CreateForm has built the form, so only code that
            // runs from ShowModal onward sees the new values; anything in the form's own creation
            // code would still see the previous ones.
            untNFeStatusServico.Units.untNFeStatusServico.ModeloStatus = "65";
            untVars.Units.untVars.bits = "";
            // ShowModal blocks until the dialog closes, so the Free on the next line only runs
            // after the user has finished with it.
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico.ShowModal();
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico.Free();
        }

        /// <summary>
        /// Only unmarks, with nothing marked afterwards, so moving the mouse from a panel onto the
        /// bare form leaves no panel marked.
        /// </summary>
        public void FormMouseEnter(System.Object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }

        /// <summary>
        /// A two-step gate: the password dialog is shown first, and the configuration dialog is
        /// created only if SenhaADMValida is true once that dialog has closed.
        /// </summary>
        public void pnlConfiguracaoClick(System.Object Sender)
        {
            object frmSenha = untSenhaADM.Units.untSenhaADM.frmSenhaADM;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmSenhaADM.MetaTfrmSenhaADM.Instance, ref frmSenha);
            untSenhaADM.Units.untSenhaADM.frmSenhaADM = frmSenha as TfrmSenhaADM;
            untSenhaADM.Units.untSenhaADM.frmSenhaADM.ShowModal();

            // The flag is read after ShowModal returns, so whatever the password dialog leaves in
            // it decides the outcome. If the user closes that dialog without the flag being set,
            // nothing more happens.
            if (untSenhaADM.Units.untSenhaADM.SenhaADMValida)
            {
                object frm = untConfigurador.Units.untConfigurador.frmConfigurador;
                Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmConfigurador.MetaTfrmConfigurador.Instance, ref frm);
                untConfigurador.Units.untConfigurador.frmConfigurador = frm as TfrmConfigurador;
                untConfigurador.Units.untConfigurador.frmConfigurador.ShowModal();
                untConfigurador.Units.untConfigurador.frmConfigurador.Free();
            }
        }

        /// <summary>
        /// Plain create, show, free sequence with no settings passed to the dialog.
        /// </summary>
        public void pnlEnviarClick(System.Object Sender)
        {
            object frm = untGerenciadorEnviar.Units.untGerenciadorEnviar.frmGerenciadorEnviar;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorEnviar.MetaTfrmGerenciadorEnviar.Instance, ref frm);
            untGerenciadorEnviar.Units.untGerenciadorEnviar.frmGerenciadorEnviar = frm as TfrmGerenciadorEnviar;
            untGerenciadorEnviar.Units.untGerenciadorEnviar.frmGerenciadorEnviar.ShowModal();
            untGerenciadorEnviar.Units.untGerenciadorEnviar.frmGerenciadorEnviar.Free();
        }

        /// <summary>
        /// Turns the general form into the cancellation screen. Each call builds a fresh instance,
        /// so the title, caption, picture and handler must be set every time, after CreateForm and
        /// before ShowModal.
        /// </summary>
        public void pnlCancelarClick(System.Object Sender)
        {
            object frm = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorGeral.MetaTfrmGerenciadorGeral.Instance, ref frm);
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral = frm as TfrmGerenciadorGeral;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblTitulo.Caption = "Cancelamento de NFe";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.Caption = "Cancelar";
            // The command image takes its picture from another image control on the same form,
            // imgCancelar, so that form must hold every picture one of these four actions may
            // show.
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.Picture = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgCancelar.Picture;
            // The same handler is assigned to the panel, its label and its image, so a click on
            // any part of the command button runs ComandoCancelar.
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.pnlComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoCancelar;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoCancelar;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoCancelar;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ShowModal();
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.Free();
        }

        public void pnlInutilizarClick(System.Object Sender)
        {
            object frm = untGerenciadorInutilizar.Units.untGerenciadorInutilizar.frmGerenciadorInutilizar;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorInutilizar.MetaTfrmGerenciadorInutilizar.Instance, ref frm);
            untGerenciadorInutilizar.Units.untGerenciadorInutilizar.frmGerenciadorInutilizar = frm as TfrmGerenciadorInutilizar;
            untGerenciadorInutilizar.Units.untGerenciadorInutilizar.frmGerenciadorInutilizar.ShowModal();
            untGerenciadorInutilizar.Units.untGerenciadorInutilizar.frmGerenciadorInutilizar.Free();
        }

        /// <summary>
        /// Same setup as pnlCancelarClick, with the printing title, caption, imgImprimirDANFE
        /// picture and the ComandoImprimirDANFE handler on all three command controls.
        /// </summary>
        public void pnlDanfeClick(System.Object Sender)
        {
            object frm = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorGeral.MetaTfrmGerenciadorGeral.Instance, ref frm);
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral = frm as TfrmGerenciadorGeral;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblTitulo.Caption = "Impressão de DANFE";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.Caption = "Imprimir";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.Picture = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgImprimirDANFE.Picture;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.pnlComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoImprimirDANFE;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoImprimirDANFE;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoImprimirDANFE;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ShowModal();
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.Free();
        }

        /// <summary>
        /// Same setup as pnlCancelarClick, with the e-mail title and caption, the imgEnviarEmail
        /// picture and ComandoEnviarEmail bound to the panel, label and image.
        /// </summary>
        public void pnlEmailClick(System.Object Sender)
        {
            object frm = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorGeral.MetaTfrmGerenciadorGeral.Instance, ref frm);
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral = frm as TfrmGerenciadorGeral;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblTitulo.Caption = "Envio de E-Mail ao Destinatário";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.Caption = "Enviar E-Mail";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.Picture = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgEnviarEmail.Picture;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.pnlComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarEmail;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarEmail;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarEmail;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ShowModal();
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.Free();
        }

        /// <summary>
        /// Plain create, show, free sequence for the contabilidade dialog; nothing is set on it
        /// beforehand.
        /// </summary>
        public void pnlContabilidadeClick(System.Object Sender)
        {
            object frm = untGerenciadorContabilidade.Units.untGerenciadorContabilidade.frmGerenciadorContabilidade;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorContabilidade.MetaTfrmGerenciadorContabilidade.Instance, ref frm);
            untGerenciadorContabilidade.Units.untGerenciadorContabilidade.frmGerenciadorContabilidade = frm as TfrmGerenciadorContabilidade;
            untGerenciadorContabilidade.Units.untGerenciadorContabilidade.frmGerenciadorContabilidade.ShowModal();
            untGerenciadorContabilidade.Units.untGerenciadorContabilidade.frmGerenciadorContabilidade.Free();
        }

        /// <summary>
        /// Fourth use of the general form, set up with the CCe title, caption, imgEnviarCCe picture
        /// and the ComandoEnviarCCe handler on all three command controls.
        /// </summary>
        public void pnlCartaCorrecaoClick(System.Object Sender)
        {
            object frm = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorGeral.MetaTfrmGerenciadorGeral.Instance, ref frm);
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral = frm as TfrmGerenciadorGeral;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblTitulo.Caption = "Carta de Correção Eletrônica";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.Caption = "Enviar CCe";
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.Picture = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgEnviarCCe.Picture;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.pnlComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarCCe;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.lblComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarCCe;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.imgComando.OnClick = untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ComandoEnviarCCe;
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.ShowModal();
            untGerenciadorGeral.Units.untGerenciadorGeral.frmGerenciadorGeral.Free();
        }

        /// <summary>
        /// Plain create, show, free sequence for the DanfeCliente dialog, with no setup.
        /// </summary>
        public void pnlDanfeClienteClick(System.Object Sender)
        {
            object frm = untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente.frmGerenciadorDanfeCliente;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmGerenciadorDanfeCliente.MetaTfrmGerenciadorDanfeCliente.Instance, ref frm);
            untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente.frmGerenciadorDanfeCliente = frm as TfrmGerenciadorDanfeCliente;
            untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente.frmGerenciadorDanfeCliente.ShowModal();
            untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente.frmGerenciadorDanfeCliente.Free();
        }

        /// <summary>
        /// Asks for confirmation and, on Yes, launches update.exe and ends this process at once.
        /// </summary>
        public void pnlUpdateClick(System.Object Sender)
        {
            // The buttons argument is a set stored as a bit mask: each button's enum ordinal
            // selects one bit, and OR-ing the two shifted values gives a set holding just Yes and
            // No.
            TMsgDlgButtons botoes = (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo));
            // Only an mrYes result continues. Choosing No or closing the dialog returns any other
            // value and leaves the program running.
            if (Elrevia.Vcl.Units.Dialogs.MessageDlg("Esta ação fará a atualização do sistema para a versão mais recente.\r\rA diferença de versão entre o Integrador LanroRo e o Sistema ERP emissor poderá ocasionar problemas na integração.\rDeseja continuar com a atualização?", TMsgDlgType.mtWarning, botoes, 0) == Elrevia.Vcl.Units.Controls.mrYes)
            {
                // WinExec starts the program and returns without waiting for it, and 1 is the
                // show-window command passed to it. Halt then ends this process straight away, so
                // no form closing code is run.
                Elrevia.Vcl.Units.Windows.WinExec("update.exe", 1);
                Elrevia.Delphi.Units.System.Halt();
            }
        }

        /// <summary>
        /// Contingencia is set before CreateForm, unlike ModeloStatus in the status handlers, so
        /// the contingency form can read it while it is being created as well as once shown. This
        /// handler uses tcOffLine.
        /// </summary>
        public void pnlContingenciaNFeClick(System.Object Sender)
        {
            untEnviaContingencia.Units.untEnviaContingencia.Contingencia = TipoContingencia.tcOffLine;
            object frm = untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmEnviaContingencia.MetaTfrmEnviaContingencia.Instance, ref frm);
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia = frm as TfrmEnviaContingencia;
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia.ShowModal();
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia.Free();
        }

        /// <summary>
        /// Identical to pnlContingenciaNFeClick except that it sets tcOffLineNFCe, so both actions
        /// share one dialog and differ only in this global.
        /// </summary>
        public void pnlContingenciaNFCeClick(System.Object Sender)
        {
            untEnviaContingencia.Units.untEnviaContingencia.Contingencia = TipoContingencia.tcOffLineNFCe;
            object frm = untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmEnviaContingencia.MetaTfrmEnviaContingencia.Instance, ref frm);
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia = frm as TfrmEnviaContingencia;
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia.ShowModal();
            untEnviaContingencia.Units.untEnviaContingencia.frmEnviaContingencia.Free();
        }

        /// <summary>
        /// The owner is handed to the base form unchanged; the constructor adds no setup of its
        /// own.
        /// </summary>
        public TfrmGerenciador(System.ComponentModel.Component AOwner)
                    : base(AOwner)
        {
        }

        /// <summary>
        /// Twin of pnlStatusNFCeClick: it opens the same status dialog and differs only in the "55"
        /// written to ModeloStatus after creation.
        /// </summary>
        public void pnlStatusNFeClick(System.Object Sender)
        {
            object frm = untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico;
            Elrevia.Vcl.Units.Forms.Application.CreateForm(TfrmNFeStatusServico.MetaTfrmNFeStatusServico.Instance, ref frm);
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico = frm as TfrmNFeStatusServico;
            untNFeStatusServico.Units.untNFeStatusServico.ModeloStatus = "55";
            // Cleared on each opening, so no value left in bits by an earlier use carries into
            // this dialog.
            untVars.Units.untVars.bits = "";
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico.ShowModal();
            untNFeStatusServico.Units.untNFeStatusServico.frmNFeStatusServico.Free();
        }
    }
}
