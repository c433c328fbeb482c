/*
 * Exposes an ADO.NET float, currency or BCD column whose stored object may be a double, Currency,
 * decimal or TBcd. Each getter reads the object through GetData and converts from whichever of
 * those types it finds, giving zero or an empty value when there is no data. Writes funnel through
 * SetAsDecimal, or SetAsBCD for TBcd input, which enforce the optional MinValue/MaxValue range
 * before SetData. For ftBCD and ftFMTBcd they also enforce precision and scale. Range checking is
 * on whenever either limit is non-zero, tracked in FCheckRange.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETFloatField : TADONETNumericField
{
	internal bool FCurrency;

	internal bool FCheckRange;

	internal int FPrecision;

	internal decimal FMinValue;

	internal decimal FMaxValue;

	internal void SetCurrency(bool Value)
	{
		if (FCurrency != Value)
		{
			FCurrency = Value;
			PropertyChanged(false);
		}
	}

	[Browsable(false)]
	public decimal Value
	{
		get
		{
			return GetAsDecimal();
		}
		set
		{
			SetAsDecimal(value);
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool currency
	{
		get
		{
			return FCurrency;
		}
		set
		{
			SetCurrency(value);
		}
	}

	[Browsable(true)]
	public decimal MaxValue
	{
		get
		{
			return FMaxValue;
		}
		set
		{
			SetMaxValue(value);
		}
	}

	[Browsable(true)]
	public decimal MinValue
	{
		get
		{
			return FMinValue;
		}
		set
		{
			SetMinValue(value);
		}
	}

	[DefaultValue(15)]
	[Browsable(true)]
	public int Precision
	{
		get
		{
			return FPrecision;
		}
		set
		{
			SetPrecision(value);
		}
	}

	internal void SetMaxValue(decimal Value)
	{
		FMaxValue = Value;
		UpdateCheckRange();
	}

	internal void SetMinValue(decimal Value)
	{
		FMinValue = Value;
		UpdateCheckRange();
	}

	internal void SetPrecision(int Value)
	{
		// Precision is clamped to 1..64, so 0 becomes 1 and 100 becomes 64; PropertyChanged fires
		// only on an actual change.
		if (Value < 1)
		{
			Value = 1;
		}
		if (Value > 64)
		{
			Value = 64;
		}
		if (FPrecision != Value)
		{
			FPrecision = Value;
			PropertyChanged(false);
		}
	}

	internal void UpdateCheckRange()
	{
		// Both limits at zero means no range. MinValue 0 with MaxValue 100 turns checking on, so a
		// 0..0 range can never be enforced.
		FCheckRange = FMinValue != 0m || FMaxValue != 0m;
	}

	protected internal override TBcd GetAsBCD()
	{
		TBcd result;
		object obj = default(object);
		if (!GetData(ref obj))
		{
			result = TBcd.Empty();
			result.__nc8d204cec111633a37a5c28c();
		}
		else if (obj is TBcd)
		{
			result = (TBcd)obj;
			result.__nc8d204cec111633a37a5c28c();
		}
		else if (obj is double)
		{
			result = (TBcd)(double)obj;
			result.__nc8d204cec111633a37a5c28c();
		}
		else if (obj is Currency)
		{
			result = (TBcd)(Currency)obj;
			result.__nc8d204cec111633a37a5c28c();
		}
		else
		{
			result = TBcd.op_Implicit(obj);
			result.__nc8d204cec111633a37a5c28c();
		}
		return result;
	}

	protected internal override byte[] GetAsByteArray()
	{
		// Float and currency fields give the 8 bytes of the double value, which SetAsByteArray
		// turns back into a double; BCD types give TBcd.ToBytes of the value.
		byte[] result = ((DataType == TFieldType.ftFloat || DataType == TFieldType.ftCurrency) ? System.BitConverter.GetBytes(GetAsFloat()) : TBcd.ToBytes(GetAsBCD()));
		return result;
	}

	protected internal override Currency GetAsCurrency()
	{
		Currency result = default(Currency);
		object obj = default(object);
		if (!GetData(ref obj))
		{
			result = (Currency)0;
		}
		else if (obj is Currency)
		{
			result = (Currency)obj;
		}
		else if (obj is TBcd)
		{
			result = (Currency)(TBcd)obj;
		}
		else if (obj is double)
		{
			result = (Currency)(double)obj;
		}
		else
		{
			result = (Currency)GetAsDecimal();
		}
		return result;
	}

	protected internal decimal GetAsDecimal()
	{
		decimal result = default(decimal);
		object obj = default(object);
		TBcd tBcd = default(TBcd);
		if (!GetData(ref obj))
		{
			result = 0m;
		}
		else if (obj is decimal)
		{
			result = (decimal)obj;
		}
		else if (obj is Currency)
		{
			result = (decimal)(Currency)obj;
		}
		else if (obj is TBcd)
		{
			tBcd = (TBcd)obj;
			tBcd.__nc8d204cec111633a37a5c28c();
			// A TBcd is converted by parsing its string form, so the result follows decimal.Parse
			// under the current culture.
			result = decimal.Parse(tBcd.ToString());
		}
		else
		{
			result = System.Convert.ToDecimal(obj);
		}
		return result;
	}

	protected internal override double GetAsFloat()
	{
		double result = default(double);
		object obj = default(object);
		if (!GetData(ref obj))
		{
			result = 0.0;
		}
		else if (obj is double)
		{
			result = (double)obj;
		}
		else if (obj is Currency)
		{
			result = (double)(Currency)obj;
		}
		else if (obj is TBcd)
		{
			result = (double)(TBcd)obj;
		}
		else
		{
			result = System.Convert.ToDouble(obj);
		}
		return result;
	}

	protected internal override int GetAsInteger()
	{
		int result = 0;
		object obj = null;
		if (!GetData(ref obj))
		{
			result = 0;
		}
		else if (obj is Currency)
		{
			result = (int)Currency.op_Round((Currency)obj);
		}
		else if (obj is TBcd)
		{
			// A TBcd goes through AsCurrency and is then rounded the same way as a stored
			// Currency.
			result = (int)Currency.op_Round(AsCurrency);
		}
		else
		{
			result = System.Convert.ToInt32(obj);
		}
		return result;
	}

	protected internal override string GetAsString()
	{
		string result = "";
		object obj = null;
		TBcd tBcd = default(TBcd);
		if (!GetData(ref obj))
		{
			result = "";
		}
		else if (obj is TBcd)
		{
			tBcd = (TBcd)obj;
			tBcd.__nc8d204cec111633a37a5c28c();
			result = tBcd.ToString();
		}
		else
		{
			result = Units.Variants.VarToStr(obj);
		}
		return result;
	}

	protected internal override int GetDataSize()
	{
		// BCD types need 2 + Precision/2 bytes with integer division, so Precision 15 gives 9, and
		// a non-positive Precision gives 34. Every other type uses 8 bytes for a double.
		int result = ((DataType == TFieldType.ftBCD || DataType == TFieldType.ftFMTBcd) ? ((Precision <= 0) ? 34 : (2 + Precision / 2)) : 8);
		return result;
	}

	protected internal override int GetDefaultWidth()
	{
		// Width is one more than the precision, so 15 gives 16; without a positive precision the
		// base width is used.
		int result = ((FPrecision <= 0) ? base.GetDefaultWidth() : (FPrecision + 1));
		return result;
	}

	protected internal override void SetAsBCD([param: In] TBcd Value)
	{
		// BCD values are rejected when they have more significant digits than a positive Precision
		// allows, or a scale above Size, for example 1.234 with Size 2.
		if ((DataType == TFieldType.ftBCD || DataType == TFieldType.ftFMTBcd) && (Precision > 0 && Value.SignificantDigits() > Precision || Value.Scale() > base.Size))
		{
			Units.Db.DatabaseError(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SBcdOverflow"), this);
		}
		if (FCheckRange)
		{
			// Under range checking the value is compared and then stored as a decimal parsed from
			// the TBcd text, not as the TBcd itself.
			decimal num = System.Convert.ToDecimal(Value.ToString());
			if (num < FMinValue || num > FMaxValue)
			{
				Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldRangeError"), new object[4] { num, DisplayName, FMinValue, FMaxValue }, null);
			}
			SetData(num);
		}
		else
		{
			SetData(Value);
		}
	}

	protected internal override void SetAsByteArray([param: In] byte[] Value)
	{
		int num = ((Value != null) ? Value.Length : 0);
		// The array length picks the decoding: 8 bytes as a double, 34 as a TBcd. Any other
		// length, including a null array, goes to DatabaseErrorFmt with SInvalidVarByteArray.
		switch (num)
		{
		case 8:
			SetAsFloat(System.BitConverter.ToDouble(Value, 0));
			break;
		case 34:
			SetAsBCD(TBcd.FromBytes(Value));
			break;
		default:
			Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidVarByteArray"), new object[1] { DisplayName }, null);
			break;
		}
	}

	protected internal override void SetAsCurrency(Currency Value)
	{
		SetAsDecimal((decimal)Value);
	}

	protected internal void SetAsDecimal(decimal Value)
	{
		if (FCheckRange && (Value < FMinValue || Value > FMaxValue))
		{
			Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldRangeError"), new object[4] { Value, DisplayName, FMinValue, FMaxValue }, null);
		}
		// BCD types round to Size decimal places with decimal.Round's banker's rounding, so with
		// Size 2 both 1.235 and 1.245 are stored as 1.24.
		SetData((DataType == TFieldType.ftBCD || DataType == TFieldType.ftFMTBcd) ? decimal.Round(Value, base.Size) : Value);
	}

	protected internal override void SetAsFloat(double Value)
	{
		SetAsDecimal(new decimal(Value));
	}

	protected internal override void SetAsInteger(int Value)
	{
		SetAsDecimal(new decimal(Value));
	}

	protected internal override void SetAsString([param: In] string Value)
	{
		if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0)
		{
			// decimal.Parse follows the current culture and throws on text it cannot read; an
			// empty string clears the field instead.
			SetAsDecimal(decimal.Parse(Value));
		}
		else
		{
			Clear();
		}
	}

	protected internal override void SetVarValue([param: In] [param: Variant] object Value)
	{
		// Variants are written through their string form, so they pass through the same parsing
		// and range check as SetAsString.
		SetAsString(VariantHelper.op_Implicit(Value));
	}

	protected internal override void SetFieldType(TFieldType Value)
	{
		// Accepted types are ftFloat through ftBCD in enum order, plus ftFMTBcd; any other type
		// leaves DataType unchanged.
		if (Value >= TFieldType.ftFloat && (Value <= TFieldType.ftBCD || Value == TFieldType.ftFMTBcd))
		{
			SetDataType(Value);
		}
	}

	public override bool IsValidChar(char InputChar)
	{
		// Besides the base set, a character is allowed when Pos finds it in DecimalSeparator.
		return base.IsValidChar(InputChar) || Delphi.Units.System.Pos(Delphi.Units.System.__n52585a4b315c98648166f32b(InputChar), Units.SysUtils.DecimalSeparator) > 0;
	}

	static TADONETFloatField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
