/*
 * Renders report pages into a bitmap shown by a TImage inside a host scroll box, for on-screen
 * preview. PageBegin sizes that bitmap from paper size, screen DPI and the zoom percent, then
 * paints the drop shadow, rulers, white page and grid. It then places the image at the margin and
 * restores the scroll positions. The inherited renderer draws page content on the canvas from
 * GetCanvas, and XI2D/YI2D map inch positions to pixels, shifted past the rulers. Zoom is a
 * percent clamped to 10..200, and negative values select a fit-page or fit-width factor worked out
 * from the scroll box size. PageBegin switches to the hourglass cursor and PageEnd puts the saved
 * cursor back, so each PageBegin needs a matching PageEnd.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPreview")]
	public partial class TRvRenderPreview : TRvRenderCanvas
	{
		/// <summary>
		/// All drawing by the base renderer lands on FBitmap. After Clear, FBitmap is null until
		/// the next PageBegin takes the image's picture bitmap.
		/// </summary>
		protected override internal Elrevia.Vcl.TCanvas GetCanvas()
		{
			Elrevia.Vcl.TCanvas result = FBitmap.Canvas;
			return result;
		}
		protected internal double GetZoomFactor()
		{
			double result = FZoom;
			return result;
		}
		/// <summary>
		/// Copies the pen's attributes into the owned FGridPen instead of keeping the reference, so
		/// the caller still owns Value.
		/// </summary>
		protected internal void SetGridPen([In] Elrevia.Vcl.TPen Value)
		{
			FGridPen.Assign(Value);
		}
		/// <summary>
		/// Monochrome and a shadow exclude each other: turning monochrome on zeroes the shadow
		/// depth, and turning it off leaves the depth at zero.
		/// </summary>
		protected internal void SetMonochrome([In] bool Value)
		{
			if (Value)
				FShadowDepth = 0;
			FMonochrome = Value;
			return;
		}
		/// <summary>
		/// FreeNotification makes the scroll box call Notification when it is removed, which clears
		/// FScrollBox.
		/// </summary>
		protected internal void SetScrollBox([In] Elrevia.Vcl.TScrollBox Value)
		{
			FScrollBox = Value;
			if (Value != null)
				Value.FreeNotification(this);
			return;
		}
		/// <summary>
		/// Only a positive depth turns monochrome off; zero or a negative depth leaves it
		/// unchanged.
		/// </summary>
		protected internal void SetShadowDepth([In] int Value)
		{
			if (Value > 0)
				FMonochrome = false;
			FShadowDepth = Value;
			return;
		}
		/// <summary>
		/// Examples: -2 gives the fit-width factor, -1 the fit-page factor, 5 becomes 10, 250
		/// becomes 200, and 75 stays 75. The fit factors are taken from the current scroll box and
		/// are not clamped. The zoom event fires first, and the page is redrawn here only when no
		/// OnZoomChange handler is assigned.
		/// </summary>
		protected internal void SetZoomFactor([In] double Value)
		{
			if (Value <= -1.9)
				FZoom = ZoomPageWidthFactor;
			else if (Value < 0)
				FZoom = ZoomPageFactor;
			else if (Value < 10)
				FZoom = 10;
			else if (Value > 200)
				FZoom = 200;
			else
				FZoom = Value;
			ZoomChangeEvent();
			if (FOnZoomChange == null)
				RedrawPage();
			return;
		}
		protected internal void SetZoomInc([In] int Value)
		{
			FZoomInc = Value;
		}
		/// <summary>
		/// Drops the reference when the scroll box is being removed, so later calls do not touch a
		/// freed control.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Elrevia.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (((byte)Operation) == ((byte)Elrevia.Vcl.TOperation.opRemove) && Equals(AComponent, FScrollBox))
				FScrollBox = null;
		}
		protected virtual internal void PageChangeEvent()
		{
			if (FOnPageChange != null)
				FOnPageChange(this);
			return;
		}
		protected virtual internal void ZoomChangeEvent()
		{
			if (FOnZoomChange != null)
				FOnZoomChange(this);
			return;
		}
		/// <summary>
		/// Returns the zoom percent at which the whole page fits in the scroll box. The usable area
		/// is the scroll box size minus shadow and ruler, with 4 pixels held back. In percent mode
		/// the margin is a fraction of the page on each side, so width is multiplied by 1 +
		/// MarginPercent/50. In fixed mode the margin is MarginPercent percent of the unzoomed page
		/// width and is subtracted from the area. The smaller factor wins. Example: a 1000x700 box,
		/// 8.5x11 in at 96 DPI (816x1056 px) and no margin gives 996/816≈1.22 and 696/1056≈0.659,
		/// so the result is about 65.9.
		/// </summary>
		protected internal double GetZoomPageFactor()
		{
			double result;
			double Factor;
			double HeightFactor;
			int Ax;
			int Ay;
			// Zero-size paper or DPI makes a division infinite, and the IsFinite checks below turn
			// that into OverflowException.
			Ax = checked((int)FScrollBox.Width - ShadowDepth - RulerWidth);
			Ay = checked((int)FScrollBox.Height - ShadowDepth - RulerHeight);
			if (((byte)FMarginMethod) == ((byte)TMarginMethod.mmPercent))
			{
				Factor = ((Ax - 4) / ((PaperWidth * XDPI) * (1 + FMarginPercent / 50)));
				if (!Double.IsFinite(Factor))
					throw new OverflowException();
				double Factor2 = ((Ay - 4) / ((PaperHeight * YDPI) + (((PaperWidth * XDPI) * FMarginPercent) / 50)));
				if (!Double.IsFinite(Factor2))
					throw new OverflowException();
				HeightFactor = Factor2;
			}
			else
			{
				int Margin = checked((int)Math.Round((PaperWidth * XDPI) * (FMarginPercent / 100)));
				double Factor3 = ((Ax - 4 - Margin * 2) / (PaperWidth * XDPI));
				if (!Double.IsFinite(Factor3))
					throw new OverflowException();
				Factor = Factor3;
				double Factor4 = ((Ay - 4 - Margin * 2) / (PaperHeight * YDPI));
				if (!Double.IsFinite(Factor4))
					throw new OverflowException();
				HeightFactor = Factor4;
			}
			if (Factor <= HeightFactor)
			{
				double num = Factor * 100;
				if (!Double.IsFinite(num))
					throw new OverflowException();
				result = num;
			}
			else
			{
				double num2 = HeightFactor * 100;
				if (!Double.IsFinite(num2))
					throw new OverflowException();
				result = num2;
			}
			return result;
		}
		/// <summary>
		/// Returns the zoom percent at which the page width fills the scroll box. FHorzAdj,
		/// FVertAdj and FScrollBarWidth hold what the last PageBegin measured. If the zoomed page
		/// height plus margins overflows the vertical space, a vertical scroll bar will take room,
		/// so the factor is recomputed with its width removed.
		/// </summary>
		protected internal double GetZoomPageWidthFactor()
		{
			double result;
			double Factor;
			int Ax;
			int Margin;
			double MMargin;
			int Ay;
			Ax = checked((int)FScrollBox.Width - ShadowDepth - RulerWidth);
			Ay = checked((int)FScrollBox.Height - ShadowDepth - RulerHeight);
			if (((byte)FMarginMethod) == ((byte)TMarginMethod.mmPercent))
			{
				double num = (Ax - FHorzAdj) / (PaperWidth * XDPI * (1 + FMarginPercent / 50));
				if (!Double.IsFinite(num))
					throw new OverflowException();
				Factor = num;
			}
			else
			{
				Margin = checked((int)Math.Round(PaperWidth * XDPI * (FMarginPercent / 100)));
				double num2 = (Ax - (FHorzAdj + Margin * 2)) / (PaperWidth * XDPI);
				if (!Double.IsFinite(num2))
					throw new OverflowException();
				Factor = num2;
			}
			// Margin in pixels at 100% zoom. In percent mode it is scaled by the factor, matching
			// how PageBegin scales the margin with zoom in that mode.
			double num3 = PaperWidth * XDPI * (FMarginPercent / 100);
			if (!Double.IsFinite(num3))
				throw new OverflowException();
			MMargin = num3;
			if (((byte)FMarginMethod) == ((byte)TMarginMethod.mmPercent))
			{
				double num4 = MMargin * Factor;
				if (!Double.IsFinite(num4))
					throw new OverflowException();
				MMargin = num4;
			}
			Margin = checked((int)Math.Round(MMargin));
			double num5 = PaperHeight * YDPI * Factor + 2 * Margin;
			if (!Double.IsFinite(num5))
				throw new OverflowException();
			// Tests whether the page would need vertical scrolling at this width factor.
			if (num5 > Ay - FVertAdj)
			{
				if (((byte)FMarginMethod) == ((byte)TMarginMethod.mmPercent))
				{
					double num6 = (Ax - (FHorzAdj + FScrollBarWidth)) / (PaperWidth * XDPI * (1 + FMarginPercent / 50));
					if (!Double.IsFinite(num6))
						throw new OverflowException();
					Factor = num6;
				}
				else
				{
					double num7 = (Ax - (FHorzAdj + Margin * 2 + FScrollBarWidth)) / (PaperWidth * XDPI);
					if (!Double.IsFinite(num7))
						throw new OverflowException();
					Factor = num7;
				}
			}
			double num8 = Factor * 100;
			if (!Double.IsFinite(num8))
				throw new OverflowException();
			result = num8;
			return result;
		}
		protected override internal void DocBegin()
		{
			base.DocBegin();
		}
		protected override internal void DocEnd()
		{
			base.DocEnd();
		}
		protected override internal void PageBegin()
		{
			double StepX;
			double StepY;
			double Pos;
			double GridPos;
			double F;
			double PaperPixels;
			int Steps;
			int TickLen;
			int Limit;
			int i;
			int Margin;
			string LabelText;
			Elrevia.Vcl.TColor Col;
			Elrevia.Vcl.TImage IT;
			Elrevia.Vcl.TScrollBox SB;
			Elrevia.Vcl.TControlScrollBar HSB;
			Elrevia.Vcl.TControlScrollBar VSB;
			// The base setup runs before anything below reads the converter or page state.
			base.PageBegin();
			// A preview cannot be shown without a host scroll box, so an error is raised here.
			if (FScrollBox == null)
				Taldara.Rave.Units.RpDefine.RaiseError(Taldara.Rave.Units.RpDefine.Trans("ScrollBox must be assigned for RenderPreview component"));
			FPages = Converter.ReportHeader.PageCount;
			// Measures scroll bar thickness. The range is first set to twice the client width so
			// the horizontal bar shows, and the client height is recorded. The range is then set
			// back to the client width, and the gain in client height is the bar's height. The
			// vertical bar is measured the same way to get FScrollBarWidth. Each
			// ClientHeight/ClientWidth read must come right after its range change.
			FScrollBox.HorzScrollBar.Range = checked((int)FScrollBox.ClientWidth << 1);
			FScrollBarHeight = FScrollBox.ClientHeight;
			FScrollBox.HorzScrollBar.Range = FScrollBox.ClientWidth;
			FScrollBarHeight = checked((int)(FScrollBox.ClientHeight - FScrollBarHeight));
			FScrollBox.VertScrollBar.Range = checked((int)FScrollBox.ClientHeight << 1);
			FScrollBarWidth = FScrollBox.ClientWidth;
			FScrollBox.VertScrollBar.Range = FScrollBox.ClientHeight;
			FScrollBarWidth = checked((int)(FScrollBox.ClientWidth - FScrollBarWidth));
			// Border thickness: the difference between the outer and client sizes. It is used by
			// the fit-width calculation.
			FHorzAdj = checked((int)(FScrollBox.Width - FScrollBox.ClientWidth));
			FVertAdj = checked((int)(FScrollBox.Height - FScrollBox.ClientHeight));
			// A new image is made when there is none yet or the scroll box has changed. The bitmap
			// made in the constructor is freed only when no image existed. After this, FBitmap is
			// always the image's own picture bitmap.
			if (FImage == null || !Equals(FImage.Parent, FScrollBox))
			{
				bool OwnBitmap = FImage == null;
				FImage = new Elrevia.Vcl.TImage(Elrevia.Vcl.TComponentHelper.get_Owner(FScrollBox));
				FImage.Parent = FScrollBox;
				FImage.Align = Elrevia.Vcl.TAlign.alNone;
				FImage.AutoSize = true;
				if (FBitmap != null && OwnBitmap)
				{
					object OldBitmap = FBitmap;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref OldBitmap);
					FBitmap = OldBitmap as Elrevia.Vcl.TBitmap;
				}
				FBitmap = FImage.Picture.Bitmap;
				FBitmap.Monochrome = Monochrome;
			}
			AddX = 0;
			AddY = 0;
			FImage.Canvas.MoveTo(0, 0);
			// Goes through the property setter. A zero depth does not change the monochrome flag.
			if (Monochrome)
				ShadowDepth = 0;
			// These comparisons depend on the declared order of TRulerType. The vertical ruler is
			// 20 px wide for types from rtVertCm upward, except rtHorizIn.
			if (((byte)RulerType) < ((byte)TRulerType.rtVertCm) || ((byte)RulerType) == ((byte)TRulerType.rtHorizIn))
				RulerWidth = 0;
			else
				RulerWidth = 20;
			// The horizontal ruler is 20 px tall except for no ruler and the vertical-only types.
			switch (RulerType)
			{
				case TRulerType.rtNone:
				case TRulerType.rtVertCm:
				case TRulerType.rtVertIn:
					RulerHeight = 0;
					break;

				default:
					RulerHeight = 20;
					break;

			}
			// XI2D/YI2D add these offsets, so all page content is pushed right of and below the
			// rulers.
			AddX = RulerWidth;
			AddY = RulerHeight;
			Col = (Elrevia.Vcl.TColor)Elrevia.Vcl.Units.Windows.RGB(255, 255, 128);
			// Saved so PageEnd can restore it once rendering finishes.
			FSaveCursor = Elrevia.Vcl.Units.Forms.Screen.Cursor;
			Elrevia.Vcl.Units.Forms.Screen.Cursor = Elrevia.Vcl.TCursor.crHourGlass;
			PageChangeEvent();
			{
				// Scroll positions are saved and set to zero while the bitmap is rebuilt. They are
				// restored at the end, after the new ranges are set.
				Elrevia.Vcl.TScrollBox with_0 = FScrollBox;
				FSaveHorzPos = with_0.HorzScrollBar.Position;
				with_0.HorzScrollBar.Position = 0;
				FSaveVertPos = with_0.VertScrollBar.Position;
				with_0.VertScrollBar.Position = 0;
			}
			// Bitmap width is the zoomed page width plus shadow and ruler. Example: 8.5 in × 96
			// DPI × 50% = 408, plus shadow 4 and ruler 20, gives 432.
			double num = Math.Round(PaperWidth * XDPI * FZoom / 100);
			if (!Double.IsFinite(num))
				throw new OverflowException();
			long num2 = checked((long)num + ((long)ShadowDepth + AddX));
			FBitmap.Width = checked((int)num2);
			double num3 = Math.Round(PaperHeight * YDPI * FZoom / 100);
			if (!Double.IsFinite(num3))
				throw new OverflowException();
			long num4 = checked((long)num3 + ((long)ShadowDepth + AddY));
			FBitmap.Height = checked((int)num4);
			Canvas.Pen.Color = FScrollBox.Color;
			Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Brush.Color = FScrollBox.Color;
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
			// Paints the shadow. The bottom-left and top-right corners are filled with the scroll
			// box color, and black strips run down the right and along the bottom. This makes the
			// shadow look offset from the page. With a zero depth these rectangles have no width.
			Canvas.Rectangle(0, FBitmap.Height - ShadowDepth, ShadowDepth + AddX, FBitmap.Height);
			Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
			Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Brush.Color = (Elrevia.Vcl.TColor)0;
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
			Canvas.Rectangle(FBitmap.Width - ShadowDepth, ShadowDepth + AddY, FBitmap.Width, FBitmap.Height);
			Canvas.Pen.Color = FScrollBox.Color;
			Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Brush.Color = FScrollBox.Color;
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
			Canvas.Rectangle(FBitmap.Width - ShadowDepth, 0, FBitmap.Width, ShadowDepth + AddY);
			Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
			Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Brush.Color = (Elrevia.Vcl.TColor)0;
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
			Canvas.Rectangle(ShadowDepth + AddX, FBitmap.Height - ShadowDepth, FBitmap.Width, FBitmap.Height);
			// Fills the corner square where the two rulers meet.
			if (RulerWidth > 0 && RulerHeight > 0)
			{
				Canvas.Pen.Color = (Elrevia.Vcl.TColor)12632256;
				Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
				Canvas.Brush.Color = (Elrevia.Vcl.TColor)12632256;
				Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
				Canvas.Rectangle(0, 0, AddX, AddY);
			}
			// Extends the right-hand shadow up beside the horizontal ruler.
			if (((byte)RulerType) == ((byte)TRulerType.rtHorizCm) || ((byte)RulerType) >= ((byte)TRulerType.rtBothCm) && ((byte)RulerType) <= ((byte)TRulerType.rtHorizIn) || ((byte)RulerType) == ((byte)TRulerType.rtBothIn))
			{
				Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
				Canvas.Brush.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
				Canvas.Rectangle(FBitmap.Width - ShadowDepth, ShadowDepth, FBitmap.Width, AddY + ShadowDepth);
			}
			// Extends the bottom shadow under the vertical ruler.
			if (((byte)RulerType) >= ((byte)TRulerType.rtVertCm) && (((byte)RulerType) <= ((byte)TRulerType.rtBothCm) || ((byte)RulerType) >= ((byte)TRulerType.rtVertIn)))
			{
				Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
				Canvas.Brush.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
				Canvas.Rectangle(ShadowDepth, FBitmap.Height - ShadowDepth, AddX + ShadowDepth, FBitmap.Height);
			}
			if (RulerWidth > 0)
			{
				Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
				Canvas.Brush.Color = Col;
				Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
				Canvas.Rectangle(0, AddY, checked((int)(AddX + 1)), FBitmap.Height - ShadowDepth);
			}
			if (RulerHeight > 0)
			{
				Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
				Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
				Canvas.Brush.Color = Col;
				Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
				Canvas.Rectangle(AddX, 0, FBitmap.Width - ShadowDepth, checked((int)(AddY + 1)));
			}
			// StepX/StepY start as pixels per paper inch at the current zoom.
			if (!Equals(RulerType, TRulerType.rtNone))
			{
				double num5 = (FBitmap.Width - ShadowDepth - AddX) / PaperWidth;
				if (!Double.IsFinite(num5))
					throw new OverflowException();
				StepX = num5;
				double num5y = (FBitmap.Height - ShadowDepth - AddY) / PaperHeight;
				if (!Double.IsFinite(num5y))
					throw new OverflowException();
				StepY = num5y;
				LabelText = "";
				Elrevia.Vcl.TCanvas with_1 = FBitmap.Canvas;
				Elrevia.Vcl.TFont with_2 = with_1.Font;
				with_2.Name = "Arial";
				with_2.Size = 7;
				with_2.Color = (Elrevia.Vcl.TColor)0;
				with_2.Style = default(Elrevia.Vcl.TFontStyles);
				Elrevia.Vcl.Units.Windows.SetBkMode(with_1.Handle, 1);
				// Inch rulers use eighth-inch ticks (Steps 8). Metric rulers divide by 25.4 to get
				// pixels per millimetre, with a label every 10 steps, which is each centimetre.
				if (((byte)RulerType) >= ((byte)TRulerType.rtHorizIn))
				{
					double num6 = StepX / 8;
					if (!Double.IsFinite(num6))
						throw new OverflowException();
					StepX = num6;
					double num7 = StepY / 8;
					if (!Double.IsFinite(num7))
						throw new OverflowException();
					StepY = num7;
					Steps = 8;
				}
				else
				{
					double num8 = StepX / 25.4;
					if (!Double.IsFinite(num8))
						throw new OverflowException();
					StepX = num8;
					double num9 = StepY / 25.4;
					if (!Double.IsFinite(num9))
						throw new OverflowException();
					StepY = num9;
					Steps = 10;
				}
				if (((byte)RulerType) == ((byte)TRulerType.rtHorizCm) || ((byte)RulerType) >= ((byte)TRulerType.rtBothCm) && ((byte)RulerType) <= ((byte)TRulerType.rtHorizIn) || ((byte)RulerType) == ((byte)TRulerType.rtBothIn))
				{
					double num10 = AddX + StepX;
					if (!Double.IsFinite(num10))
						throw new OverflowException();
					Pos = num10;
					Limit = FBitmap.Width - (ShadowDepth + 1);
					i = 0;
					// Ticks stop before the shadow column. Each tick is drawn upward from the
					// ruler's lower edge at AddY.
					while (checked((int)Math.Round(Pos)) <= Limit)
					{
						i = checked((int)(i + 1));
						// Inch tick lengths: 18 with a label on whole inches, 15 on half inches,
						// 10 on quarters, 5 otherwise. Example: i=16 with Steps 8 gives length 18
						// and label "2".
						if (RulerType == TRulerType.rtHorizIn || RulerType == TRulerType.rtBothIn)
						{
							switch (i % Steps)
							{
								case 0:
									TickLen = 18;
									// Labels longer than three characters are cut to three.
									LabelText = Elrevia.Vcl.Units.SysUtils.IntToStr(i / Steps);
									if (LabelText.Length > 3)
										LabelText = LabelText.Substring(0, 3);
									break;

								case 2:
								case 6:
									TickLen = 10;
									break;

								case 4:
									TickLen = 15;
									break;

								default:
									TickLen = 5;
									break;

							}
						}
						else
						{
							// Metric tick lengths: 18 with a label on each centimetre, 15 at the 5
							// mm mark, 5 otherwise.
							switch (i % Steps)
							{
								case 0:
									TickLen = 18;
									LabelText = Elrevia.Vcl.Units.SysUtils.IntToStr(i / Steps);
									if (LabelText.Length > 3)
										LabelText = LabelText.Substring(0, 3);
									break;

								case 5:
									TickLen = 15;
									break;

								default:
									TickLen = 5;
									break;

							}
						}
						FBitmap.Canvas.MoveTo(checked((int)Math.Round(Pos)), AddY);
						FBitmap.Canvas.LineTo(checked((int)Math.Round(Pos)), AddY - TickLen + 1);
						if (LabelText != "")
						{
							// The label sits at the top of the ruler, ending one pixel left of its
							// tick. It is then cleared so only whole-unit ticks get text.
							with_1.TextOut(checked((int)Math.Round(Pos)) - (with_1.TextWidth(LabelText) + 1), 0, LabelText);
							LabelText = "";
						}
						double num13 = Pos + StepX;
						if (!Double.IsFinite(num13))
							throw new OverflowException();
						Pos = num13;
					}
				}
				if (((byte)RulerType) >= ((byte)TRulerType.rtVertCm) && (((byte)RulerType) <= ((byte)TRulerType.rtBothCm) || ((byte)RulerType) >= ((byte)TRulerType.rtVertIn)))
				{
					double num14 = AddY + StepY;
					if (!Double.IsFinite(num14))
						throw new OverflowException();
					Pos = num14;
					Limit = FBitmap.Height - (ShadowDepth + 1);
					i = 0;
					while (checked((int)Math.Round(Pos)) <= Limit)
					{
						i = checked((int)(i + 1));
						// Vertical inch ticks are chosen by order here, unlike the horizontal
						// test, which names the types one by one.
						if (((byte)RulerType) >= ((byte)TRulerType.rtVertIn))
						{
							switch (i % Steps)
							{
								case 0:
									TickLen = 18;
									LabelText = Elrevia.Vcl.Units.SysUtils.IntToStr(i / Steps);
									if (LabelText.Length > 3)
										LabelText = LabelText.Substring(0, 3);
									break;

								case 2:
								case 6:
									TickLen = 10;
									break;

								case 4:
									TickLen = 15;
									break;

								default:
									TickLen = 5;
									break;

							}
						}
						else
						{
							switch (i % Steps)
							{
								case 0:
									TickLen = 18;
									LabelText = Elrevia.Vcl.Units.SysUtils.IntToStr(i / Steps);
									if (LabelText.Length > 3)
										LabelText = LabelText.Substring(0, 3);
									break;

								case 5:
									TickLen = 15;
									break;

								default:
									TickLen = 5;
									break;

							}
						}
						FBitmap.Canvas.MoveTo(AddX, checked((int)Math.Round(Pos)));
						FBitmap.Canvas.LineTo(AddX - TickLen + 1, checked((int)Math.Round(Pos)));
						if (LabelText != "")
						{
							// The label is drawn at x=2, just above its tick.
							with_1.TextOut(2, checked((int)Math.Round(Pos)) - (with_1.TextHeight(LabelText) + 1), LabelText);
							LabelText = "";
						}
						double num17 = Pos + StepY;
						if (!Double.IsFinite(num17))
							throw new OverflowException();
						Pos = num17;
					}
				}
			}
			Canvas.Pen.Color = (Elrevia.Vcl.TColor)0;
			Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Brush.Color = (Elrevia.Vcl.TColor)Elrevia.Vcl.Units.Windows.RGB(255, 255, 255);
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsSolid;
			// The white page is painted after the rulers and fills the area inside the rulers and
			// shadow.
			Canvas.Rectangle(AddX, AddY, FBitmap.Width - ShadowDepth, FBitmap.Height - ShadowDepth);
			// A horizontal grid line goes every GridHoriz inches, scaled by DPI and zoom. Lines
			// are drawn strictly inside the page border and stop before the shadow. A zero or
			// negative spacing draws no grid.
			if (GridHoriz > 0)
			{
				Elrevia.Vcl.TPen TempPen = FBitmap.Canvas.Pen;
				FBitmap.Canvas.Pen.Assign(FGridPen);
				Limit = FBitmap.Height - ShadowDepth;
				double num18 = AddY + GridHoriz * YDPI * FZoom / 100;
				if (!Double.IsFinite(num18))
					throw new OverflowException();
				GridPos = num18;
				while (checked((int)Math.Round(GridPos)) < Limit)
				{
					FBitmap.Canvas.MoveTo(checked((int)(AddX + 1)), checked((int)Math.Round(GridPos)));
					FBitmap.Canvas.LineTo(FBitmap.Width - (ShadowDepth + 1), checked((int)Math.Round(GridPos)));
					double num19 = GridPos + GridHoriz * YDPI * FZoom / 100;
					if (!Double.IsFinite(num19))
						throw new OverflowException();
					GridPos = num19;
				}
				FBitmap.Canvas.Pen.Assign(TempPen);
			}
			if (GridVert > 0)
			{
				Elrevia.Vcl.TPen TempPen2 = FBitmap.Canvas.Pen;
				FBitmap.Canvas.Pen.Assign(FGridPen);
				Limit = checked((int)(FBitmap.Width - ShadowDepth));
				double num20 = AddX + GridVert * XDPI * FZoom / 100;
				if (!Double.IsFinite(num20))
					throw new OverflowException();
				GridPos = num20;
				while (checked((int)Math.Round(GridPos)) < Limit)
				{
					FBitmap.Canvas.MoveTo(checked((int)Math.Round(GridPos)), checked((int)(AddY + 1)));
					FBitmap.Canvas.LineTo(checked((int)Math.Round(GridPos)), FBitmap.Height - (ShadowDepth + 1));
					double num21 = GridPos + GridVert * XDPI * FZoom / 100;
					if (!Double.IsFinite(num21))
						throw new OverflowException();
					GridPos = num21;
				}
				FBitmap.Canvas.Pen.Assign(TempPen2);
			}
			// F is the margin fraction of the unzoomed page width. Percent mode scales the margin
			// with zoom and fixed mode does not. Example: 816 px paper and MarginPercent 5 gives
			// 41 px fixed, or 20 px in percent mode at 50% zoom.
			double num22 = FMarginPercent / 100;
			if (!Double.IsFinite(num22))
				throw new OverflowException();
			F = num22;
			double num23 = PaperWidth * XDPI;
			if (!Double.IsFinite(num23))
				throw new OverflowException();
			PaperPixels = num23;
			if (((byte)FMarginMethod) == ((byte)TMarginMethod.mmPercent))
			{
				double num24 = PaperPixels * F * FZoom / 100;
				if (!Double.IsFinite(num24))
					throw new OverflowException();
				Margin = checked((int)Math.Round(num24));
			}
			else
			{
				double num25 = PaperPixels * F;
				if (!Double.IsFinite(num25))
					throw new OverflowException();
				Margin = checked((int)Math.Round(num25));
			}
			IT = FImage;
			// The image sits at the margin on both axes, and each range adds that margin on both
			// sides.
			IT.Top = Margin;
			IT.Left = Margin;
			SB = FScrollBox;
			HSB = SB.HorzScrollBar;
			HSB.Range = checked((int)(FBitmap.Width + 2 * Margin));
			HSB.Position = FSaveHorzPos;
			VSB = SB.VertScrollBar;
			VSB.Range = checked((int)(FBitmap.Height + 2 * Margin));
			VSB.Position = FSaveVertPos;
		}
		protected internal override void PageEnd()
		{
			base.PageEnd();
			Elrevia.Vcl.Units.Forms.Screen.Cursor = FSaveCursor;
		}
		/// <summary>
		/// Both axes use the screen's PixelsPerInch, so preview pixels are square.
		/// </summary>
		protected override internal int GetXDPI()
		{
			int result = Elrevia.Vcl.Units.Forms.Screen.PixelsPerInch;
			return result;
		}
		protected override internal int GetYDPI()
		{
			int result = Elrevia.Vcl.Units.Forms.Screen.PixelsPerInch;
			return result;
		}
		/// <summary>
		/// The converter's page count is used when it is known and positive. Otherwise the value
		/// cached by PageBegin or set through Pages is used.
		/// </summary>
		protected internal int GetPages()
		{
			int result;
			if (Converter != null && Converter.ReportHeader.PageCount > 0)
				result = Converter.ReportHeader.PageCount;
			else
				result = FPages;
			return result;
		}
		/// <summary>
		/// Scales the measured width by 100/ZoomFactor. Example: 50 at 200% zoom gives 25.
		/// </summary>
		protected override internal double CanvasTextWidth([In] string AText)
		{
			double result = base.CanvasTextWidth(AText);
			double num = result * 100 / ZoomFactor;
			if (!Double.IsFinite(num))
				throw new OverflowException();
			result = num;
			return result;
		}
		protected override internal void PrintBitmapRect([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, Elrevia.Vcl.TBitmap Graphic)
		{
			// Converts the inch corners to bitmap pixels, including the ruler offsets, and
			// stretches the bitmap into that rectangle.
			Canvas.StretchDraw(Elrevia.Vcl.Units.Types.Rect(XI2D(X1), YI2D(Y1), XI2D(X2), YI2D(Y2)), Graphic);
		}
		protected override internal TDestination Destination()
		{
			TDestination result = TDestination.destPreview;
			return result;
		}

		/// <summary>
		/// The bitmap made here is replaced, and freed, by the first PageBegin, which uses the
		/// image's own bitmap.
		/// </summary>
		public TRvRenderPreview(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FScrollBox = null;
			FZoomInc = 10;
			FZoom = 100;
			FOnPageChange = null;
			FOnZoomChange = null;
			FMonochrome = false;
			FMarginPercent = 0;
			FMarginMethod = TMarginMethod.mmFixed;
			FShadowDepth = 0;
			FRulerType = TRulerType.rtNone;
			FGridPen = new Elrevia.Vcl.TPen();
			FGridHoriz = 0;
			FGridVert = 0;
			FPageInc = 1;
			RulerWidth = 0;
			RulerHeight = 0;
			FBitmap = new Elrevia.Vcl.TBitmap();
			FActive = false;
			IntPtr num = FBitmap.Canvas.Handle;
		}

		public override void Dispose()
		{
			// The Disposed_ guard makes repeat calls do nothing, so the grid pen is freed only
			// once.
			if (!Disposed_)
			{
				object OldPen = FGridPen;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref OldPen);
				FGridPen = OldPen as Elrevia.Vcl.TPen;
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Goes through ZoomFactor, so the value is clamped to 200 and triggers the zoom event or a
		/// redraw.
		/// </summary>
		public void ZoomIn()
		{
			double num = ZoomFactor + FZoomInc;
			if (!Double.IsFinite(num))
				throw new OverflowException();
			ZoomFactor = num;
		}
		public void ZoomOut()
		{
			double num;
			// Only steps down when the zoom is above the increment. Example: zoom 15 with
			// increment 10 gives 5, which the setter raises to 10; zoom 10 with increment 10 does
			// nothing.
			if (ZoomFactor > FZoomInc)
			{
				num = ZoomFactor - FZoomInc;
				if (!Double.IsFinite(num))
					throw new OverflowException();
				ZoomFactor = num;
			}
		}
		public void Clear()
		{
			// The image is taken out of the scroll box owner's component list before being freed.
			// FBitmap belonged to the image, so it is nulled too. This needs FScrollBox set
			// whenever an image exists.
			if (FImage != null)
			{
				Elrevia.Vcl.TComponentHelper.RemoveComponent(Elrevia.Vcl.TComponentHelper.get_Owner(FScrollBox), FImage);
				object OldImage = FImage;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref OldImage);
				FImage = OldImage as Elrevia.Vcl.TImage;
				FBitmap = null;
			}
		}
		public void RedrawPage()
		{
			RenderPage(CurrentPage);
		}
		/// <summary>
		/// Wraps to the last page when stepping back would pass page 1. Example: 10 pages, page 2,
		/// increment 5 goes to page 10. When already on the last page it does nothing.
		/// </summary>
		public void PrevPage()
		{
			if (CurrentPage - PageInc > 0)
				RenderPage(CurrentPage - PageInc);
			else if (CurrentPage != Pages)
				RenderPage(Pages);
		}
		/// <summary>
		/// Wraps to page 1 when stepping forward would pass the last page. Example: 10 pages, page
		/// 8, increment 5 goes to page 1.
		/// </summary>
		public void NextPage()
		{
			if (CurrentPage + PageInc <= Pages)
				RenderPage(CurrentPage + PageInc);
			else if (CurrentPage > 1)
				RenderPage(1);
		}
		/// <summary>
		/// Clamps to at least 1, and to at most Pages only when the count is known, so page 0 with
		/// no pages becomes 1.
		/// </summary>
		public override void RenderPage(int PageNum)
		{
			FCurrentPage = PageNum;
			if (CurrentPage < 1)
				CurrentPage = 1;
			if (CurrentPage > Pages && Pages > 0)
				CurrentPage = Pages;
			base.RenderPage(CurrentPage);
		}
		public override int XI2D(double Pos)
		{
			// Pos is in inches. Example: 1.5 in at 96 DPI and 50% zoom is 72, plus AddX 20, giving
			// 92.
			double num = Math.Round(Pos * XDPI * ZoomFactor / 100) + AddX;
			if (!Double.IsFinite(num))
				throw new OverflowException();
			int result = checked((int)Math.Round(num));
			return result;
		}
		public override int YI2D(double Pos)
		{
			double num = Math.Round(Pos * YDPI * ZoomFactor / 100) + AddY;
			if (!Double.IsFinite(num))
				throw new OverflowException();
			int result = checked((int)Math.Round(num));
			return result;
		}
		[Browsable(false)]
		public double ZoomPageWidthFactor
		{
			// Worked out from the scroll box on every read, so ScrollBox must be set.
			get { return GetZoomPageWidthFactor(); }
		}
		[Browsable(false)]
		public double ZoomPageFactor
		{
			get { return GetZoomPageFactor(); }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TImage Image
		{
			get { return FImage; }
		}
		[Browsable(false)]
		public int CurrentPage
		{
			get { return FCurrentPage; }
			set { FCurrentPage = value; }
		}
		[Browsable(false)]
		public int Pages
		{
			get { return GetPages(); }
			// Stores FPages, but the getter still prefers a positive page count from the
			// converter.
			set { FPages = value; }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool Active
		{
			get { return base.Active; }
			set { base.Active = value; }
		}

		[Browsable(true)]
		public Elrevia.Vcl.TScrollBox ScrollBox
		{
			get { return FScrollBox; }
			set { SetScrollBox(value); }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(10)]
		public int ZoomInc
		{
			get { return FZoomInc; }
			set { SetZoomInc(value); }
		}
		[Browsable(true)]
		public double ZoomFactor
		{
			get { return GetZoomFactor(); }
			set { SetZoomFactor(value); }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Monochrome
		{
			get { return FMonochrome; }
			set { SetMonochrome(value); }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public TMarginMethod MarginMethod
		{
			get { return FMarginMethod; }
			set { FMarginMethod = value; }
		}
		[Browsable(true)]
		public double MarginPercent
		{
			get { return FMarginPercent; }
			set { FMarginPercent = value; }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TRulerType RulerType
		{
			get { return FRulerType; }
			set { FRulerType = value; }
		}
		[Browsable(true)]
		public Elrevia.Vcl.TPen GridPen
		{
			get { return FGridPen; }
			set { SetGridPen(value); }
		}
		[Browsable(true)]
		public double GridHoriz
		{
			get { return FGridHoriz; }
			set { FGridHoriz = value; }
		}
		[Browsable(true)]
		public double GridVert
		{
			get { return FGridVert; }
			set { FGridVert = value; }
		}
		[Browsable(true)]
		public int ShadowDepth
		{
			get { return FShadowDepth; }
			set { SetShadowDepth(value); }
		}
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(1)]
		public int PageInc
		{
			get { return FPageInc; }
			set { FPageInc = value; }
		}

		/// <summary>
		/// Holds a single handler. Adding replaces any existing one, and removing clears it only
		/// when the same delegate reference is passed.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnZoomChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnZoomChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnZoomChange(), value))
					set_OnZoomChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnZoomChange()
		{
			Elrevia.Vcl.TNotifyEvent result = FOnZoomChange;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnZoomChange(Elrevia.Vcl.TNotifyEvent Value)
		{
			FOnZoomChange = Value;
			return;
		}
		/// <summary>
		/// Same single-handler rule as OnZoomChange.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPageChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPageChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnPageChange(), value))
					set_OnPageChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPageChange()
		{
			Elrevia.Vcl.TNotifyEvent result = FOnPageChange;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPageChange(Elrevia.Vcl.TNotifyEvent Value)
		{
			FOnPageChange = Value;
			return;
		}

		/// <summary>
		/// Runs the class constructor of the RpRenderPreview unit type before this class is used.
		/// </summary>
		static TRvRenderPreview()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPreview).TypeHandle);
		}

	}

}
