using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>The MaskUtils unit: ADONETDb initializes it with its other units; nothing of it is called.</summary>
	[TUnitName("Elrevia.Vcl.MaskUtils")]
	public sealed class MaskUtils
	{
	}
}
