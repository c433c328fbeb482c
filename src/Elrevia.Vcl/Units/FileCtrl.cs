using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The FileCtrl unit: the directory test and the folder dialog the code calls.</summary>
    [TUnitName("Elrevia.Vcl.FileCtrl")]
    public sealed class FileCtrl {
        public static bool DirectoryExists(string Name) {
            return SysUtils.DirectoryExists(Name);
        }

        /// <summary>Lets the user pick a folder, starting at Directory; true and the folder in Directory when one was picked.</summary>
        public static bool SelectDirectory(string Caption, string Root, ref string Directory, TSelectDirExtOpts Options, TWinControl Parent) {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
                dialog.Description = Caption;
                dialog.ShowNewFolderButton = (Options & TSelectDirExtOpts.sdNewFolder) != 0;
                if (!string.IsNullOrEmpty(Directory)) dialog.SelectedPath = Directory;
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                Directory = dialog.SelectedPath;
                return true;
            }
        }
    }
}
