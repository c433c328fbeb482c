/*
 * Gives a control a canvas that is live only while painting. PaintFrom points the canvas at the
 * supplied Graphics and sets its font and brush colour from the control. It then calls Paint for
 * the subclass to draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A control without focus or keyboard that paints itself through its Canvas.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public class TGraphicControl : TControl {
        readonly TCanvas FCanvas = new TCanvas();

        public TGraphicControl(Component AOwner) : base(AOwner) {
        }

        public TCanvas Canvas { get { return FCanvas; } }

        internal void PaintFrom(System.Drawing.Graphics Graphics) {
            FCanvas.Graphics = Graphics;
            try {
                FCanvas.Font = Font;
                FCanvas.Brush.Color = Units.Graphics.FromColor(FWindow.BackColor);
                Paint();
            } finally {
                FCanvas.Graphics = null;
            }
        }

        protected internal virtual void Paint() {
        }
    }
}
