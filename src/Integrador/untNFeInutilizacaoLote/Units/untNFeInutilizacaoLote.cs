/*
 * Holds static shared state: a form reference, a file path string and a CNPJ string, all null
 * until assigned.
 */
namespace untNFeInutilizacaoLote.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseCabecMsg.Units;
	using untClasseConfig.Units;
	using untClasseInutNFe.Units;
	using untClasseRetInutNFe.Units;
	using untConnect.Units;
	using untConsts.Units;
	using untRotinas.Units;
	
	public sealed class untNFeInutilizacaoLote {
		public static TfrmNFeInutilizacaoLote frmNFeInutilizacaoLote;
		public static string ArquivoInut;
		/// <summary>
		/// Because the field is static, one value is shared by every caller, and a later assignment
		/// replaces the earlier one.
		/// </summary>
		public static string CNPJFilialLote;
	}
}
