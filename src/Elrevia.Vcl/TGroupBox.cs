/*
 * Makes TCustomGroupBox creatable from an owner, adding no behaviour of its own.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TGroupBox : TCustomGroupBox {
        public TGroupBox(Component AOwner) : base(AOwner) {
        }
    }
}
