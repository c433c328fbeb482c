/*
 * Gives TCheckConstraints a get_Items that returns this[Index] typed as TCheckConstraint, plus a
 * static factory field fr.
 */
namespace Elrevia.Vcl
{
	public partial class TCheckConstraints
	{
		public new TCheckConstraint get_Items(int Index)
		{
			return this[Index];
		}

		public partial class TCheckConstraintsFactory
		{
			public static TCheckConstraintsFactory fr;
		}
	}
}
