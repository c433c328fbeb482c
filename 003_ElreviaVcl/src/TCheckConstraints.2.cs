namespace Elrevia.Vcl
{
	public partial class TCheckConstraints
	{
		public partial class TCheckConstraintsFactory
		{
			public static TCheckConstraintsFactory fr;
		}
	}
}
