/*
 * On first use, the static constructor initializes eleven other types in the listed order and then
 * calls an empty Initialize; no fields or nested types are declared.
 */
using System.Runtime.CompilerServices;

namespace untConnectString.Units
{
	public sealed class untConnectString
	{
		static untConnectString()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untConnectString).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// The ten types from Windows to StdCtrls run one after another; if one throws,
			// TypeInitializationException propagates and the later lines do not run.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
			// Runs only once every dependency above has finished.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
