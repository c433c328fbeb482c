/*
 * Draws a progress gauge as a graphic control. Each property setter stores its value and
 * invalidates. Paint then fills the background and draws the bar sized by PercentDone unless Kind
 * is gkText. When ShowText is set, it centres the percentage text, and it then frames the client
 * area in black.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A bar filled to Progress between MinValue and MaxValue, with the percentage done written on it.</summary>
    [TUnitName("Elrevia.Vcl.Gauges")]
    public class TGauge : TGraphicControl {
        int FMinValue, FMaxValue = 100, FProgress;
        TGaugeKind FKind = TGaugeKind.gkHorizontalBar;
        TColor FForeColor = TColor.clBlack, FBackColor = TColor.clWhite;
        bool FShowText = true;

        static TGauge() {
            // Forces the static constructor of Units.Gauges to run before the first gauge is used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.Gauges).TypeHandle);
        }

        public TGauge(Component AOwner) : base(AOwner) {
            // Starts each gauge as a 100 by 100 control at its parent's origin.
            SetBounds(0, 0, 100, 100);
        }

        public int MinValue { get { return FMinValue; } set { FMinValue = value; Invalidate(); } }
        public int MaxValue { get { return FMaxValue; } set { FMaxValue = value; Invalidate(); } }
        public int Progress { get { return FProgress; } set { FProgress = value; Invalidate(); } }
        public TGaugeKind Kind { get { return FKind; } set { FKind = value; Invalidate(); } }
        public TColor ForeColor { get { return FForeColor; } set { FForeColor = value; Invalidate(); } }
        public TColor BackColor { get { return FBackColor; } set { FBackColor = value; Invalidate(); } }
        public bool ShowText { get { return FShowText; } set { FShowText = value; Invalidate(); } }

        /// <summary>The percentage of MinValue..MaxValue that Progress has reached.</summary>
        public int PercentDone {
            get {
                int range = FMaxValue - FMinValue;
                // Clamps Progress into the range and widens to long so the product cannot
                // overflow: MinValue 0, MaxValue 200 and Progress 50 give 50 * 100 / 200 = 25. An
                // empty or inverted range gives 0.
                return range <= 0 ? 0 : (int)((long)(Math.Max(FMinValue, Math.Min(FProgress, FMaxValue)) - FMinValue) * 100 / range);
            }
        }

        protected internal override void Paint() {
            TRect rect = ClientRect;
            Canvas.Brush.Color = FBackColor;
            Canvas.FillRect(rect);
            int done = PercentDone;
            if (FKind != TGaugeKind.gkText) {
                Canvas.Brush.Color = FForeColor;
                if (FKind == TGaugeKind.gkVerticalBar) {
                    // The vertical bar grows up from the bottom edge: with a client height of 80,
                    // 25% fills the lowest 20 pixels.
                    Canvas.FillRect(new TRect(rect.Left, rect.Bottom - rect.Height * done / 100, rect.Right, rect.Bottom));
                } else {
                    Canvas.FillRect(new TRect(rect.Left, rect.Top, rect.Left + rect.Width * done / 100, rect.Bottom));
                }
            }
            if (FShowText) {
                string text = done + "%";
                // A clear brush lets the bar show through behind the text.
                Canvas.Brush.Style = TBrushStyle.bsClear;
                Canvas.TextOut((rect.Width - Canvas.TextWidth(text)) / 2, (rect.Height - Canvas.TextHeight(text)) / 2, text);
            }
            Canvas.Brush.Color = TColor.clBlack;
            Canvas.FrameRect(rect);
        }
    }
}
