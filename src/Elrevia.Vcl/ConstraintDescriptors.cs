using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The attribute names and the attribute type (a varying byte block) under which constraints travel in a packet.</summary>
	internal static class ConstraintDescriptors
	{
		public static readonly string[] TypeStr = { DSIntf.szBDEDOMX, DSIntf.szBDERECX, DSIntf.szBDEDEFX };
		public const uint Attr = DSIntf.dsVaryingFldType | sizeof(int) | ((uint)DSIntf.dsfldBYTES << DSIntf.dsSizeBitsLen);
	}
}
