using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>An index descriptor of the DSIntf cursor engine: up to 16 key fields (1-based field numbers) with their order flags.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DSIDXDesc
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string szName;
		public int iFields;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] iKeyFields;
		public int iKeyLen;
		public LongBool bUnique;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] bDescending;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] bCaseInsensitive;

		public void __Initialize__()
		{
			this = default(DSIDXDesc);
			szName = "";
			AfterUnmarshal();
		}

		/// <summary>Gives the key arrays their fixed length after the record was read from native memory.</summary>
		public void AfterUnmarshal()
		{
			if (iKeyFields == null || iKeyFields.Length != 16) System.Array.Resize(ref iKeyFields, 16);
			if (bDescending == null || bDescending.Length != 16) System.Array.Resize(ref bDescending, 16);
			if (bCaseInsensitive == null || bCaseInsensitive.Length != 16) System.Array.Resize(ref bCaseInsensitive, 16);
			if (szName == null) szName = "";
		}
	}
}
