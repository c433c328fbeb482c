namespace Elrevia.Vcl.Units
{
	/// <summary>The ImgList unit (image lists): the units that use it run its class constructor; it holds no globals the programs read.</summary>
	public sealed class ImgList
	{
	}
}
