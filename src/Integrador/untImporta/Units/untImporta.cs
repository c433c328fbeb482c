/*
 * Holds static shared state: a form reference and two separate file path strings. Each stays null
 * until other code assigns it.
 */
namespace untImporta.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseConfig.Units;
	using untClasseEnviNFe.Units;
	using untClasseProcNFe.Units;
	using untClasseRetConsReciNFe.Units;
	using untConsts.Units;
	using untRotinas.Units;
	
	public sealed class untImporta {
		public static TfrmImporta frmImporta;
		public static string ArquivoImpXML;
		public static string ArquivoImpTXT;
	}
}
