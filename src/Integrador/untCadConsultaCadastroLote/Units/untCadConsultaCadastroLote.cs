/*
 * Holds process-wide static state for a form: the single form instance and a file path string.
 * Both stay null until some other code assigns them.
 */
namespace untCadConsultaCadastroLote.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseCabecMsg.Units;
	using untClasseConfig.Units;
	using untClasseConsCad.Units;
	using untClasseRetConsCad.Units;
	using untConnect.Units;
	using untConsts.Units;
	using untRotinas.Units;
	
	public sealed class untCadConsultaCadastroLote {
		public static TfrmCadConsultaCadastroLote frmCadConsultaCadastroLote;
		public static string ArquivoConsCad;
	}
}
