using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>A field descriptor of the DSIntf cursor engine: name, native type and the field's place in a record buffer.</summary>
	[TUnitName("Elrevia.Vcl.DSIntf")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DSFLDDesc
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string szName;
		public int iFldType;
		public int iFldSubType;
		public int iUnits1;
		public int iUnits2;
		public int iFldLen;
		public int iFldOffsInRec;
		public int iNullOffsInRec;
		public int iFieldID;
		public int iFieldIDParent;
		public LongBool bCalculated;
		public int iFldAttr;
		public int iOptParameters;

		public void __Initialize__()
		{
			this = default(DSFLDDesc);
			szName = "";
		}
	}
}
