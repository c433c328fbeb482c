using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A column descriptor of a data packet, as IDSWriter takes it.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct TDSDataPacketFldDesc
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string szFieldName;
		public int iFieldType;
		public int iAttributes;
	}
}
