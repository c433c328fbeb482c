/*
 * A concrete panel that only passes its owner to TCustomPanel and adds no members of its own.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TPanel : TCustomPanel {
        public TPanel(Component AOwner) : base(AOwner) {
        }
    }
}
