using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The password prompt DBPWDlg shows for a session: OK and Add give the session the password typed,
    /// Remove takes it away, Remove All clears every one. Its controls come from its form file
    /// (Elrevia.Vcl.TPasswordDialog.dfm).
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBPWDlg")]
    public class TPasswordDialog : TForm {
        public TGroupBox GroupBox1;
        public TEdit Password;
        public TButton AddButton;
        public TButton RemoveButton;
        public TButton RemoveAllButton;
        public TButton OKButton;
        public TButton CancelButton;
        internal IDBSession FSession;
        bool FPasswordAdded;

        public TPasswordDialog(Component AOwner) : base(AOwner) {
        }

        void AddPassword() {
            FSession.AddPassword(Password.Text);
            FPasswordAdded = true;
            Password.Clear();
            Password.SetFocus();
        }

        public void AddButtonClick(object Sender) {
            AddPassword();
        }

        public void RemoveButtonClick(object Sender) {
            FSession.RemovePassword(Password.Text);
            Password.Clear();
            Password.SetFocus();
        }

        public void RemoveAllButtonClick(object Sender) {
            FSession.RemoveAllPasswords();
            Password.SetFocus();
        }

        /// <summary>OK adds the password typed; with none typed and none added the dialog stays open.</summary>
        public void OKButtonClick(object Sender) {
            if (Password.Text != "") {
                AddPassword();
            }
            if (FPasswordAdded) {
                ModalResult = Units.Controls.mrOk;
            }
        }
    }
}
