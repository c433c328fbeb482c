/*
 * Turns a report converter's drawing and text calls into a PDF document. The catalog, outline,
 * page-tree, procset, page, font, pattern and image objects are kept in string lists keyed by
 * name. BufferDocument picks one of two modes. In buffered mode everything is collected in memory,
 * and at DocEnd GenerateBook numbers every object with SetIDs and writes the whole file in that
 * same order. In streaming mode the header objects are written at DocBegin, fonts and patterns as
 * soon as they are created, and each page with its images at PageEnd. In both modes RegisterObject
 * records each object's stream offset as it is written; that list becomes the cross-reference
 * table. Fonts are resolved lazily: FontChanged only sets a flag, and UpdateFont builds the PDF
 * font object the next time a font-dependent property is read.
 */
namespace Taldara.Rave
{
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Taldara.Rave.Units;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPDF")]
    public partial class TRvRenderPDF : TRPRenderStream
	{
		/// <summary>
		/// Bit masks tested against the integer value of a TFontStyles set. GetPDFFontName,
		/// AppendStyleSuffix and UpdateFont all decode styles through these four constants, so they
		/// must match the set's bit layout.
		/// </summary>
		private const int StyleBold = 1;
		private const int StyleItalic = 2;
		private const int StyleUnderline = 4;
		private const int StyleStrikeOut = 8;

		/// <summary>
		/// Page size is stored on the current page object, not on the renderer. These accessors
		/// therefore act on whichever page NewPage last installed, and PageBegin sets the size
		/// again for every page.
		/// </summary>
		protected internal double GetPageHeight()
		{
			double result = CurrentPage.PageHeight;
			return result;
		}

		protected internal double GetPageWidth()
		{
			double result = CurrentPage.PageWidth;
			return result;
		}

		protected internal void SetPageHeight([In] double AValue)
		{
			CurrentPage.PageHeight = AValue;
		}

		protected internal void SetPageWidth([In] double AValue)
		{
			CurrentPage.PageWidth = AValue;
		}

		/// <summary>
		/// Pen and brush colors also live on the page object. NewPage copies them onto the new
		/// page, so a fresh page starts with the previous page's colors.
		/// </summary>
		protected internal TColor GetPenColor()
		{
			TColor result = CurrentPage.PenColor;
			return result;
		}

		protected internal void SetPenColor([In] TColor AValue)
		{
			CurrentPage.PenColor = AValue;
		}

		protected internal TColor GetBrushColor()
		{
			TColor result = CurrentPage.BrushColor;
			return result;
		}

		protected internal void SetBrushColor([In] TColor AValue)
		{
			CurrentPage.BrushColor = AValue;
		}

		/// <summary>
		/// UpdateFont runs first because it is what copies the converter's font color into
		/// TextColor. Without it, a pending font change would be missed and the color of the old
		/// font returned.
		/// </summary>
		protected internal TColor GetTextColor()
		{
			UpdateFont();
			TColor result = CurrentPage.TextColor;
			return result;
		}

		/// <summary>
		/// Returns true when the converter's current font needs a composite PDF font: its converted
		/// charset is one of the three codes listed, or its name is exactly "Arial Unicode MS".
		/// That name test is ordinal and so case-sensitive, unlike the other name comparisons in
		/// this class. The method reads Converter.Font rather than any parameter, so CreatePDFFont
		/// and GetPDFFontName always get the answer for the current font.
		/// </summary>
		protected internal bool IsCompositeFont()
		{
			bool result;
			switch (RpDefine.ConvertCharset((byte)(int)Converter.Font.@Charset))
			{
				case 128:
				case 129:
				case 130:
					result = true;
					break;
				default:
					result = false;
					break;
			}
			if (string.CompareOrdinal(Converter.Font.@Name, "Arial Unicode MS") == 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Builds a fill pattern for a brush style and color and stores it under the key from
		/// GetPatternName, so a later lookup with the same style and color finds it. In streaming
		/// mode the pattern is written to the output at once. In buffered mode WritePatterns writes
		/// it during GenerateBook.
		/// </summary>
		protected internal string CreatePattern(TBrushStyle AStyle, TColor AFillColor)
		{
			TRPPDFPattern Pattern;
			string result;
			result = GetPatternName(AStyle, AFillColor);
			Pattern = new TRPPDFPattern(this);
			Pattern.SetPattern(AStyle, AFillColor);
			if (!BufferDocument)
			{
				WritePattern(Pattern);
			}
			PatternList.AddObject(result, (object)Pattern);
			return result;
		}

		/// <summary>
		/// Creates the PDF font object for the converter's current font, makes it CurrentFont, adds
		/// it to FontList under its PDF name and returns that name. Composite fonts are checked
		/// first. Otherwise AFontName, already mapped by GetPDFFontName, is matched against
		/// fourteen standard names that come with built-in width tables. After that come TrueType
		/// fonts, and last a Helvetica fallback.
		/// </summary>
		protected internal string CreatePDFFont(string AFontName, TFontStyles AFontStyles, TFontCharset AFontCharset)
		{
			string result = "";
			// Composite fonts fill in their own metrics through SetFontData instead of copying a
			// 256-entry width table.
			if (IsCompositeFont())
			{
				CurrentFont = new TRPPDFFontComposite(this);
				CurrentFont.FontName = Converter.Font.@Name;
				CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
				CurrentFont.FontStyles = AFontStyles;
				CurrentFont.FontCharset = AFontCharset;
				((TRPPDFFontComposite)CurrentFont).SetFontData();
				// In streaming mode the font is written immediately, while in buffered mode
				// WriteFonts writes it at DocEnd. Every branch below repeats this test.
				if (!BufferDocument)
				{
					WriteFont();
				}
				FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
			}
			else
			{
				// Each standard-font branch copies a 256-entry width table, one width per
				// single-byte character code, into the new font. The four Courier variants share
				// one table; Times and Helvetica have one table per style.
				if (string.Compare(AFontName, "Courier-BoldOblique", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsCourier, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Courier-Bold", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsCourier, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Courier-Oblique", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsCourier, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Courier", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsCourier, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Times-BoldItalic", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsTimesBoldItalic, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Times-Bold", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsTimesBold, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Times-Italic", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsTimesItalic, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Times-Roman", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsTimesRoman, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Helvetica-BoldOblique", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsHelveticaBoldOblique, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Helvetica-Bold", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsHelveticaBold, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Helvetica-Oblique", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsHelveticaOblique, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Helvetica", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsHelvetica, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "Symbol", System.StringComparison.OrdinalIgnoreCase) == 0 && !IsTrueType(AFontName, AFontStyles, AFontCharset))
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsSymbol, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (string.Compare(AFontName, "ZapfDingbats", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					CurrentFont = new TRPPDFFont(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					Array.Copy(Taldara.Rave.Units.RpRenderPDF.FontWidthsZapfDingbats, CurrentFont.FontWidths, 256);
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else if (IsTrueType(AFontName, AFontStyles, AFontCharset))
				{
					// Any other name the system reports as TrueType gets a TrueType font object,
					// whose metrics come from SetFontData rather than a fixed table.
					CurrentFont = new TRPPDFFontTrueType(this);
					CurrentFont.FontName = Converter.Font.@Name;
					CurrentFont.PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
					CurrentFont.FontStyles = AFontStyles;
					CurrentFont.FontCharset = AFontCharset;
					((TRPPDFFontTrueType)CurrentFont).SetFontData();
					if (!BufferDocument)
					{
						WriteFont();
					}
					FontList.AddObject(CurrentFont.PDFFontName, (object)CurrentFont);
				}
				else
				{
					// Fallback for names that are neither standard nor TrueType. Helvetica with
					// the same styles is created by a recursive call unless it is already in
					// FontList; in that case CurrentFont is left as it was. Either way the method
					// returns CurrentFont.PDFFontName, not the recursive call's return value.
					if (FontList.IndexOf(GetPDFFontName("Helvetica", AFontStyles, AFontCharset)) < 0)
					{
						result = CreatePDFFont(GetPDFFontName("Helvetica", AFontStyles, AFontCharset), AFontStyles, AFontCharset);
					}
				}
			}
			result = CurrentFont.PDFFontName;
			return result;
		}

		/// <summary>
		/// Maps a font name, style set and charset to the key used for the PDF font. For example,
		/// "Arial" bold gives "Helvetica-Bold", "Courier New" bold italic gives
		/// "Courier-BoldOblique", and "Times New Roman" italic gives "Times-Italic". Composite
		/// fonts get a hex-escaped name from GetCompositeFontName. Names the system reports as
		/// TrueType and that match no standard alias keep their own name through
		/// GetTrueTypeFontName.
		/// </summary>
		protected internal string GetPDFFontName(string AFontName, TFontStyles AFontStyles, TFontCharset AFontCharset)
		{
			FontSpec Spec = default(FontSpec);
			Spec.AFontStyles = AFontStyles;
			Spec.AFontName = AFontName;
			string result;
			if (IsCompositeFont())
			{
				result = GetCompositeFontName(this, ref Spec);
			}
			else
			{
				// EmbedBaseFonts is tested before the alias table. When it is set, a TrueType
				// Arial or Courier New keeps its own name instead of being replaced by a base
				// font.
				if (EmbedBaseFonts && IsTrueType(Spec.AFontName, Spec.AFontStyles, AFontCharset))
				{
					result = GetTrueTypeFontName(ref Spec);
				}
				else
				{
					bool AddStyleSuffix = false;
					if (string.Compare(Spec.AFontName, "Courier", System.StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(Spec.AFontName, "Courier New", System.StringComparison.OrdinalIgnoreCase) == 0)
					{
						result = "Courier";
						AddStyleSuffix = true;
					}
					else
					{
						// Times picks its full style name directly ("Times-Bold", "Times-Italic",
						// "Times-BoldItalic"), so it does not use the Oblique suffix logic below.
						if (string.Compare(Spec.AFontName, "Times New Roman", System.StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(Spec.AFontName, "TimesRoman", System.StringComparison.OrdinalIgnoreCase) == 0)
						{
							result = "Times-Roman";
							if (((int)Spec.AFontStyles & StyleBold) != 0 && ((int)Spec.AFontStyles & StyleItalic) != 0)
							{
								result = "Times-BoldItalic";
							}
							else if (((int)Spec.AFontStyles & StyleBold) != 0)
							{
								result = "Times-Bold";
							}
							else if (((int)Spec.AFontStyles & StyleItalic) != 0)
							{
								result = "Times-Italic";
							}
							else
							{
								result = "Times-Roman";
							}
						}
						else
						{
							// Symbol and ZapfDingbats never get a style suffix, matching
							// CreatePDFFont, which only knows their unstyled names.
							if (string.Compare(Spec.AFontName, "Symbol", System.StringComparison.OrdinalIgnoreCase) == 0)
							{
								result = "Symbol";
							}
							else
							{
								if (string.Compare(Spec.AFontName, "Arial", System.StringComparison.OrdinalIgnoreCase) == 0)
								{
									result = "Helvetica";
									AddStyleSuffix = true;
								}
								else
								{
									if (string.Compare(Spec.AFontName, "ZapfDingbats", System.StringComparison.OrdinalIgnoreCase) == 0)
									{
										result = "ZapfDingbats";
									}
									else
									{
										// A name matched by none of the aliases stays itself if it
										// is TrueType. Otherwise it becomes Helvetica with a style
										// suffix.
										if (IsTrueType(Spec.AFontName, Spec.AFontStyles, AFontCharset))
										{
											result = GetTrueTypeFontName(ref Spec);
										}
										else
										{
											result = "Helvetica";
											AddStyleSuffix = true;
										}
									}
								}
							}
						}
					}
					// Suffix for the Courier and Helvetica families: bold plus italic adds
					// "-BoldOblique", bold alone adds "-Bold", italic alone adds "-Oblique", and
					// neither adds nothing.
					if (AddStyleSuffix)
					{
						if (((int)Spec.AFontStyles & StyleBold) != 0 && ((int)Spec.AFontStyles & StyleItalic) != 0)
						{
							result += "-BoldOblique";
						}
						else if (((int)Spec.AFontStyles & StyleBold) != 0)
						{
							result += "-Bold";
						}
						else if (((int)Spec.AFontStyles & StyleItalic) != 0)
						{
							result += "-Oblique";
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Puts the font into FontBitmap's canvas, asks Windows GDI for its text metrics, and
		/// reports whether the TrueType bit of tmPitchAndFamily is set. Each call overwrites the
		/// bitmap's font, so FontBitmap holds no lasting font state between calls.
		/// </summary>
		protected internal bool IsTrueType(string AFontName, TFontStyles AFontStyles, TFontCharset AFontCharset)
		{
			FontBitmap.Canvas.Font.@Name = AFontName;
			FontBitmap.Canvas.Font.@Style = AFontStyles;
			FontBitmap.Canvas.Font.@Charset = AFontCharset;
			bool result;
			tagTEXTMETRIC TextMetric;
			Elrevia.Vcl.Units.Windows.GetTextMetrics(FontBitmap.Canvas.Handle, out TextMetric);
			result = (TextMetric.tmPitchAndFamily & 4) != 0;
			return result;
		}

		/// <summary>
		/// Returns the font object from FontList, creating it first if it is missing. The PDF name
		/// is derived from Converter.Font's name with the given styles and charset, and AFontName
		/// is not read. Creating the font through CreatePDFFont also replaces CurrentFont.
		/// </summary>
		protected internal TRPPDFFont GetFont(string AFontName, TFontStyles AFontStyles, TFontCharset AFontCharset)
		{
			TRPPDFFont result;
			string PDFFontName = GetPDFFontName(Converter.Font.@Name, AFontStyles, AFontCharset);
			if (FontList.IndexOf(PDFFontName) < 0)
			{
				CreatePDFFont(PDFFontName, AFontStyles, AFontCharset);
			}
			result = FontList.get_Objects(FontList.IndexOf(PDFFontName)) as TRPPDFFont;
			return result;
		}

		/// <summary>
		/// Builds the pattern key from the brush style name followed by the fill color as eight hex
		/// digits. For example, bsCross with color value 255 gives "bsCross000000FF". Unlisted
		/// styles share the "bsClear" prefix, and every negative color value gives "00000000", so
		/// such inputs collapse onto the same key for their style.
		/// </summary>
		protected internal string GetPatternName(TBrushStyle AStyle, TColor AFillColor)
		{
			string result;
			switch (AStyle)
			{
				case TBrushStyle.bsSolid:
				{
					result = "bsSolid";
					break;
				}
				case TBrushStyle.bsClear:
				{
					result = "bsClear";
					break;
				}
				case TBrushStyle.bsHorizontal:
				{
					result = "bsHorizontal";
					break;
				}
				case TBrushStyle.bsVertical:
				{
					result = "bsVertical";
					break;
				}
				case TBrushStyle.bsFDiagonal:
				{
					result = "bsFDiagonal";
					break;
				}
				case TBrushStyle.bsBDiagonal:
				{
					result = "bsBDiagonal";
					break;
				}
				case TBrushStyle.bsCross:
				{
					result = "bsCross";
					break;
				}
				case TBrushStyle.bsDiagCross:
				{
					result = "bsDiagCross";
					break;
				}
				default:
				{
					result = "bsClear";
					break;
				}
			}
			if ((int)AFillColor >= 0)
			{
				result += Elrevia.Vcl.Units.SysUtils.IntToHex((int)AFillColor, 8);
			}
			else
			{
				result += Elrevia.Vcl.Units.SysUtils.IntToHex(0, 8);
			}
			return result;
		}

		/// <summary>
		/// Finds a pattern by key. When the key is missing, a pattern is created from the
		/// converter's current brush style and color, so the lookup only succeeds if APatternName
		/// is the key GetPatternName builds for that brush.
		/// </summary>
		protected internal TRPPDFPattern GetPattern(string APatternName)
		{
			if (PatternList.IndexOf(APatternName) < 0)
			{
				CreatePattern(Converter.Brush.@Style, Converter.Brush.@Color);
			}
			TRPPDFPattern result = PatternList.get_Objects(PatternList.IndexOf(APatternName)) as TRPPDFPattern;
			return result;
		}

		/// <summary>
		/// Filling happens whenever the converter's brush is not clear, and stroking whenever its
		/// pen is not clear; the pen and brush are otherwise independent.
		/// </summary>
		protected internal bool GetDoFill()
		{
			bool result = TBrushStyle.bsClear != Converter.Brush.@Style;
			return result;
		}

		protected internal bool GetDoStroke()
		{
			bool result = TPenStyle.psClear != Converter.Pen.@Style;
			return result;
		}

		/// <summary>
		/// Resolves a pending font change. The flag is cleared before GetFont runs because
		/// CreatePDFFont reads CurrentFont, whose getter calls UpdateFont again; with the flag
		/// still set, that would recurse. Afterwards the underline and strikeout flags, size, text
		/// color and rotation are cached from the converter. They then stay fixed until the next
		/// FontChanged call.
		/// </summary>
		protected internal void UpdateFont()
		{
			if (FFontChanged)
			{
				FFontChanged = false;
				CurrentFont = GetFont(GetPDFFontName(Converter.Font.@Name, Converter.Font.@Style, Converter.Font.@Charset), Converter.Font.@Style, Converter.Font.@Charset);
				// Underline and strikeout are not part of the name GetPDFFontName builds, so they
				// are kept as separate flags for the text drawing code.
				if (((int)Converter.Font.@Style & StyleUnderline) != 0)
				{
					FUnderlineFont = true;
				}
				else
				{
					FUnderlineFont = false;
				}
				if (((int)Converter.Font.@Style & StyleStrikeOut) != 0)
				{
					FStrikeoutFont = true;
				}
				else
				{
					FStrikeoutFont = false;
				}
				FFontSize = Converter.FontData.@Size;
				TextColor = Converter.Font.@Color;
				FFontRotation = Converter.FontData.@Rotation;
			}
		}

		protected internal TRPPDFFont GetCurrentFontObject()
		{
			UpdateFont();
			TRPPDFFont result = FCurrentFontObject;
			return result;
		}

		protected internal bool GetUnderlineFont()
		{
			UpdateFont();
			bool result = FUnderlineFont;
			return result;
		}

		protected internal bool GetStrikeoutFont()
		{
			UpdateFont();
			bool result = FStrikeoutFont;
			return result;
		}

		/// <summary>
		/// Superscript and subscript text is drawn at 62 percent of the cached size, so a 10-point
		/// font gives 6.2. Normal text returns the cached size unchanged.
		/// </summary>
		protected internal double GetFontSize()
		{
			UpdateFont();
			double result;
			if (Converter.FontData.@Superscript || Converter.FontData.@Subscript)
			{
				result = checked(FFontSize * 0.62);
			}
			else
			{
				result = FFontSize;
			}
			return result;
		}

		protected internal double GetFontRotation()
		{
			UpdateFont();
			double result = FFontRotation;
			return result;
		}

		/// <summary>
		/// Starts a new page object carrying over the previous page's text, pen and brush colors,
		/// and adds it to PageList as "P" plus its position. After InitData's "P1", the next page
		/// is "P2". Size is not copied; PageBegin sets it.
		/// </summary>
		protected internal void NewPage()
		{
			TColor PenColor_;
			TColor BrushColor_;
			TColor TextColor_;
			TextColor_ = CurrentPage.TextColor;
			PenColor_ = CurrentPage.PenColor;
			BrushColor_ = CurrentPage.BrushColor;
			CurrentPage = new TRPPDFPage(this);
			CurrentPage.TextColor = TextColor_;
			CurrentPage.PenColor = PenColor_;
			CurrentPage.BrushColor = BrushColor_;
			PageList.AddObject(FormatEx("P%d", new object[] {PageList.Count + 1}), (object)CurrentPage);
		}

		/// <summary>
		/// Formats a TDateTime as the fourteen digits year, month, day, hour, minute, second used
		/// in PDF date strings. The date format is forced to "yyyy/mm/dd", so the text has fixed
		/// positions. From "YYYY/MM/DD hh:nn:ss", characters 1–4, 6–7, 9–10, 12–13, 15–16 and 18–19
		/// are picked, giving "YYYYMMDDhhnnss".
		/// </summary>
		protected internal string DateTimeToPDF([In] Elrevia.Delphi.TDateTime Value)
		{
			string result;
			Elrevia.Vcl.TFormatSettings vSettings = default(Elrevia.Vcl.TFormatSettings);
			Elrevia.Vcl.Units.SysUtils.GetLocaleFormatSettings(1033, ref vSettings);
			vSettings.ShortDateFormat = "yyyy/mm/dd";
			vSettings.LongTimeFormat = "hh:mm:ss";
			string S = Elrevia.Vcl.Units.SysUtils.FormatDateTime(vSettings.ShortDateFormat + " hh:nn:ss", Value);
			result = CopyStr(S, 1, 4) + CopyStr(S, 6, 2) + CopyStr(S, 9, 2);
			result = result + CopyStr(S, 12, 2) + CopyStr(S, 15, 2) + CopyStr(S, 18, 2);
			return result;
		}

		protected internal void SetTextColor(TColor AColor)
		{
			CurrentPage.TextColor = AColor;
		}

		/// <summary>
		/// Goes through the PenColor and BrushColor properties, so both colors end up stored on
		/// CurrentPage.
		/// </summary>
		protected internal void SetGraphicColor(TColor AStrokeColor, TColor ABrushColor)
		{
			PenColor = AStrokeColor;
			BrushColor = ABrushColor;
		}

		/// <summary>
		/// Formats with the global DecimalSeparator temporarily set to a period. This keeps
		/// fractional numbers written into PDF content from taking a comma from the user's locale.
		/// The previous separator is put back right after formatting.
		/// </summary>
		protected internal string FormatEx([In] string AData, [In] params object[] AArgs)
		{
			string result;
			string DecimalSeparator_ = Elrevia.Vcl.Units.SysUtils.DecimalSeparator;
			Elrevia.Vcl.Units.SysUtils.DecimalSeparator = ".";
			result = Elrevia.Vcl.Units.SysUtils.Format(AData, AArgs);
			Elrevia.Vcl.Units.SysUtils.DecimalSeparator = DecimalSeparator_;
			return result;
		}

		/// <summary>
		/// PrintF and PrintLnF route all formatted output through FormatEx, so every number they
		/// print uses a period as its decimal separator.
		/// </summary>
		protected internal override void PrintF([In] string AData, [In] params object[] AArgs)
		{
			Print(FormatEx(AData, AArgs));
		}

		protected internal override void PrintLnF([In] string AData, [In] params object[] AArgs)
		{
			PrintLn(FormatEx(AData, AArgs));
		}

		/// <summary>
		/// Right-aligns Text so that it ends Width past X1. D is the spare room, Width minus the
		/// text's width at the current FontSize. The two AdjustXY calls take D and then the text
		/// width, which together add up to Width, and PrintRight places the text against that
		/// point. X1 and Y1 are passed by reference, and PrintSpaces reuses them for the next piece
		/// of text.
		/// </summary>
		protected internal override void PrintRightWidth(ref double X1, ref double Y1, string Text, double Width)
		{
			double D;
			D = checked(Width - CurrentFont.GetTextWidth(FontSize, Text));
			AdjustXY(ref X1, ref Y1, D);
			AdjustXY(ref X1, ref Y1, CurrentFont.GetTextWidth(FontSize, Text));
			PrintRight(X1, Y1, Text);
		}

		/// <summary>
		/// Hex-encodes each character as at least two uppercase hex digits, so "AB" becomes "4142".
		/// A null or empty string gives "".
		/// </summary>
		protected internal string StrToHex([In] string AValue)
		{
			string result = "";
			int Len = AValue?.Length ?? 0;
			for (int Idx = 1; Idx <= Len; Idx++)
			{
				result += Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.IntToHex((int)AValue[Idx - 1], 2));
			}
			return result;
		}

		protected internal int CurrentID
		{
			get
			{
				int result = FCurrentID;
				return result;
			}
			set
			{
				FCurrentID = value;
			}
		}

		/// <summary>
		/// Counter that AddJPG uses to name images in streaming mode. ClearXObjects empties
		/// XObjectList after each page but does not reset this counter, so image names stay unique
		/// across pages.
		/// </summary>
		protected internal int XObjectCurrentID
		{
			get
			{
				int result = FXObjectCurrentID;
				return result;
			}
			set
			{
				FXObjectCurrentID = value;
			}
		}

		protected internal double PageWidth
		{
			get
			{
				double result = GetPageWidth();
				return result;
			}
			set
			{
				SetPageWidth(value);
			}
		}

		protected internal double PageHeight
		{
			get
			{
				double result = GetPageHeight();
				return result;
			}
			set
			{
				SetPageHeight(value);
			}
		}

		protected internal double FontRotation
		{
			get
			{
				double result = GetFontRotation();
				return result;
			}
		}

		protected internal TColor PenColor
		{
			get
			{
				TColor result = GetPenColor();
				return result;
			}
			set
			{
				SetPenColor(value);
			}
		}

		protected internal TColor BrushColor
		{
			get
			{
				TColor result = GetBrushColor();
				return result;
			}
			set
			{
				SetBrushColor(value);
			}
		}

		/// <summary>
		/// In buffered mode this is the memory stream from CreatePDFObjects. In streaming mode
		/// DocBegin sets it to either a new file stream or the caller's output stream.
		/// </summary>
		protected internal Elrevia.Vcl.TStream DataStream
		{
			get
			{
				Elrevia.Vcl.TStream result = FDataStream;
				return result;
			}
		}

		protected internal TColor TextColor
		{
			get
			{
				TColor result = GetTextColor();
				return result;
			}
			set
			{
				SetTextColor(value);
			}
		}

		/// <summary>
		/// Reading goes through UpdateFont, so reading CurrentFont can create a new font object
		/// and, in streaming mode, write it out. Writing only stores the reference and leaves the
		/// changed flag alone.
		/// </summary>
		protected internal TRPPDFFont CurrentFont
		{
			get
			{
				TRPPDFFont result = GetCurrentFontObject();
				return result;
			}
			set
			{
				FCurrentFontObject = value;
			}
		}

		protected internal bool UnderlineFont
		{
			get
			{
				bool result = GetUnderlineFont();
				return result;
			}
		}

		protected internal bool StrikeoutFont
		{
			get
			{
				bool result = GetStrikeoutFont();
				return result;
			}
		}

		protected internal double FontSize
		{
			get
			{
				double result = GetFontSize();
				return result;
			}
		}

		/// <summary>
		/// The page that receives drawing calls. NewPage replaces it, and PageList owns every page
		/// created, including those no longer current.
		/// </summary>
		protected internal TRPPDFPage CurrentPage
		{
			get
			{
				TRPPDFPage result = FCurrentPageObject;
				return result;
			}
			set
			{
				FCurrentPageObject = value;
			}
		}

		protected internal TStringList PageList
		{
			get
			{
				TStringList result = FPageList;
				return result;
			}
		}

		protected internal TStringList XObjectList
		{
			get
			{
				TStringList result = FXObjectList;
				return result;
			}
		}

		protected internal TStringList FontList
		{
			get
			{
				TStringList result = FFontList;
				return result;
			}
		}

		protected internal TStringList PatternList
		{
			get
			{
				TStringList result = FPatternList;
				return result;
			}
		}

		protected internal TRPPDFCatalog CatalogObject
		{
			get
			{
				TRPPDFCatalog result = FCatalogObject;
				return result;
			}
		}

		protected internal TRPPDFOutlines OutlinesObject
		{
			get
			{
				TRPPDFOutlines result = FOutlinesObject;
				return result;
			}
		}

		protected internal TRPPDFPages PagesObject
		{
			get
			{
				TRPPDFPages result = FPagesObject;
				return result;
			}
		}

		protected internal TRPPDFProcSet ProcSetObject
		{
			get
			{
				TRPPDFProcSet result = FProcSetObject;
				return result;
			}
		}

		protected internal TStringList XRefList
		{
			get
			{
				TStringList result = FXRefList;
				return result;
			}
		}

		protected internal TStringList OutlineList
		{
			get
			{
				TStringList result = FOutlineList;
				return result;
			}
		}

		/// <summary>
		/// Used only by IsTrueType, as a canvas on which a font can be selected and measured.
		/// </summary>
		protected internal TBitmap FontBitmap
		{
			get
			{
				TBitmap result = FFontBitmap;
				return result;
			}
			set
			{
				FFontBitmap = value;
			}
		}

		protected internal override void CenterText([In] string psText, [In] double pfX, [In] double pfY)
		{
			PrintCenter(pfX, pfY, psText);
		}

		/// <summary>
		/// Only marks the font as changed. UpdateFont does the lookup on the next font-dependent
		/// read, so several changes in a row cost a single lookup.
		/// </summary>
		protected internal override void FontChanged(object Sender)
		{
			FFontChanged = true;
		}

		protected internal override void LeftText([In] string psText, [In] double pfX, [In] double pfY)
		{
			PrintLeft(pfX, pfY, psText);
		}

		protected internal override void RightText([In] string psText, [In] double pfX, [In] double pfY)
		{
			PrintRight(pfX, pfY, psText);
		}

		protected internal override void TextRect(TRect Rect, double X1, double Y1, string S1)
		{
			CurrentPage.TextRect(Rect, X1, Y1, S1);
		}

		/// <summary>
		/// Spreads AText across AWidth by widening the gaps. If the text has no spaces, a space is
		/// first put between each pair of adjacent non-space characters, so "abc" becomes "a b c"
		/// with two gaps and the letters themselves get spread. Each gap character then gets a
		/// normal space's width plus an equal share of the leftover width.
		/// </summary>
		protected internal override void PrintSpaces([In] string AText, [In] double AX, [In] double AY, [In] double AWidth)
		{
			double ACharWidth;
			int I;
			int ASpaceCount;
			string S = AText;
			ASpaceCount = CountSpaces(S);
			if (ASpaceCount == 0)
			{
				I = 2;
				while (I <= (S?.Length ?? 0))
				{
					if (S[I - 1 - 1] != ' ' && S[I - 1] != ' ')
					{
						S = S.Insert(I - 1, " ");
						ASpaceCount = ASpaceCount + 1;
						I = I + 1;
					}
					I = I + 1;
				}
			}
			// A single character still has no gap, so the count is forced to one to keep the
			// division below from dividing by zero.
			if (ASpaceCount == 0)
			{
				ASpaceCount = 1;
			}
			// Example: a space width of 2, AWidth 100, a text width of 80 and 4 gaps give 2 + 20/4
			// = 7 per gap character.
			ACharWidth = CurrentFont.GetTextWidth(FontSize, " ");
			ACharWidth = checked(ACharWidth + (AWidth - CurrentFont.GetTextWidth(FontSize, S)) / ASpaceCount);
			string W1 = GetFirstWord(ref S);
			string W2;
			double L1 = AX;
			double L2 = AY;
			// The first word goes at AX. Each later run of gap characters plus its word is
			// right-aligned into a box as wide as the word plus its gap characters at the widened
			// width. L1 and L2 are passed by reference from one piece to the next.
			PrintLeft(L1, L2, W1);
			AdjustXY(ref L1, ref L2, CurrentFont.GetTextWidth(FontSize, W1));
			while (!string.IsNullOrEmpty(S))
			{
				W2 = GetSpaces(ref S);
				ASpaceCount = W2?.Length ?? 0;
				W1 = GetFirstWord(ref S);
				PrintRightWidth(ref L1, ref L2, W2 + W1, checked(CurrentFont.GetTextWidth(FontSize, W1) + ASpaceCount * ACharWidth));
			}
		}

		/// <summary>
		/// Draws only an arc's outline, and nothing at all with a clear pen. The brush style is set
		/// to clear for the duration of the call and AAllowFill is false; afterwards the old brush
		/// style is restored.
		/// </summary>
		protected internal override void Arc([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3, [In] double AX4, [In] double AY4)
		{
			TBrushStyle OldBrushStyle;
			if (TPenStyle.psClear != Converter.Pen.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				OldBrushStyle = Converter.Brush.@Style;
				Converter.Brush.@Style = TBrushStyle.bsClear;
				PDFArc(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4, true, false);
				Converter.Brush.@Style = OldBrushStyle;
			}
		}

		protected internal void PDFArc([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3, [In] double AX4, [In] double AY4, bool ADoClosePath, bool AAllowFill)
		{
			CurrentPage.Arc(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4, ADoClosePath, AAllowFill);
		}

		protected internal override void Chord([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3, [In] double AX4, [In] double AY4)
		{
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				// With a clear brush, the chord is drawn without closing, and the "s" operator
				// then closes and strokes the path without filling it.
				if (TBrushStyle.bsClear == Converter.Brush.@Style)
				{
					PDFArc(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4, false, true);
					PrintLn("s");
				}
				else
				{
					PDFArc(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4, true, true);
				}
			}
		}

		protected internal override void Rectangle([In] double pfX1, [In] double pfY1, [In] double pfX2, [In] double pfY2)
		{
			// Rectangle, RoundRect, Ellipse, Pie and Polygon follow the same rule. They do nothing
			// when both pen and brush are clear; otherwise they copy the converter's pen and brush
			// colors to the page before drawing.
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				PDFRectangle(pfX1, pfY1, pfX2, pfY2);
			}
		}

		protected internal void PDFRectangle([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2)
		{
			CurrentPage.Rectangle(AX1, AY1, AX2, AY2, false);
		}

		/// <summary>
		/// Fills a TRect given in integer units, dividing each side by 72 before drawing, so a Left
		/// of 144 becomes 2.0. The pen style is set to clear during the call, so the page receives
		/// a rectangle with no pen, and it is restored afterwards.
		/// </summary>
		protected internal override void FillRect([In] TRect pRect)
		{
			TPenStyle OldStyle;
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				OldStyle = Converter.Pen.@Style;
				Converter.Pen.@Style = TPenStyle.psClear;
				BrushColor = Converter.Brush.@Color;
				PDFRectangle(checked((double)pRect.Left / 72), checked((double)pRect.Top / 72), checked((double)pRect.Right / 72), checked((double)pRect.Bottom / 72));
				Converter.Pen.@Style = OldStyle;
			}
		}

		protected internal override void RoundRect([In] double pfX1, [In] double pfY1, [In] double pfX2, [In] double pfY2, [In] double pfX3, [In] double pfY3)
		{
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				PDFRoundRect(pfX1, pfY1, pfX2, pfY2, pfX3, pfY3);
			}
		}

		protected internal void PDFRoundRect([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3)
		{
			CurrentPage.RoundRect(AX1, AY1, AX2, AY2, AX3, AY3);
		}

		protected internal override void Ellipse([In] double pfX1, [In] double pfY1, [In] double pfX2, [In] double pfY2)
		{
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				PDFEllipse(pfX1, pfY1, pfX2, pfY2);
			}
		}

		protected internal void PDFEllipse([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2)
		{
			CurrentPage.Ellipse(AX1, AY1, AX2, AY2);
		}

		protected internal override void MoveTo([In] double pfX1, [In] double pfY1)
		{
			// MoveTo only passes the position on when the pen or the brush is visible; no colors
			// are copied here.
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PDFMoveTo(pfX1, pfY1);
			}
		}

		protected internal void PDFMoveTo([In] double AX, [In] double AY)
		{
			CurrentPage.MoveTo(AX, AY);
		}

		protected internal override void LineTo([In] double pfX1, [In] double pfY1)
		{
			TColor BrushColor;
			TBrushStyle BrushStyle;
			// A line uses only the pen. The brush style is cleared while the segment is added, and
			// the brush color and style are then restored, so later shapes see the converter's
			// brush unchanged.
			if (TPenStyle.psClear != Converter.Pen.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				BrushStyle = Converter.Brush.@Style;
				Converter.Brush.@Style = TBrushStyle.bsClear;
				PDFLineTo(pfX1, pfY1, true);
				Converter.Brush.@Color = BrushColor;
				Converter.Brush.@Style = BrushStyle;
			}
		}

		protected internal void PDFLineTo([In] double AX, [In] double AY, bool ADoClosePath)
		{
			CurrentPage.LineTo(AX, AY, ADoClosePath);
		}

		/// <summary>
		/// Turns the bitmap into a System.Drawing image by saving it to a memory stream and loading
		/// it back. The stream is rewound to 0 in between so FromStream reads from the start. The
		/// image is registered through AddJPG, and the returned name is then placed in the given
		/// rectangle.
		/// </summary>
		protected internal override void PrintBitmapRect([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, TBitmap AGraphic)
		{
			Elrevia.Vcl.TMemoryStream MS;
			System.Drawing.Image Bmp;
			string Name;
			try
			{
				MS = new Elrevia.Vcl.TMemoryStream();
				AGraphic.SaveToStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS));
				MS.@Position = 0L;
				Bmp = System.Drawing.Image.FromStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS)) as System.Drawing.Bitmap;
				Name = AddJPG(Bmp, Converter.ReuseGraphic);
			}
			finally
			{
				Bmp = null;
			}
			PrintJPG(X1, Y1, X2, Y2, Name);
		}

		/// <summary>
		/// The placed size is the pixel size divided by 72 and scaled. A 144-pixel-wide bitmap at
		/// ScaleX 1.5 with X1 = 1 gives X2 = 1 + 2 × 1.5 = 4.
		/// </summary>
		protected internal override void PrintBitmap([In] double X1, [In] double Y1, [In] double ScaleX, [In] double ScaleY, TBitmap AGraphic)
		{
			Elrevia.Vcl.TMemoryStream MS;
			System.Drawing.Image Bmp;
			double X2;
			double Y2;
			string Name;
			try
			{
				MS = new Elrevia.Vcl.TMemoryStream();
				AGraphic.SaveToStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS));
				MS.@Position = 0L;
				Bmp = System.Drawing.Image.FromStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS)) as System.Drawing.Bitmap;
				Name = AddJPG(Bmp, Converter.ReuseGraphic);
			}
			finally
			{
				Bmp = null;
			}
			X2 = checked(X1 + (double)AGraphic.Width / 72 * ScaleX);
			Y2 = checked(Y1 + (double)AGraphic.Height / 72 * ScaleY);
			PrintJPG(X1, Y1, X2, Y2, Name);
		}

		/// <summary>
		/// Rect is in units of 1/72. The graphic is rendered into a temporary bitmap sized for
		/// MetafileDPI: a rectangle 144 units wide at 300 DPI becomes 600 pixels wide. That bitmap
		/// is then placed at Rect divided by 72. The temporary bitmap is freed in the finally
		/// block.
		/// </summary>
		protected internal override void StretchDraw([In] TRect Rect, TGraphic AGraphic)
		{
			TBitmap b = new TBitmap();
			Elrevia.Vcl.TMemoryStream MS;
			System.Drawing.Image Bmp;
			string Name;
			TRect R = default(TRect);
			try
			{
				R.Left = 0;
				R.Top = 0;
				R.Right = Rect.Right - Rect.Left;
				R.Right = checked((int)Math.Round(R.Right / (double)72 * (double)MetafileDPI));
				R.Bottom = Rect.Bottom - Rect.Top;
				R.Bottom = checked((int)Math.Round(R.Bottom / (double)72 * (double)MetafileDPI));
				b.Width = R.Right;
				b.Height = R.Bottom;
				b.Canvas.StretchDraw(R, AGraphic);
				MS = new Elrevia.Vcl.TMemoryStream();
				b.SaveToStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS));
				MS.@Position = 0L;
				Bmp = System.Drawing.Image.FromStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS)) as System.Drawing.Bitmap;
				Name = AddJPG(Bmp, Converter.ReuseGraphic);
			}
			finally
			{
				Bmp = null;
				b.Free();
			}
			PrintJPG(checked((double)Rect.Left / 72), checked((double)Rect.Top / 72), checked((double)Rect.Right / 72), checked((double)Rect.Bottom / 72), Name);
		}

		/// <summary>
		/// Like StretchDraw, but the graphic is rendered at its own pixel size and placed with
		/// width and height equal to that size divided by 72.
		/// </summary>
		protected internal override void Draw([In] double pfX1, [In] double pfY1, TGraphic AGraphic)
		{
			TBitmap b = new TBitmap();
			Elrevia.Vcl.TMemoryStream MS;
			System.Drawing.Image Bmp;
			double X2;
			double Y2;
			string Name;
			try
			{
				b.Width = AGraphic.Width;
				b.Height = AGraphic.Height;
				TRect R = default(TRect);
				R.Left = 0;
				R.Top = 0;
				R.Right = b.Width;
				R.Bottom = b.Height;
				b.Canvas.StretchDraw(R, AGraphic);
				MS = new Elrevia.Vcl.TMemoryStream();
				b.SaveToStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS));
				MS.@Position = 0L;
				Bmp = System.Drawing.Image.FromStream(Elrevia.Vcl.TStreamToCLRStream.GetStream(MS)) as System.Drawing.Bitmap;
				Name = AddJPG(Bmp, Converter.ReuseGraphic);
			}
			finally
			{
				Bmp = null;
				b.Free();
			}
			X2 = checked(pfX1 + (double)AGraphic.Width / 72);
			Y2 = checked(pfY1 + (double)AGraphic.Height / 72);
			PrintJPG(pfX1, pfY1, X2, Y2, Name);
		}

		protected internal override void Pie([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3, [In] double AX4, [In] double AY4)
		{
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				PDFPie(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4, true, false);
			}
		}

		protected internal void PDFPie([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, [In] double AX3, [In] double AY3, [In] double AX4, [In] double AY4, bool ADoClosePath, bool AAllowFill)
		{
			CurrentPage.Pie(AX1, AY1, AX2, AY2, AX3, AY3, AX4, AY4);
		}

		/// <summary>
		/// Like LineTo: nothing is drawn with a clear pen, and the brush is cleared for the call
		/// and then restored, so the points are only stroked.
		/// </summary>
		protected internal override void PolyLine([In] params TFloatPoint[] PolyLineArr)
		{
			TBrushStyle OldStyle;
			TColor OldColor;
			if (TPenStyle.psClear != Converter.Pen.@Style)
			{
				PenColor = Converter.Pen.@Color;
				OldColor = Converter.Brush.@Color;
				OldStyle = Converter.Brush.@Style;
				Converter.Brush.@Style = TBrushStyle.bsClear;
				CurrentPage.PolyLine(PolyLineArr);
				Converter.Brush.@Color = OldColor;
				Converter.Brush.@Style = OldStyle;
			}
		}

		protected internal override void Polygon([In] params TFloatPoint[] PointArr)
		{
			if (TPenStyle.psClear != Converter.Pen.@Style || TBrushStyle.bsClear != Converter.Brush.@Style)
			{
				PenColor = Converter.Pen.@Color;
				BrushColor = Converter.Brush.@Color;
				CurrentPage.Polygon(PointArr);
			}
		}

		/// <summary>
		/// Starts a document. The font-changed flag is set so the first text access resolves a
		/// font. In streaming mode DataStream becomes a new file named OutputFileName, or the
		/// caller's stream if one was given, and the header, catalog, outline and procset objects
		/// are written now. Buffered mode leaves all of that to GenerateBook.
		/// </summary>
		protected internal override void DocBegin()
		{
			FFontChanged = true;
			CreatePDFObjects();
			if (!BufferDocument)
			{
				if (FOutputStream == null)
				{
					FDataStream = new Elrevia.Vcl.TFileStream(OutputFileName, 65535);
				}
				else
				{
					FDataStream = FOutputStream;
				}
				WriteHeader();
				WriteCatalog();
				WriteOutlinesObject();
				WriteProcSet();
			}
		}

		protected internal override void DocEnd()
		{
			// Buffered mode: the finished book in memory is copied to the destination. When no
			// caller stream was supplied, a file is created, filled and freed straight away, and
			// FreeAndNil leaves FOutputStream null again.
			if (BufferDocument)
			{
				GenerateBook();
				DataStream.@Position = 0L;
				if (FOutputStream == null)
				{
					FOutputStream = new Elrevia.Vcl.TFileStream(OutputFileName, 65535);
					FOutputStream.CopyFrom(DataStream, DataStream.Size);
					object TmpObject;
					TmpObject = FOutputStream;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
					FOutputStream = TmpObject as Elrevia.Vcl.TStream;
				}
				else
				{
					FOutputStream.CopyFrom(DataStream, DataStream.Size);
				}
			}
			else
			{
				// In streaming mode the pages were already written at PageEnd, so only the page
				// tree, document info and file tail remain. WriteDocInfo must be the last object
				// registered, because WriteTrailer uses XRefList.Count as the /Info object number.
				WritePagesObject();
				WriteDocInfo();
				WriteXRef();
				WriteTrailer();
				WriteStartXRef();
				WriteEof();
				DataStream.@Position = 0L;
				// The file stream is freed only if this renderer created it; a stream supplied by
				// the caller stays open.
				if (FOutputStream == null)
				{
					object TmpObject_2;
					TmpObject_2 = FDataStream;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject_2);
					FDataStream = TmpObject_2 as Elrevia.Vcl.TStream;
				}
			}
			FreePDFObjects();
			FreeFileStream();
		}

		/// <summary>
		/// InitData already created the first page, so the first PageBegin reuses it and each later
		/// call opens a new one. Page size is taken from PaperWidth and PaperHeight every time.
		/// </summary>
		protected internal override void PageBegin()
		{
			if (FirstNewPage)
			{
				FirstNewPage = false;
			}
			else
			{
				NewPage();
			}
			PageWidth = PaperWidth;
			PageHeight = PaperHeight;
		}

		/// <summary>
		/// In streaming mode, writes the pending images, then each link, then the page, then its
		/// content stream, calling RegisterObject before each one. ClearXObjects then empties
		/// XObjectList, so the next page starts with no images. Buffered mode does nothing here,
		/// and the pages stay in PageList until GenerateBook.
		/// </summary>
		protected internal override void PageEnd()
		{
			if (!BufferDocument)
			{
				WriteXObjects();
				if (CurrentPage.Links != null)
				{
					for (int I = 0; I < CurrentPage.Links.Count; I++)
					{
						RegisterObject();
						TPDFLink Link = CurrentPage.Links.get_Items(I) as TPDFLink;
						Link.InitData();
						DataStream.CopyFrom(Link.DataStream, Link.DataStream.Size);
					}
				}
				RegisterObject();
				// The page records the offset at which its own object starts.
				CurrentPage.FileOffset = (uint)DataStream.@Position;
				CurrentPage.InitData();
				DataStream.CopyFrom(CurrentPage.DataStream, CurrentPage.DataStream.Size);
				RegisterObject();
				TRPPDFPage Page = CurrentPage;
				Page.PageContent.InitData();
				Page.RvRenderPDF.DataStream.CopyFrom(Page.PageContent.DataStream, Page.PageContent.DataStream.Size);
				ClearXObjects();
			}
		}

		/// <summary>
		/// Defaults to buffered output, JPEG quality 90, MetafileDPI 300 and WinAnsi encoding.
		/// FontBitmap is created once here and reused for every IsTrueType check.
		/// </summary>
		public TRvRenderPDF(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			SmallArcData = new TSmallArcRecord[4];
			FDisableHyperlinks = false;
			FBufferDocument = true;
			FCurrentID = 0;
			FXObjectCurrentID = 0;
			FFontEncoding = TPDFFontEncoding.feWinAnsiEncoding;
			DisplayName = "Adobe Acrobat (PDF)";
			FileExtension = "*.pdf";
			FImageQuality = (TImageQualityRange)90;
			FMetafileDPI = 300;
			FDocInfo = new TRPPDFDocInfo();
			FFontBitmap = new Elrevia.Vcl.TBitmap();
			FFontBitmap.Canvas.Font.PixelsPerInch = 3000;
			FFontBitmap.Canvas.Font.@Size = 12;
		}

        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing. The base is disposed first, then
        /// the document info and the font bitmap are freed.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
				base.Dispose();
				object TmpObject;
				TmpObject = FDocInfo;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
				FDocInfo = TmpObject as TRPPDFDocInfo;
				object TmpObject_2;
				TmpObject_2 = FFontBitmap;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject_2);
				FFontBitmap = TmpObject_2 as TBitmap;
				Disposed_ = true;
			}
        }

        /// <summary>
        /// Adds an extension when OutputFileName has no period anywhere. With FileExtension
        /// "*.pdf", the period is at 2, so CopyStr takes ".pdf" and "report" becomes "report.pdf".
        /// A list such as "*.pdf;*.x" is cut before the semicolon. The converter then drives the
        /// whole rendering and is freed in the finally block.
        /// </summary>
        public override void PrintRender(Elrevia.Vcl.TStream NDRStream, [TFileName] string OutputFileName)
        {
            TRPConverter Converter;
            if (Elrevia.Delphi.Units.System.Pos(".", OutputFileName) < 1)
            {
				string Ext;
				Ext = CopyStr(FileExtension, Elrevia.Delphi.Units.System.Pos(".", FileExtension), FileExtension?.Length ?? 0);
				if (Elrevia.Delphi.Units.System.Pos(";", Ext) > 0)
				{
					Ext = CopyStr(Ext, 0, Elrevia.Delphi.Units.System.Pos(";", Ext) - 1);
				}
				OutputFileName += Ext;
			}
			InitFileStream(OutputFileName);
			Converter = new TRPConverter(NDRStream, this);
			try
			{
				Converter.Generate(0, 0);
			}
			finally
			{
				Converter.Free();
			}
		}

		/// <summary>
		/// Creates the lists, plus the memory stream in buffered mode only, then InitData builds
		/// the fixed objects and the first page. This must run before any drawing call, since
		/// CurrentPage and the lists are null until then.
		/// </summary>
		public void CreatePDFObjects()
		{
			if (BufferDocument)
			{
				FDataStream = new Elrevia.Vcl.TMemoryStream();
			}
			FOutlineList = new Elrevia.Vcl.TStringList();
			FPageList = new Elrevia.Vcl.TStringList();
			FXObjectList = new Elrevia.Vcl.TStringList();
			FFontList = new Elrevia.Vcl.TStringList();
			FPatternList = new Elrevia.Vcl.TStringList();
			FXRefList = new Elrevia.Vcl.TStringList();
			InitData();
		}

		/// <summary>
		/// FreeData runs first because it walks the very lists that are freed afterwards. The data
		/// stream is freed here only in buffered mode; streaming mode handles its stream in DocEnd.
		/// </summary>
		public void FreePDFObjects()
		{
			FreeData();
			object TmpObject;
			if (BufferDocument)
			{
				TmpObject = FDataStream;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
				FDataStream = TmpObject as Elrevia.Vcl.TStream;
			}
			TmpObject = FOutlineList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FOutlineList = TmpObject as Elrevia.Vcl.TStringList;
			TmpObject = FPageList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FPageList = TmpObject as Elrevia.Vcl.TStringList;
			TmpObject = FXObjectList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FXObjectList = TmpObject as Elrevia.Vcl.TStringList;
			TmpObject = FFontList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FFontList = TmpObject as Elrevia.Vcl.TStringList;
			TmpObject = FPatternList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FPatternList = TmpObject as Elrevia.Vcl.TStringList;
			TmpObject = FXRefList;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FXRefList = TmpObject as Elrevia.Vcl.TStringList;
		}

		public void PrintLeft([In] double AX, [In] double AY, string AText)
		{
			CurrentPage.PrintLeft(AX, AY, AText);
		}

		public void PrintCenter([In] double AX, [In] double AY, string AText)
		{
			CurrentPage.PrintCenter(AX, AY, AText);
		}

		public void PrintRight([In] double AX, [In] double AY, string AText)
		{
			CurrentPage.PrintRight(AX, AY, AText);
		}

		/// <summary>
		/// Resets XRefPos, builds the catalog, page-tree, outline and procset objects, and adds the
		/// first page as "P1". FirstNewPage makes the first PageBegin reuse that page.
		/// </summary>
		public void InitData()
		{
			XRefPos = 0;
			FCatalogObject = new TRPPDFCatalog(this);
			FPagesObject = new TRPPDFPages(this);
			FCurrentPageObject = new TRPPDFPage(this);
			FPageList.AddObject("P1", (object)FCurrentPageObject);
			FOutlinesObject = new TRPPDFOutlines(this);
			FProcSetObject = new TRPPDFProcSet(this);
			FOpenMode = "Fit";
			FFontSize = 12;
			FirstNewPage = true;
		}

		/// <summary>
		/// Frees every object the lists own and empties the lists. CurrentFont is cleared before
		/// the font objects are freed. In streaming mode ClearXObjects does the same work for the
		/// image list.
		/// </summary>
		public void FreeData()
		{
			int I;
			object TmpObject;
			TmpObject = FOwnedStream;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FOwnedStream = TmpObject as Elrevia.Vcl.TStream;
			TmpObject = FCatalogObject;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FCatalogObject = TmpObject as TRPPDFCatalog;
			TmpObject = FOutlinesObject;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FOutlinesObject = TmpObject as TRPPDFOutlines;
			TmpObject = FProcSetObject;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FProcSetObject = TmpObject as TRPPDFProcSet;
			CurrentFont = null;
			for (I = 0; I < OutlineList.Count; I++)
			{
				Elrevia.Delphi.TObjectHelper.Free((object)OutlineList.get_Objects(I));
			}
			OutlineList.Clear();
			for (I = 0; I < PageList.Count; I++)
			{
				Elrevia.Delphi.TObjectHelper.Free((object)PageList.get_Objects(I));
			}
			PageList.Clear();
			if (BufferDocument)
			{
				for (I = 0; I < XObjectList.Count; I++)
				{
					Elrevia.Delphi.TObjectHelper.Free((object)XObjectList.get_Objects(I));
				}
				XObjectList.Clear();
			}
			else
			{
				ClearXObjects();
			}
			for (I = 0; I < FontList.Count; I++)
			{
				Elrevia.Delphi.TObjectHelper.Free((object)FontList.get_Objects(I));
			}
			FontList.Clear();
			for (I = 0; I < PatternList.Count; I++)
			{
				Elrevia.Delphi.TObjectHelper.Free((object)PatternList.get_Objects(I));
			}
			PatternList.Clear();
			TmpObject = FPagesObject;
			Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TmpObject);
			FPagesObject = TmpObject as TRPPDFPages;
			XRefList.Clear();
		}

		/// <summary>
		/// Frees each image object and empties XObjectList. PageEnd calls it in streaming mode
		/// after the images have been written.
		/// </summary>
		public void ClearXObjects()
		{
			for (int I = 0; I < XObjectList.Count; I++)
			{
				Elrevia.Delphi.TObjectHelper.Free((object)XObjectList.get_Objects(I));
			}
			XObjectList.Clear();
		}

		/// <summary>
		/// Assigns object numbers in the exact order GenerateBook writes objects, because the xref
		/// entry number is the position in XRefList. A change to either order must be mirrored in
		/// the other. Example: one page with no links, one standard font, no patterns and no images
		/// gives catalog 1, outlines 2, page tree 3, page 4, content 5, procset 6 and font 7, and
		/// WriteDocInfo then takes 8.
		/// </summary>
		public void SetIDs()
		{
			int ID;
			int I, J;
			TRPPDFPage Page;
			TRPPDFFont Font;
			TRPPDFPattern Pattern;
			TRPPDFXObject XObject;
			ID = 1;
			CatalogObject.SetID(ID);
			ID++;
			OutlinesObject.SetID(ID);
			ID++;
			PagesObject.SetID(ID);
			for (I = 0; I < PageList.Count; I++)
			{
				Page = PageList.get_Objects(I) as TRPPDFPage;
				ID++;
				Page.SetID(ID);
				ID++;
				Page.PageContent.SetID(ID);
				if (Page.Links != null)
				{
					for (J = 0; J < Page.Links.Count; J++)
					{
						ID++;
						(Page.Links.get_Items(J) as TPDFLink).SetID(ID);
					}
				}
			}
			ID++;
			ProcSetObject.SetID(ID);
			for (I = 0; I < FontList.Count; I++)
			{
				Font = FontList.get_Objects(I) as TRPPDFFont;
				ID++;
				Font.SetID(ID);
				// A TrueType font takes one extra number for its descriptor and one more for its
				// font file when embedding is both requested and allowed. A composite font takes
				// three extra, for descendant, descriptor and Unicode map, in the order WriteFonts
				// writes them.
				if (Font is TRPPDFFontTrueType)
				{
					ID++;
					(Font as TRPPDFFontTrueType).Descriptor.SetID(ID);
					if (EmbedFonts && (Font as TRPPDFFontTrueType).IsEmbeddingAllowed)
					{
						ID++;
						(Font as TRPPDFFontTrueType).FontFile.SetID(ID);
					}
				}
				else if (Font is TRPPDFFontComposite)
				{
					ID++;
					(Font as TRPPDFFontComposite).Descendant.SetID(ID);
					ID++;
					(Font as TRPPDFFontComposite).Descriptor.SetID(ID);
					ID++;
					(Font as TRPPDFFontComposite).Unicode.SetID(ID);
				}
			}
			// Each pattern uses two numbers, one for the pattern and one for its resource.
			for (I = 0; I < PatternList.Count; I++)
			{
				Pattern = PatternList.get_Objects(I) as TRPPDFPattern;
				ID++;
				Pattern.SetID(ID);
				ID++;
				Pattern.PatternResource.SetID(ID);
			}
			for (I = 0; I < XObjectList.Count; I++)
			{
				XObject = XObjectList.get_Objects(I) as TRPPDFXObject;
				ID++;
				XObject.SetID(ID);
			}
		}

		/// <summary>
		/// Writes the version line from RpRenderPDF.PDFVersion, then a fixed comment line, then a
		/// blank line. No RegisterObject call is made, since the header is not an object.
		/// </summary>
		public void WriteHeader()
		{
			ActiveStream = DataStream;
			PrintLn(Taldara.Rave.Units.RpRenderPDF.PDFVersion);
			PrintLn("%âãÏÓ");
			PrintLn("");
		}

		/// <summary>
		/// Registers first, then writes its object number as XRefList.Count, so the number matches
		/// its own xref entry. Empty fields are left out, text is escaped through the current
		/// page's FormatPdfText, and the creation date is the current time after a "D:" prefix.
		/// </summary>
		public void WriteDocInfo()
		{
			TRPPDFPage LPage;
			ActiveStream = DataStream;
			RegisterObject();
			PrintLnF("%d 0 obj", new object[] {XRefList.Count});
			PrintLn("<<");
			LPage = CurrentPage;
			if (!string.IsNullOrEmpty(DocInfo.@Title))
			{
				PrintLnF("/Title (%s)", new object[] {LPage.FormatPdfText(DocInfo.@Title)});
			}
			if (!string.IsNullOrEmpty(DocInfo.@Author))
			{
				PrintLnF("/Author (%s)", new object[] {LPage.FormatPdfText(DocInfo.@Author)});
			}
			if (!string.IsNullOrEmpty(DocInfo.@Subject))
			{
				PrintLnF("/Subject (%s)", new object[] {LPage.FormatPdfText(DocInfo.@Subject)});
			}
			if (!string.IsNullOrEmpty(DocInfo.@KeyWords))
			{
				PrintLnF("/Keywords (%s)", new object[] {LPage.FormatPdfText(DocInfo.@KeyWords)});
			}
			if (!string.IsNullOrEmpty(DocInfo.@Creator))
			{
				PrintLnF("/Creator (%s)", new object[] {LPage.FormatPdfText(DocInfo.@Creator)});
			}
			if (!string.IsNullOrEmpty(DocInfo.@Producer))
			{
				PrintLnF("/Producer (%s)", new object[] {LPage.FormatPdfText(DocInfo.@Producer)});
			}
			PrintLnF("/CreationDate (D:%s)", new object[] {DateTimeToPDF(Elrevia.Vcl.Units.SysUtils.Now())});
			PrintLn(">>");
			PrintLn("endobj");
			PrintLn("");
		}

		/// <summary>
		/// Each single-object writer calls RegisterObject before copying, so the recorded offset is
		/// where the object's bytes begin in DataStream.
		/// </summary>
		public void WriteCatalog()
		{
			RegisterObject();
			CatalogObject.InitData();
			DataStream.CopyFrom(CatalogObject.DataStream, CatalogObject.DataStream.Size);
		}

		public void WriteOutlinesObject()
		{
			RegisterObject();
			OutlinesObject.InitData();
			DataStream.CopyFrom(OutlinesObject.DataStream, OutlinesObject.DataStream.Size);
		}

		public void WritePagesObject()
		{
			RegisterObject();
			PagesObject.InitData();
			DataStream.CopyFrom(PagesObject.DataStream, PagesObject.DataStream.Size);
		}

		/// <summary>
		/// For each page, writes the page, then its content, then its links. This is the order
		/// SetIDs numbers them in.
		/// </summary>
		public void WritePages()
		{
			int I, J;
			TRPPDFPage Page;
			TRPPDFPageContent PageContent;
			TPDFLink Link;
			for (I = 0; I < PageList.Count; I++)
			{
				RegisterObject();
				Page = PageList.get_Objects(I) as TRPPDFPage;
				Page.InitData();
				DataStream.CopyFrom(Page.DataStream, Page.DataStream.Size);
				RegisterObject();
				PageContent = Page.PageContent;
				PageContent.InitData();
				DataStream.CopyFrom(PageContent.DataStream, PageContent.DataStream.Size);
				if (Page.Links != null)
				{
					for (J = 0; J < Page.Links.Count; J++)
					{
						RegisterObject();
						Link = Page.Links.get_Items(J) as TPDFLink;
						Link.InitData();
						DataStream.CopyFrom(Link.DataStream, Link.DataStream.Size);
					}
				}
			}
		}

		public void WriteProcSet()
		{
			RegisterObject();
			ProcSetObject.InitData();
			DataStream.CopyFrom(ProcSetObject.DataStream, ProcSetObject.DataStream.Size);
		}

		/// <summary>
		/// Writes only CurrentFont, used in streaming mode right after the font is created. Its
		/// sub-objects are registered in the same order SetIDs uses.
		/// </summary>
		public void WriteFont()
		{
			TRPPDFFont Font;
			TRPPDFFontTrueType TrueTypeFont;
			TRPPDFFontComposite CompositeFont;
			RegisterObject();
			Font = CurrentFont;
			Font.InitData();
			DataStream.CopyFrom(Font.DataStream, Font.DataStream.Size);
			if (Font is TRPPDFFontTrueType)
			{
				RegisterObject();
				TrueTypeFont = Font as TRPPDFFontTrueType;
				TrueTypeFont.Descriptor.InitData();
				DataStream.CopyFrom(TrueTypeFont.Descriptor.DataStream, TrueTypeFont.Descriptor.DataStream.Size);
				if (EmbedFonts && TrueTypeFont.IsEmbeddingAllowed)
				{
					RegisterObject();
					TrueTypeFont.FontFile.InitData();
					DataStream.CopyFrom(TrueTypeFont.FontFile.DataStream, TrueTypeFont.FontFile.DataStream.Size);
				}
			}
			if (Font is TRPPDFFontComposite)
			{
				RegisterObject();
				CompositeFont = Font as TRPPDFFontComposite;
				CompositeFont.Descendant.InitData();
				DataStream.CopyFrom(CompositeFont.Descendant.DataStream, CompositeFont.Descendant.DataStream.Size);
				RegisterObject();
				CompositeFont.Descriptor.InitData();
				DataStream.CopyFrom(CompositeFont.Descriptor.DataStream, CompositeFont.Descriptor.DataStream.Size);
				RegisterObject();
				CompositeFont.Unicode.InitData();
				DataStream.CopyFrom(CompositeFont.Unicode.DataStream, CompositeFont.Unicode.DataStream.Size);
			}
		}

		/// <summary>
		/// Writes every font in FontList order, each followed by its sub-objects, mirroring SetIDs
		/// for buffered output.
		/// </summary>
		public void WriteFonts()
		{
			TRPPDFFont Font;
			TRPPDFFontComposite CompositeFont;
			TRPPDFFontTrueType TrueTypeFont;
			for (int I = 0; I < FontList.Count; I++)
			{
				RegisterObject();
				Font = FontList.get_Objects(I) as TRPPDFFont;
				Font.InitData();
				DataStream.CopyFrom(Font.DataStream, Font.DataStream.Size);
				if (Font is TRPPDFFontTrueType)
				{
					RegisterObject();
					TrueTypeFont = Font as TRPPDFFontTrueType;
					TrueTypeFont.Descriptor.InitData();
					DataStream.CopyFrom(TrueTypeFont.Descriptor.DataStream, TrueTypeFont.Descriptor.DataStream.Size);
					if (EmbedFonts && TrueTypeFont.IsEmbeddingAllowed)
					{
						RegisterObject();
						TrueTypeFont.FontFile.InitData();
						DataStream.CopyFrom(TrueTypeFont.FontFile.DataStream, TrueTypeFont.FontFile.DataStream.Size);
					}
				}
				if (Font is TRPPDFFontComposite)
				{
					RegisterObject();
					CompositeFont = Font as TRPPDFFontComposite;
					CompositeFont.Descendant.InitData();
					DataStream.CopyFrom(CompositeFont.Descendant.DataStream, CompositeFont.Descendant.DataStream.Size);
					RegisterObject();
					CompositeFont.Descriptor.InitData();
					DataStream.CopyFrom(CompositeFont.Descriptor.DataStream, CompositeFont.Descriptor.DataStream.Size);
					RegisterObject();
					CompositeFont.Unicode.InitData();
					DataStream.CopyFrom(CompositeFont.Unicode.DataStream, CompositeFont.Unicode.DataStream.Size);
				}
			}
		}

		/// <summary>
		/// Saves ActiveStream and restores it afterwards, so a pattern created in the middle of
		/// page drawing leaves that setting as it was. Two objects are written: the pattern and its
		/// resource.
		/// </summary>
		public void WritePattern(TRPPDFPattern Pattern)
		{
			Elrevia.Vcl.TStream AStream;
			AStream = ActiveStream;
			RegisterObject();
			Pattern.InitData();
			DataStream.CopyFrom(Pattern.DataStream, Pattern.DataStream.Size);
			RegisterObject();
			Pattern.PatternResource.InitData();
			DataStream.CopyFrom(Pattern.PatternResource.DataStream, Pattern.PatternResource.DataStream.Size);
			ActiveStream = AStream;
		}

		public void WritePatterns()
		{
			TRPPDFPattern Pattern;
			for (int I = 0; I < PatternList.Count; I++)
			{
				RegisterObject();
				Pattern = PatternList.get_Objects(I) as TRPPDFPattern;
				Pattern.InitData();
				DataStream.CopyFrom(Pattern.DataStream, Pattern.DataStream.Size);
				RegisterObject();
				Pattern.PatternResource.InitData();
				DataStream.CopyFrom(Pattern.PatternResource.DataStream, Pattern.PatternResource.DataStream.Size);
			}
		}

		public void WriteXObjects()
		{
			TRPPDFXObject XObject;
			for (int I = 0; I < XObjectList.Count; I++)
			{
				RegisterObject();
				XObject = XObjectList.get_Objects(I) as TRPPDFXObject;
				XObject.InitData();
				DataStream.CopyFrom(XObject.DataStream, XObject.DataStream.Size);
			}
		}

		/// <summary>
		/// XRefPos is taken before the table is written, for startxref. The table covers entry 0
		/// plus one entry per registered object, so three objects give "0 4". Each offset is
		/// written as ten zero-padded digits.
		/// </summary>
		public void WriteXRef()
		{
			string XRefPosStr;
			XRefPos = (int)DataStream.@Position;
			ActiveStream = DataStream;
			PrintLn("xref");
			PrintLnF("0 %d", new object[] {XRefList.Count + 1});
			PrintLn("0000000000 65535 f");
			for (int I = 1; I <= XRefList.Count; I++)
			{
				XRefPosStr = FormatXRefOffset(this, (long)XRefList.get_Objects(I - 1));
				PrintLnF("%s 00000 n", new object[] {XRefPosStr});
			}
			PrintLn("");
		}

		/// <summary>
		/// /Size counts the free entry 0 too. /Root points at the catalog's number, and /Info
		/// points at the last registered object, the document info.
		/// </summary>
		public void WriteTrailer()
		{
			ActiveStream = DataStream;
			PrintLn("trailer");
			PrintLn("<<");
			PrintLnF("/Size %d", new object[] {XRefList.Count + 1});
			PrintLnF("/Root %d 0 R", new object[] {CatalogObject.GetID()});
			PrintLnF("/Info %d 0 R", new object[] {XRefList.Count});
			PrintLn(">>");
			PrintLn("");
		}

		public void WriteStartXRef()
		{
			ActiveStream = DataStream;
			PrintLn("startxref");
			PrintLnF("%d", new object[] {XRefPos});
		}

		public void WriteEof()
		{
			ActiveStream = DataStream;
			PrintLn("%%EOF");
		}

		/// <summary>
		/// Each call adds an entry named with the next object number and holding the current stream
		/// offset. The first call, made right after the header, records object "1" at the offset
		/// where the header ended.
		/// </summary>
		public void RegisterObject()
		{
			XRefList.AddObject(Elrevia.Vcl.Units.SysUtils.IntToStr(checked(XRefList.Count + 1)), (object)DataStream.@Position);
		}

		/// <summary>
		/// Write order for buffered output. It must stay the order SetIDs numbers in, and
		/// WriteDocInfo must remain the last object before WriteXRef.
		/// </summary>
		public void GenerateBook()
		{
			SetIDs();
			WriteHeader();
			WriteCatalog();
			WriteOutlinesObject();
			WritePagesObject();
			WritePages();
			WriteProcSet();
			WriteFonts();
			WritePatterns();
			WriteXObjects();
			WriteDocInfo();
			WriteXRef();
			WriteTrailer();
			WriteStartXRef();
			WriteEof();
		}

		/// <summary>
		/// When AReuseJPG is false, stores a clone of the image in a new XObject so the caller's
		/// image can be released. The name is "G" plus a number: the list count plus one in
		/// buffered mode, or the running XObjectCurrentID in streaming mode, since the list is
		/// emptied after every page. When AReuseJPG is true, nothing is added and null is returned.
		/// </summary>
		public string AddJPG([In] System.Drawing.Image AImage, bool AReuseJPG)
		{
			string result = null;
			TRPPDFXObject XObject;
			if (!AReuseJPG)
			{
				XObject = new TRPPDFXObject(this);
				XObject.Image = AImage.Clone() as System.Drawing.Image;
				if (BufferDocument)
				{
					result = FormatEx("G%d", new object[] {XObjectList.Count + 1});
				}
				else
				{
					FXObjectCurrentID++;
					result = FormatEx("G%d", new object[] {XObjectCurrentID});
				}
				XObject.ObjectName = result;
				XObjectList.AddObject(result, (object)XObject);
			}
			return result;
		}

		public void PrintJPG([In] double AX1, [In] double AY1, [In] double AX2, [In] double AY2, string AName)
		{
			CurrentPage.PrintJPG(AX1, AY1, AX2, AY2, AName);
		}

		[Browsable(false)]
		public bool DoStroke
		{
			get
			{
				bool result = GetDoStroke();
				return result;
			}
		}

		[Browsable(false)]
		public bool DoFill
		{
			get
			{
				bool result = GetDoFill();
				return result;
			}
		}

		/// <summary>
		/// When set, GetPDFFontName keeps TrueType fonts under their own names instead of mapping
		/// them to Helvetica, Courier or the other base names.
		/// </summary>
		[Browsable(false)]
		public bool EmbedBaseFonts
		{
			get
			{
				bool result = FEmbedBaseFonts;
				return result;
			}
			set
			{
				FEmbedBaseFonts = value;
			}
		}

		/// <summary>
		/// The OnDecodeImage accessors and event only forward to the base class.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDecodeImageEvent get_OnDecodeImage()
		{
			TDecodeImageEvent result = base.get_OnDecodeImage();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDecodeImage(TDecodeImageEvent Value)
		{
			base.set_OnDecodeImage(Value);
		}

		public event TDecodeImageEvent OnDecodeImage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDecodeImage += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDecodeImage -= value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool UseCompression
		{
			get
			{
				bool result = FUseCompression;
				return result;
			}
			set
			{
				FUseCompression = value;
			}
		}

		[Browsable(true)]
		public bool EmbedFonts
		{
			get
			{
				bool result = FEmbedFonts;
				return result;
			}
			set
			{
				FEmbedFonts = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TCompressEvent get_OnCompress()
		{
			TCompressEvent result = FOnCompress;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCompress(TCompressEvent Value)
		{
			FOnCompress = Value;
		}

		/// <summary>
		/// Holds a single handler. Adding replaces any existing one, and removing clears the
		/// handler whatever value is passed.
		/// </summary>
		public event TCompressEvent OnCompress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCompress(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnCompress(null);
			}
		}

		[Browsable(true)]
		public TImageQualityRange ImageQuality
		{
			get
			{
				TImageQualityRange result = FImageQuality;
				return result;
			}
			set
			{
				FImageQuality = value;
			}
		}

		/// <summary>
		/// Resolution used by StretchDraw to size the temporary bitmap it rasterises into.
		/// </summary>
		[Browsable(true)]
		public int MetafileDPI
		{
			get
			{
				int result = FMetafileDPI;
				return result;
			}
			set
			{
				FMetafileDPI = value;
			}
		}

		[Browsable(true)]
		public TPDFFontEncoding FontEncoding
		{
			get
			{
				TPDFFontEncoding result = FFontEncoding;
				return result;
			}
			set
			{
				FFontEncoding = value;
			}
		}

		[Browsable(true)]
		public TRPPDFDocInfo DocInfo
		{
			get
			{
				TRPPDFDocInfo result = FDocInfo;
				return result;
			}
			set
			{
				FDocInfo = value;
			}
		}

		/// <summary>
		/// Read at DocBegin, PageEnd, DocEnd and while freeing objects to decide which stream
		/// exists and who frees it. It should therefore stay unchanged from DocBegin to DocEnd.
		/// </summary>
		[Browsable(true)]
		public bool BufferDocument
		{
			get
			{
				bool result = FBufferDocument;
				return result;
			}
			set
			{
				FBufferDocument = value;
			}
		}

		[Browsable(true)]
		public bool DisableHyperlinks
		{
			get
			{
				bool result = FDisableHyperlinks;
				return result;
			}
			set
			{
				FDisableHyperlinks = value;
			}
		}

		/// <summary>
		/// Adds a comma-style suffix for TrueType names: bold plus italic gives ",BoldItalic", bold
		/// alone ",Bold", italic alone ",Italic", and neither adds nothing.
		/// </summary>
		private static string AppendStyleSuffix([In] ref FontSpec Spec, string AName)
		{
			string result = AName;
			if (((int)Spec.AFontStyles & StyleBold) != 0 && ((int)Spec.AFontStyles & StyleItalic) != 0)
			{
				result += ",BoldItalic";
			}
			else if (((int)Spec.AFontStyles & StyleBold) != 0)
			{
				result += ",Bold";
			}
			else if (((int)Spec.AFontStyles & StyleItalic) != 0)
			{
				result += ",Italic";
			}
			return result;
		}

		/// <summary>
		/// Removes every space, then adds the style suffix: "Foo Bar" bold italic becomes
		/// "FooBar,BoldItalic". The loop walks backwards so removing a character never shifts one
		/// not yet visited.
		/// </summary>
		private static string GetTrueTypeFontName([In] ref FontSpec Spec)
		{
			string result = Spec.AFontName;
			for (int I = result?.Length ?? 0; I >= 1; I--)
			{
				if (result[I - 1] == ' ')
				{
					result = result.Remove(I - 1, 1);
				}
			}
			result = AppendStyleSuffix(ref Spec, result);
			return result;
		}

		/// <summary>
		/// Hex-escapes the TrueType-style name one character at a time, each as "#" plus its hex
		/// code. "Ab" bold gives "Ab,Bold", which becomes "#41#62#2C#42#6F#6C#64".
		/// </summary>
		private static string GetCompositeFontName([In] TRvRenderPDF Self, [In] ref FontSpec Spec)
		{
			string result = "";
			string S = GetTrueTypeFontName(ref Spec);
			int Len = S?.Length ?? 0;
			for (int I = 1; I <= Len; I++)
			{
				result = result + "#" + Self.StrToHex(S[I - 1].ToString());
			}
			return result;
		}

		/// <summary>
		/// Pads the offset to ten characters and turns the leading spaces into zeros, so 1234
		/// becomes "0000001234". Pos is 1-based and SetCharAt is 0-based, hence the minus one.
		/// </summary>
		private static string FormatXRefOffset([In] TRvRenderPDF Self, long AValue)
		{
			string result = Self.FormatEx("%10.0d", new object[] {AValue});
			while (Elrevia.Delphi.Units.System.Pos(" ", result) > 0)
			{
				SetCharAt(ref result, Elrevia.Delphi.Units.System.Pos(" ", result) - 1, '0');
			}
			return result;
		}

		/// <summary>
		/// 1-based substring: an Index below 1 is treated as 1, and an Index past the end or a
		/// Count of zero or less gives "". Count is cut to what remains, so CopyStr("abcdef", 5,
		/// 10) gives "ef".
		/// </summary>
		private static string CopyStr(string S, int Index, int Count)
		{
			int Len = S?.Length ?? 0;
			if (Index < 1)
			{
				Index = 1;
			}
			if (Index > Len || Count <= 0)
			{
				return "";
			}
			if (Count > Len - Index + 1)
			{
				Count = Len - Index + 1;
			}
			return S.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Replaces the character at a 0-based Index by rebuilding the string from a char array.
		/// </summary>
		private static void SetCharAt(ref string S, int Index, char C)
		{
			char[] Chars = S.ToCharArray();
			Chars[Index] = C;
			S = new string(Chars);
		}
	}
}
