/*
 * Turns the edit control into a multi-line memo whose Lines is a TMemoStrings over the text box.
 * Where TextBox is null, the settings that need it are skipped and Lines stays null, and
 * ScrollBars writes to the window as a RichTextBox.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomMemo : TCustomEdit {
        internal TStrings FLines;
        TScrollStyle FScrollBars;
        TAlignment FAlignment;

        public TCustomMemo(Component AOwner) : base(AOwner) {
            Box.Multiline = true;
            // WantReturns reads as true whenever TextBox is null.
            if (TextBox != null) TextBox.AcceptsReturn = true;
            Box.WordWrap = true;
            SetBounds(0, 0, 185, 89);
            FLines = TextBox == null ? null : new TMemoStrings(TextBox);
        }

        public TStrings Lines { get { return FLines; } set { FLines.Assign(value); } }
        public bool WordWrap { get { return Box.WordWrap; } set { Box.WordWrap = value; } }
        public bool WantReturns { get { return TextBox == null || TextBox.AcceptsReturn; } set { if (TextBox != null) TextBox.AcceptsReturn = value; } }
        public bool WantTabs { get { return Box.AcceptsTab; } set { Box.AcceptsTab = value; } }
        public TAlignment Alignment {
            get { return FAlignment; }
            set {
                FAlignment = value;
                // taCenter and taRightJustify map to Center and Right, and any other value gives
                // Left; FAlignment keeps the value as set.
                if (TextBox != null) TextBox.TextAlign = value == TAlignment.taCenter ? System.Windows.Forms.HorizontalAlignment.Center
                    : value == TAlignment.taRightJustify ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
            }
        }
        public TScrollStyle ScrollBars {
            get { return FScrollBars; }
            set {
                FScrollBars = value;
                // Both branches cast the style by its ordinal value into a WinForms scroll-bar
                // enum, so the order of TScrollStyle must match theirs.
                if (TextBox != null) TextBox.ScrollBars = (System.Windows.Forms.ScrollBars)(int)value;
                else ((System.Windows.Forms.RichTextBox)FWindow).ScrollBars = (System.Windows.Forms.RichTextBoxScrollBars)(int)value;
            }
        }
    }
}
