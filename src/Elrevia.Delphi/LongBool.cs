/*
 * Holds a 4-byte Windows BOOL with the int's layout, so it marshals as one int. As a bool, any
 * non-zero Value counts as true. Comparing two LongBool values uses that truth, while comparing
 * with an int uses the raw number.
 */
using System.Runtime.InteropServices;

namespace Elrevia.Delphi
{
    /// <summary>A 4-byte Windows BOOL: 0 is false, any other value true.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LongBool
    {
        public int Value;

        public static explicit operator LongBool(int AValue)
        {
            LongBool result;
            result.Value = AValue;
            return result;
        }

        public static implicit operator LongBool(bool AValue)
        {
            // True is stored as -1, so every bit is set.
            return (LongBool)(AValue ? -1 : 0);
        }

        public static implicit operator bool(LongBool AValue)
        {
            return AValue.Value != 0;
        }

        public static explicit operator int(LongBool AValue)
        {
            return AValue.Value;
        }

        /// <summary>
        /// This compares the raw number: a LongBool holding 1 is not equal to -1, even though both
        /// are true.
        /// </summary>
        public static bool operator ==(LongBool L, int R)
        {
            return L.Value == R;
        }

        public static bool operator !=(LongBool L, int R)
        {
            return L.Value != R;
        }

        public static bool operator ==(LongBool L, LongBool R)
        {
            // Only truth matters here, so values of 1 and -1 are equal.
            return (L.Value != 0) == (R.Value != 0);
        }

        public static bool operator !=(LongBool L, LongBool R)
        {
            return !(L == R);
        }

        public override bool Equals(object Obj)
        {
            return Obj is LongBool && this == (LongBool)Obj;
        }

        public override int GetHashCode()
        {
            // The hash follows the truth value, so the LongBool values that Equals treats as equal
            // give the same hash.
            return Value != 0 ? 1 : 0;
        }
    }
}
