/*
 * Declares an empty unit class whose static constructor calls an InitializeUnit method with no
 * body.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;

using untClasseBase.Units;

namespace untClasseRetdistDFeInt.Units
{
	public sealed class untClasseRetdistDFeInt
	{
		static untClasseRetdistDFeInt()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
