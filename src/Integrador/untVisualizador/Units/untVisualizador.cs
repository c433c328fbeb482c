/*
 * Keeps static state in public fields: a form reference, a Dados value and the string ArqImprimir.
 * InitializeUnit is empty, so all three start as null until set elsewhere.
 */
using untContabilidade.Units;
using untGeraPDF.Units;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConfig.Units;
using untClasseProcNFe.Units;
using untRotinas.Units;
using untConsts.Units;
using untConnect.Units;

namespace untVisualizador.Units
{
	public sealed class untVisualizador
	{
		public static TfrmVisualizador frmVisualizador;
		/// <summary>
		/// Dados is declared with the type qualified as untClasseProcNFe.TNfeProc rather than by
		/// its short name.
		/// </summary>
		public static untClasseProcNFe.TNfeProc Dados;
		public static string ArqImprimir;
		static untVisualizador()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
