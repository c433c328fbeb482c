/*
 * Nests TMasterDataLinkFactory in TMasterDataLink, with a static hg field of that type.
 */
namespace Elrevia.Vcl
{
	public partial class TMasterDataLink
	{
		public partial class TMasterDataLinkFactory
		{
			public static TMasterDataLinkFactory hg;
		}
	}
}
