/*
 * Sets the field's data type to ftFloat when it is created with its owner.
 */
using System.ComponentModel;

namespace Elrevia.Vcl
{
	public partial class TADONETFloatField
	{
		public TADONETFloatField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftFloat);
		}
	}
}
