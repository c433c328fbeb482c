/*
 * Gives a windowed control a TCanvas to paint through. PaintFrom lends the canvas a Graphics for
 * the length of one paint. PaintWindow loads the control's font and its window's background colour
 * into the canvas and then calls Paint, which descendants override to draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A windowed control that paints itself through its Canvas.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public class TCustomControl : TWinControl {
        readonly TCanvas FCanvas = new TCanvas();

        public TCustomControl(Component AOwner) : base(AOwner) {
        }

        public TCanvas Canvas { get { return FCanvas; } }

        /// <summary>
        /// The finally clears Graphics again even if painting throws, so the canvas never keeps a
        /// Graphics past this paint pass.
        /// </summary>
        internal void PaintFrom(System.Drawing.Graphics Graphics) {
            FCanvas.Graphics = Graphics;
            try {
                PaintWindow(FCanvas.Handle);
            } finally {
                FCanvas.Graphics = null;
            }
        }

        /// <summary>Paints the window on the device context DC (the canvas's).</summary>
        protected internal override void PaintWindow(IntPtr DC) {
            FCanvas.Font = Font;
            FCanvas.Brush.Color = Units.Graphics.FromColor(FWindow.BackColor);
            Paint();
        }

        /// <summary>
        /// By default the whole client rectangle is filled with the brush colour that PaintWindow
        /// just set.
        /// </summary>
        protected internal virtual void Paint() {
            FCanvas.FillRect(ClientRect);
        }
    }
}
