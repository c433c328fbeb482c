namespace Elrevia.Vcl.Units
{
	/// <summary>The Clipbrd unit (the clipboard): the units that use it run its class constructor; it holds no globals the programs read.</summary>
	public sealed class Clipbrd
	{
	}
}
