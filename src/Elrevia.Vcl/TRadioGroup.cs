/*
 * A TCustomRadioGroup that only adds the owner-taking constructor, passing AOwner to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TRadioGroup : TCustomRadioGroup {
        public TRadioGroup(Component AOwner) : base(AOwner) {
        }
    }
}
