namespace Elrevia.Vcl
{
	/// <summary>The record helper of TBcd: Copy gives a copy of the value.</summary>
	public static class TBcdHelper
	{
		public static TBcd Copy(this TBcd Self)
		{
			return Self;
		}
	}
}
