/*
 * Keeps static, shared state: a form reference, a file path string and a boolean flag. Every field
 * starts as null or false until it is assigned elsewhere.
 */
namespace untEmail.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseConfig.Units;
	using untClasseEnviNFe.Units;
	using untClasseProcCancNFe.Units;
	using untClasseProcNFe.Units;
	using untClasseRetConsReciNFe.Units;
	using untConsts.Units;
	using untRotinas.Units;
	
	public sealed class untEmail {
		public static TfrmEmail frmEmail;
		public static string ArquivoEmail;
		public static bool executar;
	}
}
