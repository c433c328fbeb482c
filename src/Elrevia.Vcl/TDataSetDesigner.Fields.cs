namespace Elrevia.Vcl
{
	/// <summary>The dataset a designer works on.</summary>
	public partial class TDataSetDesigner
	{
		internal TDataSet FDataSet;

		public partial class DataSetDesignerClass
		{
			public static DataSetDesignerClass fh;
		}
	}
}
