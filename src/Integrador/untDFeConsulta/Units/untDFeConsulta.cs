namespace untDFeConsulta.Units
{
	/// <summary>
	/// Unit-wide state of the DF-e query: the NSU, the kind of query and the CNPJ/CPF asked for.
	/// </summary>
	public sealed partial class untDFeConsulta
	{
		public static string DFeNSUNFe;

		public static global::untDFeConsulta.TipoDFeConsulta DFeTipoConsulta;

		public static string DFeCNPJCPF;

		public static global::untDFeConsulta.TfrmDFeConsulta frmDFeConsulta;
	}
}
