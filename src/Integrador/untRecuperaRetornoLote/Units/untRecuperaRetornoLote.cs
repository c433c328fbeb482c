/*
 * Holds two public static fields, a form reference and the string ArquivoRecupera, with no logic
 * around them. The static constructor runs the empty InitializeUnit once, so both start as null
 * until other code assigns them.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConsSitNFe.Units;
using untClasseRetConsSitNFe.Units;
using untClasseRetConsReciNFe.Units;
using untClasseConfig.Units;
using untRotinas.Units;
using untClasseEnviNFe.Units;
using untClasseProcNFe.Units;
using untConsts.Units;
using untConnect.Units;

namespace untRecuperaRetornoLote.Units
{
	public sealed class untRecuperaRetornoLote
	{
		public static TfrmRecuperaRetornoLote frmRecuperaRetornoLote;
		public static string ArquivoRecupera;
		static untRecuperaRetornoLote()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
