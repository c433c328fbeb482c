namespace untNFeInutilizacao.Units
{
	/// <summary>
	/// The voiding form.
	/// </summary>
	public sealed partial class untNFeInutilizacao
	{
		public static global::untNFeInutilizacao.TfrmNFeInutilizacao frmNFeInutilizacao;
	}
}
