/*
 * Holds static state in public fields: a form reference, four strings and the flag executar.
 * InitializeUnit is empty, so the strings and the form start as null and executar as false.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using untClasseConfig.Units;
using untRotinas.Units;
using untClasseRetConsReciNFe.Units;
using untClasseEnviNFe.Units;

namespace untDanfe.Units
{
	public sealed class untDanfe
	{
		public static TfrmDanfe frmDanfe;
		public static string ArquivoDANFE;
		/// <summary>
		/// NumeroCopias and Visualizar are typed as strings, so a copy count or view choice is kept
		/// as text, not as a number or Boolean.
		/// </summary>
		public static string NumeroCopias;
		public static string Impressora;
		public static string Visualizar;
		public static bool executar;
		static untDanfe()
		{
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}
