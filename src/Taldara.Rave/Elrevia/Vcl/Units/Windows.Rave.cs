namespace Elrevia.Vcl.Units
{
	/// <summary>The text-output constants the report engine names beside its gdi32 imports (the values of the Windows headers).</summary>
	internal sealed partial class Windows
	{
		internal const int TRANSPARENT = 1;
		internal const uint TA_RIGHT = 2, TA_BASELINE = 24;
	}
}
