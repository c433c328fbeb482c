using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The value of a DSIntf aggregate: the count of records it covers and the value's native form.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential)]
	public struct AGGVALUE
	{
		public int iCnt;
		public double Value;
	}
}
