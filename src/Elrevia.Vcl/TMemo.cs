/*
 * Declares the TMemo component, which adds only a constructor passing its owner to TCustomMemo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TMemo : TCustomMemo {
        public TMemo(Component AOwner) : base(AOwner) {
        }
    }
}
