/*
 * Wraps a Windows Forms GroupBox as the window control of a component that starts out 185 by 105
 * pixels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TCustomGroupBox : TWinControl {
        public TCustomGroupBox(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 185, 105);
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.GroupBox();
        }
    }
}
