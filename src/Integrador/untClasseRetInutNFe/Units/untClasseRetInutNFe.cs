/*
 * Declares a unit class with no fields; the static constructor runs InitializeUnit, which is
 * empty, so touching the class sets up nothing.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseAssinaturaDigital.Units;
using untClasseBase.Units;

namespace untClasseRetInutNFe.Units
{
	public sealed class untClasseRetInutNFe
	{
		static untClasseRetInutNFe()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
