namespace untNFeConsulta.Units
{
	/// <summary>
	/// Unit-wide state of the key query: the access key, set by the /nfeconsulta switch.
	/// </summary>
	public sealed partial class untNFeConsulta
	{
		public static string ChaveCons;
		public static global::untNFeConsulta.TfrmNFeConsulta frmNFeConsulta;
	}
}
