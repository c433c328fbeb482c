/*
 * Stores exact decimals as TBcd: an unmanaged dataset keeps each value as 16 bytes in the record,
 * and a managed dataset keeps it as a TBcd object. The float, currency, integer, string and
 * variant accessors all convert to or from TBcd and go through GetAsBCD and SetAsBCD. As a result,
 * every non-blank write meets the precision and MinValue/MaxValue checks in SetAsBCD, while an
 * empty string clears the field instead. A read of a blank field gives TBcd.Empty, "" or DBNull,
 * depending on the accessor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A field of large exact decimals (Db.TFMTBCDField): its value is a TBcd, kept in the record
	/// as the decimal's 16 bytes; Precision counts the digits, Size the decimals.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TFMTBCDField : TNumericField
	{
		internal bool FCurrency;
		internal int FPrecision = 15;
		/// <summary>
		/// An empty bound means no limit on that side; the setters turn null into "" so the Length
		/// tests in SetAsBCD never meet null.
		/// </summary>
		internal string FMinValue = "";
		internal string FMaxValue = "";

		public TFMTBCDField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftFMTBcd);
			// Size starts at 8, so with the default Precision of 15 the limit tested in SetAsBCD
			// is 15 - 8 = 7.
			FSize = 8;
			// IsValidChar accepts only these characters while a value is typed.
			FValidChars = "+-0123456789.,".ToCharArray();
		}

		public int Precision { get { return FPrecision; } set { FPrecision = value; PropertyChanged(false); } }
		public bool Currency { get { return FCurrency; } set { FCurrency = value; PropertyChanged(false); } }
		public string MinValue { get { return FMinValue; } set { FMinValue = value ?? ""; } }
		public string MaxValue { get { return FMaxValue; } set { FMaxValue = value ?? ""; } }

		protected internal override int GetDataSize()
		{
			// Matches the 16-byte blocks used below; CopyData copies this many bytes when
			// OnValidate reads a pending value.
			return 16;
		}

		internal bool GetValue(ref TBcd Value)
		{
			// Returns false and leaves Value untouched when the field is blank, so callers start
			// from TBcd.Empty. The managed path converts the stored object; the other path reads
			// 16 raw bytes (NativeFormat false) into an unmanaged block, which finally frees even
			// when GetData throws.
			if (IsManaged)
			{
				object v;
				bool result = GetData(out v, true);
				if (result) Value = TBcd.op_Implicit(v);
				return result;
			}
			IntPtr p = Marshal.AllocHGlobal(16);
			try
			{
				bool result = GetData(p, false);
				if (result)
				{
					byte[] bytes = new byte[16];
					Marshal.Copy(p, bytes, 0, 16);
					Value = TBcd.FromBytes(bytes);
				}
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}

		protected internal override TBcd GetAsBCD()
		{
			TBcd result = TBcd.Empty();
			GetValue(ref result);
			return result;
		}

		/// <summary>Stores the value after checking it fits Precision and the MinValue..MaxValue range.</summary>
		protected internal override void SetAsBCD(TBcd Value)
		{
			// SignificantDigits - Scale may be at most Precision - Size. With Precision 15 and
			// Size 8, a value with 10 significant digits and scale 2 gives 8 > 7 and raises
			// SBcdOverflow. Precision 0 turns the check off.
			if (FPrecision > 0 && Value.SignificantDigits() - Value.Scale() > FPrecision - Size)
				Db.DatabaseErrorFmt(ResStr(DBConsts.SBcdOverflow), new object[] { Value.ToString() }, null);
			// && binds tighter than ||, so each bound is tested only when its string is non-empty;
			// the bound strings are converted to TBcd on every call.
			if (FMinValue.Length > 0 && Value < TBcd.op_Implicit(FMinValue) || FMaxValue.Length > 0 && Value > TBcd.op_Implicit(FMaxValue))
				Db.DatabaseErrorFmt(ResStr(DBConsts.SFieldRangeError), new object[] { Value.ToString(), DisplayName, FMinValue, FMaxValue }, null);
			if (IsManaged)
			{
				SetData((object)Value, true);
				return;
			}
			// TBcd.ToBytes must yield at least 16 bytes, since Marshal.Copy copies exactly 16.
			byte[] bytes = TBcd.ToBytes(Value);
			IntPtr p = Marshal.AllocHGlobal(16);
			try
			{
				Marshal.Copy(bytes, 0, p, 16);
				SetData(p, false);
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}

		protected internal override double GetAsFloat() { return (double)GetAsBCD(); }
		protected internal override void SetAsFloat(double Value) { SetAsBCD((TBcd)Value); }
		protected internal override Currency GetAsCurrency() { return (Currency)GetAsBCD(); }
		protected internal override void SetAsCurrency(Currency Value) { SetAsBCD((TBcd)Value); }
		/// <summary>
		/// Math.Round on a decimal rounds halves to even: 2.5 gives 2, 3.5 gives 4.
		/// </summary>
		protected internal override int GetAsInteger() { return (int)Math.Round((decimal)GetAsBCD()); }
		protected internal override void SetAsInteger(int Value) { SetAsBCD((TBcd)Value); }

		protected internal override string GetAsString()
		{
			TBcd value = TBcd.Empty();
			return GetValue(ref value) ? value.ToString() : "";
		}

		protected internal override void SetAsString(string Value)
		{
			// Null or "" clears the field rather than being parsed as a decimal.
			if (string.IsNullOrEmpty(Value)) Clear();
			else SetAsBCD(TBcd.op_Implicit(Value));
		}

		protected internal override object GetAsVariant()
		{
			TBcd value = TBcd.Empty();
			return GetValue(ref value) ? (object)value : DBNull.Value;
		}

		protected internal override void SetVarValue(object Value)
		{
			SetAsBCD(TBcd.op_Implicit(Value));
		}

		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			TBcd value = TBcd.Empty();
			if (!GetValue(ref value))
			{
				Text = "";
				return;
			}
			// Display text always uses DisplayFormat; edit text uses EditFormat, or DisplayFormat
			// when EditFormat is empty. The value is formatted as a double.
			string format = DisplayText || string.IsNullOrEmpty(EditFormat) ? DisplayFormat : EditFormat;
			Text = Db.FormatFloatText((double)value, format, FPrecision, FCurrency, DisplayText);
		}

		public class FMTBCDFieldFactory : TNumericField.NumericFieldFactory
		{
			public FMTBCDFieldFactory()
			{
				FInstanceTypeHandle = typeof(TFMTBCDField).TypeHandle;
			}

			public override object CreateField(Component AOwner)
			{
				return new TFMTBCDField(AOwner);
			}
		}
	}
}
