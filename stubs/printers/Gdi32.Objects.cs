// Stand-in for the gdi32.dll object and text-output calls of the report engine's own Windows unit (018
// Elrevia.Vcl.Units.CommDlg.cs): a font object is a TFont kept under a handle number; selecting it into a
// device context gives its face to the canvas drawing on that context (TCanvas.SelectedOn); the text
// colour, background mode/colour and alignment are kept per context; TextOut/ExtTextOut draw with
// System.Drawing on the context's graphics (for a printer context, the page bitmap of TPrinter).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Elrevia.Vcl.Units
{
	internal sealed partial class Windows
	{
		class DCState
		{
			public uint TextColor, BkColor = 0xFFFFFF, Align;
			public int BkMode = 2; // OPAQUE
		}

		static readonly Dictionary<IntPtr, TFont> FontObjects = new Dictionary<IntPtr, TFont>();
		static readonly Dictionary<IntPtr, DCState> DCStates = new Dictionary<IntPtr, DCState>();
		static int NextObject = 0x5D000;

		static DCState StateOf(IntPtr DC)
		{
			DCState State;
			lock (DCStates)
				if (!DCStates.TryGetValue(DC, out State))
					DCStates[DC] = State = new DCState();
			return State;
		}

		static IntPtr AddFont(TFont Font)
		{
			lock (FontObjects)
			{
				IntPtr Handle = new IntPtr(NextObject++);
				FontObjects[Handle] = Font;
				return Handle;
			}
		}

		/// <summary>A font object from a LOGFONT: face, height (negative: character height in pixels at 96 dpi), weight and styles.</summary>
		internal static partial IntPtr CreateFontIndirect(ref tagLOGFONT p1)
		{
			TFont Font = new TFont();
			if (!string.IsNullOrEmpty(p1.lfFaceName))
				Font.Name = p1.lfFaceName;
			if (p1.lfHeight != 0)
				Font.Height = p1.lfHeight;
			TFontStyles Style = 0;
			if (p1.lfWeight >= 600) Style |= TFontStyles.fsBold;
			if (p1.lfItalic != 0) Style |= TFontStyles.fsItalic;
			if (p1.lfUnderline != 0) Style |= TFontStyles.fsUnderline;
			if (p1.lfStrikeOut != 0) Style |= TFontStyles.fsStrikeOut;
			Font.Style = Style;
			return AddFont(Font);
		}

		/// <summary>Selecting a font object gives the canvas drawing on DC that font; the result is a font object of the one it had.</summary>
		internal static partial IntPtr SelectObject(IntPtr DC, IntPtr p2)
		{
			TFont Font;
			lock (FontObjects)
				FontObjects.TryGetValue(p2, out Font);
			TCanvas Canvas = TCanvas.SelectedOn(DC);
			if (Font == null || Canvas == null)
				return IntPtr.Zero;
			TFont Previous = new TFont();
			Previous.Assign(Canvas.Font);
			Canvas.Font.Assign(Font);
			return AddFont(Previous);
		}

		internal static partial Elrevia.Delphi.LongBool DeleteObject(IntPtr p1)
		{
			lock (FontObjects)
				return FontObjects.Remove(p1);
		}

		internal static partial uint SetTextColor(IntPtr DC, uint Color)
		{
			DCState State = StateOf(DC);
			uint Previous = State.TextColor;
			State.TextColor = Color;
			return Previous;
		}

		internal static partial uint SetBkColor(IntPtr DC, uint Color)
		{
			DCState State = StateOf(DC);
			uint Previous = State.BkColor;
			State.BkColor = Color;
			return Previous;
		}

		internal static partial int SetBkMode(IntPtr DC, int BkMode)
		{
			DCState State = StateOf(DC);
			int Previous = State.BkMode;
			State.BkMode = BkMode;
			return Previous;
		}

		internal static partial uint SetTextAlign(IntPtr DC, uint Flags)
		{
			DCState State = StateOf(DC);
			uint Previous = State.Align;
			State.Align = Flags;
			return Previous;
		}

		internal static partial uint GetBkColor(IntPtr hDC)
		{
			return StateOf(hDC).BkColor;
		}

		internal static partial int GetBkMode(IntPtr hDC)
		{
			return StateOf(hDC).BkMode;
		}

		internal static partial Elrevia.Delphi.LongBool TextOut(IntPtr DC, int X, int Y, string Str, int Count)
		{
			return DrawText(DC, X, Y, 0, null, Str, Count);
		}

		internal static partial Elrevia.Delphi.LongBool ExtTextOut(IntPtr DC, int X, int Y, int Options, ref TRect Rect, string Str, int Count, int[] Dx)
		{
			return DrawText(DC, X, Y, Options, Rect, Str, Count);
		}

		internal static partial Elrevia.Delphi.LongBool ExtTextOut(IntPtr DC, int X, int Y, int Options, IntPtr Rect, string Str, int Count, int[] Dx)
		{
			return DrawText(DC, X, Y, Options, null, Str, Count);
		}

		/// <summary>
		/// Draws the first Count characters at X,Y read through the alignment (TA_RIGHT 2, TA_CENTER 6,
		/// TA_BOTTOM 8, TA_BASELINE 24); ETO_OPAQUE (2) fills the rectangle and ETO_CLIPPED (4) clips to it;
		/// an OPAQUE background mode fills behind the text.
		/// </summary>
		static bool DrawText(IntPtr DC, int X, int Y, int Options, TRect? Rect, string Str, int Count)
		{
			TCanvas Canvas = TCanvas.SelectedOn(DC), Surface = TCanvas.FromHandle(DC);
			if (Canvas == null || Surface == null)
				return false;
			DCState State = StateOf(DC);
			System.Drawing.Graphics G = Surface.Graphics;
			Font Font = Canvas.Font.Handle;
			string Text = (Str ?? "").Substring(0, Math.Min(Math.Max(Count, 0), (Str ?? "").Length));
			SizeF Size = G.MeasureString(Text, Font, PointF.Empty, StringFormat.GenericTypographic);
			float Left = X, Top = Y;
			if ((State.Align & 6) == 6) Left -= Size.Width / 2;
			else if ((State.Align & 2) != 0) Left -= Size.Width;
			if ((State.Align & 24) == 24)
			{
				FontFamily Family = Font.FontFamily;
				Top -= Font.GetHeight(G) * Family.GetCellAscent(Font.Style) / Family.GetLineSpacing(Font.Style);
			}
			else if ((State.Align & 8) != 0) Top -= Size.Height;
			System.Drawing.Drawing2D.GraphicsState Saved = G.Save();
			try
			{
				if (Rect.HasValue)
				{
					Rectangle R = Rectangle.FromLTRB(Rect.Value.Left, Rect.Value.Top, Rect.Value.Right, Rect.Value.Bottom);
					if ((Options & 2) != 0)
						using (Brush Back = new SolidBrush(ToColor(State.BkColor)))
							G.FillRectangle(Back, R);
					if ((Options & 4) != 0)
						G.SetClip(R);
				}
				if (State.BkMode == 2)
					using (Brush Back = new SolidBrush(ToColor(State.BkColor)))
						G.FillRectangle(Back, Left, Top, Size.Width, Size.Height);
				using (Brush Fore = new SolidBrush(ToColor(State.TextColor)))
					G.DrawString(Text, Font, Fore, Left, Top, StringFormat.GenericTypographic);
			}
			finally
			{
				G.Restore(Saved);
			}
			return true;
		}

		static Color ToColor(uint Rgb)
		{
			return Color.FromArgb((int)(Rgb & 0xFF), (int)((Rgb >> 8) & 0xFF), (int)((Rgb >> 16) & 0xFF));
		}
	}
}
