namespace Taldara.Rave
{
	/// <summary>The Delphi string routines the converted RpMemo code calls by name.</summary>
	internal static class GlobalVars
	{
		/// <summary>Delphi SetLength on a string: keeps the first NewLength characters, padding with #0.</summary>
		internal static void SetLength(ref string S, int NewLength)
		{
			string Value = S ?? "";
			S = NewLength <= Value.Length ? Value.Substring(0, NewLength) : Value.PadRight(NewLength, '\0');
		}
	}
}
