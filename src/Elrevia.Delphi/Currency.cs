/*
 * Stores an amount as a whole count of ten-thousandths in Value, so 1.5 is held as 15000.
 * Conversions from other types scale up by Scale and round halves to even; conversions out scale
 * back down. Comparison, equality and hashing all use the raw Value.
 */
using System;

namespace Elrevia.Delphi
{
    /// <summary>A Delphi Currency: a 64-bit integer counting ten-thousandths.</summary>
    public struct Currency : IComparable
    {
        public const long Scale = 10000;
        public long Value;

        public static Currency FromScaled(long AValue)
        {
            Currency result;
            result.Value = AValue;
            return result;
        }

        /// <summary>
        /// The multiplication must fit in a long, which means whole amounts up to about 922
        /// trillion (long.MaxValue / 10000).
        /// </summary>
        public static implicit operator Currency(long AValue)
        {
            return FromScaled(AValue * Scale);
        }

        public static implicit operator Currency(double AValue)
        {
            // A midpoint rounds to the even count, so 0.00025 (2.5 counts) becomes 2. A double may
            // not hold a decimal fraction exactly, so it can land just off the midpoint.
            return FromScaled((long)Math.Round(AValue * Scale, MidpointRounding.ToEven));
        }

        public static explicit operator Currency(decimal AValue)
        {
            // Decimal is exact here, and a result outside the long range throws OverflowException.
            return FromScaled((long)Math.Round(AValue * Scale, MidpointRounding.ToEven));
        }

        public static implicit operator double(Currency AValue)
        {
            return (double)AValue.Value / Scale;
        }

        public static explicit operator decimal(Currency AValue)
        {
            return (decimal)AValue.Value / Scale;
        }

        public static long op_Trunc(Currency AValue)
        {
            // Integer division truncates toward zero: 15000 gives 1, and -15000 gives -1.
            return AValue.Value / Scale;
        }

        /// <summary>Rounds to the nearest whole number, halves to the even one, as Delphi's Round does.</summary>
        public static long op_Round(Currency AValue)
        {
            // 25000 gives 2, 35000 gives 4, and -25000 gives -2.
            return (long)Math.Round((decimal)AValue, MidpointRounding.ToEven);
        }

        public static Currency FromBytes(byte[] AValue)
        {
            // This reads the first 8 bytes in the machine's byte order, which ToBytes writes in
            // the same order. A shorter array throws.
            return FromScaled(BitConverter.ToInt64(AValue, 0));
        }

        public static byte[] ToBytes(Currency AValue)
        {
            return BitConverter.GetBytes(AValue.Value);
        }

        public static bool operator ==(Currency L, Currency R) { return L.Value == R.Value; }
        public static bool operator !=(Currency L, Currency R) { return L.Value != R.Value; }
        public static bool operator <(Currency L, Currency R) { return L.Value < R.Value; }
        public static bool operator >(Currency L, Currency R) { return L.Value > R.Value; }
        public static bool operator <=(Currency L, Currency R) { return L.Value <= R.Value; }
        public static bool operator >=(Currency L, Currency R) { return L.Value >= R.Value; }

        public int CompareTo(object Obj)
        {
            // A null argument or an argument that is not a Currency throws instead of returning an
            // ordering.
            return Value.CompareTo(((Currency)Obj).Value);
        }

        public override bool Equals(object Obj)
        {
            return Obj is Currency && ((Currency)Obj).Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            // 15000 gives 1.5, written with the current culture's decimal separator.
            return ((decimal)this).ToString();
        }
    }
}
