namespace untClasseInutNFe
{
	/// <summary>
	/// The string routines TInutNFe.ValidaXML uses on the document's BaseURI, with the Delphi
	/// meaning: positions count from 1 and 0 means "not found".
	/// </summary>
	internal static class StringUtils
	{
		public static int Pos(string SubStr, string S)
		{
			return Elrevia.Delphi.Units.System.Pos(SubStr, S);
		}

		public static string Copy(string S, int Index, int Count)
		{
			return Elrevia.Delphi.Units.System.Copy(S, Index, Count);
		}
	}
}
