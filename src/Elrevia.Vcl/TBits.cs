/*
 * Keeps a resizable set of flags in a BitArray. Reads past the end return false instead of
 * failing, and writes past the end grow the array to fit the index. Negative indexes and sizes
 * throw EBitsError, and OpenBit scans from index 0 for the first false flag.
 */
using System;
using System.Collections;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>A growable array of bits (Classes.TBits).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TBits : IDisposable {
        BitArray FBits = new BitArray(0);

        public int Size {
            get { return FBits.Length; }
            set { if (value < 0) throw new EBitsError(Consts.SBitsIndexError); FBits.Length = value; }
        }

        public bool get_Bits(int Index) {
            if (Index < 0) throw new EBitsError(Consts.SBitsIndexError);
            // Reading beyond Size is not an error: with Size 3, get_Bits(10) returns false and
            // leaves Size at 3.
            return Index < FBits.Length && FBits[Index];
        }

        public void set_Bits(int Index, bool Value) {
            if (Index < 0) throw new EBitsError(Consts.SBitsIndexError);
            if (Index >= FBits.Length) FBits.Length = Index + 1;
            FBits[Index] = Value;
        }

        public bool this[int Index] { get { return get_Bits(Index); } set { set_Bits(Index, value); } }

        /// <summary>The index of the first clear bit (Size when every bit is set).</summary>
        public int OpenBit() {
            for (int i = 0; i < FBits.Length; i++) if (!FBits[i]) return i;
            return FBits.Length;
        }

        public void Dispose() { }
        public void Free() { TObjectHelper.Free(this); }
    }
}
