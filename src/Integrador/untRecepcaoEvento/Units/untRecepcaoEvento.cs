/*
 * Keeps static state for a form: a form reference, three strings and the flag Executar. The static
 * constructor calls the empty InitializeUnit, so each value starts at null or false.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConfig.Units;
using untRotinas.Units;
using untClasseEnvEvento.Units;
using untClasseRetEnvEvento.Units;
using untClasseBase.Units;
using untClasseProcEvento.Units;
using untConsts.Units;
using untConnect.Units;

namespace untRecepcaoEvento.Units
{
	public sealed class untRecepcaoEvento
	{
		public static TfrmRecepcaoEvento frmRecepcaoEvento;
		public static string ArquivoEvento;
		public static string NumeroCopiasEvento;
		public static string ImpressoraEvento;
		/// <summary>
		/// Executar is internal, unlike the public fields above, so only code in the same assembly
		/// can read or set it.
		/// </summary>
		internal static bool Executar;
		static untRecepcaoEvento()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
