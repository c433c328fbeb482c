/*
 * Declares the two directions a canvas can draw text in: left to right or right to left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public enum TCanvasOrientation { coLeftToRight, coRightToLeft }
}
