/*
 * Swaps in a WinForms save dialog for the inherited open dialog. Its overwrite prompt is on only
 * when Options holds ofOverwritePrompt.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Dialogs")]
    public class TSaveDialog : TOpenDialog {
        public TSaveDialog(Component AOwner) : base(AOwner) {
        }

        protected internal override System.Windows.Forms.FileDialog CreateDialog() {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.OverwritePrompt = (Options & TOpenOptions.ofOverwritePrompt) != 0;
            return dialog;
        }
    }
}
