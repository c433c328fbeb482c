namespace untIntegrador.Units
{
	/// <summary>
	/// The main form of the program, created by Integrador.Main.
	/// </summary>
	public sealed partial class untIntegrador
	{
		public static global::untIntegrador.TfrmIntegrador frmIntegrador;
	}
}
