namespace untGeraPDFCCe.Units
{
	/// <summary>
	/// Unit-wide state of the CC-e PDF job: the event file to print.
	/// </summary>
	public sealed partial class untGeraPDFCCe
	{
		public static string ArquivoPDFCCe;

		internal static bool executar;
	}
}
