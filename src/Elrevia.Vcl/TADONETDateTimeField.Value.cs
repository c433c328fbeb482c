/*
 * Stores a column value as a System.DateTime through SetData. It reads the value back through
 * GetData as that DateTime, as a TDateTime OLE Automation date (a double counting days from 30
 * December 1899) or as text. Every setter converts its input to a DateTime first.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A date and time column of an ADO.NET row or list item; the value is kept as a System.DateTime.</summary>
	public partial class TADONETDateTimeField : TADONETField
	{
		public TADONETDateTimeField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftDateTime);
		}

		[Browsable(false)]
		public DateTime Value { get { return GetAsSystemDateTime(); } set { SetData(value); } }

		internal DateTime GetAsSystemDateTime()
		{
			object obj = null;
			// With no value, Value reads DateTime.MinValue, but AsDateTime reads 0.0, which
			// converts back to 30 December 1899 and not to MinValue.
			return GetData(ref obj) ? Convert.ToDateTime(obj) : DateTime.MinValue;
		}

		protected internal override TDateTime GetAsDateTime()
		{
			object obj = null;
			return GetData(ref obj) ? (TDateTime)Convert.ToDateTime(obj).ToOADate() : (TDateTime)0.0;
		}

		protected internal override void SetAsDateTime(TDateTime Value)
		{
			SetData(DateTime.FromOADate((double)Value));
		}

		protected internal override double GetAsFloat()
		{
			return (double)GetAsDateTime();
		}

		protected internal override void SetAsFloat(double Value)
		{
			SetAsDateTime((TDateTime)Value);
		}

		protected internal override string GetAsString()
		{
			object obj = null;
			// ToString and the DateTime.Parse in SetAsString both use the current culture, so text
			// written under one culture reads back under the same one.
			return GetData(ref obj) ? Convert.ToDateTime(obj).ToString() : "";
		}

		protected internal override void SetAsString(string Value)
		{
			if (string.IsNullOrEmpty(Value))
				Clear();
			else
				SetData(DateTime.Parse(Value));
		}

		protected internal override void SetVarValue(object Value)
		{
			// A TDateTime is taken as an OA date; for example, 1.5 becomes 31 December 1899 at
			// 12:00. Anything else goes through Convert.ToDateTime.
			SetData(Value is TDateTime ? DateTime.FromOADate((double)(TDateTime)Value) : Convert.ToDateTime(Value));
		}
	}
}
