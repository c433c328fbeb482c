/*
 * Nests TLookupListFactory in TLookupList, with a static fi field of that type.
 */
namespace Elrevia.Vcl
{
	public partial class TLookupList
	{
		public partial class TLookupListFactory
		{
			public static TLookupListFactory fi;
		}
	}
}
