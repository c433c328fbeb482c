/*
 * Draws bevelled frames on a TCanvas. Frame3D paints one rectangle outline per unit of Width and
 * returns the shrunken inner rectangle through Rect, so callers can paint inside it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The ExtCtrls unit.</summary>
    public sealed partial class ExtCtrls {
        static ExtCtrls() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }

        /// <summary>Draws a 3D frame inside Rect and shrinks Rect by its width.</summary>
        public static void Frame3D(TCanvas Canvas, ref TRect Rect, TColor TopColor, TColor BottomColor, int Width) {
            // Each pass draws the top and left edges in TopColor and the bottom and right edges in
            // BottomColor, then moves every side in by 1. For example, Width 2 on (0,0,10,10)
            // leaves Rect as (2,2,8,8).
            for (int i = 0; i < Width; i++) {
                Canvas.Pen.Color = TopColor;
                Canvas.MoveTo(Rect.Left, Rect.Bottom - 1);
                Canvas.LineTo(Rect.Left, Rect.Top);
                Canvas.LineTo(Rect.Right - 1, Rect.Top);
                Canvas.Pen.Color = BottomColor;
                Canvas.LineTo(Rect.Right - 1, Rect.Bottom - 1);
                Canvas.LineTo(Rect.Left - 1, Rect.Bottom - 1);
                Rect = new TRect(Rect.Left + 1, Rect.Top + 1, Rect.Right - 1, Rect.Bottom - 1);
            }
        }
    }
}
