/*
 * Holds a value of any type, since the constructor types the field ftVariant. Every typed getter
 * reads the stored value through GetAsVariant and converts it with the variant conversions, so all
 * reads share one path. The setters hand the value to SetData. Booleans, floats, integers and
 * strings keep their own types, currency is stored as decimal and dates as DateTime. BCD and SQL
 * timestamp values are passed to SetAsString and stored as text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETObjectField : TADONETField
{
	protected internal override TBcd GetAsBCD()
	{
		TBcd result = TBcd.op_Implicit(GetAsVariant());
		result.__nc8d204cec111633a37a5c28c();
		return result;
	}

	protected internal override bool GetAsBoolean()
	{
		bool result = VariantHelper.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override Currency GetAsCurrency()
	{
		Currency result = VariantHelper.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override TDateTime GetAsDateTime()
	{
		TDateTime result = VariantHelper.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override double GetAsFloat()
	{
		double result = VariantHelper.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override int GetAsInteger()
	{
		int result = VariantHelper.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override TSQLTimeStamp GetAsSqlTimeStamp()
	{
		// A timestamp written by SetAsSQLTimeStamp is stored as a string, so this read converts it
		// back from that text.
		TSQLTimeStamp result = TSQLTimeStamp.op_Implicit(GetAsVariant());
		return result;
	}

	protected internal override string GetAsString()
	{
		string result = Units.Variants.VarToStr(GetAsVariant());
		return result;
	}

	protected internal override void SetAsBCD([param: In] TBcd Value)
	{
		// The BCD is kept as a string, so a later read such as GetAsFloat converts that text back
		// through the variant.
		SetAsString(Value.ToString());
	}

	protected internal override void SetAsBoolean(bool Value)
	{
		SetData(Value);
	}

	protected internal override void SetAsCurrency(Currency Value)
	{
		// Currency is stored as decimal.
		SetData((decimal)Value);
	}

	protected internal override void SetAsDateTime(TDateTime Value)
	{
		// The OLE Automation date value is turned into a DateTime before storing.
		SetData(System.DateTime.FromOADate((double)Value));
	}

	protected internal override void SetAsFloat(double Value)
	{
		SetData(Value);
	}

	protected internal override void SetAsInteger(int Value)
	{
		SetData(Value);
	}

	protected internal override void SetAsSQLTimeStamp([param: In] TSQLTimeStamp Value)
	{
		// The timestamp is stored as its text form.
		string str = Value.ToString("");
		SetAsString(str);
	}

	protected internal override void SetAsString([param: In] string Value)
	{
		SetData(Value);
	}

	protected internal override void SetVarValue([param: In] [param: Variant] object Value)
	{
		// Any value is stored as given, with no type check.
		SetData(Value);
	}

	public TADONETObjectField(Component AOwner)
		: base(AOwner)
	{
		SetDataType(TFieldType.ftVariant);
	}

	static TADONETObjectField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
