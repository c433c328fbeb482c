using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
	/// <summary>The paragraph part of a formatting state: indents in inches and the justification (null: the memo's own).</summary>
	[TUnitName("Taldara.Rave.RpDefine")]
	public struct TParaState
	{
		public double FirstIndent;
		public double LeftIndent;
		public double RightIndent;
		public TPrintJustify? Justify;
	}

	/// <summary>The formatting in force at a point of RPTF text; a null or empty member is not set by the text.</summary>
	public partial class TFormatState
	{
		public string FontName = "";
		public double FontSize;
		public TFontStyles? Style;
		public TColor? Color;
		public TParaState Para;
	}
}
