using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A bookmark of the DSIntf cursor engine.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential)]
	public struct DSBOOKMRK
	{
		public int iPos;
		public int iState;
		public int iRecNo;
		public int iSeqNo;
		public int iOrderID;
	}
}
