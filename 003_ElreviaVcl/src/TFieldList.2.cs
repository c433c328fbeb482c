namespace Elrevia.Vcl
{
	public partial class TFieldList
	{
		public partial class TFieldListFactory
		{
			public static TFieldListFactory fn;
		}
	}
}
