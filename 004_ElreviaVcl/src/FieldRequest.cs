using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
	/// <summary>A field and the dataset state (old, new, current value) under which its value is read.</summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FieldRequest
	{
		public TField Field;
		public TDataSetState State;
	}
}
