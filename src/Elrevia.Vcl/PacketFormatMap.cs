using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The engine's stream mode for each data packet format (binary, XML, XML in UTF-8).</summary>
	internal static class PacketFormatMap
	{
		public static readonly uint[] StreamMode = { DSIntf.xmlOFF, DSIntf.xmlON, DSIntf.xmlUTF8 };
	}
}
