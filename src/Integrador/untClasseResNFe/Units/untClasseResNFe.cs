/*
 * Initializes System, untClasseEnviNFe, untClasseRetConsReciNFe and untClasseBase in order, then
 * calls the empty InitializeUnit; UnitTypes declares fields typed byte[] and resNFe.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Runtime.CompilerServices;
using untClasseBase.Units;
using untClasseEnviNFe.Units;
using untClasseRetConsReciNFe.Units;

namespace untClasseResNFe.Units {
	public sealed class untClasseResNFe {
		static untClasseResNFe() {
			RuntimeHelpers.RunClassConstructor(typeof(untClasseResNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			/// <summary>
			/// TByteArray is the name of this field; its type is a plain byte array.
			/// </summary>
			private byte[] TByteArray;
			private resNFe resNFe;
		}
	}
}
