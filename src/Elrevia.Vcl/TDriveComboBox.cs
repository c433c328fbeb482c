/*
 * Gives a drop-down list of the file-system roots that is filled once, at construction. Drive
 * reads and picks an entry by its first letter, and choosing an entry moves the linked directory
 * list to that root.
 */
using System;
using System.ComponentModel;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The machine's drives (file system roots); choosing one moves DirList to it.</summary>
    [TUnitName("Elrevia.Vcl.FileCtrl")]
    public class TDriveComboBox : TCustomComboBox {
        public TDirectoryListBox DirList;

        public TDriveComboBox(Component AOwner) : base(AOwner) {
            Style = TComboBoxStyle.csDropDownList;
            foreach (string root in System.IO.Directory.GetLogicalDrives()) {
                Items.Add(root);
            }
            // The first root is selected, or nothing when no roots were found.
            ItemIndex = Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Empty when nothing is selected, and Drive then reads as '\0'.
        /// </summary>
        public string DriveRoot { get { return ItemIndex < 0 ? "" : Items.get_Strings(ItemIndex); } }

        public char Drive {
            get { string root = DriveRoot; return root.Length == 0 ? '\0' : root[0]; }
            set {
                for (int i = 0; i < Items.Count; i++) {
                    // Matches on the first character regardless of case. With no match, the
                    // selection stays as it was.
                    if (char.ToUpperInvariant(Items.get_Strings(i)[0]) == char.ToUpperInvariant(value)) {
                        ItemIndex = i;
                        return;
                    }
                }
            }
        }

        protected internal override void Select() {
            if (DirList != null && DriveRoot.Length > 0) {
                // The directory list is moved before the base Select runs its own handling.
                DirList.Directory = DriveRoot;
            }
            base.Select();
        }
    }
}
