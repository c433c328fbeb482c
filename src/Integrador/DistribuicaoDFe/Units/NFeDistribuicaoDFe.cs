/*
 * Declares an empty unit class; its static constructor only calls InitializeUnit, whose body is
 * empty, so loading it changes no state.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;

using untClasseConfig.Units;

namespace DistribuicaoDFe.Units
{
	public sealed class NFeDistribuicaoDFe
	{
		static NFeDistribuicaoDFe()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
