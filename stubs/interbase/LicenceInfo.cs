// Stand-in for the licence information of an InterBase server's service manager (the service queries
// 51 licences, 65 licensed users, 52 licence mask, 57 capability mask that TIBServerProperties.FetchLicenseInfo
// and FetchLicenseMaskInfo send). Firebird keeps no licences, so this answers as a server holding none:
// an empty licence list, no licensed users, empty masks. It grants nothing. Other items it leaves unanswered.
using System.Collections.Generic;

namespace Stubs.InterBase
{
	public static class LicenceInfo
	{
		public static void Reply(byte Item, List<byte> Reply)
		{
			if (Item == 51)
			{
				Reply.Add(51);
				Reply.Add(127);
			}
			else if (Item == 65 || Item == 52 || Item == 57)
			{
				Reply.Add(Item);
				Reply.AddRange(new byte[4]);
			}
		}
	}
}
