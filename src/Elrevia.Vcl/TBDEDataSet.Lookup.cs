using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	public partial class TBDEDataSet
	{
		/// <summary>
		/// The ResultFields of the first record whose KeyFields equal KeyValues: Null when no record
		/// matches, Unassigned when the dataset is closed and so no search ran.
		/// </summary>
		public override object Lookup(string KeyFields, object KeyValues, string ResultFields)
		{
			if (!Active)
			{
				return Variants.Unassigned();
			}
			return base.Lookup(KeyFields, KeyValues, ResultFields) ?? Variants.Null();
		}
	}
}
