namespace Elrevia.Vcl
{
	/// <summary>The configuration file's entries: ConfigFileKey[i] holds the value ConfigFileValue[i].</summary>
	public struct TConfigFileData
	{
		public int[] ConfigFileValue;
		public int[] ConfigFileKey;
	}
}
