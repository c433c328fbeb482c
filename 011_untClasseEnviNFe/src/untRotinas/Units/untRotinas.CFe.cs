namespace untRotinas.Units
{
	using System;

	/// <summary>
	/// The CF-e fillers and the CF-e search that the CF-e printing calls and no file holds.
	/// Declared here so the program builds; issue 22 (SAT / CF-e) writes them.
	/// </summary>
	public sealed partial class untRotinas
	{
		public static void GeraDetCFe(untClasseSATCFe.TCFe CFe) { throw new NotImplementedException("GeraDetCFe: written by the SAT issue (22)"); }
		public static void GeraPgtoCFe(untClasseSATCFe.TCFe CFe) { throw new NotImplementedException("GeraPgtoCFe: written by the SAT issue (22)"); }
		public static void GeraObsFiscoCFe(untClasseSATCFe.TCFe CFe) { throw new NotImplementedException("GeraObsFiscoCFe: written by the SAT issue (22)"); }
		public static untClasseSATCFe.TCFe BuscaCFe(string Chave) { throw new NotImplementedException("BuscaCFe: written by the SAT issue (22)"); }
	}
}
