/*
 * Adds to TCheckConstraint's nested CheckConstraintClass a static field fs of that same type.
 */
namespace Elrevia.Vcl
{
	public partial class TCheckConstraint
	{
		public partial class CheckConstraintClass
		{
			public static CheckConstraintClass fs;
		}
	}
}
