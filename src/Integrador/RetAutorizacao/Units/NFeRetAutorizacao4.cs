/*
 * Forces a fixed set of types to run their static constructors in the listed order, then calls an
 * empty InitializeUnit hook, so those types are ready before this class is first used.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untClasseConfig.Units;
using untConsts.Units;

namespace RetAutorizacao.Units {
	public sealed class NFeRetAutorizacao4 {
		static NFeRetAutorizacao4() {
			// This class's own constructor is already running on this thread, so the runtime
			// returns here without running it a second time.
			RuntimeHelpers.RunClassConstructor(typeof(NFeRetAutorizacao4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			// Runs only after System, untClasseConfig, untConsts and SysUtils have been
			// initialized.
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}
	}
}
