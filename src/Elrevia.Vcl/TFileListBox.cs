/*
 * Lists, sorted, the files of one folder whose names match one or more masks. The list is refilled
 * whenever Directory, Mask or Update asks for it, and OnChange is raised when the selection
 * changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The files of Directory that match Mask (masks separated by ';'), by name.</summary>
    [TUnitName("Elrevia.Vcl.FileCtrl")]
    public class TFileListBox : TCustomListBox {
        string FDirectory, FMask = "*.*";
        public TNotifyEvent OnChange { get; set; }

        public TFileListBox(Component AOwner) : base(AOwner) {
            FDirectory = System.IO.Directory.GetCurrentDirectory();
            Sorted = true;
            Box.SelectedIndexChanged += delegate { if (OnChange != null) OnChange(this); };
            ReadFileNames();
        }

        public string Directory {
            get { return FDirectory; }
            set { FDirectory = value; ReadFileNames(); }
        }

        public string Mask {
            get { return FMask; }
            // An empty or null mask falls back to '*.*'.
            set { FMask = string.IsNullOrEmpty(value) ? "*.*" : value; ReadFileNames(); }
        }

        /// <summary>The full name of the selected file; setting it moves to its folder and selects it.</summary>
        public string FileName {
            get { return ItemIndex < 0 ? "" : Path.Combine(FDirectory, Items.get_Strings(ItemIndex)); }
            set {
                string folder = Path.GetDirectoryName(value);
                // The folder changes only when the name carries one that differs, so a bare file
                // name is looked up in the current folder.
                if (!string.IsNullOrEmpty(folder) && folder != FDirectory) {
                    Directory = folder;
                }
                ItemIndex = Items.IndexOf(Path.GetFileName(value));
            }
        }

        public new void Update() {
            ReadFileNames();
        }

        protected internal virtual void ReadFileNames() {
            Items.BeginUpdate();
            try {
                Items.Clear();
                if (!System.IO.Directory.Exists(FDirectory)) {
                    // A missing folder leaves the list empty; the finally block still ends the
                    // update.
                    return;
                }
                // The case-insensitive set sorts the names and keeps one entry for a file matched
                // by several masks, such as 'a.txt' under '*.txt;a*'.
                System.Collections.Generic.SortedSet<string> names = new System.Collections.Generic.SortedSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string mask in FMask.Split(';')) {
                    // Blank parts of the mask, such as the part after a trailing ';', are skipped.
                    string m = mask.Trim() == "*.*" ? "*" : mask.Trim();
                    if (m.Length > 0) {
                        foreach (string file in System.IO.Directory.GetFiles(FDirectory, m)) {
                            names.Add(Path.GetFileName(file));
                        }
                    }
                }
                foreach (string name in names) {
                    Items.Add(name);
                }
            } finally {
                Items.EndUpdate();
            }
        }
    }
}
