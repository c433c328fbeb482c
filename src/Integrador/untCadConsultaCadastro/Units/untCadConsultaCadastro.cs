namespace untCadConsultaCadastro.Units
{
	/// <summary>
	/// Unit-wide state of the registry query: the document, its kind (CNPJ/CPF/IE) and the state, set by the /cadconsultacadastro switch.
	/// </summary>
	public sealed partial class untCadConsultaCadastro
	{
		public static string DocConsCad;

		public static string UFConsCad;

		public static string TipoDocConsCad;

		public static global::untCadConsultaCadastro.TfrmCadConsultaCadastro frmCadConsultaCadastro;
	}
}
