using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
	/// <summary>The header of a constraint attribute: the error message length, the field index and the required flag, followed by the message and the expression.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ExprHeader
	{
		public int MsgLen;
		public int FieldIndex;
		public byte Required;
	}
}
