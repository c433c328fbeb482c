/*
 * Wraps a WinForms text box as an edit control. Most properties forward to the window seen as a
 * TextBoxBase, so they also work on a descendant whose window is a different box, such as a rich
 * edit. PasswordChar and CharCase reach only a plain TextBox. Every text change of the window runs
 * Change, which marks the control modified and then raises OnChange.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomEdit : TWinControl {
        TEditCharCase FCharCase;
        public bool AutoSelect = true;
        public TNotifyEvent OnChange { get; set; }

        /// <summary>
        /// The default size is 121 by 21. Because the handler is on TextChanged, text set from code
        /// also runs Change and OnChange.
        /// </summary>
        public TCustomEdit(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 121, 21);
            Color = TColor.clWindow;
            TabStop = true;
            FWindow.TextChanged += delegate { Change(); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.TextBox();
        }

        internal System.Windows.Forms.TextBoxBase Box { get { return (System.Windows.Forms.TextBoxBase)FWindow; } }

        /// <summary>The window as a plain text box (null for a rich edit).</summary>
        internal System.Windows.Forms.TextBox TextBox { get { return FWindow as System.Windows.Forms.TextBox; } }

        protected internal virtual void Change() {
            Modified = true;
            if (OnChange != null) {
                OnChange(this);
            }
        }

        public bool Modified { get { return Box.Modified; } set { Box.Modified = value; } }
        /// <summary>
        /// 0 stands for no limit in both directions. A value of 0 or less stores 32767, the box's
        /// default limit, and 32767 reads back as 0, so setting 32767 explicitly also reads 0.
        /// </summary>
        public int MaxLength { get { return Box.MaxLength == 32767 ? 0 : Box.MaxLength; } set { Box.MaxLength = value <= 0 ? 32767 : value; } }
        public bool ReadOnly { get { return Box.ReadOnly; } set { Box.ReadOnly = value; } }
        /// <summary>
        /// When the window is not a plain TextBox, reading gives '\0' and setting is ignored.
        /// </summary>
        public char PasswordChar { get { return TextBox == null ? '\0' : TextBox.PasswordChar; } set { if (TextBox != null) TextBox.PasswordChar = value; } }
        public TBorderStyle BorderStyle {
            get { return Box.BorderStyle == System.Windows.Forms.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle; }
            // Any style other than bsNone sets Fixed3D, and any box border other than None reads
            // back as bsSingle.
            set { Box.BorderStyle = value == TBorderStyle.bsNone ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        public TEditCharCase CharCase {
            get { return FCharCase; }
            set {
                // The value is kept in FCharCase so the getter returns it even when there is no
                // TextBox to carry CharacterCasing; ecNormal and any other value map to Normal.
                FCharCase = value;
                if (TextBox != null) TextBox.CharacterCasing = value == TEditCharCase.ecUpperCase ? System.Windows.Forms.CharacterCasing.Upper
                    : value == TEditCharCase.ecLowerCase ? System.Windows.Forms.CharacterCasing.Lower : System.Windows.Forms.CharacterCasing.Normal;
            }
        }
        public bool HideSelection { get { return Box.HideSelection; } set { Box.HideSelection = value; } }
        public int SelStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
        public int SelLength { get { return Box.SelectionLength; } set { Box.SelectionLength = value; } }
        public string SelText { get { return Box.SelectedText; } set { Box.SelectedText = value; } }

        public void SelectAll() {
            Box.SelectAll();
        }

        public void Clear() {
            Box.Clear();
        }

        public void ClearSelection() {
            // Replacing the selection with an empty string deletes it without touching the
            // clipboard.
            Box.SelectedText = "";
        }

        public void CopyToClipboard() { Box.Copy(); }
        public void CutToClipboard() { Box.Cut(); }
        public void PasteFromClipboard() { Box.Paste(); }
    }
}
