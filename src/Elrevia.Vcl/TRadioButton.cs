/*
 * Wraps a Windows Forms radio button as a component of this library. The constructor sizes it to
 * 113 by 17 and calls Click each time the button becomes checked. Checked reads and writes the
 * wrapped button's state directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TRadioButton : TButtonControl {
        public TRadioButton(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 113, 17);
            ((System.Windows.Forms.RadioButton)FWindow).CheckedChanged += delegate { if (Checked) Click(); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.RadioButton();
        }

        protected internal override bool WindowClickEvents { get { return false; } }

        public bool Checked { get { return ((System.Windows.Forms.RadioButton)FWindow).Checked; } set { ((System.Windows.Forms.RadioButton)FWindow).Checked = value; } }
    }
}
