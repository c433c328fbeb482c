/*
 * Keeps a boolean column value through GetData and SetData, converting the stored object with
 * Convert.ToBoolean and giving "True" or "False" as text. A missing value reads as false, or as
 * empty text.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A boolean column of an ADO.NET row or list item; the text is True/False.</summary>
	public partial class TADONETBooleanField : TADONETField
	{
		public TADONETBooleanField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftBoolean);
		}

		[Browsable(false)]
		public bool Value { get { return GetAsBoolean(); } set { SetAsBoolean(value); } }

		protected internal override bool GetAsBoolean()
		{
			object obj = null;
			return GetData(ref obj) && Convert.ToBoolean(obj);
		}

		protected internal override void SetAsBoolean(bool Value)
		{
			SetData(Value);
		}

		protected internal override string GetAsString()
		{
			object obj = null;
			return GetData(ref obj) ? (Convert.ToBoolean(obj) ? "True" : "False") : "";
		}

		protected internal override void SetAsString(string Value)
		{
			// Null or empty text clears the field. Any other text goes to bool.Parse, which
			// accepts only true or false in any letter case and throws otherwise.
			if (string.IsNullOrEmpty(Value))
				Clear();
			else
				SetAsBoolean(bool.Parse(Value));
		}

		protected internal override void SetVarValue(object Value)
		{
			SetAsBoolean(Convert.ToBoolean(Value));
		}
	}
}
