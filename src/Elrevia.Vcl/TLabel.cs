/*
 * Declares the TLabel component, which adds only a constructor passing its owner to TCustomLabel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TLabel : TCustomLabel {
        public TLabel(Component AOwner) : base(AOwner) {
        }
    }
}
