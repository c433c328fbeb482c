/*
 * Wraps a control's tab position in a struct that converts implicitly to and from int, so it is
 * assigned and read like a plain integer; the constructor stores any value unchanged.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    /// <summary>The tab position of a control (-1 .. 32767).</summary>
    public struct TTabOrder {
        public int Value;

        public TTabOrder(int AValue) {
            Value = AValue;
        }

        public static implicit operator TTabOrder(int Value) { return new TTabOrder(Value); }
        public static implicit operator int(TTabOrder Value) { return Value.Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
