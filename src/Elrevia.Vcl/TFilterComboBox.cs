/*
 * Splits Filter into pairs of description and mask. It shows the descriptions as the list's items
 * and keeps the masks in FMasks at the same indexes. Mask reads the mask of the chosen item, and
 * Select passes it to FileList before the base selection handling runs.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The descriptions of Filter ("Description|mask|..."); choosing one sets Mask and FileList's mask.</summary>
    [TUnitName("Elrevia.Vcl.FileCtrl")]
    public class TFilterComboBox : TCustomComboBox {
        string FFilter = "";
        readonly System.Collections.Generic.List<string> FMasks = new System.Collections.Generic.List<string>();
        public TFileListBox FileList;

        public TFilterComboBox(Component AOwner) : base(AOwner) {
            Style = TComboBoxStyle.csDropDownList;
            Filter = "All files (*.*)|*.*";
        }

        public string Filter {
            get { return FFilter; }
            set {
                FFilter = value ?? "";
                Items.Clear();
                FMasks.Clear();
                string[] parts = FFilter.Split('|');
                // Walks the parts two at a time; a trailing part without a partner, as in
                // "Text|*.txt|Extra", is dropped.
                for (int i = 0; i + 1 < parts.Length; i += 2) {
                    Items.Add(parts[i]);
                    FMasks.Add(parts[i + 1]);
                }
                ItemIndex = Items.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        /// With nothing chosen (ItemIndex -1, as after an empty Filter), the mask falls back to
        /// *.*.
        /// </summary>
        public string Mask { get { return ItemIndex < 0 ? "*.*" : FMasks[ItemIndex]; } }

        protected internal override void Select() {
            if (FileList != null) {
                FileList.Mask = Mask;
            }
            base.Select();
        }
    }
}
