/*
 * A graphic control with a default size of 105 by 105 whose painting is left entirely to the
 * OnPaint handler; with no handler set, Paint draws nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TPaintBox : TGraphicControl {
        public TNotifyEvent OnPaint { get; set; }

        public TPaintBox(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 105, 105);
        }

        protected internal override void Paint() {
            if (OnPaint != null) {
                OnPaint(this);
            }
        }
    }
}
