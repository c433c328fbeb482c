/*
 * Stores static shared state: a form reference, two TDateTime values, a destination folder string,
 * a CNPJ string and a boolean flag.
 */
namespace untGeraPDFLote.Units
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using DMDanfe.Units;
	using System.Windows.Forms;
	using untClasseBase.Units;
	using untClasseConfig.Units;
	using untClasseEnviNFe.Units;
	using untClasseProcNFe.Units;
	using untRotinas.Units;
	
	public sealed class untGeraPDFLote {
		public static TfrmGeraPDFLote frmGeraPDFLote;
		/// <summary>
		/// Nothing in this class checks that DataInicialPDF comes before DataFinalPDF.
		/// </summary>
		public static Elrevia.Delphi.TDateTime DataInicialPDF;
		public static Elrevia.Delphi.TDateTime DataFinalPDF;
		public static string PastaDestPDF;
		public static string CNPJPDF;
		public static bool executar;
	}
}
