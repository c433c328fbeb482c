/*
 * Wraps a bevel width as an int, with implicit conversions both ways so plain integers assign and
 * read directly; ToString gives the number.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    /// <summary>The width of a bevel (1 ..).</summary>
    public struct TBevelWidth {
        public int Value;

        public TBevelWidth(int AValue) {
            Value = AValue;
        }

        public static implicit operator TBevelWidth(int Value) { return new TBevelWidth(Value); }
        public static implicit operator int(TBevelWidth Value) { return Value.Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
