/*
 * Exposes an ADO.NET smallint, word, integer, autoinc or largeint column, holding its value as a
 * long. SetFieldType picks the type and sets FMinRange and FMaxRange to that type's limits, which
 * bound the MinValue and MaxValue a user may assign. Those limits in turn bound each write made
 * through SetAsLargeint when either is non-zero. Reads go through GetValue.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETIntegerField : TADONETNumericField
{
	/// <summary>
	/// FMinRange and FMaxRange are assigned in SetFieldType, so until it has run SetMinValue and
	/// SetMaxValue check against whatever these fields hold.
	/// </summary>
	internal long FMinRange;

	internal long FMaxRange;

	internal long FMinValue;

	internal long FMaxValue;

	[Browsable(false)]
	public long AsLargeInt
	{
		get
		{
			return GetAsLargeint();
		}
		set
		{
			SetAsLargeint(value);
		}
	}

	[Browsable(false)]
	public long Value
	{
		get
		{
			return GetAsLargeint();
		}
		set
		{
			SetAsLargeint(value);
		}
	}

	[DefaultValue(0L)]
	[Browsable(true)]
	public long MaxValue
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

	[DefaultValue(0L)]
	[Browsable(true)]
	public long MinValue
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

	internal void CheckRange(long Value, long Min, long Max)
	{
		if (Value < Min || Value > Max)
		{
			RangeError(checked((double)Value), checked((double)Min), checked((double)Max));
		}
	}

	internal void SetMaxValue(long Value)
	{
		CheckRange(Value, FMinRange, FMaxRange);
		FMaxValue = Value;
	}

	internal void SetMinValue(long Value)
	{
		CheckRange(Value, FMinRange, FMaxRange);
		FMinValue = Value;
	}

	protected internal override byte[] GetAsByteArray()
	{
		byte[] result = default(byte[]);
		switch (DataType)
		{
		case TFieldType.ftSmallint:
			// The byte width follows DataType: 2 for ftSmallint and ftWord, 8 for ftLargeint, and
			// 4 for all others.
			result = System.BitConverter.GetBytes((short)GetAsInteger());
			break;
		case TFieldType.ftWord:
			result = System.BitConverter.GetBytes((ushort)GetAsInteger());
			break;
		case TFieldType.ftLargeint:
			result = System.BitConverter.GetBytes(GetAsLargeint());
			break;
		default:
			result = System.BitConverter.GetBytes(GetAsInteger());
			break;
		}
		return result;
	}

	protected internal override double GetAsFloat()
	{
		double result = checked((double)GetAsLargeint());
		return result;
	}

	protected internal override int GetAsInteger()
	{
		long Value = 0L;
		// Casting to int narrows the long, and in an unchecked context values beyond int range
		// wrap; AsLargeInt returns the full value.
		int result = (GetValue(ref Value) ? ((int)Value) : 0);
		return result;
	}

	protected internal long GetAsLargeint()
	{
		long Value = 0L;
		long result = ((!GetValue(ref Value)) ? 0 : Value);
		return result;
	}

	protected internal override string GetAsString()
	{
		string result = default(string);
		long Value = 0L;
		if (GetValue(ref Value))
		{
			result = System.Convert.ToString(Value);
		}
		else
		{
			result = "";
		}
		return result;
	}

	protected internal override int GetDataSize()
	{
		int result = DataType switch
		{
			TFieldType.ftSmallint => 2, 
			TFieldType.ftWord => 2, 
			TFieldType.ftInteger => 4, 
			TFieldType.ftAutoInc => 4, 
			TFieldType.ftLargeint => 8, 
			_ => base.Size, 
		};
		return result;
	}

	protected internal override int GetDefaultWidth()
	{
		int result = ((DataType != TFieldType.ftLargeint) ? base.GetDefaultWidth() : 15);
		return result;
	}

	protected internal override void GetText(ref string Text, bool DisplayText)
	{
		long Value = 0L;
		if (GetValue(ref Value))
		{
			// Edit text uses FEditFormat when it is set; display text, and edit text with no edit
			// format, use FDisplayFormat. With no format at all the plain digits are written;
			// otherwise FormatFloat formats the value as a double.
			string obj = ((!DisplayText && Delphi.Units.System.__n5c13c701d68c16d38d30a747(FEditFormat, "") != 0) ? FEditFormat : FDisplayFormat);
			if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(obj, "") == 0)
			{
				Text = System.Convert.ToString(Value);
			}
			else
			{
				Text = Units.SysUtils.FormatFloat(obj, checked((double)Value));
			}
		}
		else
		{
			Text = "";
		}
	}

	protected internal bool GetValue(ref long Value)
	{
		object obj = null;
		bool result = GetData(ref obj);
		if (result)
		{
			Value = VariantHelper.op_Implicit(obj);
		}
		return result;
	}

	protected internal override void SetAsByteArray([param: In] byte[] Value)
	{
		long Value2 = 0L;
		// A 1-byte array is read as unsigned; 2, 4 and 8 bytes are read as signed integers in
		// BitConverter's machine byte order. The result goes straight to SetData, without the
		// MinValue/MaxValue check.
		switch ((Value != null) ? Value.Length : 0)
		{
		case 1:
			Value2 = Value[0];
			break;
		case 2:
			Value2 = System.BitConverter.ToInt16(Value, 0);
			break;
		case 4:
			Value2 = System.BitConverter.ToInt32(Value, 0);
			break;
		case 8:
			Value2 = System.BitConverter.ToInt64(Value, 0);
			break;
		default:
			Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidVarByteArray"), new object[1] { DisplayName }, null);
			break;
		}
		SetData(Value2);
	}

	protected internal override void SetAsFloat(double Value)
	{
		// Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4; the checked cast
		// throws OverflowException outside the long range.
		SetAsLargeint(checked((long)Math.Round(Value)));
	}

	protected internal override void SetAsInteger(int Value)
	{
		SetAsLargeint(Value);
	}

	protected internal void SetAsLargeint(long Value)
	{
		// Limits apply only when MinValue or MaxValue is non-zero; with MinValue 1 and MaxValue
		// 10, writing 11 calls RangeError.
		if (FMinValue != 0L || FMaxValue != 0L)
		{
			CheckRange(Value, FMinValue, FMaxValue);
		}
		SetData(Value);
	}

	protected internal override void SetVarValue([param: In] [param: Variant] object Value)
	{
		SetAsLargeint(VariantHelper.op_Implicit(Value));
	}

	protected internal override void SetFieldType(TFieldType Value)
	{
		// Types outside these cases are ignored and leave DataType and the range fields as they
		// were.
		switch (Value)
		{
		case TFieldType.ftInteger:
		case TFieldType.ftAutoInc:
			SetDataType(Value);
			FMinRange = -2147483648L;
			FMaxRange = 2147483647L;
			break;
		case TFieldType.ftLargeint:
			SetDataType(TFieldType.ftLargeint);
			FMinRange = long.MinValue;
			FMaxRange = long.MaxValue;
			break;
		case TFieldType.ftSmallint:
			SetDataType(TFieldType.ftSmallint);
			FMinRange = -32768L;
			FMaxRange = 32767L;
			break;
		case TFieldType.ftWord:
			SetDataType(TFieldType.ftWord);
			FMinRange = 0L;
			FMaxRange = 65535L;
			break;
		}
	}

	static TADONETIntegerField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
