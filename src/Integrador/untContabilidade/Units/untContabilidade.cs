/*
 * Keeps state shared across the program in static fields: a form reference, two TDateTime bounds,
 * the string fields PastaDestCont and CNPJCont, and a set of Boolean switches. Nothing here
 * assigns them, and InitializeUnit is empty, so each field holds its default (null, false or the
 * default TDateTime) until other code sets it. The runtime runs the static constructor once,
 * before the first access to any static member.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConfig.Units;

using untClasseProcNFe.Units;
using untClasseEnviNFe.Units;
using untClasseProcCancNFe.Units;
using untRotinas.Units;
using untClasseProcEvento.Units;
using untRecuperaRetorno.Units;
using untConsts.Units;
using untClasseRetConsReciNFe.Units;
using untClasseRetInutNFe.Units;
using untConnect.Units;
using untClasseEnvEvento.Units;
using untClasseBase.Units;
using untClasseCancNFe.Units;

namespace untContabilidade.Units
{
	public sealed class untContabilidade
	{
		public static TfrmContabilidade frmContabilidade;
		/// <summary>
		/// No code in this class checks that DataInicialCont comes before DataFinalCont; that order
		/// rests with whoever sets them.
		/// </summary>
		public static TDateTime DataInicialCont;
		public static TDateTime DataFinalCont;
		public static string PastaDestCont;
		public static string CNPJCont;
		public static bool ProcessarNFe;
		public static bool ProcessarNCFe;
		public static bool ProcessarCancelamento;
		public static bool ProcessarCCe;
		public static bool ProcessarInutilizacao;
		public static bool JuntarArquivos;
		public static bool LimparPasta;
		public static bool ExportarICMSUFDest;
		public static bool executou;
		static untContabilidade()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
