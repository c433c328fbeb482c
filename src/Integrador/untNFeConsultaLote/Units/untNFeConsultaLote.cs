namespace untNFeConsultaLote.Units
{
	/// <summary>
	/// Unit-wide state of the batch key query: the name of the batch file.
	/// </summary>
	public sealed partial class untNFeConsultaLote
	{
		public static string ArquivoCons;
		public static global::untNFeConsultaLote.TfrmNFeConsultaLote frmNFeConsultaLote;
	}
}
