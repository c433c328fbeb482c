/*
 * Base for the numeric fields: it keeps the display and edit format strings, starts new fields
 * right-justified, and gives subclasses RangeError to report values outside their bounds. The
 * integer field reads FEditFormat and FDisplayFormat in GetText and calls RangeError from
 * CheckRange. Both format setters mark the field changed only when the new string differs from the
 * stored one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETNumericField : TADONETField
{
	internal string FDisplayFormat;

	internal string FEditFormat;

	[DefaultValue((short)1)]
	[Browsable(true)]
	public TAlignment Alignment
	{
		get
		{
			return base.Alignment;
		}
		set
		{
			base.Alignment = value;
		}
	}

	[Browsable(true)]
	public string DisplayFormat
	{
		get
		{
			return FDisplayFormat;
		}
		[param: In]
		set
		{
			SetDisplayFormat(value);
		}
	}

	[Browsable(true)]
	public string EditFormat
	{
		get
		{
			return FEditFormat;
		}
		[param: In]
		set
		{
			SetEditFormat(value);
		}
	}

	/// <summary>
	/// The arguments are passed to the SFieldRangeError format in this order: value, DisplayName,
	/// min, max.
	/// </summary>
	protected internal void RangeError([Extended] double Value, [Extended] double Min, [Extended] double Max)
	{
		// The values arrive as double, so long values beyond 2^53 in magnitude can appear rounded
		// in the message.
		Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SFieldRangeError"), new object[4] { Value, DisplayName, Min, Max }, null);
	}

	protected internal void SetDisplayFormat([param: In] string Value)
	{
		// Only a real change marks the property as changed, so setting the same string again does
		// nothing.
		if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDisplayFormat, Value) != 0)
		{
			FDisplayFormat = Value;
			PropertyChanged(false);
		}
	}

	protected internal void SetEditFormat([param: In] string Value)
	{
		// Same change test as SetDisplayFormat: an equal string leaves the field and its change
		// state untouched.
		if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(FEditFormat, Value) != 0)
		{
			FEditFormat = Value;
			PropertyChanged(false);
		}
	}

	public TADONETNumericField(Component AOwner)
		: base(AOwner)
	{
		// Set through the Alignment property, which passes the value on to the base field.
		Alignment = TAlignment.taRightJustify;
	}

	static TADONETNumericField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
