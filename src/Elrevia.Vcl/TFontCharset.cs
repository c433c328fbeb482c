/*
 * Wraps a charset byte in a value type that converts implicitly to and from byte, so either can be
 * passed where the other is expected. Equality, hash and text all come from the byte alone.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A font character set number (0..255), as TFont.Charset holds it.</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public struct TFontCharset : IEquatable<TFontCharset> {
        public byte Value;

        public TFontCharset(byte AValue) {
            Value = AValue;
        }

        public static implicit operator TFontCharset(byte Value) { return new TFontCharset(Value); }
        public static implicit operator byte(TFontCharset Value) { return Value.Value; }
        public bool Equals(TFontCharset Other) { return Value == Other.Value; }
        public override bool Equals(object Obj) { return Obj is TFontCharset && Equals((TFontCharset)Obj); }
        /// <summary>
        /// The byte itself is the hash, so two distinct charsets never collide.
        /// </summary>
        public override int GetHashCode() { return Value; }
        public override string ToString() { return Value.ToString(); }
    }
}
