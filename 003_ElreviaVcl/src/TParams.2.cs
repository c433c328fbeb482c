namespace Elrevia.Vcl
{
	public partial class TParams
	{
		public partial class TParamsFactory
		{
			public static TParamsFactory ft;
		}
	}
}
