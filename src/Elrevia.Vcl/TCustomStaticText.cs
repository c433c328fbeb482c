/*
 * Shows text in a WinForms Label, mapping border and alignment settings onto it while keeping the
 * values as set in fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomStaticText : TWinControl {
        TStaticBorderStyle FBorderStyle;
        TAlignment FAlignment;
        public TWinControl FocusControl;
        public bool ShowAccelChar = true;

        public TCustomStaticText(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 65, 17);
            // With AutoSize on, the label sizes itself to its text, so the 65 by 17 bounds are
            // only a starting size.
            Label.AutoSize = true;
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.Label();
        }

        System.Windows.Forms.Label Label { get { return (System.Windows.Forms.Label)FWindow; } }

        public bool AutoSize { get { return Label.AutoSize; } set { Label.AutoSize = value; } }
        public TStaticBorderStyle BorderStyle {
            get { return FBorderStyle; }
            set {
                FBorderStyle = value;
                // sbsNone and sbsSingle map to None and FixedSingle; any other style gives
                // Fixed3D.
                Label.BorderStyle = value == TStaticBorderStyle.sbsNone ? System.Windows.Forms.BorderStyle.None
                    : value == TStaticBorderStyle.sbsSingle ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
        public TAlignment Alignment {
            get { return FAlignment; }
            set {
                FAlignment = value;
                // Only the top row of content alignments is used, so text always sits at the top
                // of the label.
                Label.TextAlign = value == TAlignment.taCenter ? System.Drawing.ContentAlignment.TopCenter
                    : value == TAlignment.taRightJustify ? System.Drawing.ContentAlignment.TopRight : System.Drawing.ContentAlignment.TopLeft;
            }
        }
    }
}
