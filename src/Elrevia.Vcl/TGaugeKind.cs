using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// With gkText, TGauge paints no bar, only background, text and frame.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Gauges")]
    public enum TGaugeKind { gkText, gkHorizontalBar, gkVerticalBar, gkPie, gkNeedle }
}
