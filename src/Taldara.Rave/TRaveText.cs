/*
 * A single-line text item that reports its height from its font size, paints itself through
 * PaintText and prints through the report's justified-text call. Printing runs the OnGetText
 * handler and takes the font from the master when one is attached, otherwise from Font. Painting
 * draws the stored text. Two width-resize handles sit at mid-height on the left and right edges.
 * Most of the remaining members redeclare inherited properties as browsable.
 */
using System;

// Source: <RvCsStd.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveText class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public partial class TRaveText 
		: Taldara.Rave.TRaveCustomText
	{
		/// <summary>
		/// Returns |size| / 60, the same step PaintText adds per line. For example, 10 pt gives
		/// 0.1667, and a master's size wins when one is attached.
		/// </summary>
		protected internal override double GetHeight() 
		{
			double Result;

			if (FFontMirror != null) 
			{
				Result = System.Math.Abs(FFontMirror.FFont.Size) / 60.0;
			}
			else 
			{
				Result = System.Math.Abs(FFont.Size) / 60.0;
			}
			return Result;
		}
	
		/// <summary>
		/// Does nothing unless AllowPrint allows it. The handler may replace the text before the
		/// font, rotation and top line are set. With Truncate set, the text is cut to Width, and
		/// PrintJustify places it from PageLeft within Width.
		/// </summary>
		protected internal override void Print(Taldara.Rave.TBaseReport Report) 
		{
			if (AllowPrint()) 
			{
				string s = Text;
				DoGetText( ref s);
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
					s = Report.TruncateText( s, Width);
				}
				Report.TextFieldWidth = Width;
				Report.PrintJustify(s, PageLeft, FontJustify, 0.0, Width);
			}
			return;
		}
	
		/// <summary>
		/// Clips to the item, draws a silver frame when the item is selected in the designer, then
		/// paints the text. The +1 on the right and bottom edges includes those edges, which a GDI
		/// Rectangle leaves out.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas) 
		{
			Canvas.Font.Name = Font.Name;
			Canvas.Font.Style = Font.Style;
			Canvas.Font.Height = - YI2P(System.Math.Abs(Font.Size / 72.0));

			uint SaveRgn = SetClipped(Canvas);

			if (RvClass.CurrentDesigner.IsSelected(this)) 
			{
				Canvas.Pen.Color = RvUtil.ModColor(Graphics.clSilver);
				Canvas.Pen.Style = TPenStyle.psSolid;
				Canvas.Pen.Mode = TPenMode.pmCopy;
				Canvas.Pen.Width = 1;
				Canvas.Brush.Color = RvUtil.ModColor(Graphics.clBlack);
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Canvas.Rectangle(
					XI2D(PageLeft), 
					YI2D(PageTop), 
					XI2D(PageRight) + 1, 
					YI2D(PageBottom) + 1);
			}
			// Works on a copy so that PaintText's line advance does not move PageTop.
			double VPos = PageTop;
			PaintText(
				(int) (Canvas.Handle), 
				Text, 
				PageLeft, 
				PageRight, 
				ref VPos, 
				Truncate);
			// Restores the region that SetClipped saved above; the two calls must stay paired.
			SetUnclipped(Canvas, SaveRgn);
			return;
		}

		public TRaveText(System.ComponentModel.Component AOwner) 
			: base(AOwner)
		{
			FTruncate = false;
			Width = 1;

		}
	
		/// <summary>
		/// Pips 3 and 4 mark the left and right edges at half the height with a horizontal-resize
		/// cursor. UpdatePips moves the same ids, so the two methods must stay in step.
		/// </summary>
		public override void  CreatePips() 
		{
			double X0 = PageLeft;
			double Y0 = PageTop;
			Page.AddPip(
				3, 
				this, 
				Controls.crSizeWE, 
				X0, 
				Y0 + Height / 2);
			Page.AddPip(
				4, 
				this, 
				Controls.crSizeWE, 
				X0 + Width, 
				Y0 + Height / 2);

		}

		public override void  UpdatePips() 
		{
			double X0 = PageLeft;
			double Y0 = PageTop;
			Page.UpdatePip(
				3, 
				this, 
				X0, 
				Y0 + Height / 2);
			Page.UpdatePip(
				4, 
				this, 
				X0 + Width, 
				Y0 + Height / 2);
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)] 
		public Elrevia.Vcl.TColor Color
		{
			get
			{
				return base.Color;

			}
			set 
			{
				base.Color = value;
			}
		}				

		[System.ComponentModel.Browsable(true)] 
		public Taldara.Rave.TRaveFont Font
		{
			get
			{
				return base.Font;

			}
			set 
			{
				base.Font = value;
			}
		}				

		[System.ComponentModel.Browsable(true)] 
		public new Taldara.Rave.TPrintJustify FontJustify
		{
			get
			{
				return base.FontJustify;
			}
			set 
			{
				base.FontJustify = value;

			}
		}				

		[System.ComponentModel.Browsable(true)] 
		public new Taldara.Rave.TRaveFontMaster FontMirror
		{
			get
			{
				return base.FontMirror;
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
				return base.Left;
			}
			set 
			{
				base.Left = value;

			}
		}				

		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)] 
		public int Rotation 
		{
			get
			{
				return FRotation;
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
				return base.Text;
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
				return base.Top;
			}
			set 
			{
				base.Top = value;

			}
		}				

		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)] 
		public bool Truncate 
		{
			get
			{
				return FTruncate;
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
				return base.Width;
			}
			set 
			{
				base.Width = value;

			}
		}				

		/// <summary>
		/// Print runs this handler through DoGetText, and the handler may replace the printed text.
		/// </summary>
		[System.ComponentModel.Browsable(true)] 
		public TRaveStringEvent OnGetText 
		{
			get
			{
				return FOnGetText;
			}
			set 
			{
				FOnGetText = value;
			}
		}
	}
}
