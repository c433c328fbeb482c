using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The descriptor of one statement parameter: its SQL type code, scale and length (the client's XSQLVAR).</summary>
	public class XSQLVAR
	{
		public short SqlType = IBHeader.SQL_VARYING;
		public short SqlScale;
		public short SqlLen;
	}

	/// <summary>
	/// One parameter of a TIBSQL statement (":NAME" in its SQL). Each typed setter sets the value
	/// and the descriptor's type, as the client would describe a parameter of that type; the value
	/// goes to FirebirdClient as it is.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public class TIBXSQLVAR
	{
		internal string FName;
		internal object FValue;
		internal XSQLVAR FSqlVar = new XSQLVAR();

		public TIBXSQLVAR(string AName)
		{
			FName = AName;
		}

		public string Name { get { return FName; } }
		public XSQLVAR SqlVar { get { return FSqlVar; } }
		public short SQLType { get { return FSqlVar.SqlType; } }

		internal void Put(object AValue, short ASqlType, short AScale, int ALen)
		{
			FValue = AValue;
			FSqlVar.SqlType = ASqlType;
			FSqlVar.SqlScale = AScale;
			FSqlVar.SqlLen = (short)Math.Min(ALen, short.MaxValue);
		}

		public bool IsNull
		{
			get { return FValue == null; }
			set
			{
				if (value)
				{
					FValue = null;
				}
			}
		}

		public object Value
		{
			get { return FValue; }
			set
			{
				if (value == null || value is DBNull) FValue = null;
				else if (value is string) AsString = (string)value;
				else if (value is short) AsShort = (short)value;
				else if (value is int) AsLong = (int)value;
				else if (value is long) AsInt64 = (long)value;
				else if (value is double || value is float) AsDouble = Convert.ToDouble(value);
				else if (value is decimal) AsBcd = (decimal)value;
				else if (value is Elrevia.Delphi.TDateTime) AsDateTime = (Elrevia.Delphi.TDateTime)value;
				else if (value is DateTime) AsDateTime = (DateTime)value;
				else Put(value, IBHeader.SQL_VARYING, 0, 0);
			}
		}

		public string AsString
		{
			get { return FValue == null ? "" : Convert.ToString(FValue); }
			set { Put(value, IBHeader.SQL_VARYING, 0, value == null ? 0 : value.Length); }
		}

		public short AsShort
		{
			get { return Convert.ToInt16(FValue); }
			set { Put(value, IBHeader.SQL_SHORT, 0, 2); }
		}

		public int AsLong
		{
			get { return Convert.ToInt32(FValue); }
			set { Put(value, IBHeader.SQL_LONG, 0, 4); }
		}

		public int AsInteger
		{
			get { return AsLong; }
			set { AsLong = value; }
		}

		public long AsInt64
		{
			get { return Convert.ToInt64(FValue); }
			set { Put(value, IBHeader.SQL_INT64, 0, 8); }
		}

		public double AsDouble
		{
			get { return Convert.ToDouble(FValue); }
			set { Put(value, IBHeader.SQL_DOUBLE, 0, 8); }
		}

		public Currency AsCurrency
		{
			get { return (Currency)Convert.ToDecimal(FValue); }
			set { Put((decimal)value, IBHeader.SQL_INT64, -4, 8); }
		}

		public TBcd AsBcd
		{
			get { return TBcd.op_Implicit(Convert.ToDecimal(FValue)); }
			set { Put((decimal)value, IBHeader.SQL_INT64, -4, 8); }
		}

		public Elrevia.Delphi.TDateTime AsDateTime
		{
			get { return (Elrevia.Delphi.TDateTime)Convert.ToDateTime(FValue); }
			set { Put((DateTime)value, IBHeader.SQL_TIMESTAMP, 0, 8); }
		}

		public Elrevia.Delphi.TDateTime AsDate
		{
			get { return AsDateTime; }
			set { Put(((DateTime)value).Date, IBHeader.SQL_TYPE_DATE, 0, 4); }
		}

		public Elrevia.Delphi.TDateTime AsTime
		{
			get { return AsDateTime; }
			set { Put(((DateTime)value).TimeOfDay, IBHeader.SQL_TYPE_TIME, 0, 4); }
		}

		/// <summary>A pointer value stands for a quad (blob or array id) in the client; its 8 bytes are passed on.</summary>
		public IntPtr AsIntPtr
		{
			get { return FValue is long ? new IntPtr((long)FValue) : IntPtr.Zero; }
			set { Put(value.ToInt64(), IBHeader.SQL_QUAD, 0, 8); }
		}
	}
}
