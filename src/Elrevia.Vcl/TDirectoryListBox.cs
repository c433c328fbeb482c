/*
 * Gives a list box of folders. It holds the chain from the file-system root down to Directory,
 * followed by Directory's sub-folders, and stores each item's full path as its object. Setting
 * Directory rebuilds the items and pushes the new path to the linked file list and label, then
 * raises OnChange. A double click moves into the chosen folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The folders from the root down to Directory, then Directory's sub-folders; a double click opens one.</summary>
    [TUnitName("Elrevia.Vcl.FileCtrl")]
    public class TDirectoryListBox : TCustomListBox {
        string FDirectory;
        TFileListBox FFileList;
        public TLabel DirLabel;
        public TNotifyEvent OnChange { get; set; }

        public TDirectoryListBox(Component AOwner) : base(AOwner) {
            // Starts at the process's current directory; this also fills the items.
            Directory = System.IO.Directory.GetCurrentDirectory();
        }

        public TFileListBox FileList {
            get { return FFileList; }
            // A newly linked file list is moved to this box's folder right away.
            set { FFileList = value; if (value != null) value.Directory = FDirectory; }
        }

        public string Directory {
            get { return FDirectory; }
            set {
                // As ChDir does, a folder that is not there is refused.
                if (!System.IO.Directory.Exists(value)) throw new EInOutError("Directory not found: " + value);
                // The path is stored in full form, so the chain built from it always reaches a
                // root.
                FDirectory = Path.GetFullPath(value);
                ReadDirectoryNames();
                if (FFileList != null) FFileList.Directory = FDirectory;
                if (DirLabel != null) DirLabel.Caption = FDirectory;
                if (OnChange != null) OnChange(this);
            }
        }

        /// <summary>The full path of the item at Index.</summary>
        public string GetItemPath(int Index) {
            return (string)Items.get_Objects(Index);
        }

        protected internal virtual void ReadDirectoryNames() {
            Items.BeginUpdate();
            try {
                Items.Clear();
                System.Collections.Generic.List<string> chain = new System.Collections.Generic.List<string>();
                // Parent links are walked upward and each is put at the front, so the list runs
                // from the root down. For example, C:\Data\Books gives C:\, C:\Data,
                // C:\Data\Books.
                for (DirectoryInfo dir = new DirectoryInfo(FDirectory); dir != null; dir = dir.Parent) {
                    chain.Insert(0, dir.FullName);
                }
                foreach (string path in chain) {
                    // A root has an empty file name, so its full path is shown; other folders show
                    // only their last name.
                    Items.AddObject(Path.GetFileName(path) == "" ? path : Path.GetFileName(path), path);
                }
                // Selects the current folder, which is the last entry of the chain, before the
                // sub-folders are added below it.
                ItemIndex = Items.Count - 1;
                if (System.IO.Directory.Exists(FDirectory)) {
                    string[] subs = System.IO.Directory.GetDirectories(FDirectory);
                    // Sub-folders are sorted by ordinal comparison without regard to case.
                    Array.Sort(subs, StringComparer.OrdinalIgnoreCase);
                    foreach (string sub in subs) {
                        Items.AddObject(Path.GetFileName(sub), sub);
                    }
                }
            } finally {
                Items.EndUpdate();
            }
        }

        protected internal override void DblClick() {
            if (ItemIndex >= 0) {
                // Going to the chosen folder rebuilds the items, so the old ItemIndex no longer
                // points at the same entry.
                Directory = GetItemPath(ItemIndex);
            }
            base.DblClick();
        }
    }
}
