using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
	/// <summary>The filer a client dataset's DefineProperties works with.</summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FilerContext
	{
		public TFiler Filer;
	}
}
