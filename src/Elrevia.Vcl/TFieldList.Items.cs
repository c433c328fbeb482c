namespace Elrevia.Vcl
{
	public partial class TFieldList
	{
		public TField get_Fields(int Index)
		{
			return GetField(Index);
		}

		/// <summary>The list itself, so Fields[i] reads as the indexed property it stands for.</summary>
		public TFieldList Fields
		{
			get { return this; }
		}

		public partial class TFieldListFactory
		{
			public static TFieldListFactory fn;
		}
	}
}
