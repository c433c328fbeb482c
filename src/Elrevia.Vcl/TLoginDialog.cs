using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The database login prompt DBLogDlg shows: the database's name, a user name and a password, OK and Cancel.
    /// Its controls come from its form file (Elrevia.Vcl.TLoginDialog.dfm).
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBLogDlg")]
    public class TLoginDialog : TForm {
        public TPanel Panel;
        public TBevel Bevel;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel DatabaseName;
        public TEdit UserName;
        public TEdit Password;
        public TButton OKButton;
        public TButton CancelButton;

        public TLoginDialog(Component AOwner) : base(AOwner) {
        }

        /// <summary>Focus goes to the password when a user name is already filled in.</summary>
        public void FormShow(object Sender) {
            if (UserName.Text != "" && ActiveControl != UserName) {
                ActiveControl = Password;
            }
        }
    }
}
