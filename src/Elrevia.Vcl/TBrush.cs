/*
 * Holds a brush's fill colour and style, calling Changed after every change; Assign copies both
 * from another TBrush and ignores other sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public partial class TBrush : TGraphicsObject {
        TColor FColor = TColor.clWhite;
        TBrushStyle FStyle;

        /// <summary>
        /// Setting a colour on a clear brush switches it to solid, so the new colour actually
        /// fills.
        /// </summary>
        public TColor Color { get { return FColor; } set { FColor = value; if (FStyle == TBrushStyle.bsClear) FStyle = TBrushStyle.bsSolid; Changed(); } }
        public TBrushStyle Style { get { return FStyle; } set { FStyle = value; Changed(); } }

        public override void Assign(object Source) {
            TBrush brush = Source as TBrush;
            if (brush != null) {
                FColor = brush.FColor;
                FStyle = brush.FStyle;
                Changed();
            }
        }
    }
}
