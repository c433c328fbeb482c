/*
 * Base for button-like controls; each one starts as a tab stop so that keyboard focus can reach
 * it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TButtonControl : TWinControl {
        public TButtonControl(Component AOwner) : base(AOwner) {
            TabStop = true;
        }
    }
}
