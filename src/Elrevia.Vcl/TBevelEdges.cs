/*
 * Bit flags choosing bevel edges, combined with bitwise OR.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    [Flags]
    public enum TBevelEdges { beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }
}
