/*
 * Sets the field's data type to ftInteger when it is created with its owner.
 */
using System.ComponentModel;

namespace Elrevia.Vcl
{
	public partial class TADONETIntegerField
	{
		public TADONETIntegerField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftInteger);
		}
	}
}
