// Stand-in for the gdi32.dll font-metric calls of the report engine's own Windows unit (018
// Elrevia.Vcl.Units.CommDlg.cs): GetTextMetrics and GetCharABCWidths answer from System.Drawing for the
// font of the canvas drawing on the device context, in that context's pixels. A face counts as TrueType
// when it is installed under the name asked for (a substituted face does not).
using System;
using System.Drawing;

namespace Elrevia.Vcl.Units
{
	internal sealed partial class Windows
	{
		internal static partial Elrevia.Delphi.LongBool GetTextMetrics(IntPtr DC, out tagTEXTMETRIC TM)
		{
			TM = new tagTEXTMETRIC();
			TCanvas Canvas = TCanvas.SelectedOn(DC), Surface = TCanvas.FromHandle(DC);
			if (Canvas == null || Surface == null)
				return false;
			Font Font = Canvas.Font.Handle;
			FontFamily Family = Font.FontFamily;
			float Height = Font.GetHeight(Surface.Graphics);
			float Scale = Height / Family.GetLineSpacing(Font.Style);
			TM.tmAscent = (int)Math.Round(Family.GetCellAscent(Font.Style) * Scale);
			TM.tmDescent = (int)Math.Round(Family.GetCellDescent(Font.Style) * Scale);
			TM.tmHeight = TM.tmAscent + TM.tmDescent;
			TM.tmExternalLeading = Math.Max(0, (int)Math.Round(Height) - TM.tmHeight);
			TM.tmAveCharWidth = Width(Surface, Font, "x");
			TM.tmMaxCharWidth = Width(Surface, Font, "W");
			TM.tmWeight = Font.Bold ? 700 : 400;
			TM.tmItalic = (byte)(Font.Italic ? 1 : 0);
			TM.tmUnderlined = (byte)(Font.Underline ? 1 : 0);
			TM.tmStruckOut = (byte)(Font.Strikeout ? 1 : 0);
			TM.tmFirstChar = ' ';
			TM.tmLastChar = '\uFFFF';
			TM.tmDefaultChar = '?';
			TM.tmBreakChar = ' ';
			if (string.Equals(Family.Name, Canvas.Font.Name, StringComparison.OrdinalIgnoreCase))
				TM.tmPitchAndFamily |= 4; // TMPF_TRUETYPE
			return true;
		}

		/// <summary>Each character's advance as its B width (no overhang on either side).</summary>
		internal static partial Elrevia.Delphi.LongBool GetCharABCWidths(IntPtr DC, uint FirstChar, uint LastChar, params _ABC[] ABCStructs)
		{
			TCanvas Canvas = TCanvas.SelectedOn(DC), Surface = TCanvas.FromHandle(DC);
			if (Canvas == null || Surface == null)
				return false;
			for (uint C = FirstChar; C <= LastChar && C - FirstChar < ABCStructs.Length; C++)
				ABCStructs[C - FirstChar] = new _ABC { abcB = (uint)Width(Surface, Canvas.Font.Handle, ((char)C).ToString()) };
			return true;
		}

		static int Width(TCanvas Surface, Font Font, string Text)
		{
			return (int)Math.Round(Surface.Graphics.MeasureString(Text, Font, PointF.Empty, StringFormat.GenericTypographic).Width);
		}
	}
}
