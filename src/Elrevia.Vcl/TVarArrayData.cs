using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A variant holding a data packet: its var type and the packet (a byte safe array).</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TVarArrayData
	{
		public ushort VType;
		public IntPtr VArray;
	}
}
