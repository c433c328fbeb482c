using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A canvas bound to a control, whose text flags follow the control's reading order.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public class TControlCanvas : TCanvas {
        public TControl Control;
        public int TextFlags;

        /// <summary>Sets the right-to-left reading flag (ETO_RTLREADING) when the control reads right to left.</summary>
        public void UpdateTextFlags() {
            const int ETO_RTLREADING = 0x80;
            if (Control != null && Control.UseRightToLeftAlignment()) {
                TextFlags |= ETO_RTLREADING;
            } else {
                TextFlags &= ~ETO_RTLREADING;
            }
        }
    }
}
