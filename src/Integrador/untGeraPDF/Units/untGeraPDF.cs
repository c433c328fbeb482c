/*
 * Holds static state in public fields: a form reference, two path strings and the flag executar.
 * Because InitializeUnit does nothing, they stay null or false until other code writes them.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConfig.Units;
using untRotinas.Units;
using untClasseRetConsReciNFe.Units;
using untClasseProcNFe.Units;
using untClasseEnviNFe.Units;

namespace untGeraPDF.Units
{
	public sealed class untGeraPDF
	{
		public static TfrmGeraPDF frmGeraPDF;
		public static string ArquivoPDF;
		public static string PastaDestinoPDF;
		public static bool executar;
		static untGeraPDF()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
