/*
 * Keeps one process-wide TIBSQLMonitorHook, created on first request, and registers TIBSQLMonitor
 * with Classes once the Classes and WinUtils static constructors have run.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBSQLMonitor unit: the one hook the IB classes report their statements to.</summary>
	[TUnitName("Elrevia.Vcl.IBSQLMonitor")]
	public sealed class IBSQLMonitor
	{
		private static TIBSQLMonitorHook FHook;

		static IBSQLMonitor()
		{
			// Runs these type initializers first so that RegisterClasses acts on an initialized
			// Classes.
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TIBSQLMonitor) });
		}

		public static TIBSQLMonitorHook MonitorHook()
		{
			// Later calls return the same instance.
			if (FHook == null)
			{
				FHook = new TIBSQLMonitorHook();
			}
			return FHook;
		}
	}
}
