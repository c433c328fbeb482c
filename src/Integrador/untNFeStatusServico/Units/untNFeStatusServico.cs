namespace untNFeStatusServico.Units
{
	/// <summary>
	/// Unit-wide state of the service status query: the model asked about.
	/// </summary>
	public sealed partial class untNFeStatusServico
	{
		public static string ModeloStatus;
	}
}
