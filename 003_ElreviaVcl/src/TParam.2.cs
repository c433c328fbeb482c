namespace Elrevia.Vcl
{
	public partial class TParam
	{
		public partial class TParamFactory
		{
			public static TParamFactory fu;
		}
	}
}
