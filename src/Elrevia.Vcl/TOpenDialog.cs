/*
 * Shows an open-file dialog built from the public settings, then copies back the chosen file name,
 * filter index and selected files. CreateDialog makes the platform dialog and applies the options
 * it depends on. Execute fills in the rest, fires OnShow and OnClose around the modal call, and
 * disposes of the dialog when it is done. Subclasses can override CreateDialog to supply another
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The open-file dialog; Execute shows it and fills FileName (and Files).</summary>
    [TUnitName("Elrevia.Vcl.Dialogs")]
    public class TOpenDialog : TCommonDialog {
        public string FileName = "";
        public string Filter = "";
        /// <summary>
        /// FilterIndex is one-based, as on the platform dialog.
        /// </summary>
        public int FilterIndex = 1;
        public string DefaultExt = "";
        public string InitialDir = "";
        public string Title = "";
        /// <summary>
        /// Defaults to hiding read-only files and allowing sizing; this file reads only the
        /// multi-select, file-must-exist and path-must-exist flags.
        /// </summary>
        public TOpenOptions Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing;
        readonly TStringList FFiles = new TStringList();

        public TOpenDialog(Component AOwner) : base(AOwner) {
        }

        public TStrings Files { get { return FFiles; } }

        protected internal virtual System.Windows.Forms.FileDialog CreateDialog() {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Multiselect = (Options & TOpenOptions.ofAllowMultiSelect) != 0;
            dialog.CheckFileExists = (Options & TOpenOptions.ofFileMustExist) != 0;
            return dialog;
        }

        public virtual bool Execute() {
            using (System.Windows.Forms.FileDialog dialog = CreateDialog()) {
                dialog.FileName = FileName;
                dialog.Filter = Filter;
                dialog.FilterIndex = FilterIndex;
                dialog.DefaultExt = DefaultExt;
                dialog.InitialDirectory = InitialDir;
                dialog.Title = Title;
                dialog.CheckPathExists = (Options & TOpenOptions.ofPathMustExist) != 0;
                if (OnShow != null) OnShow(this);
                bool ok = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                // OnClose fires whether the user accepted or cancelled.
                if (OnClose != null) OnClose(this);
                // On cancel, FileName, FilterIndex and Files keep their earlier values.
                if (ok) {
                    FileName = dialog.FileName;
                    FilterIndex = dialog.FilterIndex;
                    // Files is rebuilt so it lists only this run's choice, which is one name when
                    // multi-select is off.
                    FFiles.Clear();
                    foreach (string name in dialog.FileNames) {
                        FFiles.Add(name);
                    }
                }
                return ok;
            }
        }
    }
}
