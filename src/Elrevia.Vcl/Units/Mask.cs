namespace Elrevia.Vcl.Units
{
	/// <summary>The Mask unit (the masked edit): the units that use it run its class constructor; it holds no globals the programs read.</summary>
	public sealed class Mask
	{
	}
}
