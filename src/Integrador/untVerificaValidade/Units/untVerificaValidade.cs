/*
 * Holds static shared state: a form reference and a folder path string, both null until other code
 * assigns them. Being static, each value is shared by all callers in the process.
 */
namespace untVerificaValidade.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseCabecMsg.Units;
	using untClasseConfig.Units;
	using untClasseConsSitNFe.Units;
	using untClasseEnviNFe.Units;
	using untClasseProcNFe.Units;
	using untClasseRetConsSitNFe.Units;
	using untConnect.Units;
	using untConsts.Units;
	using untRotinas.Units;
	
	public sealed class untVerificaValidade {
		public static TfrmVerificaValidade frmVerificaValidade;
		public static string PastaOrigVal;
	}
}
