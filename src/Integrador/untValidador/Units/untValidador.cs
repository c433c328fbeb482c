/*
 * Holds static shared state: a form reference, a file path string, a Text value, an integer
 * counter, an item string and a set of boolean flags. Each field starts as null, false or zero
 * until other code assigns it.
 */
namespace untValidador.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using untClasseConfig.Units;
	using untRotinas.Units;
	
	public sealed class untValidador {
		public static TfrmValidador frmValidador;
		public static string ArquivoVal;
		public static Elrevia.Delphi.Text ArquivoValida;
		public static bool ExisteNotaFiscal;
		/// <summary>
		/// It starts at zero, and nothing in this class resets it between uses.
		/// </summary>
		public static int ContaLinhas;
		/// <summary>
		/// Each Existe field is an independent static bool that defaults to false.
		/// </summary>
		public static bool ExisteA;
		public static bool ExisteB;
		public static bool ExisteC;
		public static bool ExisteE;
		public static bool ExisteH;
		public static bool ExisteM;
		public static bool ExisteN;
		public static bool ExisteO;
		public static bool ExisteO07;
		public static bool ExisteQ;
		public static bool ExisteQ05;
		public static bool ExisteR;
		public static bool ExisteS;
		public static bool ExisteS05;
		public static bool ExisteT;
		public static bool ExisteW;
		public static bool ExisteW02;
		public static bool ExisteX;
		public static bool ExisteX03;
		public static bool ExisteX26;
		public static bool ExisteY;
		public static bool ExisteZ;
		public static string nItem;
	}
}
