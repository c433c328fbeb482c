namespace untNFeInutilizacao.Units
{
	/// <summary>
	/// Unit-wide state of the voiding: the range and its reasons, set by the /nfeinutilizacao switch or the manager.
	/// </summary>
	public sealed partial class untNFeInutilizacao
	{
		public static string ModeloInut;

		public static string AnoInut;

		public static string CNPJFilial;

		public static string SerieInut;

		public static string NFIniInut;

		public static string NFFinInut;

		public static string JustificativaInut;

		internal static bool executar;
	}
}
