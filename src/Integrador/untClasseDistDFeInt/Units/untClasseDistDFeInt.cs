/*
 * Declares a stateless unit class: the static constructor calls InitializeUnit, which has no body,
 * so first use of the class has no effect.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;

using untClasseProcNFe.Units;
using untClasseBase.Units;
using untClasseConfig.Units;

namespace untClasseDistDFeInt.Units
{
	public sealed class untClasseDistDFeInt
	{
		static untClasseDistDFeInt()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
