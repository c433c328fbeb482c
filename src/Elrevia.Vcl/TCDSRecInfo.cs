using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>What a client dataset keeps behind the engine's part of a record buffer: the record number, the DSIntf record attributes and the bookmark flag.</summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	[StructLayout(LayoutKind.Sequential)]
	public struct TCDSRecInfo
	{
		public int RecordNumber;
		public byte Attribute;
		public TBookmarkFlag BookmarkFlag;
	}
}
