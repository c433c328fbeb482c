namespace Elrevia.Vcl
{
	/// <summary>
	/// How two bookmarks compare when one or both are nil, indexed [Bookmark1 is nil, Bookmark2 is nil]:
	/// 2 means neither is nil and the cursor compares them; a nil bookmark sorts after any other.
	/// </summary>
	internal static class CursorResultCodes
	{
		public static readonly int[,] RetCodes = { { 2, -1 }, { 1, 0 } };
	}
}
