/*
 * Initializes System, untClasseConfig and untConsts in that order when this class is first
 * touched, then calls InitializeUnit, which does nothing.
 */
using Elrevia.Delphi;
using System.Runtime.CompilerServices;
using untClasseConfig.Units;
using untConsts.Units;

namespace RetAutorizacaoSVAN.Units {
	public sealed class NFeRetAutorizacao4SVAN {
		static NFeRetAutorizacao4SVAN() {
			RuntimeHelpers.RunClassConstructor(typeof(NFeRetAutorizacao4SVAN).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Anything placed in InitializeUnit can rely on the three types above being
			// initialized.
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}
	}
}
