/*
 * Nests LookupEntryClass in TLookupListEntry, with a static fj field of that type.
 */
namespace Elrevia.Vcl
{
	public partial class TLookupListEntry
	{
		public partial class LookupEntryClass
		{
			public static LookupEntryClass fj;
		}
	}
}
