namespace Elrevia.Vcl.Units
{
	/// <summary>The Themes unit (visual styles): the units that use it run its class constructor; it holds no globals the programs read.</summary>
	public sealed class Themes
	{
	}
}
