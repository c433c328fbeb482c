/*
 * Keeps a string column and routes every other type through its text. Booleans, integers, floats
 * and variants are written as strings and parsed back from the stored text. A new field gets size
 * 20.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A string column of an ADO.NET row or list item; the value is kept as a System.String.</summary>
	public partial class TADONETStringField : TADONETField
	{
		public TADONETStringField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftString);
			Size = 20;
		}

		[Browsable(false)]
		public string Value { get { return GetAsString(); } set { SetAsString(value); } }

		protected internal override void SetFieldType(TFieldType Value)
		{
			// Changes only the data type, with no other check, so the field can be given a type
			// other than ftString.
			SetDataType(Value);
		}

		protected internal override string GetAsString()
		{
			object obj = null;
			return GetData(ref obj) ? obj.ToString() : "";
		}

		protected internal override void SetAsString(string Value)
		{
			SetData(Value);
		}

		protected internal override bool GetAsBoolean()
		{
			string s = GetAsString();
			// True when the text starts with T, t, Y or y, so "yes" and "True" read as true, while
			// "False", "1" and empty text read as false.
			return s.Length > 0 && "TtYy".IndexOf(s[0]) >= 0;
		}

		protected internal override void SetAsBoolean(bool Value)
		{
			// Writes "True" or "False", which GetAsBoolean reads back through their first letters.
			SetAsString(Value ? "True" : "False");
		}

		protected internal override int GetAsInteger()
		{
			return Elrevia.Vcl.Units.SysUtils.StrToInt(GetAsString());
		}

		protected internal override void SetAsInteger(int Value)
		{
			SetAsString(Value.ToString());
		}

		protected internal override double GetAsFloat()
		{
			return Elrevia.Vcl.Units.SysUtils.StrToFloat(GetAsString());
		}

		protected internal override void SetAsFloat(double Value)
		{
			SetAsString(Value.ToString());
		}

		protected internal override void SetVarValue(object Value)
		{
			SetAsString(Value.ToString());
		}
	}
}
