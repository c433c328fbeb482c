/*
 * Stores and converts date-time values for a dataset field and exposes them as a date-time, float,
 * string or variant. Every getter goes through GetValue and every typed setter ends in
 * SetAsDateTime. Both branch on the data type, so the date and time subclasses share this code.
 * Managed datasets exchange values as variants; others use a temporary unmanaged buffer that is
 * freed in a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDateTimeField : TField
	{
		/// <summary>
		/// Managed datasets hand back a variant; otherwise an 8-byte buffer is filled and read as a
		/// double (date and time fields: as a 4-byte count). Returns false when no value is present,
		/// leaving Value untouched.
		/// </summary>
		internal unsafe bool GetValue(ref TDateTime Value)
		{
			bool result;
			if (IsManaged)
			{
				result = GetData(out var data, true);
				if (result)
				{
					Value = VariantHelper.op_Implicit(data);
				}
			}
			else
			{
				// The buffer is sized by TDateTime, so the 8-byte read in the date-time case stays
				// inside it even though date and time fields fill only 4 bytes.
				IntPtr intPtr = Marshal.AllocHGlobal(sizeof(TDateTime));
				try
				{
					result = GetData(intPtr, false);
					if (result)
					{
						// Date and time fields hold 4 bytes: the day number (1/1/0001 is day 1) or milliseconds since midnight.
						Value = @DataType == TFieldType.ftDate ? Marshal.ReadInt32(intPtr) - SysUtils.DateDelta
							: @DataType == TFieldType.ftTime ? Marshal.ReadInt32(intPtr) / (double)SysUtils.MSecsPerDay
							: BitConverter.Int64BitsToDouble(Marshal.ReadInt64(intPtr));
					}
				}
				finally
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
			return result;
		}

		internal void SetDisplayFormat([In] string Value)
		{
			// Stores the format and calls PropertyChanged only when this comparison returns
			// non-zero; otherwise no change notice is raised.
			if (global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(@FDisplayFormat, Value) != 0)
			{
				@FDisplayFormat = Value;
				@PropertyChanged(false);
			}
		}

		protected internal override void CopyData(IntPtr Source, IntPtr Dest)
		{
			// Always copies eight bytes, whatever the subtype.
			Marshal.WriteInt64(Dest, Marshal.ReadInt64(Source));
		}

		protected internal override TDateTime GetAsDateTime()
		{
			TDateTime Value = default(TDateTime);
			if (!GetValue(ref Value))
			{
				// A missing value reads as 0 instead of failing.
				Value = 0;
			}
			return Value;
		}

		protected internal override double GetAsFloat()
		{
			// The float is the TDateTime's numeric value, so a missing value also gives 0.
			double result = GetAsDateTime();
			return result;
		}

		protected internal override string GetAsString()
		{
			string Text = default(string);
			// Passes false, so DisplayFormat is ignored and the text uses the type's default
			// format.
			GetText(ref Text, false);
			return Text;
		}

		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result;
			TDateTime tDateTime = default(TDateTime);
			if (GetValue(ref tDateTime))
			{
				result = VariantHelper.op_Implicit(tDateTime);
			}
			else
			{
				// A missing value becomes a Null variant, unlike GetAsDateTime, which returns 0.
				result = Variants.Null();
			}
			return result;
		}

		protected internal override unsafe int GetDataSize()
		{
			int result = sizeof(TDateTime);
			return result;
		}

		protected internal override int GetDefaultWidth()
		{
			// Twice the data size plus two: 18 when DataSize is 8, and 10 when it is 4.
			int result = (DataSize << 1) + 2;
			return result;
		}

		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			string dateFormat = default(string);
			TDateTime Value = default(TDateTime);
			if (GetValue(ref Value))
			{
				// The display format is used only for display text, and only when this comparison
				// with the empty string is non-zero.
				if (DisplayText && global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(@FDisplayFormat, "") != 0)
				{
					dateFormat = FDisplayFormat;
				}
				else
				{
					switch (@DataType)
					{
					case TFieldType.ftDate:
						dateFormat = SysUtils.ShortDateFormat;
						break;
					case TFieldType.ftTime:
						dateFormat = SysUtils.LongTimeFormat;
						break;
					case TFieldType.ftDateTime:
						// A date-time with a zero time part, such as 45000.0, uses the short date
						// format; otherwise dateFormat stays unset.
						if ((double)Value.Time() == 0.0)
						{
							dateFormat = SysUtils.ShortDateFormat;
						}
						break;
					}
				}
				SysUtils.DateTimeToString(ref Text, dateFormat, Value);
			}
			else
			{
				Text = "";
			}
		}

		protected internal override unsafe void SetAsDateTime(TDateTime Value)
		{
			if (DataSet.IsManaged)
			{
				SetData((object)Value, true);
				return;
			}
			IntPtr intPtr = Marshal.AllocHGlobal(sizeof(TDateTime));
			try
			{
				// Encodes the value per subtype, the reverse of GetValue. A date is floored to
				// whole days and shifted by DateDelta, so 2.75 is stored as 2 + DateDelta. A time
				// becomes its time-stamp millisecond count. A date-time keeps the double's raw
				// bits.
				Marshal.WriteInt64(intPtr, @DataType == TFieldType.ftDate ? (long)Math.Floor((double)Value) + SysUtils.DateDelta
					: @DataType == TFieldType.ftTime ? SysUtils.DateTimeToTimeStamp(Value).Time
					: BitConverter.DoubleToInt64Bits(Value));
				SetData(intPtr, false);
			}
			finally
			{
				Marshal.FreeHGlobal(intPtr);
			}
		}

		protected internal override void SetAsFloat(double Value)
		{
			SetAsDateTime(Value);
		}

		protected internal override void SetAsString([In] string Value)
		{
			// An empty string clears the field instead of being parsed.
			if (global::Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") == 0)
			{
				Clear();
				return;
			}
			TDateTime aSDateTime;
			// Picks the parser by subtype; ftDateTime and any other type use StrToDateTime.
			switch (@DataType)
			{
			case TFieldType.ftDate:
				aSDateTime = SysUtils.StrToDate(Value);
				break;
			case TFieldType.ftTime:
				aSDateTime = SysUtils.StrToTime(Value);
				break;
			default:
				aSDateTime = SysUtils.StrToDateTime(Value);
				break;
			}
			SetAsDateTime(aSDateTime);
		}

		protected internal override void SetVarValue([In][Variant] object Value)
		{
			SetAsDateTime(VariantHelper.op_Implicit(Value));
		}

		public TDateTimeField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftDateTime);
		}

		[Browsable(false)]
		public TDateTime Value
		{
			get
			{
				TDateTime asDateTime = GetAsDateTime();
				return asDateTime;
			}
			set
			{
				SetAsDateTime(value);
			}
		}

		[Browsable(true)]
		public string DisplayFormat
		{
			get
			{
				string fDisplayFormat = FDisplayFormat;
				return fDisplayFormat;
			}
			[param: In]
			set
			{
				SetDisplayFormat(value);
			}
		}

		[TEditMask]
		[Browsable(true)]
		public string EditMask
		{
			[return: TEditMask]
			get
			{
				string editMask = base.EditMask;
				return editMask;
			}
			[param: In]
			[param: TEditMask]
			set
			{
				base.EditMask = value;
			}
		}

		static TDateTimeField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class DateTimeFieldFactory : TField.FieldClass
		{
			static DateTimeFieldFactory()
			{
				// Creates one factory instance, then forces the field class's static constructor,
				// and through it Db's, to run.
				go = new DateTimeFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDateTimeField).TypeHandle);
			}

			public DateTimeFieldFactory()
			{
				FInstanceTypeHandle = typeof(TDateTimeField).TypeHandle;
				FClassParent = ey;
			}

			public override object CreateField(Component AOwner)
			{
				return new TDateTimeField(AOwner);
			}
		}
	}
}
