namespace untRotinas.Units
{
	using System;
	using Elrevia.Vcl;

	/// <summary>
	/// The DANFE fillers and the CC-e printing that the printing routines call and no file holds.
	/// Declared here so the program builds; issue 21 (DANFE and CC-e printing) writes them.
	/// </summary>
	public sealed partial class untRotinas
	{
		static Exception Falta(string Rotina)
		{
			return new NotImplementedException(Rotina + ": written by the DANFE issue (21)");
		}

		public static void ImprimeCCe(TStringList ListaEvento, string NumeroCopias, string Impressora, string Visualizar, string Fonte) { throw Falta("ImprimeCCe"); }
		public static void GeraProdDI(untClasseEnviNFe.TNFe Dados, int Item) { throw Falta("GeraProdDI"); }
		public static void GeraProdArma(untClasseEnviNFe.TNFe Dados, int Item, int Indice) { throw Falta("GeraProdArma"); }
		public static void GeraProdComb(untClasseEnviNFe.TNFe Dados, int Item, int Indice) { throw Falta("GeraProdComb"); }
		public static void GeraProdMed(untClasseEnviNFe.TNFe Dados, int Item, int Indice) { throw Falta("GeraProdMed"); }
		public static void GeraProdVeicProd(untClasseEnviNFe.TNFe Dados, int Item, int Indice) { throw Falta("GeraProdVeicProd"); }
		public static void GeraDup(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraDup"); }
		public static void GeraPag(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraPag"); }
		public static void GeraVol(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraVol"); }
		public static void GeraReboque(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraReboque"); }
		public static void GeraProcRef(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraProcRef"); }
		public static void GeraObsCont(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraObsCont"); }
		public static void GeraObsFisco(untClasseEnviNFe.TNFe NFe) { throw Falta("GeraObsFisco"); }
	}
}
