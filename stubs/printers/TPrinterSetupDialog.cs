// Stand-in for the Windows printer setup dialog (Vcl Dialogs TPrinterSetupDialog over comdlg32 PrintDlg):
// the one printer here is the page printer of TPrinter, which has no settings to choose.
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
    /// <summary>The printer setup dialog: the page printer has no settings to choose, so the dialog is left as if cancelled.</summary>
    [TUnitName("Elrevia.Vcl.Dialogs")]
    internal class TPrinterSetupDialog
    {
        public TPrinterSetupDialog(System.ComponentModel.Component AOwner)
        {
        }

        public bool Execute()
        {
            return false;
        }

        public void Free()
        {
        }
    }
}
