/*
 * Runs the static constructors of its dependencies in a fixed order, including both
 * NFeRetAutorizacao4 variants, then calls the empty InitializeUnit; the nested UnitTypes class
 * only declares a TConsReciNFe field.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;
using untClasseBase.Units;
using untClasseConfig.Units;

namespace untClasseConsReciNFe.Units {
	public sealed class untClasseConsReciNFe {
		static untClasseConsReciNFe() {
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			// Each of these two constructors runs System, untClasseConfig and untConsts again;
			// types that have already been initialized return at once, so only the first call does
			// any work.
			RuntimeHelpers.RunClassConstructor(typeof(RetAutorizacao.Units.NFeRetAutorizacao4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RetAutorizacaoSVAN.Units.NFeRetAutorizacao4SVAN).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		/// <summary>
		/// Private and nested, so only code inside untClasseConsReciNFe can create it.
		/// </summary>
		private sealed class UnitTypes {
			private TConsReciNFe TConsReciNFe;
		}
	}
}
