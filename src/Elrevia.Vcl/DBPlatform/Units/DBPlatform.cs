/*
 * Forces the type initializers of the System, SysUtils, FMTBcd and Db units to run before its own
 * Initialize call, so their static state is set up first. Initialize has an empty body, and the
 * nested PlatformState class only declares private fields.
 */
#pragma warning disable 109
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
namespace DBPlatform.Units
{
	public sealed class DBPlatform
	{
		static DBPlatform()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DBPlatform).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			Initialize();
		}
		public static void Initialize()
		{
		}
		private sealed class PlatformState
		{
			private TPlatformBytes TPlatformBytes;

			private IntPtr TRecordBuffer;

			private IntPtr TValueBuffer;

			private object TPSResult;

			private TPlatformRecordBuffer TPlatformRecordBuffer;

			private TPlatformValueBuffer TPlatformValueBuffer;

			private TPlatformPSResult TPlatformPSResult;

			private TPlatformField TPlatformField;
		}
	}
}
