using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A fixed-size text field: Size characters, stored null-terminated (ANSI) in the record buffer.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TStringField : TField
	{
		internal bool FFixedChar;
		internal bool FTransliterate = true;

		public TStringField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftString);
			if (FSize == 0)
			{
				FSize = 20;
			}
		}

		static TStringField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}


		protected internal override int GetDataSize()
		{
			return FSize + 1;
		}

		protected internal override int GetDefaultWidth()
		{
			return FSize;
		}

		public bool FixedChar
		{
			get { return FFixedChar; }
			set { FFixedChar = value; }
		}

		public bool Transliterate
		{
			get { return FTransliterate; }
			set { FTransliterate = value; }
		}

		/// <summary>Reads the text; false when the field is blank.</summary>
		protected internal virtual bool GetValue(ref string Value)
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				object data;
				bool ok = GetData(out data, true);
				Value = ok ? Convert.ToString(data) : "";
				return ok;
			}
			IntPtr buffer = Marshal.AllocHGlobal(DataSize);
			try
			{
				bool ok = GetData(buffer, true);
				Value = ok ? Marshal.PtrToStringAnsi(buffer) : "";
				if (ok && FFixedChar)
				{
					Value = Value.TrimEnd(' ');
				}
				return ok;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal override string GetAsString()
		{
			string result = "";
			GetValue(ref result);
			return result;
		}

		protected internal override void SetAsString(string Value)
		{
			if (Value == null)
			{
				Value = "";
			}
			if (Value.Length > FSize)
			{
				Value = Value.Substring(0, FSize);
			}
			if (FDataSet != null && FDataSet.IsManaged)
			{
				SetData((object)Value, true);
				return;
			}
			IntPtr buffer = Marshal.AllocHGlobal(DataSize);
			try
			{
				byte[] bytes = Encoding.Default.GetBytes(Value);
				int count = Math.Min(bytes.Length, FSize);
				Marshal.Copy(bytes, 0, buffer, count);
				Marshal.WriteByte(buffer, count, 0);
				SetData(buffer, true);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		protected internal override int GetAsInteger()
		{
			return (int)GetAsLargeint();
		}

		protected internal override long GetAsLargeint()
		{
			string s = GetAsString();
			long result;
			if (s.Length == 0)
			{
				return 0;
			}
			if (!long.TryParse(s.Trim(), out result))
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SInvalidIntegerValue), new object[] { s, DisplayName }, null);
			}
			return result;
		}

		protected internal override void SetAsInteger(int Value)
		{
			SetAsString(Value.ToString());
		}

		protected internal override void SetAsLargeint(long Value)
		{
			SetAsString(Value.ToString());
		}

		protected internal override double GetAsFloat()
		{
			string s = GetAsString();
			double result;
			if (s.Length == 0)
			{
				return 0;
			}
			if (!SysUtils.TryStrToFloat(s, out result))
			{
				Db.DatabaseErrorFmt(ResStr(DBConsts.SInvalidFloatValue), new object[] { s, DisplayName }, null);
			}
			return result;
		}

		protected internal override void SetAsFloat(double Value)
		{
			SetAsString(SysUtils.FloatToStr(Value));
		}

		protected internal override bool GetAsBoolean()
		{
			string s = GetAsString();
			return s.Length > 0 && "TtYy".IndexOf(s[0]) >= 0;
		}

		protected internal override void SetAsBoolean(bool Value)
		{
			SetAsString(Value ? "T" : "F");
		}

		protected internal override TDateTime GetAsDateTime()
		{
			return SysUtils.StrToDateTime(GetAsString());
		}

		protected internal override void SetAsDateTime(TDateTime Value)
		{
			SetAsString(SysUtils.DateTimeToStr(Value));
		}

		protected internal override object GetAsVariant()
		{
			string result = "";
			if (GetValue(ref result))
			{
				return result;
			}
			return null;
		}

		protected internal override void SetVarValue(object Value)
		{
			SetAsString(Convert.ToString(Value));
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class StringFieldFactory : TField.FieldClass
		{
			static StringFieldFactory()
			{
				fk = new StringFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TStringField).TypeHandle);
			}

			public StringFieldFactory()
			{
				FInstanceTypeHandle = typeof(TStringField).TypeHandle;
				FClassParent = ey;
			}

			protected internal override void CheckTypeSize(int Value)
			{
				if (Value < 0)
				{
						Db.DatabaseError(ResStr(DBConsts.SInvalidFieldSize), null);
				}
			}

			public override object CreateField(Component AOwner)
			{
				return new TStringField(AOwner);
			}
		}
	}
}
