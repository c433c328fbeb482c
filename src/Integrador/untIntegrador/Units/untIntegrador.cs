namespace untIntegrador.Units
{
	/// <summary>
	/// Unit-wide state of the main unit: the settings read once from Integrador.cfg (TConfig.GerarObjeto caches them here).
	/// </summary>
	public sealed partial class untIntegrador
	{
		public static untClasseConfig.TConfig GlobalConfig;
	}
}
