/*
 * Holds a text item's font, colour, alignment and string, and draws that string on a Windows
 * device context. When a font master is attached, MakeFont takes the font from the master and
 * PaintText takes the colour from it, while FFont stays the component's own copy. In that state
 * the font and colour getters report null or clNone. PaintText builds a GDI font with MakeFont,
 * selects it, writes the string at a baseline worked out from the font size, then selects the old
 * font back and deletes the new one. Setters invalidate so the item repaints, except SetFontAttr,
 * which resizes.
 */
using System;

// Source: <RvCsStd.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveCustomText class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveCustomText 
		: Taldara.Rave.TRaveControl
	{
		/// <summary>
		/// Turns one style member into its single-bit set value. For example, ordinal 2 gives 1
		/// &lt;&lt; 2 = 4, so Style &amp; StyleOf(x) tests exactly one flag.
		/// </summary>
		private static TFontStyles StyleOf(TFontStyle Style)
		{
			return (TFontStyles) (1 << (int) Style);
		}
	
		/// <summary>
		/// Returns a new GDI font handle as an int, and the caller must delete it, as PaintText
		/// does. The font comes from the master when one is attached, otherwise from FFont.
		/// </summary>
		protected internal int MakeFont()
		{
			int Result;
			TRaveFont L;

			if (FFontMirror != null) 
			{
				L = FFontMirror.Font;
			}
			else 
			{
				L = FFont;
			}
			tagLOGFONT LogFont = new tagLOGFONT();
			// The point size divided by 72 gives inches, which YI2P converts; for example, 10 pt
			// gives 0.139 in. A negative height asks GDI to match the character height rather than
			// the cell height, and Abs keeps the result negative even for a negative stored size.
			LogFont.lfHeight = - YI2P(System.Math.Abs(L.Size / 72.0));
			LogFont.lfWidth = 0;
			LogFont.lfEscapement = 0;
			LogFont.lfOrientation = 0;
			// 700 and 400 are the GDI bold and normal weights. The italic, underline and
			// strike-out bits each map to a 0/1 byte below.
			if ((L.Style & StyleOf(TFontStyle.fsBold)) != 0) 
			{
				LogFont.lfWeight = 700;
			}
			else 
			{
				LogFont.lfWeight = 400;
			}
			LogFont.lfItalic = 
				(byte) (((L.Style & StyleOf(TFontStyle.fsItalic)) != 0) ? 1 : 0);
			LogFont.lfUnderline = 
				(byte) (((L.Style & StyleOf(TFontStyle.fsUnderline)) != 0) ? 1 : 0);
			LogFont.lfStrikeOut = 
				(byte) (((L.Style & StyleOf(TFontStyle.fsStrikeOut)) != 0) ? 1 : 0);
			LogFont.lfCharSet = RpDefine.ConvertCharset((byte) (L.Charset));
			LogFont.lfFaceName = L.Name;
			LogFont.lfQuality = 0;
			LogFont.lfOutPrecision = 0;
			LogFont.lfClipPrecision = 0;
			// 2 and 1 are the GDI variable-pitch and fixed-pitch values; any other pitch gives the
			// default, 0.
			switch (L.Pitch) 
			{
				case TFontPitch.fpVariable:
				{
					LogFont.lfPitchAndFamily = 2;
					break;
				}
				case TFontPitch.fpFixed:
				{
					LogFont.lfPitchAndFamily = 1;
					break;
				}
				default:
				{
					LogFont.lfPitchAndFamily = 0;
					break;
				}
			}
			Result = unchecked((int) (Windows.CreateFontIndirect(ref LogFont)));
			return Result;
		}
	
		/// <summary>
		/// Draws Text between PaintLeft and PaintRight and moves PaintTop down one line so the
		/// caller can stack lines. The font is selected before the empty-text check and is always
		/// swapped back and deleted at the end.
		/// </summary>
		protected internal void PaintText(
			int Handle, 
			string Text, 
			double PaintLeft, 
			double PaintRight, 
			ref double PaintTop, 
			bool Truncate = false)
		{
			IntPtr SaveFont = (IntPtr) (MakeFont());
			// SelectObject returns the font that was selected before, so SaveFont now holds the
			// font to put back at the end.
			SaveFont = Windows.SelectObject((IntPtr) (Handle), SaveFont);
			int SaveColor;
			if (FFontMirror != null) 
			{
				SaveColor = unchecked(
					(int) (Windows.SetTextColor(
						(IntPtr) (Handle), 
						unchecked((uint) (Graphics.ColorToRGB(RvUtil.ModColor(FFontMirror.Font.Color)))))));
				// The line step is |size| / 60 in PaintTop's units, the same value
				// TRaveText.GetHeight reports. For example, 12 pt adds 0.2.
				PaintTop = PaintTop + System.Math.Abs(FFontMirror.Font.Size) / 60.0;
			}
			else 
			{
				SaveColor = unchecked(
					(int) (Windows.SetTextColor(
						(IntPtr) (Handle), 
						unchecked((uint) (Graphics.ColorToRGB(RvUtil.ModColor(FFont.Color)))))));
				PaintTop = PaintTop + System.Math.Abs(FFont.Size) / 60.0;
			}
			tagTEXTMETRIC TextMetric;
			Windows.GetTextMetrics((IntPtr) (Handle), out TextMetric);
			// The baseline sits one descent above the advanced PaintTop, so descenders end at the
			// bottom of the line.
			int BaseLine = YI2D(PaintTop) - TextMetric.tmDescent;
			// Null or empty text draws nothing, but it still passes through the font cleanup
			// below.
			if (System.String.CompareOrdinal(Text ?? "", "") != 0) 
			{
				Windows.SetBkMode((IntPtr) (Handle), Windows.TRANSPARENT);
				// The horizontal alignment for FontJustify comes from JustifyTable and is ORed
				// with baseline alignment, so BaseLine is the y passed to TextOut. The old
				// alignment is kept so it can be restored afterwards.
				int OldAlignment = unchecked(
					(int) (Windows.SetTextAlign(
						(IntPtr) (Handle), 
						unchecked((uint) (JustifyTable.Justify[(int) ((byte) (FontJustify))] | Windows.TA_BASELINE | 0)))));
				// Bracket mode frames the text with "[" at the left edge and "]" at the right
				// edge. Each piece needs its own alignment, so each SetTextAlign must come before
				// its TextOut.
				if (BracketText) 
				{
					int Xl = XI2D(PaintLeft);

					int Xr = XI2D(PaintRight);
					switch (FontJustify) 
					{
						// The text is centred at the midpoint first, then "[" is drawn
						// left-aligned at Xl and "]" right-aligned at Xr.
						case TPrintJustify.pjCenter:
						{
							int Xpos = XI2D((PaintLeft + PaintRight) / 2);
							string tmp;
							tmp = Text;
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xpos, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							Windows.SetTextAlign((IntPtr) (Handle), Windows.TA_BASELINE);
							tmp = "[";
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xl, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							Windows.SetTextAlign((IntPtr) (Handle), Windows.TA_BASELINE | Windows.TA_RIGHT);
							tmp = "]";
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xr, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							break;
						}
						case TPrintJustify.pjRight:
						{
							// For right alignment, the closing bracket is appended so that the
							// bracket ends at Xr with the text just before it.
							string tmp = Text + "]";
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xr, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							Windows.SetTextAlign((IntPtr) (Handle), Windows.TA_BASELINE);
							tmp = "[";
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xl, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							break;
						}
						default:
						{
							// Left and any other alignment prepend "[" so the pair starts at Xl,
							// and "]" is then right-aligned at Xr.
							string tmp = "[" + Text;
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xl, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							Windows.SetTextAlign((IntPtr) (Handle), Windows.TA_BASELINE | Windows.TA_RIGHT);
							tmp = "]";
							Windows.TextOut(
								(IntPtr) (Handle), 
								Xr, 
								BaseLine, 
								tmp, 
								tmp != null ? tmp.Length : 0);

							break;
						}
					}
				}
				else 
				{
					// Example: with PaintLeft 1.0 and PaintRight 3.0, centring converts 2.0 to
					// device units.
					int Xpos;
					switch (FontJustify) 
					{
						case TPrintJustify.pjCenter:
						{
							Xpos = XI2D((PaintLeft + PaintRight) / 2);
							break;
						}
						case TPrintJustify.pjRight:
						{
							Xpos = XI2D(PaintRight);
							break;
						}
						default:
						{
							Xpos = XI2D(PaintLeft);
							break;
						}
					}
					Windows.TextOut(
						(IntPtr) (Handle), 
						Xpos, 
						BaseLine, 
						Text, 
						Text != null ? Text.Length : 0);

				}
				Windows.SetTextAlign((IntPtr) (Handle), unchecked((uint) (OldAlignment)));
				Windows.SetTextColor((IntPtr) (Handle), unchecked((uint) (SaveColor)));
			}
			// Swapping the saved font back returns the font made by MakeFont, which is then
			// deleted.
			SaveFont = Windows.SelectObject((IntPtr) (Handle), SaveFont);
			Windows.DeleteObject(SaveFont);
			return;
		}
	
		/// <summary>
		/// Copies the chosen attribute from Value into FFont. faAll copies the size and the bold,
		/// italic and underline bits, and any index whose byte value is at most that of faName also
		/// copies the name. Each style bit is set or cleared to match Value, and other bits are
		/// left alone. Resize then fits the bounds to the new font.
		/// </summary>
		protected internal override void  SetFontAttr(TFontAttribute Index, TRaveFont Value) 
		{
			if ((byte) (Index) <= (byte) (TFontAttribute.faName)) 
			{
				FFont.Name = Value.Name;
			}
			if (Index == TFontAttribute.faAll || 
				Index == TFontAttribute.faSize) 
			{
				FFont.Size = Value.Size;
			}
			if (Index == TFontAttribute.faAll || 
				Index == TFontAttribute.faBold) 
			{
				if ((Value.Style & StyleOf(TFontStyle.fsBold)) != 0) 
				{
					FFont.Style = FFont.Style | StyleOf(TFontStyle.fsBold);
				}
				else 
				{
					FFont.Style = 
						FFont.Style & ~ StyleOf(TFontStyle.fsBold);
				}
			}
			if (Index == TFontAttribute.faAll || 
				Index == TFontAttribute.faItalic) 
			{
				if ((Value.Style & StyleOf(TFontStyle.fsItalic)) != 0) 
				{
					FFont.Style = FFont.Style | StyleOf(TFontStyle.fsItalic);
				}
				else 
				{
					FFont.Style = 
						FFont.Style & ~ StyleOf(TFontStyle.fsItalic);
				}
			}
			if (Index == TFontAttribute.faAll || 
				Index == TFontAttribute.faUnderline) 
			{
				if ((Value.Style & StyleOf(TFontStyle.fsUnderline)) != 0) 
				{
					FFont.Style = FFont.Style | StyleOf(TFontStyle.fsUnderline);
				}
				else 
				{
					FFont.Style = 
						FFont.Style & ~ StyleOf(TFontStyle.fsUnderline);
				}
			}
			Resize();
			return;
		}
	
		/// <summary>
		/// Returns null while a font master is attached; Index is not used.
		/// </summary>
		protected internal override TRaveFont GetFontAttr(TFontAttribute Index) 
		{
			TRaveFont Result;
			if (FontMirror != null) 
			{
				Result = null;
			}
			else 
			{
				Result = FFont;
			}
			return Result;
		}
	
		protected internal override void SetText(string Value) 
		{
			// The ordinal comparison treats null as empty, so switching between null and ""
			// neither stores the new value nor invalidates.
			if (System.String.CompareOrdinal(FText ?? "", Value ?? "") != 0) 
			{
				FText = Value;
				Invalidate();
			}
			return;
		}
	
		protected internal override string GetText() 
		{
			string Result = FText;
			return Result;
		}
	
		protected internal void SetFont(TRaveFont Value) 
		{
			// Assign copies the values into the owned FFont, so the instance that Dispose frees
			// stays the same.
			FFont.Assign( Value);
			Invalidate();
			return;
		}
	
		protected internal override void SetFontJustify(TPrintJustify Value) 
		{
			if (FFontJustify != Value) 
			{
				FFontJustify = Value;
				Invalidate();
			}
			return;
		}
	
		protected internal override TPrintJustify GetFontJustify() 
		{
			TPrintJustify Result = FFontJustify;
			return Result;
		}
	
		protected internal override void SetForeColor(Elrevia.Vcl.TColor Value) 
		{
			FFont.Color = Value;
			Invalidate();
			return;
		}
	
		/// <summary>
		/// Returns clNone while a font master is attached.
		/// </summary>
		protected internal override Elrevia.Vcl.TColor GetForeColor() 
		{
			Elrevia.Vcl.TColor Result;
			if (FontMirror != null) 
			{
				Result = Graphics.clNone;
			}
			else 
			{
				Result = FFont.Color;
			}
			return Result;
		}
	
		protected internal void SetFontMirror(TRaveFontMaster Value) 
		{
			FFontMirror = Value;
			Invalidate();
			return;
		}
	
		/// <summary>
		/// When OldItem is replaced by NewItem, the mirror follows if it pointed at OldItem.
		/// Assigning through FontMirror also invalidates.
		/// </summary>
		protected internal override void  Changing(
			TRaveComponent OldItem, 
			TRaveComponent NewItem) 
		{
			base.Changing(OldItem, NewItem);
			if (FontMirror != null && FontMirror.Equals( OldItem)) 
			{
				FontMirror = ((TRaveFontMaster) (NewItem));
			}
			return;
		}
	
		/// <summary>
		/// Lets the OnGetText handler rewrite the text. The value goes into the event, the event
		/// runs, and the possibly changed value comes back through the ref parameter. Without a
		/// handler, Value is unchanged.
		/// </summary>
		protected internal void DoGetText( ref string Value) 
		{
			if (FOnGetText != null) 
			{
				FOnGetText.Value = Value;
				FOnGetText.Execute();
				Value = FOnGetText.Value;
			}
			return;
		}
	
		/// <summary>
		/// The item's own font defaults to 10 pt black Arial with no style, and the text is left
		/// aligned.
		/// </summary>
		public TRaveCustomText(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			FFont = new TRaveFont();
			FFont.Name = "Arial";
			FFont.Size = 10;
			FFont.Style = new TFontStyles();
			FFont.Color = Graphics.clBlack;
			FFontJustify = TPrintJustify.pjLeft;

		}
	
		/// <summary>
		/// Disposed_ makes any further call do nothing. The owned font is freed before base
		/// disposal.
		/// </summary>
		public override void  Dispose() 
		{
			if (!Disposed_) 
			{
				object tmpFFont = FFont;
				SysUtils.FreeAndNil( ref tmpFFont);
				FFont = tmpFFont as TRaveFont;
				base.Dispose();
				Disposed_ = true;
			}
			return;
		}

		/// <summary>
		/// Not browsable at this level; TRaveText re-exposes FontMirror, Color and Font as
		/// browsable.
		/// </summary>
		[System.ComponentModel.Browsable(false)] 
		public TRaveFontMaster FontMirror
		{
			get
			{
				return FFontMirror;
			}
			set 
			{
				SetFontMirror(value);
			}
		}				

		[System.ComponentModel.Browsable(false)] 
		public Elrevia.Vcl.TColor Color
		{
			get
			{
				return GetForeColor();
			}
			set 
			{
				SetForeColor(value);
			}
		}				
		
		[System.ComponentModel.Browsable(false)] 
		public Taldara.Rave.TRaveFont Font
		{
			get
			{
				return FFont;
			}
			set 
			{
				SetFont(value);
			}
		}				
	}
}
