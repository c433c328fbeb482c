/*
 * Wraps a WinForms CheckBox as a VCL-style check box. The constructor makes a 97×17 box that
 * checks itself when clicked. Each change of its check state, from a click or from Checked, State
 * or Toggle, runs Click. When no OnClick handler is set, Click runs the Action instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomCheckBox : TButtonControl {
        bool FAllowGrayed;
        /// <summary>
        /// By default the check box starts with taRightJustify alignment.
        /// </summary>
        TLeftRight FAlignment = TLeftRight.taRightJustify;

        public TCustomCheckBox(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 97, 17);
            Box.AutoCheck = true;
            // Every check-state change, whether from code or the user, ends in Click.
            Box.CheckStateChanged += delegate { Toggled(); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.CheckBox();
        }

        internal System.Windows.Forms.CheckBox Box { get { return (System.Windows.Forms.CheckBox)FWindow; } }

        /// <summary>
        /// Clicks arrive through CheckStateChanged (see the constructor) instead of the window's
        /// click events.
        /// </summary>
        protected internal override bool WindowClickEvents { get { return false; } }

        void Toggled() {
            Click();
        }

        public bool AllowGrayed { get { return FAllowGrayed; } set { FAllowGrayed = value; Box.ThreeState = value; } }
        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
        public TCheckBoxState State {
            // The cast through int needs TCheckBoxState members to share numbers with CheckState:
            // Unchecked 0, Checked 1, Indeterminate 2.
            get { return (TCheckBoxState)(int)Box.CheckState; }
            set { Box.CheckState = (System.Windows.Forms.CheckState)(int)value; }
        }
        public TLeftRight Alignment {
            get { return FAlignment; }
            // taLeftJustify puts the check mark at the right (MiddleRight); any other value puts
            // it at the left.
            set { FAlignment = value; Box.CheckAlign = value == TLeftRight.taLeftJustify ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft; }
        }

        /// <summary>
        /// Reads true only when both AutoEllipsis and AutoSize are off; setting true just turns
        /// AutoSize off.
        /// </summary>
        public bool WordWrap { get { return Box.AutoEllipsis == false && !Box.AutoSize; } set { Box.AutoSize = !value; } }

        /// <summary>The action the check box runs when clicked (in place of OnClick).</summary>
        public TBasicAction Action { get; set; }

        /// <summary>
        /// Checked is stored only when no Action is linked.
        /// </summary>
        public bool stored_Checked() { return Action == null; }

        protected internal override void Click() {
            // An OnClick handler takes precedence: the Action runs only when OnClick is null.
            if (Action != null && OnClick == null) {
                Action.Execute();
            } else {
                base.Click();
            }
        }

        protected internal virtual void Toggle() {
            Checked = !Checked;
        }
    }
}
