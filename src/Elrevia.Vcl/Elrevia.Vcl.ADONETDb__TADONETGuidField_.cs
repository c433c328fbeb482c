/*
 * Exposes an ADO.NET GUID column; Value and AsGuid both read and write through GetAsGuid and
 * SetAsGuid. A stored object is read back directly as a Guid, built from a byte array, or parsed
 * from its string form. The byte and string setters build a Guid before calling SetData.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETGuidField : TADONETField
{
	[Browsable(false)]
	public Guid Value
	{
		get
		{
			return GetAsGuid();
		}
		[param: In]
		set
		{
			SetAsGuid(value);
		}
	}

	[Browsable(false)]
	public Guid AsGuid
	{
		get
		{
			return GetAsGuid();
		}
		[param: In]
		set
		{
			SetAsGuid(value);
		}
	}

	protected internal override byte[] GetAsByteArray()
	{
		byte[] result = GetAsGuid().ToByteArray();
		return result;
	}

	protected internal Guid GetAsGuid()
	{
		Guid result = default(Guid);
		object obj = default(object);
		if (GetData(ref obj))
		{
			if (obj is Guid)
			{
				result = (Guid)obj;
			}
			else if (obj.GetType().Equals(typeof(byte[])))
			{
				// The Guid byte-array constructor needs exactly 16 bytes and throws otherwise.
				result = new Guid(obj as byte[]);
			}
			else
			{
				string str = obj.ToString();
				result = new Guid(str);
			}
		}
		else
		{
			result = Guid.Empty;
		}
		return result;
	}

	protected internal override string GetAsString()
	{
		string result = default(string);
		Guid guid = GetAsGuid();
		if (guid == Guid.Empty)
		{
			// A field with no data and a field holding Guid.Empty both read as an empty string.
			result = "";
		}
		else
		{
			result = guid.ToString();
		}
		return result;
	}

	protected internal override int GetDataSize()
	{
		int result = 39;
		return result;
	}

	protected internal override void SetAsByteArray([param: In] byte[] Value)
	{
		SetData(new Guid(Value));
	}

	protected internal void SetAsGuid([param: In] Guid Value)
	{
		SetData(Value);
	}

	protected internal override void SetAsString([param: In] string Value)
	{
		// new Guid throws FormatException on text that is not a GUID, including an empty string.
		SetAsGuid(new Guid(Value));
	}

	protected internal override void SetVarValue([param: In] [param: Variant] object Value)
	{
		if (typeof(object).Equals(typeof(byte[])))
		{
			SetAsByteArray(Value as byte[]);
		}
		else
		{
			SetData(Value);
		}
	}

	public TADONETGuidField(Component AOwner)
		: base(AOwner)
	{
		SetDataType(TFieldType.ftGuid);
	}

	static TADONETGuidField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
