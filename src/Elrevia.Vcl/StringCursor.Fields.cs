/*
 * Pairs a string with an integer position; the constructor turns a null string into an empty one.
 */
namespace Elrevia.Vcl
{
	/// <summary>A read position in a string.</summary>
	internal partial class StringCursor
	{
		internal string FVal;
		internal int FPos;

		public StringCursor(string Val, int Pos)
		{
			FVal = Val ?? "";
			FPos = Pos;
		}

		public partial class StringCursorFactory
		{
			public static StringCursorFactory eu;
		}
	}
}
