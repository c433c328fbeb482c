/*
 * Exposes an ADO.NET binary column as a field whose value travels as a byte array. Reads go
 * through GetData: a stored byte[] is returned as is, and any other object is turned into bytes by
 * StructureToBytes. The string and variant views are built on that array. Writes arrive as a byte
 * array, as a string converted with BytesOf, or as a variant that must already be a byte[], and
 * all of them end in SetData.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl;

[global::Elrevia.Delphi.TUnitName("Elrevia.Vcl.ADONETDb")]
public partial class TADONETBinaryField : TADONETField
{
	protected internal override byte[] GetAsByteArray()
	{
		byte[] result = null;
		object obj = default(object);
		if (!GetData(ref obj))
		{
			// No stored data yields an empty array rather than null, so GetAsString and
			// GetAsVariant always receive an array.
			result = new byte[0];
		}
		else
		{
			result = ((!obj.GetType().Equals(typeof(byte[]))) ? Units.WinUtils.StructureToBytes(obj) : (obj as byte[]));
		}
		return result;
	}

	protected internal override string GetAsString()
	{
		string result = default(string);
		byte[] AsByteArray = GetAsByteArray();
		if ((AsByteArray != null ? AsByteArray.Length : 0) == 0)
		{
			result = "";
		}
		else
		{
			result = Delphi.Units.System.StringOf(AsByteArray);
		}
		return result;
	}

	protected internal override void GetText(ref string Text, bool DisplayText)
	{
		Text = base.GetAsString();
	}

	[return: Variant]
	protected internal override object GetAsVariant()
	{
		object result = VariantHelper.op_Implicit(GetAsByteArray());
		return result;
	}

	protected internal override int GetDataSize()
	{
		// Without a positive Size the buffer defaults to 256 bytes, and ftVarBytes adds 2 more:
		// Size 0 gives 258 and Size 10 gives 12.
		int result = ((base.Size <= 0) ? 256 : base.Size);
		if (DataType == TFieldType.ftVarBytes)
		{
			result += 2;
		}
		return result;
	}

	protected internal override void SetAsByteArray([param: In] byte[] Value)
	{
		SetData(Value);
	}

	protected internal override void SetAsString([param: In] string Value)
	{
		// An empty string clears the field instead of storing a zero-length array.
		if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0)
		{
			byte[] data = Delphi.Units.System.BytesOf(Value);
			SetAsByteArray(data);
		}
		else
		{
			Clear();
		}
	}

	protected internal override void SetText([param: In] string Value)
	{
		throw AccessError("Text");
	}

	protected internal override void SetVarValue([param: In] [param: Variant] object Value)
	{
		if (Value is byte[])
		{
			SetAsByteArray(Value as byte[]);
		}
		else
		{
			Units.Db.DatabaseErrorFmt(Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidVarByteArray"), new object[1] { DisplayName }, null);
		}
	}

	public TADONETBinaryField(Component AOwner)
		: base(AOwner)
	{
		SetDataType(TFieldType.ftBytes);
	}

	protected internal override void SetFieldType(TFieldType Value)
	{
		// Only types from ftBytes through ftVarBytes in enum order are accepted; any other request
		// is ignored and the type stays as it was.
		if (Value >= TFieldType.ftBytes && Value <= TFieldType.ftVarBytes)
		{
			SetDataType(Value);
		}
	}

	static TADONETBinaryField()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Units.ADONETDb).TypeHandle);
	}
}
