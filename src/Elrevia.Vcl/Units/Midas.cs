/*
 * Holds the Midas type library id and the IAppServer interface id; the static constructor runs the
 * System, Variants and DSIntf class constructors and then calls Initialize, which is empty.
 */
using System;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{

public sealed class Midas
{
	public static readonly String LIBID_Midas = "83F57D68-CA9A-11D2-9088-00C04FA35CFA";

	public const string IID_IAppServer = "1AEFCC20-7A24-11D2-98B0-C69BEB4B5B6D";

	private static class AppServerRefs {
		private static IAppServer IAppServer;
		private static IAppServerDisp IAppServerDisp;
	}

	static Midas()
	{
		// Midas's own class constructor is already running on this thread, so the runtime returns
		// without running it again.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Midas).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DSIntf).TypeHandle);
		Initialize();
	}

	public static void Initialize() {
	}
}

}
