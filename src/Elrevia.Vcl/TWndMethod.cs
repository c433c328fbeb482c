using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A window procedure given as a method (Classes.TWndMethod).</summary>
	[TUnitName("Elrevia.Vcl.Classes")]
	public delegate void TWndMethod(ref TMessage Message);
}
