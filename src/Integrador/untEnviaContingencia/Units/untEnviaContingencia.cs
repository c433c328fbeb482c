/*
 * Exposes static fields shared by any code in the process: a form reference, an identifier string,
 * a value of type TipoContingencia and a folder path string.
 */
namespace untEnviaContingencia.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseCabecMsg.Units;
	using untClasseConfig.Units;
	using untClasseConsReciNFe.Units;
	using untClasseEnviNFe.Units;
	using untClasseProcNFe.Units;
	using untClasseRetConsReciNFe.Units;
	using untClasseRetEnvNFe.Units;
	using untConnect.Units;
	using untConsts.Units;
	using untRotinas.Units;
	using untVars.Units;
	
	public sealed class untEnviaContingencia {
		public static TfrmEnviaContingencia frmEnviaContingencia;
		public static string IDArquivo;
		/// <summary>
		/// Until something assigns it, this field holds its type's default value, so readers cannot
		/// tell an unset field from an explicit default.
		/// </summary>
		public static global::untConsts.TipoContingencia Contingencia;
		public static string PastaContingencia;
	}
}
