/*
 * Implements a 32-bit integer field over two storage paths. A managed dataset exchanges boxed
 * values through the object GetData/SetData; any other uses a 4-byte unmanaged buffer. All reads
 * go through GetValue and all writes through SetAsInteger, which applies the range check. The
 * string, float, 64-bit and variant setters convert and narrow into SetAsInteger. A missing value
 * reads as 0 from the numeric getters, as empty text from the string ones, and as null from the
 * variant one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A 32-bit integer field; MinValue/MaxValue (or the class range) bound what it accepts.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TIntegerField : TNumericField
	{
		internal int FMinValue;
		internal int FMaxValue;
		internal int FMinRange;
		internal int FMaxRange;

		public TIntegerField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftInteger);
			FMinRange = int.MinValue;
			FMaxRange = int.MaxValue;
			FValidChars = "+-0123456789".ToCharArray();
		}

		static TIntegerField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		protected internal override int GetDataSize()
		{
			return 4;
		}

		protected internal void CheckRange(int Value, int Min, int Max)
		{
			if (Value < Min || Value > Max)
			{
				RangeError(Value, Min, Max);
			}
		}

		protected internal virtual bool GetValue(ref int Value)
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				object data;
				// Managed datasets hand back the value as an object; when GetData returns false,
				// Value is left unchanged.
				bool ok = GetData(out data, true);
				if (ok)
				{
					Value = Convert.ToInt32(data);
				}
				return ok;
			}
			// Other datasets read through a 4-byte native buffer, which is freed in finally even
			// if GetData throws.
			IntPtr buffer = Marshal.AllocHGlobal(4);
			try
			{
				bool ok = GetData(buffer, true);
				if (ok)
				{
					Value = Marshal.ReadInt32(buffer);
				}
				return ok;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal override int GetAsInteger()
		{
			int result = 0;
			GetValue(ref result);
			return result;
		}

		/// <summary>The field's value as an integer (the typed Value of the VCL's TIntegerField).</summary>
		[Browsable(false)]
		public new int Value
		{
			get { return GetAsInteger(); }
			set { SetAsInteger(value); }
		}

		protected internal override long GetAsLargeint()
		{
			return GetAsInteger();
		}

		protected internal override double GetAsFloat()
		{
			return GetAsInteger();
		}

		protected internal override string GetAsString()
		{
			int value = 0;
			return GetValue(ref value) ? value.ToString() : "";
		}

		protected internal override object GetAsVariant()
		{
			int value = 0;
			if (GetValue(ref value))
			{
				return value;
			}
			return null;
		}

		protected internal override void SetAsInteger(int Value)
		{
			// Example: MinValue 0 and MaxValue 10 reject 11; MinValue -5 and MaxValue 0 still
			// apply because one bound is nonzero; if both are 0, the full int range applies.
			if (FMinValue != 0 || FMaxValue != 0)
			{
				CheckRange(Value, FMinValue, FMaxValue);
			}
			else
			{
				CheckRange(Value, FMinRange, FMaxRange);
			}
			if (FDataSet != null && FDataSet.IsManaged)
			{
				SetData((object)Value, true);
				return;
			}
			IntPtr buffer = Marshal.AllocHGlobal(4);
			try
			{
				Marshal.WriteInt32(buffer, Value);
				SetData(buffer, true);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal override void SetAsLargeint(long Value)
		{
			// Checked before the cast, so a value such as 3000000000 reports a range error instead
			// of wrapping to a negative int.
			if (Value < int.MinValue || Value > int.MaxValue)
			{
				RangeError(Value, FMinRange, FMaxRange);
			}
			SetAsInteger((int)Value);
		}

		protected internal override void SetAsFloat(double Value)
		{
			// Math.Round rounds halves to even, so 2.5 stores 2 and 3.5 stores 4.
			SetAsLargeint((long)Math.Round(Value));
		}

		protected internal override void SetAsString(string Value)
		{
			if (string.IsNullOrEmpty(Value))
			{
				// Empty text clears the field rather than storing 0.
				Clear();
				return;
			}
			long result;
			// Parsed as long after trimming, so " 42 " gives 42 and a number too big for int
			// reaches the range check rather than failing to parse.
			if (!long.TryParse(Value.Trim(), out result))
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SInvalidIntegerValue), new object[] { Value, DisplayName }, null);
			}
			SetAsLargeint(result);
		}

		protected internal override void SetVarValue(object Value)
		{
			if (Value is string)
			{
				SetAsString((string)Value);
			}
			else
			{
				// Convert.ToInt64 rounds floating values halves-to-even, as SetAsFloat does, and
				// throws for values it cannot convert.
				SetAsLargeint(Convert.ToInt64(Value));
			}
		}

		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			int value = 0;
			if (GetValue(ref value))
			{
				// Edit text uses EditFormat when one is set, otherwise DisplayFormat; if the
				// chosen format is empty, the plain number is printed.
				string format = DisplayText || FEditFormat.Length == 0 ? FDisplayFormat : FEditFormat;
				Text = format.Length == 0 ? value.ToString() : SysUtils.FormatFloat(format, value);
			}
			else
			{
				Text = "";
			}
		}

		public int MinValue
		{
			get { return FMinValue; }
			set { FMinValue = value; }
		}

		public int MaxValue
		{
			get { return FMaxValue; }
			set { FMaxValue = value; }
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class IntegerFieldFactory : TNumericField.NumericFieldFactory
		{
			static IntegerFieldFactory()
			{
				gi = new IntegerFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TIntegerField).TypeHandle);
			}

			public IntegerFieldFactory()
			{
				FInstanceTypeHandle = typeof(TIntegerField).TypeHandle;
				FClassParent = gc;
			}

			public override object CreateField(Component AOwner)
			{
				return new TIntegerField(AOwner);
			}
		}
	}
}
