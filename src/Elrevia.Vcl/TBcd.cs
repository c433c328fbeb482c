/*
 * Wraps a System.Decimal as a BCD value, so arithmetic, comparison and equality all use the
 * decimal. Scale reads the decimal's scale bits. The 16-byte form is the decimal's four 32-bit
 * parts, so FromBytes and ToBytes round-trip both value and scale. op_Implicit turns variants,
 * numbers, currency, dates and text into a BCD, and division by zero raises EBcdDivByZero.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A binary-coded decimal (FMTBcd.TBcd), held as a System.Decimal with its precision and
	/// scale; its byte form is the decimal's four 32-bit parts.
	/// </summary>
	[TUnitName("Elrevia.Vcl.FMTBcd")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TBcd : IComparable
	{
		internal decimal FValue;

		public TBcd(decimal AValue)
		{
			FValue = AValue;
		}

		public void __Initialize__()
		{
			FValue = 0m;
		}

		/// <summary>Drops trailing zeros of the fraction, so the scale is the one the value needs.</summary>
		public void dv()
		{
			// Dividing by 1 with 28 fraction zeros leaves the smallest scale, e.g. 2.500 becomes
			// 2.5 and Scale goes from 3 to 1.
			FValue = FValue / 1.0000000000000000000000000000m;
		}

		public void __nc8d204cec111633a37a5c28c()
		{
			dv();
		}

		public static TBcd Empty()
		{
			return new TBcd(0m);
		}

		public int Scale()
		{
			// The scale sits in bits 16 to 23 of the flags part, e.g. 1.25m gives 2.
			return (decimal.GetBits(FValue)[3] >> 16) & 0xFF;
		}

		/// <summary>The count of digits the value holds, leading zeros of the integer part left out.</summary>
		public int SignificantDigits()
		{
			// Example: 12.30 gives "1230", so 4; zero trims to nothing and counts as 1.
			string digits = Math.Abs(FValue).ToString(CultureInfo.InvariantCulture).Replace(".", "").TrimStart('0');
			return digits.Length == 0 ? 1 : digits.Length;
		}

		public static TBcd FromBytes(byte[] AValue)
		{
			int[] bits = new int[4];
			// Each part is read in the machine's byte order; bytes that form invalid decimal flags
			// make the decimal constructor throw.
			for (int i = 0; i < 4; i++) bits[i] = BitConverter.ToInt32(AValue, i * 4);
			return new TBcd(new decimal(bits));
		}

		public static byte[] ToBytes(TBcd AValue)
		{
			byte[] result = new byte[16];
			int[] bits = decimal.GetBits(AValue.FValue);
			for (int i = 0; i < 4; i++) BitConverter.GetBytes(bits[i]).CopyTo(result, i * 4);
			return result;
		}

		/// <summary>A variant as a BCD: numbers by value, text by the invariant or current format.</summary>
		public static TBcd op_Implicit(object AValue)
		{
			// Checks run in order: null or DBNull give zero, and a TBcd or Currency is taken by
			// value.
			if (AValue == null || AValue is DBNull) return Empty();
			if (AValue is TBcd) return (TBcd)AValue;
			if (AValue is Currency) return new TBcd((decimal)(Currency)AValue);
			if (AValue is string)
			{
				decimal d;
				// Text is tried in the current culture first, then the invariant one, e.g. 1,5 in
				// a comma-decimal culture is 1.5.
				if (decimal.TryParse((string)AValue, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ||
					decimal.TryParse((string)AValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					return new TBcd(d);
				throw new EBcdException(SysUtils.Format(TDataSet.ResStr(DBConsts.SInvalidBcdValue), new object[] { AValue }));
			}
			try
			{
				// Dates convert through their Value; only overflow is rewrapped, and other
				// conversion errors pass through.
				return new TBcd(Convert.ToDecimal(AValue is TDateTime ? ((TDateTime)AValue).Value : AValue, CultureInfo.InvariantCulture));
			}
			catch (OverflowException e)
			{
				throw new EBcdOverflowException(e.Message, e);
			}
		}

		public static implicit operator TBcd(decimal AValue) { return new TBcd(AValue); }
		public static explicit operator TBcd(double AValue) { return new TBcd((decimal)AValue); }
		public static explicit operator TBcd(Currency AValue) { return new TBcd((decimal)AValue); }
		public static explicit operator TBcd(int AValue) { return new TBcd(AValue); }
		public static explicit operator decimal(TBcd AValue) { return AValue.FValue; }
		public static explicit operator double(TBcd AValue) { return (double)AValue.FValue; }
		public static explicit operator Currency(TBcd AValue) { return (Currency)AValue.FValue; }

		public static TBcd operator +(TBcd L, TBcd R) { return new TBcd(L.FValue + R.FValue); }
		public static TBcd operator -(TBcd L, TBcd R) { return new TBcd(L.FValue - R.FValue); }
		public static TBcd operator *(TBcd L, TBcd R) { return new TBcd(L.FValue * R.FValue); }
		public static TBcd operator /(TBcd L, TBcd R)
		{
			// Checked first, so a zero divisor raises the BCD exception and not
			// DivideByZeroException.
			if (R.FValue == 0m) throw new EBcdDivByZero(TDataSet.ResStr(DBConsts.SBcdOverflow));
			return new TBcd(L.FValue / R.FValue);
		}
		/// <summary>
		/// Compares by value, so 1.0 and 1.00 are equal though their Scale differs.
		/// </summary>
		public static bool operator ==(TBcd L, TBcd R) { return L.FValue == R.FValue; }
		public static bool operator !=(TBcd L, TBcd R) { return L.FValue != R.FValue; }
		public static bool operator <(TBcd L, TBcd R) { return L.FValue < R.FValue; }
		public static bool operator >(TBcd L, TBcd R) { return L.FValue > R.FValue; }

		/// <summary>
		/// obj goes through op_Implicit, so text and numbers compare too, and null counts as zero.
		/// </summary>
		public int CompareTo(object obj) { return FValue.CompareTo(op_Implicit(obj).FValue); }
		public override bool Equals(object obj) { return obj is TBcd && ((TBcd)obj).FValue == FValue; }
		public override int GetHashCode() { return FValue.GetHashCode(); }
		public override string ToString() { return FValue.ToString(CultureInfo.CurrentCulture); }
	}
}
