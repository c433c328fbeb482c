/*
 * Defines a text control that draws its text both on a design canvas and into a report, a
 * printable variant of it, an event object that carries the report, and a rectangular section that
 * runs that event while printing. The font comes from FFontMirror's font when a mirror is assigned
 * and from the control's own FFont otherwise; painting, printing and height all make the same
 * choice. On screen, PaintText builds a GDI font with MakeFont, selects it, draws at a baseline
 * derived from the font size, and restores the previous state. When printing, TRaveText hands
 * font, position and justification to TBaseReport, and TRaveSection sets report origin and bounds
 * around its OnPrint event. Each class has a nested factory whose static constructor builds a
 * prototype and links it to a parent prototype.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using Taldara.Rave.Units;
namespace Taldara.Rave
{
	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveCustomText : TRaveControl 
	{
		#region Components
		#endregion
		#region Non-Components
		#endregion
		#region Contained Routines
		/// <summary>
		/// Builds a GDI font from the effective font and returns its handle as an int; the caller
		/// owns the handle and must delete it, as PaintText does once drawing is done.
		/// </summary>
		protected internal int MakeFont()
		{
			int result = 0;
			TRaveFont tempFont = null;
			tagLOGFONT lf = new tagLOGFONT();
			
			if (FFontMirror != null)
			{
				tempFont = FFontMirror.Font;
			}
			else
			{
				tempFont = FFont;
			}

			// The point size divided by 72 gives inches, which YI2P turns into a height; the
			// negative sign asks GDI to match character height, not cell height, and Abs keeps a
			// negative Size from flipping this.
			lf.lfHeight = -YI2P(System.Math.Abs(tempFont.Size / 72.0d));
			lf.lfWidth = 0;
			lf.lfEscapement = 0;
			lf.lfOrientation = 0;
			// Only bold, italic, underline and strike-out are read from Style; 700 and 400 are the
			// standard GDI bold and normal weights.
			if (((int) tempFont.Style & (1 << (int) TFontStyle.fsBold)) != 0)
			{
				lf.lfWeight = 700;
			}
			else
			{
				lf.lfWeight = 400;
			}

			lf.lfItalic = (byte) ((((int) tempFont.Style & (1 << (int) TFontStyle.fsItalic)) != 0) ? 1 : 0);
			lf.lfUnderline = (byte) ((((int) tempFont.Style & (1 << (int) TFontStyle.fsUnderline)) != 0) ? 1 : 0);
			lf.lfStrikeOut = (byte) ((((int) tempFont.Style & (1 << (int) TFontStyle.fsStrikeOut)) != 0) ? 1 : 0);
			// The Charset byte is mapped by RpDefine.ConvertCharset before it goes into the
			// LOGFONT.
			lf.lfCharSet = RpDefine.ConvertCharset((byte) tempFont.Charset);

			lf.lfFaceName = tempFont.Name;
			
			lf.lfQuality = 0;
			lf.lfOutPrecision = 0;
			lf.lfClipPrecision = 0;
			TFontPitch pitch = tempFont.Pitch;
			// GDI pitch flags: 2 for variable pitch, 1 for fixed pitch, and 0 (default pitch) for
			// any other value.
			switch (pitch)
			{
				case TFontPitch.fpVariable:
					lf.lfPitchAndFamily = 2;
					break;
				case TFontPitch.fpFixed:
					lf.lfPitchAndFamily = 1;
					break;
				default:
					lf.lfPitchAndFamily = 0;
					break;
			}
			result = (int) Windows.CreateFontIndirect(ref lf);
			return result;
		}
		
		/// <summary>
		/// Draws Text between PaintLeft and PaintRight on the device context Handle, and moves
		/// PaintTop down by one line height before using it as the bottom of the line. The created
		/// font and the text alignment are restored before return, and the text colour is restored
		/// as well when Text passes the guard below.
		/// </summary>
		protected internal void PaintText(int Handle, string Text, double PaintLeft, double PaintRight, ref double PaintTop, [DefaultParameterValue(false)] bool Truncate)
		{
			int b;
			TColor oldColor;
			int l, r;
			IntPtr oldFont;
			// oldFont first holds the new font handle; SelectObject swaps it into the DC and
			// returns the font it replaced, so from here on oldFont is the DC's previous font.
			oldFont = new IntPtr(MakeFont());
			oldFont = Windows.SelectObject(new IntPtr(Handle), (IntPtr) oldFont);

			if (FFontMirror != null)
			{
				oldColor = (TColor) Windows.SetTextColor(new IntPtr(Handle), (uint) Graphics.ColorToRGB(RvUtil.ModColor(FFontMirror.Font.Color)));
				// A line is |Size|/60 tall, the same value GetHeight uses in TRaveText; for a 10
				// pt font PaintTop grows by 10/60 ≈ 0.1667.
				PaintTop += System.Math.Abs(FFontMirror.Font.Size) / 60.0d;
			}
			else
			{
				oldColor = (TColor) Windows.SetTextColor(new IntPtr(Handle), (uint) Graphics.ColorToRGB(RvUtil.ModColor(FFont.Color)));
				PaintTop += System.Math.Abs(FFont.Size) / 60.0d;
			}
			tagTEXTMETRIC tm;
			Windows.GetTextMetrics(new IntPtr(Handle), out tm);
			// The baseline sits tmDescent device units above the line bottom, so descenders stay
			// within the line box.
			b = YI2D(PaintTop) - tm.tmDescent;

			// Drawing, transparent mode and the alignment change happen only when this call
			// returns nonzero for Text and the empty string; otherwise just the font is restored.
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Text, "") != 0)
			{
				// Mode 1 is TRANSPARENT, so the glyphs are drawn without filling their background.
				Windows.SetBkMode(new IntPtr(Handle), 1);
				// 24 is TA_BASELINE, so y is the baseline; the horizontal part comes from
				// JustifyTable for FontJustify, and r keeps the previous alignment for restoring
				// at the end.
				r = (int) Windows.SetTextAlign(new IntPtr(Handle), (uint) (JustifyTable.Justify[(int) FontJustify] | 24 | 0));
				// With BracketText, '[' is drawn left-aligned at the left edge and ']'
				// right-aligned at the right edge, so the brackets mark the full box whatever the
				// justification.
				if (BracketText)
				{
					l = XI2D(PaintLeft);
					int r_;
					r_ = XI2D(PaintRight);
					int c;
					string str;
					switch (FontJustify)
					{
						// Centered text is drawn at the midpoint with the table alignment, then
						// alignment is switched to left (24|0) for '[' and right (24|2) for ']'.
						case TPrintJustify.pjCenter:
							c = XI2D((PaintLeft + PaintRight) / 2.0d);
							str = Text;
							Windows.TextOut(new IntPtr(Handle), c, b, str, ((str == null) ? 0 : str.Length));
							Windows.SetTextAlign(new IntPtr(Handle), (uint) (24 | 0));
							str = "[";
							Windows.TextOut(new IntPtr(Handle), l, b, str, ((str == null) ? 0 : str.Length));
							Windows.SetTextAlign(new IntPtr(Handle), (uint) (24 | 2));
							str = "]";
							Windows.TextOut(new IntPtr(Handle), r_, b, str, ((str == null) ? 0 : str.Length));
							break;
						// The closing bracket is joined to right-justified text so both end at the
						// right edge; only '[' needs a separate left-aligned call.
						case TPrintJustify.pjRight:
							str = Text + "]";
							Windows.TextOut(new IntPtr(Handle), r_, b, str, ((str == null) ? 0 : str.Length));
							Windows.SetTextAlign(new IntPtr(Handle), (uint) (24 | 0));
							str = "[";
							Windows.TextOut(new IntPtr(Handle), l, b, str, ((str == null) ? 0 : str.Length));
							break;
						// Left and any other justification join '[' to the text at the left edge,
						// then draw ']' right-aligned at the right edge.
						default:
							str = "[" + Text;
							Windows.TextOut(new IntPtr(Handle), l, b, str, ((str == null) ? 0 : str.Length));
							Windows.SetTextAlign(new IntPtr(Handle), (uint) (24 | 2));
							str = "]";
							Windows.TextOut(new IntPtr(Handle), r_, b, str, ((str == null) ? 0 : str.Length));
							break;
					}
				}
				else
				{
					// Without brackets, only x changes with justification; the alignment set above
					// already makes TextOut anchor centred or right text at that x.
					switch (FontJustify)
					{
						case TPrintJustify.pjCenter:
							l = XI2D((PaintLeft + PaintRight) / 2.0d);
							break;
						case TPrintJustify.pjRight:
							l = XI2D(PaintRight);
							break;
						default:
							l = XI2D(PaintLeft);
							break;
					}
					Windows.TextOut(new IntPtr(Handle), l, b, Text, ((Text == null) ? 0 : Text.Length));
				}
				Windows.SetTextAlign(new IntPtr(Handle), (uint) r);
				Windows.SetTextColor(new IntPtr(Handle), (uint) oldColor);
			}
			// Selecting the previous font back returns the font made by MakeFont, which is then
			// deleted so each paint frees its own handle.
			oldFont = Windows.SelectObject(new IntPtr(Handle), (IntPtr) oldFont);
			Windows.DeleteObject((IntPtr) oldFont);
		}
		
		/// <summary>
		/// Copies the chosen attribute from Value into FFont. Bold, italic and underline are set or
		/// cleared to match Value, then Resize runs. The name is copied for every Index whose enum
		/// value is at or below faName, not only for faName itself.
		/// </summary>
		protected internal override void SetFontAttr(TFontAttribute Index, TRaveFont Value)
		{
			if (Index <= TFontAttribute.faName)
			{
				FFont.Name = Value.Name;
			}
			if ((Index == TFontAttribute.faAll) || (Index == TFontAttribute.faSize))
			{
				FFont.Size = Value.Size;
			}
			if ((Index == TFontAttribute.faAll) || (Index == TFontAttribute.faBold))
			{
				if (((int) Value.Style & (1 << (int) TFontStyle.fsBold)) != 0)
				{
					FFont.Style |= (TFontStyles) (1 << (int) TFontStyle.fsBold);
				}
				else
				{
					FFont.Style &= ~(TFontStyles) (1 << (int) TFontStyle.fsBold);
				}
			}
			if ((Index == TFontAttribute.faAll) || (Index == TFontAttribute.faItalic))
			{
				if (((int) Value.Style & (1 << (int) TFontStyle.fsItalic)) != 0)
				{
					FFont.Style |= (TFontStyles) (1 << (int) TFontStyle.fsItalic);
				}
				else
				{
					FFont.Style &= ~(TFontStyles) (1 << (int) TFontStyle.fsItalic);
				}
			}
			if ((Index == TFontAttribute.faAll) || (Index == TFontAttribute.faUnderline))
			{
				if (((int) Value.Style & (1 << (int) TFontStyle.fsUnderline)) != 0)
				{
					FFont.Style |= (TFontStyles) (1 << (int) TFontStyle.fsUnderline);
				}
				else
				{
					FFont.Style &= ~(TFontStyles) (1 << (int) TFontStyle.fsUnderline);
				}
			}
			Resize();
		}
		
		/// <summary>
		/// Returns null whenever a font mirror is set, whatever Index is, so callers never change
		/// the shared mirror font through this control.
		/// </summary>
		protected internal override TRaveFont GetFontAttr(TFontAttribute Index)
		{
			TRaveFont result = null;
			if (FontMirror != null)
			{
				result = null;
			}
			else
			{
				result = FFont;
			}
			return result;
		}
		
		/// <summary>
		/// Invalidates only when the call comparing the old and new text returns nonzero, so
		/// assigning the same text does not repaint.
		/// </summary>
		protected internal override void SetText(string Value)
		{
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FText, Value) != 0)
			{
				FText = Value;
				Invalidate();
			}
		}
		
		protected internal override string GetText()
		{
			string result = FText;
			return result;
		}
		
		protected internal void SetFont(TRaveFont Value)
		{
			FFont.Assign(Value);
			Invalidate();
		}
		
		protected internal override void SetFontJustify(TPrintJustify Value)
		{
			if (FFontJustify != Value)
			{
				FFontJustify = Value;
				Invalidate();
			}
		}
		
		protected internal override TPrintJustify GetFontJustify()
		{
			TPrintJustify result = FFontJustify;
			return result;
		}
		
		/// <summary>
		/// While a mirror is set, returns the fixed value 536870911 rather than a colour from
		/// either font; SetForeColor still writes FFont.Color.
		/// </summary>
		protected internal override TColor GetForeColor()
		{
			TColor result = 0;
			if (FontMirror != null)
			{
				result = (TColor) 536870911;
			}
			else
			{
				result = FFont.Color;
			}
			return result;
		}

		protected internal override void SetForeColor(TColor Value)
		{
			FFont.Color = Value;
			Invalidate();
		}
		
		protected internal void SetFontMirror(TRaveFontMaster Value)
		{
			FFontMirror = Value;
			Invalidate();
		}
		
		/// <summary>
		/// If the component being replaced is the current font mirror, the control is rebound to
		/// the new one; the setter calls SetFontMirror, which also invalidates.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if ((FontMirror != null) && Object.Equals(FontMirror, OldItem))
			{
				FontMirror = ((TRaveFontMaster) NewItem);
			}
		}
		#endregion
		#region Events

		/// <summary>
		/// Lets an assigned OnGetText handler rewrite the text: the value goes in through
		/// FOnGetText.Value, the event runs, and the possibly changed value is read back. With no
		/// handler, Value is left as it is.
		/// </summary>
		protected internal void DoGetText(ref string Value)
		{
			if (FOnGetText != null)
			{
				FOnGetText.Value = Value;
				FOnGetText.Execute();
				Value = FOnGetText.Value;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// New controls start with 10 pt Arial, no style, colour 0 and left justification.
		/// </summary>
		public TRaveCustomText(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FFont = new TRaveFont();
			FFont.Name = "Arial";
			FFont.Size = 10;
			FFont.Style = (TFontStyles) 0;
			FFont.Color = 0;
			FFontJustify = TPrintJustify.pjLeft;
		}
		#endregion
		#region Destructors
		/// <summary>
		/// Disposed_ makes a second call do nothing. FFont goes through an object local because a
		/// C# ref argument must have exactly the parameter's type.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object freeObj = FFont;
				SysUtils.FreeAndNil(ref freeObj);
				FFont = freeObj as TRaveFont;
				base.Dispose();
				Disposed_ = true;
			}
		}
		#endregion
		#region Properties

		[System.ComponentModel.Browsable(false)]
		public TRaveFontMaster FontMirror
		{
			get
			{
				TRaveFontMaster result = FFontMirror;
				return result;
			}
			set
			{
				SetFontMirror(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TColor Color
		{
			get
			{
				TColor result = GetForeColor();
				return result;
			}
			set
			{
				SetForeColor(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TRaveFont Font
		{
			get
			{
				TRaveFont result = FFont;
				return result;
			}
			set
			{
				SetFont(value);
			}
		}
		#endregion
		#region Class Support Routines
		/// <summary>
		/// Forces RvCsStd's static constructor to run before this class is used.
		/// </summary>
		static TRaveCustomText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CustomTextFactory : TRaveControl.ControlFactory
		{
			public static CustomTextFactory customTextPrototype;

			public CustomTextFactory()
			{
				FInstanceTypeHandle = typeof(TRaveCustomText).TypeHandle;
				FClassParent = TRaveControl.ControlFactory.uw;
			}

			/// <summary>
			/// Creates the shared prototype first, then runs TRaveCustomText's static constructor,
			/// so customTextPrototype exists before the class initialises.
			/// </summary>
			static CustomTextFactory()
			{
				customTextPrototype = new TRaveCustomText.CustomTextFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCustomText).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRaveCustomText(AOwner);
			}
		}
		#endregion
	}
	
	#region Components
	#endregion
	#region Non-Components
	#endregion
	#region Contained Routines
	#endregion
	#region Events
	#endregion
	/***************************************************************************
	**
	**	TRaveText
	**
	***************************************************************************/
	
	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveText : TRaveCustomText 
	{

		/// <summary>
		/// Factory for TRaveText; its parent is customTextPrototype, which chains it under the
		/// TRaveCustomText factory.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TextFactory : TRaveCustomText.CustomTextFactory
		{
			public static TextFactory textPrototype;

			public TextFactory()
			{
				FInstanceTypeHandle = typeof(TRaveText).TypeHandle;
				FClassParent = TRaveCustomText.CustomTextFactory.customTextPrototype;
			}

			static TextFactory()
			{
				textPrototype = new TRaveText.TextFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveText).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRaveText(AOwner);
			}
		}

		#region Components
		#endregion
		#region Non-Components
		#endregion
		#region Contained Routines

		/// <summary>
		/// Line height is |Size|/60 of the mirror's font if one is set, else of FFont; a 12 pt font
		/// gives 0.2.
		/// </summary>
		protected internal override double GetHeight()
		{
			double result = 0.0d;
			if (FFontMirror != null)
			{
				result = System.Math.Abs(FFontMirror.FFont.Size) / 60.0d;
			}
			else
			{
				result = System.Math.Abs(FFont.Size) / 60.0d;
			}
			return result;
		}
		
		/// <summary>
		/// Sends the text to the report when AllowPrint allows it. The text passes through
		/// OnGetText first, so a handler can replace it at print time. Font and rotation are set on
		/// the report before positioning. With Truncate, the text is cut to Width before
		/// PrintJustify places it from PageLeft within that width.
		/// </summary>
		protected internal override void Print(TBaseReport Report)
		{
			if (AllowPrint())
			{
				string txt = Text;
				DoGetText(ref txt);
				if (FontMirror != null)
				{
					Report.AssignFont(FontMirror.Font);
				}
				else
				{
					Report.AssignFont(Font);
				}
				Report.FontRotation = Rotation;
				Report.LineTop = PageTop;
				if (Truncate)
				{
					txt = Report.TruncateText(txt, Width);
				}
				Report.TextFieldWidth = Width;
				Report.PrintJustify(txt, PageLeft, FontJustify, 0, Width);
			}
		}
		
		/// <summary>
		/// The canvas font gets the stored Font's name, style and height, but the text itself is
		/// drawn by PaintText. Paint draws the stored Text and does not call DoGetText, so event
		/// output shows only when printing.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas)
		{
			Canvas.Font.Name = Font.Name;
			Canvas.Font.Style = Font.Style;
			Canvas.Font.Height = -YI2P(System.Math.Abs(Font.Size / 72.0d));

			double t = PageTop;
			// Clipping set here stays active for the outline and text and is removed with the
			// handle gh once drawing ends.
			IntPtr gh = SetClipped(Canvas);
			if (RvClass.CurrentDesigner.IsSelected(this))
			{
				Canvas.Pen.Color = RvUtil.ModColor((TColor) 0xC0C0C0);
				Canvas.Pen.Style = TPenStyle.psSolid;
				Canvas.Pen.Mode = TPenMode.pmCopy;
				Canvas.Pen.Width = 1;
				Canvas.Brush.Color = RvUtil.ModColor((TColor) 0x000000);
				Canvas.Brush.Style = TBrushStyle.bsClear;
				// The +1 on right and bottom makes the GDI rectangle include the edge pixels at
				// PageRight and PageBottom.
				Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), XI2D(PageRight)+1, YI2D(PageBottom)+1);
			}
			PaintText((int) Canvas.Handle, Text, PageLeft, PageRight, ref t, Truncate);
			SetUnclipped(Canvas, gh);
		}
		#endregion
		#region Events
		#endregion
		#region Constructors
		/// <summary>
		/// New text controls start one unit wide with truncation off.
		/// </summary>
		public TRaveText(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FTruncate = false;
			Width = 1.0d;
		}
		#endregion
		#region Destructors
		#endregion
		#region Properties

		/// <summary>
		/// These new properties pass straight through to the base members and exist to make them
		/// browsable on this class.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public new TColor Color
		{
			get
			{
				TColor result = base.Color;
				return result;
			}
			set
			{
				base.Color = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TRaveFont Font
		{
			get
			{
				TRaveFont result = base.Font;
				return result;
			}
			set
			{
				base.Font = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TPrintJustify FontJustify
		{
			get
			{
				TPrintJustify result = base.FontJustify;
				return result;
			}
			set
			{
				base.FontJustify = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TRaveFontMaster FontMirror
		{
			get
			{
				TRaveFontMaster result = base.FontMirror;
				return result;
			}
			set
			{
				base.FontMirror = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Left
		{
			get
			{
				double result = base.Left;
				return result;
			}
			set
			{
				base.Left = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int Rotation
		{
			get
			{
				int result = FRotation;
				return result;
			}
			set
			{
				FRotation = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new string Text
		{
			get
			{
				string result = base.Text;
				return result;
			}
			set
			{
				base.Text = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Top
		{
			get
			{
				double result = base.Top;
				return result;
			}
			set
			{
				base.Top = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Truncate
		{
			get
			{
				bool result = FTruncate;
				return result;
			}
			set
			{
				FTruncate = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Width
		{
			get
			{
				double result = base.Width;
				return result;
			}
			set
			{
				base.Width = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TRaveStringEvent OnGetText
		{
			get
			{
				TRaveStringEvent result = FOnGetText;
				return result;
			}
			set
			{
				FOnGetText = value;
			}
		}
		#endregion
		#region Class Support Routines

		/// <summary>
		/// Adds pips 3 and 4 at the left and right edges, half the font-derived Height down; for
		/// Left 1, Top 2, Width 1 and 10 pt text they sit at (1, 2.0833) and (2, 2.0833).
		/// </summary>
		public override void CreatePips()
		{
			double l = PageLeft;
			double t = PageTop;
			Page.AddPip(3, (TRaveComponent) this, (TCursor) (-9), (double) l, (double) (t + (Height / 2)));
			Page.AddPip(4, (TRaveComponent) this, (TCursor) (-9), (double) (l + Width), (double) (t + (Height / 2)));
		}
		
		/// <summary>
		/// Moves the same two pips to match the current position, width and height; the indices
		/// must stay those used in CreatePips.
		/// </summary>
		public override void UpdatePips()
		{
			double l = PageLeft;
			double t = PageTop;
			Page.UpdatePip(3, (TRaveComponent) this, (double) l, (double) (t + (Height / 2)));
			Page.UpdatePip(4, (TRaveComponent) this, (double) (l + Width), (double) (t + (Height / 2)));
		}
		static TRaveText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
		}
		#endregion
	}
	
	#region Components
	#endregion
	#region Non-Components
	#endregion
	#region Contained Routines
	#endregion
	#region Events
	#endregion
	/***************************************************************************
	**
	**	TRavePrintEvent
	**
	***************************************************************************/
	
	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRavePrintEvent : TRaveSimpleEvent 
	{

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PrintEventFactory : TRaveSimpleEvent.SimpleEventFactory
		{
			public static PrintEventFactory printEventPrototype;

			public PrintEventFactory()
			{
				FInstanceTypeHandle = typeof(TRavePrintEvent).TypeHandle;
				FClassParent = TRaveSimpleEvent.SimpleEventFactory.wm;
			}

			/// <summary>
			/// Builds printEventPrototype and then runs TRavePrintEvent's static constructor, as
			/// the other factories do.
			/// </summary>
			static PrintEventFactory()
			{
				printEventPrototype = new TRavePrintEvent.PrintEventFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRavePrintEvent).TypeHandle);
			}

			public override object NewInstance()
			{
				return new TRavePrintEvent();
			}
		}

		#region Components
		#endregion
		#region Non-Components
		#endregion
		#region Contained Routines

		/// <summary>
		/// Always returns true, whatever the state of the event.
		/// </summary>
		protected internal override bool SuspendValid()
		{
			bool result = true;
			return result;
		}
		#endregion
		#region Events
		#endregion
		#region Constructors
		#endregion
		#region Destructors
		#endregion
		#region Properties

		/// <summary>
		/// FReport goes through an object local so DefineParam can take it by ref; the result is
		/// cast back, and anything that is not a TBaseReport becomes null.
		/// </summary>
		public override void DefineParams()
		{
			object objReport = FReport;
			DefineParam(ref objReport);
			FReport = objReport as TBaseReport;
		}

		/// <summary>
		/// The text names the single parameter that DefineParams registers, the report, and its
		/// type.
		/// </summary>
		public override string ParamSource()
		{
			string result = "Report: TBaseReport";
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public TBaseReport Report
		{
			get
			{
				TBaseReport result = FReport;
				return result;
			}
			set
			{
				FReport = value;
			}
		}
		#endregion
		#region Class Support Routines
		static TRavePrintEvent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
		}
		#endregion
	}
	
	#region Components
	#endregion
	#region Non-Components
	#endregion
	#region Contained Routines
	#endregion
	#region Events
	#endregion
	/***************************************************************************
	**
	**	TRaveSection
	**
	***************************************************************************/
	
	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveSection : TRaveContainerControl 
	{

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SectionFactory : TRaveContainerControl.TRaveContainerControlClassInfo
		{
			public static SectionFactory sectionPrototype;

			public SectionFactory()
			{
				FInstanceTypeHandle = typeof(TRaveSection).TypeHandle;
				FClassParent = TRaveContainerControl.TRaveContainerControlClassInfo.containerControlPrototype;
			}

			static SectionFactory()
			{
				sectionPrototype = new TRaveSection.SectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveSection).TypeHandle);
			}

			public override object NewInstance(System.ComponentModel.Component AOwner)
			{
				return new TRaveSection(AOwner);
			}
		}

		#region Components
		#endregion
		#region Non-Components
		#endregion
		#region Contained Routines

		/// <summary>
		/// With WasteFit, bounds that reach into the printer's unprintable margins are moved inside
		/// them, with 0.01 to spare, before base printing runs. For LeftWaste 0.25 the limit is
		/// 0.26, so a section at Left 0.1 starts at 0.26. Its right edge does not move, so it gets
		/// narrower.
		/// </summary>
		protected internal override void BeforePrint()
		{
			double l;
			double t;
			double r;
			double b;

			if (WasteFit)
			{
				TBaseReport report = ((TRaveProjectManager) Project).BaseReport;
				l = report.LeftWaste + 0.01;
				t = report.TopWaste + 0.01;
				r = report.PageWidth - (report.RightWaste + 0.01);
				b = report.PageHeight - (report.BottomWaste + 0.01);
				// The bounds are rewritten only when some edge crosses a limit, so a section that
				// already fits keeps its rectangle.
				if (RvUtil.FLT(Left, l) || RvUtil.FLT(Top, t) || RvUtil.FGT(Right, r) || RvUtil.FGT(Bottom, b))
				{
					SetBoundsRect(RvUtil.RaveRect(RvUtil.MaxF(Left, l), RvUtil.MaxF(Top, t), RvUtil.MinF(Right, r), RvUtil.MinF(Bottom, b)));
				}
			}

			base.BeforePrint();
		}
		
		/// <summary>
		/// Runs only when OnPrint is assigned. The report origin moves to the section's page
		/// position and the section bounds become 0..Width by 0..Height, so the handler prints in
		/// section coordinates. Home is called after these are set. The origin goes back to zero
		/// after the event for the controls printed next.
		/// </summary>
		protected internal override void Print(TBaseReport Report)
		{
			if (FOnPrint != null)
			{
				Report.OriginX = PageLeft;
				Report.OriginY = PageTop;
				Report.SectionLeft = 0.0d;
				Report.SectionRight = Width;
				Report.SectionTop = 0.0d;
				Report.SectionBottom = Height;
				Report.Home();
				
				FOnPrint.Report = Report;
				FOnPrint.Execute();
				
				Report.OriginX = 0.0d;
				Report.OriginY = 0.0d;
			}
		}
		
		/// <summary>
		/// The design outline is a dotted 0x808080 frame with a clear brush, so the section's
		/// contents stay visible.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas)
		{
			Canvas.Pen.Color = RvUtil.ModColor((TColor) 0x808080);
			Canvas.Pen.Style = TPenStyle.psDot;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Pen.Width = 1;
			Canvas.Brush.Color = RvUtil.ModColor((TColor) 0xFFFFFF);
			Canvas.Brush.Style = TBrushStyle.bsClear;
			Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), XI2D(PageRight)+1, YI2D(PageBottom)+1);
		}
		#endregion
		#region Events
		#endregion
		#region Constructors

		/// <summary>
		/// Marks the control as a container and gives it a 3 by 3 default size.
		/// </summary>
		public TRaveSection(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FControlStyle = FControlStyle | TRaveComponentStyleSet.rcsContainer;
			Height = 3.0d;
			Width = 3.0d;
		}
		#endregion
		#region Destructors
		#endregion
		#region Properties

		[System.ComponentModel.Browsable(true)]
		public new double Height
		{
			get
			{
				double result = base.Height;
				return result;
			}
			set
			{
				base.Height = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Left
		{
			get
			{
				double result = base.Left;
				return result;
			}
			set
			{
				base.Left = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Top
		{
			get
			{
				double result = base.Top;
				return result;
			}
			set
			{
				base.Top = value;
			}
		}

		/// <summary>
		/// Read by BeforePrint to decide whether the section is fitted inside the report's waste
		/// margins.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool WasteFit
		{
			get
			{
				bool result = FWasteFit;
				return result;
			}
			set
			{
				FWasteFit = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new double Width
		{
			get
			{
				double result = base.Width;
				return result;
			}
			set
			{
				base.Width = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TRavePrintEvent OnPrint
		{
			get
			{
				TRavePrintEvent result = FOnPrint;
				return result;
			}
			set
			{
				FOnPrint = value;
			}
		}
		#endregion
		#region Class Support Routines
		static TRaveSection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
		}
		#endregion
	}
}
