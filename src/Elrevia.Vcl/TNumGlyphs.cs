using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The number of glyph images side by side in a button's bitmap (1..4).</summary>
    [TUnitName("Elrevia.Vcl.Buttons")]
    public struct TNumGlyphs {
        readonly int FValue;

        TNumGlyphs(int Value) {
            FValue = Value;
        }

        public static explicit operator TNumGlyphs(int Value) { return new TNumGlyphs(Value); }
        public static implicit operator int(TNumGlyphs Value) { return Value.FValue; }
    }
}
