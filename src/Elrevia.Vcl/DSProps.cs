using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The properties of a DSIntf dataset or cursor: field and index counts, record buffer and bookmark sizes.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DSProps
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 261)]
		public string szName;
		public int iFields;
		public int iRecBufSize;
		public int iBookMarkSize;
		public LongBool bReadOnly;
		public int iIndexes;
		public int iOptParams;
		public LongBool bDelta;
		public int iLCID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public int[] iUnused;

		public void __Initialize__()
		{
			this = default(DSProps);
			szName = "";
			iUnused = new int[7];
		}
	}
}
