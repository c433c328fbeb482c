/*
 * Holds an SQL timestamp as seven separate date and time fields and converts it to and from
 * DateTime, TDateTime, strings, byte arrays, boxed objects and the IConvertible targets. Addition
 * and subtraction work field by field and then pass the result to the Adjust methods, which carry
 * overflowing or zero fields into the next larger unit by the step tables in SqlTimSt. The static
 * constructor fills those tables before any Adjust method reads them. Ordering and equality
 * compare fields from year down to fractions. Most numeric conversions go through ToDateTime and
 * its OLE Automation date, and an all-zero value counts as empty.
 */
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
    /// <summary>
    /// Sequential layout with Pack = 1 places the fields at offsets 0, 2, 4, 6, 8, 10 and 12 with
    /// no padding, 16 bytes in all, which is the size ToBytes allocates and the set of offsets both
    /// byte methods use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.SqlTimSt")]
    public struct TSQLTimeStamp : IComparable, IConvertible
    {
        /// <summary>
        /// Signed, but NDaysInMonth and IsTimeStampValid cast it to ushort under checked, so a
        /// negative year throws OverflowException as soon as a month length is needed.
        /// </summary>
        public short Year;

        public ushort Month;

        public ushort Day;

        public ushort Hour;

        public ushort Minute;

        public ushort Second;

        /// <summary>
        /// The DateTime conversions treat this as milliseconds, which is why MaxValue holds 999;
        /// the Adjust methods never carry it into seconds.
        /// </summary>
        public uint Fractions;

        private static void AdjustMonths(ref TSQLTimeStamp AValue, bool Reverse)
        {
            // Going forward, each pass adds a year and takes away 12 months, so Month 14 becomes
            // Month 2 of the next year; in reverse it takes a year and adds 12, so Month 0 becomes
            // Month 12 of the year before.
            while (AValue.Month < 1u || AValue.Month > 12u)
            {
                AValue.Year = checked((short)(AValue.Year + unchecked((short)SqlTimSt.IncrementAmount[Reverse ? 1 : 0])));
                AValue.Month = checked((ushort)(AValue.Month + SqlTimSt.AdjustMonthAmt[Reverse ? 1 : 0]));
            }
        }

        private static void AdjustDays(ref TSQLTimeStamp AValue, bool Reverse)
        {
            // NDays is looked up again after every pass because the month, and so its length,
            // changes; going forward, 2023-01-40 gives NDays 31, moves to February and leaves Day
            // 9, which fits February's 28.
            for (int NDays = NDaysInMonth(AValue); AValue.Day < 1u || AValue.Day > NDays; NDays = NDaysInMonth(AValue))
            {
                // In reverse a day below 1 borrows the days of the month before; a day past the
                // month's end carries into the next month in either direction.
                bool Borrow = Reverse && AValue.Day < 1u;
                // Borrow is passed on to AdjustMonths instead of Reverse, so a day carried forward
                // during a subtraction still wraps a Month 13 into the next year.
                AValue.Month = checked((ushort)(AValue.Month + SqlTimSt.IncrementAmount[Borrow ? 1 : 0]));
                AdjustMonths(ref AValue, Borrow);
                if (Borrow)
                {
                    // Adds the length of the new, earlier month, so March with Day 0 becomes the
                    // last day of February.
                    AValue.Day = checked((ushort)(AValue.Day + NDaysInMonth(AValue)));
                }
                else
                {
                    // Takes away NDays, the length of the month just left, not the length of the
                    // one just entered.
                    AValue.Day = checked((ushort)((uint)AValue.Day - (uint)unchecked((ushort)NDays)));
                }
            }
        }

        private static void AdjustHours(ref TSQLTimeStamp AValue, bool Reverse)
        {
            // Going forward, each pass turns 24 hours into one day, so Hour 30 becomes Day + 1 and
            // Hour 6; AdjustDays runs at once because the extra day may pass the month's end.
            while (AValue.Hour > 23u || AValue.Hour < 0)
            {
                AValue.Day = checked((ushort)(AValue.Day + SqlTimSt.IncrementAmount[Reverse ? 1 : 0]));
                AValue.Hour = checked((ushort)(AValue.Hour + SqlTimSt.AdjustHoursAmt[Reverse ? 1 : 0]));
                AdjustDays(ref AValue, Reverse);
            }
        }

        private static void AdjustMinutes(ref TSQLTimeStamp AValue, bool Reverse)
        {
            // Sixty minutes carry one hour, and AdjustHours then carries the cascade on through
            // days and months.
            while (AValue.Minute > 59u || AValue.Minute < 0)
            {
                AValue.Hour = checked((ushort)(AValue.Hour + SqlTimSt.IncrementAmount[Reverse ? 1 : 0]));
                AValue.Minute = checked((ushort)(AValue.Minute + SqlTimSt.AdjustMinutesAmt[Reverse ? 1 : 0]));
                AdjustHours(ref AValue, Reverse);
            }
        }

        private static void AdjustSeconds(ref TSQLTimeStamp AValue, bool Reverse)
        {
            // This is where the reverse path in AdjustDate begins, so its cascade through minutes,
            // hours and days is what settles the time fields after a subtraction.
            while (AValue.Second > 59u || AValue.Second < 0)
            {
                AValue.Minute = checked((ushort)(AValue.Minute + SqlTimSt.IncrementAmount[Reverse ? 1 : 0]));
                AValue.Second = checked((ushort)(AValue.Second + SqlTimSt.AdjustSecondsAmt[Reverse ? 1 : 0]));
                AdjustMinutes(ref AValue, Reverse);
            }
        }

        /// <summary>
        /// Going forward, normalisation runs from the largest unit to the smallest, and each step
        /// cascades upward as needed. Going in reverse, a zero month or day is borrowed for first,
        /// unless there is no year to borrow from (the difference of two values of one year), then
        /// it starts at seconds and relies on that upward cascade to reach months.
        /// </summary>
        private static void AdjustDate(ref TSQLTimeStamp AValue, bool Reverse)
        {
            if (Reverse)
            {
                if (AValue.Year > 0)
                {
                    AdjustMonths(ref AValue, Reverse);
                    AdjustDays(ref AValue, Reverse);
                }
                AdjustSeconds(ref AValue, Reverse);
                return;
            }
            // Months come first because AdjustDays looks up the month's length, and that needs
            // Month in 1 to 12.
            AdjustMonths(ref AValue, Reverse);
            AdjustDays(ref AValue, Reverse);
            AdjustHours(ref AValue, Reverse);
            AdjustMinutes(ref AValue, Reverse);
            AdjustSeconds(ref AValue, Reverse);
        }

        private static bool IsTimeStampValid([In] TSQLTimeStamp AValue)
        {
            // Tests only upper bounds; the && chain stops before DaysInAMonth when Month is above
            // 12, so the lookup never sees month 13 or higher.
            if (AValue.Month <= 12u && AValue.Day <= (ushort)DateUtils.DaysInAMonth(checked((ushort)AValue.Year), AValue.Month) && AValue.Hour <= 23u && AValue.Minute <= 59u && AValue.Second <= 59u)
            {
                return true;
            }
            return false;
        }

        private static int NDaysInMonth([In] TSQLTimeStamp AValue)
        {
            return DateUtils.DaysInAMonth(checked((ushort)AValue.Year), AValue.Month);
        }

        /// <summary>
        /// Sets only Day and leaves Year and Month zero; the checked cast throws OverflowException
        /// for a negative value.
        /// </summary>
        public TSQLTimeStamp([In] short AValue) : this() => Day = checked((ushort)AValue);

        /// <summary>
        /// Same as the short overload, and it also throws OverflowException for values above 65535.
        /// </summary>
        public TSQLTimeStamp([In] int AValue) : this() => Day = checked((ushort)AValue);

        /// <summary>
        /// Fills every field through the implicit TDateTime operator, which decodes the value.
        /// </summary>
        public TSQLTimeStamp([In] Elrevia.Delphi.TDateTime AValue) => this = AValue;

        /// <summary>
        /// BitConverter reads in the machine's byte order at the offsets ToBytes writes, so the two
        /// methods round-trip on one machine; the array needs at least 16 bytes or BitConverter
        /// throws.
        /// </summary>
        public static TSQLTimeStamp FromBytes([In] byte[] AValue)
        {
            TSQLTimeStamp Result;
            Result.Year = System.BitConverter.ToInt16(AValue, 0);
            Result.Month = System.BitConverter.ToUInt16(AValue, 2);
            Result.Day = System.BitConverter.ToUInt16(AValue, 4);
            Result.Hour = System.BitConverter.ToUInt16(AValue, 6);
            Result.Minute = System.BitConverter.ToUInt16(AValue, 8);
            Result.Second = System.BitConverter.ToUInt16(AValue, 10);
            Result.Fractions = System.BitConverter.ToUInt32(AValue, 12);
            return Result;
        }

        public static unsafe byte[] ToBytes([In] TSQLTimeStamp AValue)
        {
            // sizeof gives 16 under the Pack = 1 layout, and that is exactly what the seven fields
            // fill.
            byte[] array = new byte[sizeof(TSQLTimeStamp)];
            System.BitConverter.GetBytes(AValue.Year).CopyTo(array, 0);
            System.BitConverter.GetBytes(AValue.Month).CopyTo(array, 2);
            System.BitConverter.GetBytes(AValue.Day).CopyTo(array, 4);
            System.BitConverter.GetBytes(AValue.Hour).CopyTo(array, 6);
            System.BitConverter.GetBytes(AValue.Minute).CopyTo(array, 8);
            System.BitConverter.GetBytes(AValue.Second).CopyTo(array, 10);
            System.BitConverter.GetBytes(AValue.Fractions).CopyTo(array, 12);
            return array;
        }

        public static TSQLTimeStamp FromObject(object AObject)
        {
            TSQLTimeStamp SQLTimeStamp;
            if (AObject == null)
            {
                // Null becomes the empty timestamp, so CompareTo(null) compares against an
                // all-zero value.
                SQLTimeStamp = Empty();
            }
            else if (AObject is TSQLTimeStamp)
            {
                SQLTimeStamp = (TSQLTimeStamp)AObject;
            }
            else if (AObject is System.DateTime)
            {
                SQLTimeStamp = (TSQLTimeStamp)(System.DateTime)AObject;
            }
            else
            {
                // Any other object has to be a TDateTime, or this cast throws
                // InvalidCastException.
                SQLTimeStamp = (TSQLTimeStamp)(Elrevia.Delphi.TDateTime)AObject;
            }
            return SQLTimeStamp;
        }

        public int DayOfWeek()
        {
            // Works from the TDateTime form, where an empty timestamp becomes TDateTime 0.
            return (ushort)((Elrevia.Delphi.TDateTime)this).DayOfWeek();
        }

        public void Validate()
        {
            // An all-zero date and time passes without any check, and Fractions is never tested.
            if (checked(Year + Month + Day + Hour + Minute + Second) > 0)
            {
                // The date part is checked only when Year, Month or Day is nonzero, so 0000-00-00
                // 12:30:00 passes while 2023-02-30 throws EConvertError.
                if (checked(Year + Month + Day) > 0)
                {
                    if (Year == 0 || Month == 0 || Day == 0 || Month > 12u || Day > (ushort)DateUtils.DaysInAMonth(checked((ushort)Year), Month))
                    {
                        throw new Elrevia.Delphi.EConvertError(DBConsts.SInvalidSqlTimeStamp);
                    }
                }
                // Any nonzero time must keep every part in range, so Minute 60 throws here even
                // when the date part is valid.
                if (checked((uint)Hour + (uint)Minute + Second) > 0u && (Hour > 23u || Second > 59u || Minute > 59u))
                {
                    throw new Elrevia.Delphi.EConvertError(DBConsts.SInvalidSqlTimeStamp);
                }
            }
        }

        public static TSQLTimeStamp MinValue()
        {
            TSQLTimeStamp Result;
            Result.Year = 100;
            Result.Month = 1;
            Result.Day = 1;
            Result.Hour = 0;
            Result.Minute = 0;
            Result.Second = 0;
            Result.Fractions = 0;
            return Result;
        }

        public static TSQLTimeStamp MaxValue()
        {
            TSQLTimeStamp Result;
            Result.Year = 9999;
            Result.Month = 12;
            Result.Day = 31;
            Result.Hour = 23;
            Result.Minute = 59;
            Result.Second = 59;
            // 999 is the highest millisecond that the DateTime conversions accept.
            Result.Fractions = 999;
            return Result;
        }

        public static TSQLTimeStamp Parse([In] string AText) => Parse(AText, null);

        public static TSQLTimeStamp Parse([In] string AText, [In] IFormatProvider AProvider)
        {
            TSQLTimeStamp SQLTimeStamp = default(TSQLTimeStamp);
            // TryParse leaves the value empty on failure, and the failure is reported as
            // EConvertError.
            if (!TryParse(AText, ref SQLTimeStamp))
            {
                throw new EConvertError(DBConsts.SCouldNotParseTimeStamp);
            }
            return SQLTimeStamp;
        }

        public static bool TryParse([In] string AValue, ref TSQLTimeStamp SQLTimeStamp)
        {
            bool Result = SysUtils.TryStrToDateTime(AValue, out TDateTime Timestamp);
            if (Result)
            {
                // Decoded through the implicit TDateTime operator, then checked against the field
                // ranges before it counts as a success.
                SQLTimeStamp = Timestamp;
                Result = IsTimeStampValid(SQLTimeStamp);
            }
            if (!Result)
            {
                // Any failure resets the value to Empty, so the ref argument is overwritten in
                // every case.
                SQLTimeStamp = Empty();
            }
            return Result;
        }

	    public override string ToString() => ToString((IFormatProvider)null);

	    public string ToString([In] string Format)
	    {
            string Result = default(string);
			// A null or empty format falls back to the provider-based ToString; any other format
			// is applied to the TDateTime form.
			if(string.IsNullOrEmpty(Format))
				Result = ToString((IFormatProvider)null);
			else 
				SysUtils.DateTimeToString(ref Result, Format, (TDateTime)(this));
			return Result;
		}

	    public static int Compare([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) {
            // Compares lexicographically from the year down and returns the raw field difference
            // (2024 against 2020 gives 4), so only the sign has a fixed meaning.
            int Result = checked(Left.Year - Right.Year);
            if(Result == 0) {
                Result = checked(Left.Month - Right.Month);
                if(Result == 0) {
                    Result = checked(Left.Day - Right.Day);
                    if(Result == 0) {
                        Result = checked(Left.Hour - Right.Hour);
                        if(Result == 0) {
                            Result = checked(Left.Minute - Right.Minute);
                            if(Result == 0) {
                                Result = checked(Left.Second - Right.Second);
                                if(Result == 0) {
                                    // Fractions is a uint whose difference can exceed the int
                                    // range, so it is taken in long and reduced to -1, 0 or 1.
                                    long FractionsDifference = (long)Left.Fractions - (long)Right.Fractions;
                                    Result = FractionsDifference < 0 ? -1 : (FractionsDifference > 0 ? 1 : 0);
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }

        public static bool Equals([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => Left == Right;

        public override bool Equals(object AValue) => AValue is TSQLTimeStamp && this == (TSQLTimeStamp)AValue;

        /// <summary>
        /// True only when all seven fields are zero, Fractions included.
        /// </summary>
        public bool IsEmpty() => this == Empty();

        public static TSQLTimeStamp Empty() => default(TSQLTimeStamp);

        [SpecialName]
        public static long op_Trunc([In] TSQLTimeStamp Value) => TDateTime.op_Trunc((TDateTime)Value);

        public static TSQLTimeStamp operator +([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right)
        {
            TSQLTimeStamp Result;
            // Sums field by field; a sum that overflows its field's type throws OverflowException
            // before any normalising.
            Result.Year = checked((short)(Left.Year + Right.Year));
            Result.Month = checked((ushort)((uint)Left.Month + (uint)Right.Month));
            Result.Day = checked((ushort)((uint)Left.Day + (uint)Right.Day));
            Result.Hour = checked((ushort)((uint)Left.Hour + (uint)Right.Hour));
            Result.Minute = checked((ushort)((uint)Left.Minute + (uint)Right.Minute));
            Result.Second = checked((ushort)((uint)Left.Second + (uint)Right.Second));
            Result.Fractions = checked(Left.Fractions + Right.Fractions);
            // Example: 2023-12-31 23:00:00 plus a value holding only Hour 2 gives Hour 25, then
            // Day 32 and Hour 1, then Month 13 and Day 1, and finally 2024-01-01 01:00:00;
            // Fractions stays a raw sum.
            AdjustDate(ref Result, Reverse: false);
            return Result;
        }

        public static TSQLTimeStamp operator -([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right)
        {
            TSQLTimeStamp Result;
            Result.Year = checked((short)(Left.Year - Right.Year));
            // Each checked ushort cast throws OverflowException when Right's field is larger, so
            // no negative field reaches AdjustDate and only zero fields get borrowed.
            Result.Month = checked((ushort)(Left.Month - Right.Month));
            Result.Day = checked((ushort)(Left.Day - Right.Day));
            Result.Hour = checked((ushort)(Left.Hour - Right.Hour));
            Result.Minute = checked((ushort)(Left.Minute - Right.Minute));
            Result.Second = checked((ushort)(Left.Second - Right.Second));
            Result.Fractions = checked(Left.Fractions - Right.Fractions);
            // Example: 2024-03-10 minus 2023-01-10 gives Year 1, Month 2, Day 0; AdjustDays
            // borrows January's 31 days and leaves Year 1, Month 1, Day 31.
            AdjustDate(ref Result, Reverse: true);
            return Result;
        }

        public static bool operator ==([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right)
        {
            bool Result = false;
            // Fractions is compared as well, so two values in the same second but with different
            // fractions are unequal.
            if (Left.Year == Right.Year && Left.Month == Right.Month && Left.Day == Right.Day && Left.Hour == Right.Hour && Left.Minute == Right.Minute && Left.Second == Right.Second && Left.Fractions == Right.Fractions)
            {
                Result = true;
            }
            return Result;
        }

        public static bool operator !=([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => !(Left == Right);

        public static bool operator <([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => Compare(Left, Right) < 0;

        public static bool operator <=([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => Compare(Left, Right) <= 0;

        public static bool operator >([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => Compare(Left, Right) > 0;

        public static bool operator >=([In] TSQLTimeStamp Left, [In] TSQLTimeStamp Right) => Compare(Left, Right) >= 0;

        /// <summary>
        /// The number becomes a TDateTime first and is then decoded like any TDateTime.
        /// </summary>
        public static implicit operator TSQLTimeStamp([In] int AValue) => (TSQLTimeStamp)(Elrevia.Delphi.TDateTime)AValue;

        public static implicit operator TSQLTimeStamp([In] long AValue) => (TSQLTimeStamp)(Elrevia.Delphi.TDateTime)AValue;

        public static implicit operator TSQLTimeStamp([In] DateTime AValue)
        {
            TSQLTimeStamp Result;
            // DateTime years fit in a short, and only whole milliseconds reach Fractions, so any
            // finer ticks are dropped.
            Result.Year = checked((short)AValue.Year);
            Result.Month = checked((ushort)AValue.Month);
            Result.Day = checked((ushort)AValue.Day);
            Result.Hour = checked((ushort)AValue.Hour);
            Result.Minute = checked((ushort)AValue.Minute);
            Result.Second = checked((ushort)AValue.Second);
            Result.Fractions = checked((uint)AValue.Millisecond);
            return Result;
        }

        public static implicit operator TSQLTimeStamp([In] TDateTime AValue)
        {
            TSQLTimeStamp Result = default(TSQLTimeStamp);
            // Year is a short and Fractions a uint, so neither can be passed by ref where ushort
            // is needed; they are decoded into ushort locals and copied afterwards.
            ushort year = default(ushort), fractions = default(ushort);
            Elrevia.Delphi.TDateTime.DecodeDateTime(AValue, ref year, ref Result.Month, ref Result.Day, ref Result.Hour, ref Result.Minute, ref Result.Second, ref fractions);
            Result.Year = checked((short)year);
            Result.Fractions = fractions;
            return Result;
        }

        [SpecialName]
        public static TSQLTimeStamp op_Implicit([In][Variant] object AValue)
        {
            object Value = AValue;
            TSQLTimeStamp SQLTimeStamp = default(TSQLTimeStamp);
            if (Value is TSQLTimeStamp)
            {
                SQLTimeStamp = (TSQLTimeStamp)Value;
            }
            else if (!TryParse(VariantHelper.op_Implicit(AValue), ref SQLTimeStamp))
            {
                throw new InvalidCastException();
            }
            return SQLTimeStamp;
        }

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException for an empty timestamp or
        /// for out-of-range fields, such as Fractions above 999.
        /// </summary>
        public static implicit operator DateTime([In] TSQLTimeStamp AValue) => new DateTime(AValue.Year, AValue.Month, AValue.Day, AValue.Hour, AValue.Minute, AValue.Second, checked((int)AValue.Fractions));

        /// <summary>
        /// An empty value maps straight to 0 instead of building a date from zero fields.
        /// </summary>
        public static implicit operator TDateTime([In] TSQLTimeStamp AValue) => AValue.IsEmpty() ? (Elrevia.Delphi.TDateTime)0 : new Elrevia.Delphi.TDateTime(AValue.Year, AValue.Month, AValue.Day, AValue.Hour, AValue.Minute, AValue.Second, checked((int)AValue.Fractions));

        /// <summary>
        /// The checked narrowing throws OverflowException when the truncated value is outside the
        /// int range.
        /// </summary>
        public static explicit operator int([In] TSQLTimeStamp AValue) => checked((int)op_Trunc(AValue));

        public static explicit operator long([In] TSQLTimeStamp AValue) => op_Trunc(AValue);

        public int CompareTo(object Right)
        {
            if (Right is TSQLTimeStamp)
            {
                return Compare(this, (TSQLTimeStamp)Right);
            }
            // Other objects go through FromObject, so null compares as empty and unsupported types
            // throw InvalidCastException.
            return Compare(this, FromObject(Right));
        }

        public TypeCode GetTypeCode() => TypeCode.Object;

        /// <summary>
        /// True when the OA date is nonzero; an empty value becomes 0100-01-01 in ToDateTime, so it
        /// too gives true.
        /// </summary>
        public bool ToBoolean(IFormatProvider AProvider) => global::System.Math.Abs(this.ToDouble(AProvider)) > 1E-12;

        public byte ToByte(IFormatProvider AProvider)
        {
            // The long cast drops the time of day by truncating toward zero, and the checked
            // narrowing throws OverflowException when the day number doesn't fit.
            byte Result = checked((byte)(long)ToDouble(AProvider));
            return Result;
        }

        /// <summary>
        /// Takes the first character of the ToString(AProvider) text.
        /// </summary>
        public char ToChar(IFormatProvider AProvider) => ToString(AProvider)[0];

        public DateTime ToDateTime(IFormatProvider AProvider)
        {
            // An empty value becomes 0100-01-01 by way of MinValue's OA date, while a nonempty
            // value with a zero Year, Month or Day throws ArgumentOutOfRangeException from the
            // constructor.
            DateTime Result = ((!IsEmpty()) ? checked(new DateTime(Year, Month, Day, Hour, Minute, Second, (int)Fractions)) : DateTime.FromOADate(MinValue().ToDouble(AProvider)));
            return Result;
        }

        public decimal ToDecimal(IFormatProvider AProvider)
        {
            decimal Result = new Decimal(ToDateTime(AProvider).ToOADate());
            return Result;
        }

        public double ToDouble(IFormatProvider AProvider)
        {
            // Every numeric conversion below starts from this OA date, whose whole part counts
            // days and whose fraction is the time of day.
            double Result = Convert.ToDouble(ToDateTime(AProvider).ToOADate());
            return Result;
        }

        public short ToInt16(IFormatProvider AProvider)
        {
            short Result = checked((short)(long)ToDouble(AProvider));
            return Result;
        }

        public int ToInt32(IFormatProvider AProvider)
        {
            int Result = checked((int)(long)ToDouble(AProvider));
            return Result;
        }

        public long ToInt64(IFormatProvider AProvider)
        {
            long Result = checked((long)ToDouble(AProvider));
            return Result;
        }

        public sbyte ToSByte(IFormatProvider AProvider)
        {
            sbyte Result = checked((sbyte)(long)ToDouble(AProvider));
            return Result;
        }

        public float ToSingle(IFormatProvider AProvider)
        {
            float Result = (float)ToDouble(AProvider);
            if (float.IsInfinity(Result) || float.IsNaN(Result))
            {
                throw new OverflowException();
            }
            return Result;
        }

        public string ToString(IFormatProvider AProvider)
        {
            // A value with any time part or fractions is formatted by DateTimeToStr; a date-only
            // or empty value uses DateTime formatting, so an empty one prints as 0100-01-01.
            string result = ((checked((uint)Hour + (uint)Minute + Second + Fractions) > 0u) ? SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)this, AProvider) : ToDateTime(AProvider).ToString(AProvider));
            return result;
        }

        public object ToType(Type AType, IFormatProvider AProvider)
        {
            object Result = this;
            // Type.GetTypeCode returns TypeCode.Empty for a null type, so a null AType gives a
            // null result.
            switch (Type.GetTypeCode(AType))
            {
                case TypeCode.Boolean:
                    Result = ToBoolean(AProvider);
                    break;
                case TypeCode.Byte:
                    Result = ToByte(AProvider);
                    break;
                case TypeCode.Char:
                    Result = ToChar(AProvider);
                    break;
                case TypeCode.DateTime:
                    Result = ToDateTime(AProvider);
                    break;
                case TypeCode.Decimal:
                    Result = ToDecimal(AProvider);
                    break;
                case TypeCode.Double:
                    Result = ToDouble(AProvider);
                    break;
                case TypeCode.Empty:
                    Result = null;
                    break;
                case TypeCode.Int16:
                    Result = ToInt16(AProvider);
                    break;
                case TypeCode.Int32:
                    Result = ToInt32(AProvider);
                    break;
                case TypeCode.Int64:
                    Result = ToInt64(AProvider);
                    break;
                case TypeCode.SByte:
                    Result = ToSByte(AProvider);
                    break;
                case TypeCode.Single:
                    Result = ToSingle(AProvider);
                    break;
                case TypeCode.String:
                    Result = ToString(AProvider);
                    break;
                case TypeCode.UInt16:
                    Result = ToUInt16(AProvider);
                    break;
                case TypeCode.UInt32:
                    Result = ToUInt32(AProvider);
                    break;
                case TypeCode.UInt64:
                    Result = ToUInt64(AProvider);
                    break;
                case TypeCode.Object:
                    // Returns the boxed timestamp itself only when AType can hold it, such as
                    // object or IComparable.
                    if (!AType.IsInstanceOfType(this))
                    {
                        throw new InvalidCastException();
                    }
                    break;
                default:
                    // Covers the type codes with no conversion, DBNull among them.
                    throw new InvalidCastException();
            }
            return Result;
        }

        public ushort ToUInt16(IFormatProvider AProvider)
        {
            ushort Result = checked((ushort)(long)ToDouble(AProvider));
            return Result;
        }

        public uint ToUInt32(IFormatProvider AProvider)
        {
            uint Result = checked((uint)(long)ToDouble(AProvider));
            return Result;
        }

        public ulong ToUInt64(IFormatProvider AProvider)
        {
            // OA dates before 1899-12-30 are negative, so those timestamps throw OverflowException
            // here.
            ulong Result = checked((ulong)(long)ToDouble(AProvider));
            return Result;
        }

        static TSQLTimeStamp()
        {
            // Runs SqlTimSt's static constructor so the carry tables are filled before any Adjust
            // method indexes them.
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.SqlTimSt).TypeHandle);
        }
    }
}
