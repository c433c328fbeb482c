using System.Security;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Controls;

namespace untSenhaADM
{
    /// <summary>
    /// Asks the administrator password before the settings open. OK compares what was typed with the stored
    /// TConfig.SenhaADM and leaves the answer in untSenhaADM.SenhaADMValida, which the callers read after
    /// ShowModal; a wrong password is told and may be typed again, Cancel closes the dialog.
    /// </summary>
    [TUnitNameAttribute( "untSenhaADM" )]	// unit name in Delphi
    public partial class TfrmSenhaADM : Elrevia.Vcl.TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmSenhaADM : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmSenhaADM Instance = new MetaTfrmSenhaADM();
            public MetaTfrmSenhaADM() : base(typeof(TfrmSenhaADM).TypeHandle) { }
        }
        public TLabel Label1;
        public TEdit edtSenha;
        public TButton btnOK;
        public TButton btnCancelar;

        public TfrmSenhaADM(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void FormShow(object Sender)
        {
            edtSenha.Text = "";
            edtSenha.SetFocus();
        }

        public void btnOKClick(object Sender)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig)(Config.GerarObjeto());
            Units.untSenhaADM.SenhaADMValida = (edtSenha.Text ?? "") == (Config.SenhaADM ?? "");
            Config.Free();
            if (Units.untSenhaADM.SenhaADMValida)
            {
                ModalResult = Elrevia.Vcl.Units.Controls.mrOk;
            }
            else
            {
                MessageBox.Show("A senha do administrador não confere.", "Senha inválida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edtSenha.Text = "";
                edtSenha.SetFocus();
            }
        }
    }
}
