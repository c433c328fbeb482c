namespace Elrevia.Vcl
{
	/// <summary>The dataset a flat list reads its entries from.</summary>
	public abstract partial class TFlatList
	{
		internal TDataSet FDataSet;

		public partial class TFlatListFactory
		{
			public static TFlatListFactory fm;
		}
	}
}
