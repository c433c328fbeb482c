namespace untNFeStatusServico.Units
{
	/// <summary>
	/// The service status form.
	/// </summary>
	public sealed partial class untNFeStatusServico
	{
		public static global::untNFeStatusServico.TfrmNFeStatusServico frmNFeStatusServico;
	}
}
