using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The small tool form a control floats on after ManualFloat (no form file of its own).</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TCustomDockForm : TCustomForm {
        public TCustomDockForm(Component AOwner) : base(AOwner, 0, __n42ae3995bb5a27f8201ec102.Default) {
            BorderStyle = TFormBorderStyle.bsSizeToolWin;
        }

        public class MetaTCustomDockForm : TWinControl.MetaTWinControl {
            public static readonly new MetaTCustomDockForm Instance = new MetaTCustomDockForm(typeof(TCustomDockForm).TypeHandle);

            public MetaTCustomDockForm(RuntimeTypeHandle ATypeHandle) : base(ATypeHandle) {
            }
        }
    }
}
