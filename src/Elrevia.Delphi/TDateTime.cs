/*
 * Wraps a Delphi date-time as a double and does its calendar work through System.DateTime. The
 * part accessors, DecodeDateTime and ToString convert with DateTime.FromOADate, while the part
 * constructor, Now and the DateTime conversion go back through ToOADate. Comparison, equality and
 * hashing all act on the raw double. The byte conversions store it in BitConverter's machine byte
 * order.
 */
using System;

namespace Elrevia.Delphi
{
    /// <summary>A Delphi date and time: days since 1899-12-30, the time of day as the fraction.</summary>
    public struct TDateTime : IComparable
    {
        /// <summary>
        /// The raw day count: the whole part counts days and the fraction is the time of day, so
        /// 2.5 means noon two days after the base.
        /// </summary>
        public double Value;

        public TDateTime(double AValue)
        {
            Value = AValue;
        }

        /// <summary>The date and time given by its parts (Millisecond in milliseconds).</summary>
        public TDateTime(int Year, int Month, int Day, int Hour, int Minute, int Second, int Millisecond)
        {
            // DateTime validates the parts, so an out-of-range month or day throws before any
            // value is stored.
            Value = new DateTime(Year, Month, Day, Hour, Minute, Second, Millisecond).ToOADate();
        }

        /// <summary>The time of day: the fraction of the value, without its sign.</summary>
        public TDateTime Time()
        {
            // Subtracting the truncated part keeps the fraction's sign, hence Abs: -1.25 gives
            // -0.25 and then 0.25, a quarter day.
            return Math.Abs(Value - Math.Truncate(Value));
        }

        public int Year()
        {
            return ((DateTime)this).Year;
        }

        public int Month()
        {
            return ((DateTime)this).Month;
        }

        public int Day()
        {
            return ((DateTime)this).Day;
        }

        public int Hour()
        {
            return ((DateTime)this).Hour;
        }

        public int Minute()
        {
            return ((DateTime)this).Minute;
        }

        public int Second()
        {
            return ((DateTime)this).Second;
        }

        /// <summary>The day of the week, 1 (Sunday) to 7 (Saturday).</summary>
        public int DayOfWeek()
        {
            // DateTime.DayOfWeek counts Sunday as 0, so adding 1 gives the 1-based Delphi
            // numbering.
            return (int)((DateTime)this).DayOfWeek + 1;
        }

        public static implicit operator TDateTime(double AValue)
        {
            return new TDateTime(AValue);
        }

        public static implicit operator double(TDateTime AValue)
        {
            return AValue.Value;
        }

        public static implicit operator TDateTime(DateTime AValue)
        {
            return new TDateTime(AValue.ToOADate());
        }

        public static explicit operator DateTime(TDateTime AValue)
        {
            // Every part accessor and ToString go through this conversion, so a value outside the
            // range FromOADate accepts throws ArgumentException there.
            return DateTime.FromOADate(AValue.Value);
        }

        public static TDateTime Now()
        {
            return DateTime.Now;
        }

        public static long op_Trunc(TDateTime AValue)
        {
            // Truncation goes toward zero: 2.75 gives 2 and -1.25 gives -1.
            return (long)Math.Truncate(AValue.Value);
        }

        public static TDateTime FromBytes(byte[] AValue)
        {
            // Reads eight bytes from index 0; ToBytes produces the matching array.
            return new TDateTime(BitConverter.ToDouble(AValue, 0));
        }

        public static byte[] ToBytes(TDateTime AValue)
        {
            return BitConverter.GetBytes(AValue.Value);
        }

        /// <summary>Splits the value into its calendar date and time of day (Fraction in milliseconds).</summary>
        public static void DecodeDateTime(TDateTime AValue, ref ushort Year, ref ushort Month, ref ushort Day, ref ushort Hour, ref ushort Minute, ref ushort Second, ref ushort Fraction)
        {
            DateTime dateTime = (DateTime)AValue;
            Year = (ushort)dateTime.Year;
            Month = (ushort)dateTime.Month;
            Day = (ushort)dateTime.Day;
            Hour = (ushort)dateTime.Hour;
            Minute = (ushort)dateTime.Minute;
            Second = (ushort)dateTime.Second;
            // Fraction receives only whole milliseconds from DateTime.
            Fraction = (ushort)dateTime.Millisecond;
        }

        public static bool operator ==(TDateTime L, TDateTime R) { return L.Value == R.Value; }
        public static bool operator !=(TDateTime L, TDateTime R) { return L.Value != R.Value; }
        public static bool operator <(TDateTime L, TDateTime R) { return L.Value < R.Value; }
        public static bool operator >(TDateTime L, TDateTime R) { return L.Value > R.Value; }
        public static bool operator <=(TDateTime L, TDateTime R) { return L.Value <= R.Value; }
        public static bool operator >=(TDateTime L, TDateTime R) { return L.Value >= R.Value; }

        public int CompareTo(object Obj)
        {
            // The argument is cast without a check, so null or another type throws instead of
            // being ordered.
            return Value.CompareTo(((TDateTime)Obj).Value);
        }

        public override bool Equals(object Obj)
        {
            return Obj is TDateTime && ((TDateTime)Obj).Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return ((DateTime)this).ToString();
        }
    }
}
