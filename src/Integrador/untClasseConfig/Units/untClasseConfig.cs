namespace untClasseConfig.Units
{
	/// <summary>
	/// Unit-wide state of the settings unit: the model of the note being handled and the URL of the registry query.
	/// </summary>
	public sealed partial class untClasseConfig
	{
		/// <summary>"55" for NF-e, "65" for NFC-e; set by whoever starts a job.</summary>
		public static string ModeloNota;

		public static string URLConsCad;
	}
}
