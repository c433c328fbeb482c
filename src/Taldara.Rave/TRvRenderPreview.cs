/*
 * Draws report pages into an off-screen bitmap that belongs to a TImage placed in a scroll box,
 * adding optional drop shadow, rulers, grid lines and margins around the white page. PageBegin
 * prepares each page. It measures the scroll box's bars and borders, creates or reuses the image,
 * sizes the bitmap from paper size, screen DPI and zoom, paints the surroundings, then positions
 * the image and restores the scroll positions. XI2D and YI2D turn inch positions into bitmap
 * pixels using DPI and zoom, offset by the ruler size held in AddX and AddY. Zoom changes and page
 * navigation all end in RenderPage, which clamps the page number before handing it to the base
 * class. A scroll box must be assigned before any page is drawn.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpRenderPreview")]
	public partial class TRvRenderPreview : TRvRenderCanvas
	{
		/// <summary>
		/// Every drawing call of the base class lands on the bitmap's canvas; after PageBegin that
		/// bitmap is the one inside the image's picture.
		/// </summary>
		protected internal override TCanvas GetCanvas()
		{
			TCanvas Result = default(TCanvas);
			Result = FBitmap.Canvas;
			return Result;
		}
		
		/// <summary>
		/// Returns the stored zoom percentage; fit-to-page values computed by SetZoomFactor are
		/// stored as-is and are not limited to 10–200.
		/// </summary>
		protected internal double GetZoomFactor()
		{
			double Result = 0;
			Result = FZoom;
			return Result;
		}
		
		/// <summary>
		/// Assign copies the pen's properties into the owned FGridPen, so the caller keeps
		/// ownership of Value.
		/// </summary>
		protected internal void SetGridPen([In] TPen Value)
		{
			FGridPen.Assign(Value);
		}
		
		/// <summary>
		/// Monochrome and shadow exclude each other: turning monochrome on zeroes the shadow, while
		/// SetShadowDepth with a positive value turns monochrome off. Setting false leaves the
		/// shadow at whatever it was.
		/// </summary>
		protected internal void SetMonochrome([In] bool Value)
		{
			if (Value)
			{
				FShadowDepth = 0;
			}
			FMonochrome = Value;
		}
		
		/// <summary>
		/// FreeNotification makes the scroll box call Notification when it is freed, so the stale
		/// reference can be dropped.
		/// </summary>
		protected internal void SetScrollBox([In] TScrollBox Value)
		{
			FScrollBox = Value;
			if (Value != null)
			{
				Value.FreeNotification(this);
			}
		}
		
		protected internal void SetShadowDepth([In] int Value)
		{
			if (Value > 0)
			{
				FMonochrome = false;
			}
			FShadowDepth = Value;
		}
		
		/// <summary>
		/// Negative values select a fit mode: -1.9 or below fits the page width, other negatives
		/// fit the whole page. Other values are clamped to 10..200, e.g. 0 or 5 become 10 and 250
		/// becomes 200. The fit values come from the scroll box's current size and are not clamped.
		/// </summary>
		protected internal void SetZoomFactor([In] double Value)
		{
			if (Value <= -1.9)
			{
				FZoom = ZoomPageWidthFactor;
			}
			else
			{
				if (Value < 0.0)
				{
					FZoom = ZoomPageFactor;
				}
				else
				{
					if (Value < 10.0)
					{
						FZoom = 10;
					}
					else
					{
						if (Value > 200.0)
						{
							FZoom = 200;
						}
						else
						{
							FZoom = Value;
						}
					}
				}
			}
			// The page is redrawn here only when no zoom handler is assigned; with a handler
			// assigned, redrawing is left to it.
			ZoomChangeEvent();
			if (FOnZoomChange == null)
			{
				RedrawPage();
			}
		}
		
		/// <summary>
		/// No validation; ZoomIn and ZoomOut use this value as their step.
		/// </summary>
		protected internal void SetZoomInc([In] int Value)
		{
			FZoomInc = Value;
		}
		
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clearing the reference makes the next PageBegin raise an error instead of using a
			// freed scroll box.
			if (Operation == TOperation.opRemove && Object.Equals(AComponent, FScrollBox))
			{
				FScrollBox = null;
			}
		}
		
		protected internal virtual void PageChangeEvent()
		{
			// Raised from PageBegin, before the bitmap is resized and painted.
			if (FOnPageChange != null)
			{
				FOnPageChange(this);
			}
		}
		
		protected internal virtual void ZoomChangeEvent()
		{
			if (FOnZoomChange != null)
			{
				FOnZoomChange(this);
			}
		}
		
		/// <summary>
		/// Returns the largest zoom, in percent, at which the whole page fits the scroll box after
		/// the shadow, the rulers and 4 pixels of slack are removed. Scaled margins grow with zoom,
		/// so each axis adds two margins of MarginPercent of the paper width, giving 1 + m/50 on
		/// the width. Fixed margins are pixel counts subtracted first. Example, fixed, no margin,
		/// 96 DPI, Letter paper, 804x604 box: width 800/816 = 0.98, height 600/1056 = 0.568, result
		/// 56.8.
		/// </summary>
		protected internal double GetZoomPageFactor()
		{
			double Result = 0;
			int TotalWidth = 0;
			int TotalHeight = 0;
			double WidthFactor = 0;
			double HeightFactor = 0;
			TotalWidth = FScrollBox.Width - ShadowDepth - RulerWidth;
			TotalHeight = FScrollBox.Height - ShadowDepth - RulerHeight;
			if (FMarginMethod == TMarginMethod.mmScaled)
			{
				checked
				{
					WidthFactor = (TotalWidth - 4) / (PaperWidth * XDPI * (1.0 + FMarginPercent / 50.0));
					HeightFactor = (TotalHeight - 4) / (PaperHeight * YDPI + PaperWidth * XDPI * FMarginPercent / 50.0);
				}
			}
			else
			{
				checked
				{
					int Temp2 = (int) Math.Round(PaperWidth * XDPI * (FMarginPercent / 100.0));
					WidthFactor = (TotalWidth - 4 - Temp2 * 2.0) / (PaperWidth * XDPI);
					HeightFactor = (TotalHeight - 4 - Temp2 * 2.0) / (PaperHeight * YDPI);
				}
			}
			// The smaller factor wins so that both dimensions fit.
			if (WidthFactor <= HeightFactor)
			{
				checked
				{
					Result = WidthFactor * 100.0;
				}
			}
			else
			{
				checked
				{
					Result = HeightFactor * 100.0;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Fits only the page width, using the scroll box border FHorzAdj measured in PageBegin
		/// instead of fixed slack. FHorzAdj, FVertAdj and FScrollBarWidth are only set in
		/// PageBegin.
		/// </summary>
		protected internal double GetZoomPageWidthFactor()
		{
			double Result = 0;
			int TotalWidth = 0;
			double WidthFactor = 0;
			int TotalHeight = 0;
			int Temp2 = 0;
			double Temp = 0;
			TotalWidth = FScrollBox.Width - ShadowDepth - RulerWidth;
			TotalHeight = FScrollBox.Height - ShadowDepth - RulerHeight;
			if (FMarginMethod == TMarginMethod.mmScaled)
			{
				checked
				{
					WidthFactor = (TotalWidth - FHorzAdj) / (PaperWidth * XDPI * (1.0 + FMarginPercent / 50.0));
				}
			}
			else
			{
				checked
				{
					Temp2 = (int) Math.Round(PaperWidth * XDPI * (FMarginPercent / 100.0));
					WidthFactor = (TotalWidth - (FHorzAdj + Temp2 * 2.0)) / (PaperWidth * XDPI);
				}
			}
			// The margin in pixels: the fixed margin at 100%, or for scaled margins that margin
			// times the width factor, i.e. at the zoom just found.
			checked
			{
				Temp = PaperWidth * XDPI * (FMarginPercent / 100.0);
			}
			if (FMarginMethod == TMarginMethod.mmScaled)
			{
				checked
				{
					Temp = Temp * WidthFactor;
				}
			}
			checked
			{
				Temp2 = (int) Math.Round(Temp);
			}
			// When the page height plus top and bottom margins overflows the vertical space, a
			// vertical scroll bar will appear. The width is then recomputed with that bar's width
			// removed.
			if (checked(PaperHeight * YDPI * WidthFactor + 2 * Temp2) > TotalHeight - FVertAdj)
			{
				if (FMarginMethod == TMarginMethod.mmScaled)
				{
					checked
					{
						WidthFactor = (TotalWidth - (FHorzAdj + FScrollBarWidth)) / (PaperWidth * XDPI * (1.0 + FMarginPercent / 50.0));
					}
				}
				else
				{
					checked
					{
						WidthFactor = (TotalWidth - (FHorzAdj + Temp2 * 2.0 + FScrollBarWidth)) / (PaperWidth * XDPI);
					}
				}
			}
			checked
			{
				Result = WidthFactor * 100.0;
			}
			
			return Result;
		}
		
		protected internal override void DocBegin()
		{
			base.DocBegin();
		}
		
		protected internal override void DocEnd()
		{
			base.DocEnd();
		}
		
		protected internal override void PageBegin()
		{
			double xInc = 0;
			double yInc = 0;
			string tickText = "";
			base.PageBegin();
			// Raises an error when no scroll box is assigned; later steps read FScrollBox
			// unconditionally.
			if (FScrollBox == null)
			{
				RpDefine.RaiseError(RpDefine.Trans("ScrollBox must be assigned for RenderPreview component"));
			}
			// Cached so GetPages can fall back to it when the converter has no count.
			FPages = Converter.ReportHeader.PageCount;
			TScrollBox tempScroll = FScrollBox;
			{
				// A range wider than the client area makes the horizontal bar appear. ClientHeight
				// with the bar is compared with ClientHeight after the range shrinks back, and the
				// difference is the bar's height. The vertical bar's width is measured the same
				// way. FHorzAdj and FVertAdj hold the gap between outer and client size.
				tempScroll.HorzScrollBar.Range = tempScroll.ClientWidth << 1;
				FScrollBarHeight = tempScroll.ClientHeight;
				tempScroll.HorzScrollBar.Range = tempScroll.ClientWidth;
				checked
				{
					FScrollBarHeight = tempScroll.ClientHeight - FScrollBarHeight;
					tempScroll.VertScrollBar.Range = tempScroll.ClientHeight << 1;
					FScrollBarWidth = tempScroll.ClientWidth;
					tempScroll.VertScrollBar.Range = tempScroll.ClientHeight;
					FScrollBarWidth = tempScroll.ClientWidth - FScrollBarWidth;
					FHorzAdj = tempScroll.Width - tempScroll.ClientWidth;
					FVertAdj = tempScroll.Height - tempScroll.ClientHeight;
				}
			}
			int i = 0;
			TPen tempPen = null;
			int temp = 0;
			int _yPos = 0;
			double xPos = 0;
			double yPos = 0;
			int tickLen = 0;
			TImage tempImage = null;
			object _t = null;
			// The image is rebuilt when none exists or it sits in a different scroll box. Its
			// picture's bitmap becomes the drawing target. The separately created bitmap is freed
			// first; a bitmap of an earlier image stays with that image's picture.
			if (FImage == null || !Object.Equals(FImage.Parent, FScrollBox))
			{
				bool OwnBitmap = FImage == null;
				// The image is owned by the scroll box's owner; Clear removes it from that owner
				// before freeing it.
				FImage = new TImage(TComponentHelper.get_Owner(FScrollBox));
				tempImage = FImage;
				{
					tempImage.Parent = FScrollBox;
					tempImage.Align = TAlign.alNone;
					tempImage.AutoSize = true;
					if (FBitmap != null && OwnBitmap)
					{
						_t = FBitmap;
						SysUtils.FreeAndNil(ref _t);
						FBitmap = _t as TBitmap;
					}
					FBitmap = FImage.Picture.Bitmap;
					FBitmap.Monochrome = Monochrome;
				}
			}
			// AddX and AddY shift every page coordinate in XI2D and YI2D; they are set to the
			// ruler size below.
			AddX = 0;
			AddY = 0;
			FImage.Canvas.MoveTo(0, 0);
			if (Monochrome)
			{
				// Goes through the setter, so the shadow is dropped for monochrome output.
				ShadowDepth = 0;
			}
			TScrollBox tempScroll2 = null;
			TCanvas tempCanvas = null;
			TFont tmpFont = null;
			TCanvas tempCanvas2 = null;
			TCanvas tempCanvas3 = null;
			TImage tempImage2 = null;
			TScrollBox tempScroll3 = null;
			TControlScrollBar horzScroll = null;
			TControlScrollBar vertScroll = null;
			// Types ordered from rtVertCm on get a 20-pixel vertical ruler, except rtHorizIn.
			// Below, every type except rtNone, rtVertCm and rtVertIn gets a 20-pixel horizontal
			// ruler.
			if ((int) RulerType >= (int) TRulerType.rtVertCm)
			{
				if (RulerType == TRulerType.rtHorizIn)
				{
					RulerWidth = 0;
				}
				else
				{
					RulerWidth = 20;
				}
			}
			else
			{
				RulerWidth = 0;
			}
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
			AddX = RulerWidth;
			AddY = RulerHeight;
			TColor RulerColor = (TColor) Windows.RGB(255, 255, 128);
			// The hourglass stays until PageEnd restores the saved cursor, so PageEnd must follow
			// every PageBegin.
			FSaveCursor = Forms.Screen.Cursor;
			Forms.Screen.Cursor = Controls.crHourGlass;
			PageChangeEvent();
			tempScroll2 = FScrollBox;
			{
				// Scroll positions are saved and zeroed while the bitmap is resized. They are
				// restored only after the new ranges are set at the end, so a position is never
				// applied against an old range.
				FSaveHorzPos = tempScroll2.HorzScrollBar.Position;
				tempScroll2.HorzScrollBar.Position = 0;
				FSaveVertPos = tempScroll2.VertScrollBar.Position;
				tempScroll2.VertScrollBar.Position = 0;
			}
			checked
			{
				// Paper inches times DPI times zoom percent, plus shadow and ruler. Example: 8.5
				// in at 96 DPI and zoom 50 gives 408, plus shadow 4 and ruler 20 gives 432 pixels.
				FBitmap.Width = (int) Math.Round(PaperWidth * XDPI * FZoom / 100.0) + ShadowDepth + AddX;
				FBitmap.Height = (int) Math.Round(PaperHeight * YDPI * FZoom / 100.0) + ShadowDepth + AddY;
			}
			Canvas.Pen.Color = FScrollBox.Color;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Brush.Color = FScrollBox.Color;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			checked
			{
				// The shadow is built from four rectangles. The bottom-left and top-right corners
				// are painted in the scroll box colour, and black strips run along the right and
				// bottom edges offset by ShadowDepth.
				Canvas.Rectangle(0, FBitmap.Height - ShadowDepth, ShadowDepth + AddX, FBitmap.Height);
			}
			Canvas.Pen.Color = Graphics.clBlack;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Brush.Color = Graphics.clBlack;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			checked
			{
				Canvas.Rectangle(FBitmap.Width - ShadowDepth, ShadowDepth + AddY, FBitmap.Width, FBitmap.Height);
			}
			Canvas.Pen.Color = FScrollBox.Color;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Brush.Color = FScrollBox.Color;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			checked
			{
				Canvas.Rectangle(FBitmap.Width - ShadowDepth, 0, FBitmap.Width, ShadowDepth + AddY);
			}
			Canvas.Pen.Color = Graphics.clBlack;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Brush.Color = Graphics.clBlack;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			checked
			{
				Canvas.Rectangle(ShadowDepth + AddX, FBitmap.Height - ShadowDepth, FBitmap.Width, FBitmap.Height);
				// Fills the square where the two rulers meet.
				if (RulerWidth > 0 && RulerHeight > 0)
				{
					Canvas.Pen.Color = Graphics.clSilver;
					Canvas.Pen.Style = TPenStyle.psSolid;
					Canvas.Pen.Width = 1;
					Canvas.Pen.Mode = TPenMode.pmCopy;
					Canvas.Brush.Color = Graphics.clSilver;
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					Canvas.Rectangle(0, 0, AddX, AddY);
				}
			}
			switch (RulerType)
			{
				// With a horizontal ruler the black right-edge strip is extended up alongside the
				// ruler; the next switch does the same under the vertical ruler.
				case TRulerType.rtHorizCm:
				
				case TRulerType.rtHorizIn:
				
				case TRulerType.rtBothCm:
				
				case TRulerType.rtBothIn: 
					Canvas.Pen.Color = Graphics.clBlack;
					Canvas.Pen.Style = TPenStyle.psSolid;
					Canvas.Pen.Width = 1;
					Canvas.Pen.Mode = TPenMode.pmCopy;
					Canvas.Brush.Color = Graphics.clBlack;
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					checked
					{
						Canvas.Rectangle(FBitmap.Width - ShadowDepth, ShadowDepth, FBitmap.Width, AddY + ShadowDepth);
					}
					
					break;
				
			} 
			switch (RulerType)
			{
				case TRulerType.rtVertCm:
				
				case TRulerType.rtVertIn:
				
				case TRulerType.rtBothCm:
				
				case TRulerType.rtBothIn: 
					Canvas.Pen.Color = Graphics.clBlack;
					Canvas.Pen.Style = TPenStyle.psSolid;
					Canvas.Pen.Width = 1;
					Canvas.Pen.Mode = TPenMode.pmCopy;
					Canvas.Brush.Color = Graphics.clBlack;
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					checked
					{
						Canvas.Rectangle(ShadowDepth, FBitmap.Height - ShadowDepth, AddX + ShadowDepth, FBitmap.Height);
					}
					
					break;
				
			} 
			if (RulerWidth > 0)
			{
				Canvas.Pen.Color = Graphics.clBlack;
				Canvas.Pen.Style = TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = TPenMode.pmCopy;
				Canvas.Brush.Color = RulerColor;
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				checked
				{
					// The ruler strips are one pixel wider or taller so they overlap the page
					// border drawn later.
					Canvas.Rectangle(0, AddY, AddX + 1, FBitmap.Height - ShadowDepth);
				}
			}
			if (RulerHeight > 0)
			{
				Canvas.Pen.Color = Graphics.clBlack;
				Canvas.Pen.Style = TPenStyle.psSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Mode = TPenMode.pmCopy;
				Canvas.Brush.Color = RulerColor;
				Canvas.Brush.Style = TBrushStyle.bsSolid;
				checked
				{
					Canvas.Rectangle(AddX, 0, FBitmap.Width - ShadowDepth, AddY + 1);
				}
			}
			if (RulerType != TRulerType.rtNone)
			{
				checked
				{
					// Pixels per inch of the drawn page. It is then divided into eighth-inch
					// steps, or into millimetre steps (25.4 per inch). i is the number of steps
					// per labelled unit: 8 per inch, 10 per centimetre.
					xInc = (FBitmap.Width - ShadowDepth - AddX) / PaperWidth;
					yInc = (FBitmap.Height - ShadowDepth - AddY) / PaperHeight;
					tickText = "";
					tempCanvas = FBitmap.Canvas;
					tmpFont = tempCanvas.Font;
					tmpFont.Name = "Arial";
					tmpFont.Size = 7;
					tmpFont.Color = Graphics.clBlack;
					tmpFont.Style = new TFontStyles();
					// Background mode 1 is the Win32 TRANSPARENT mode, so label text does not
					// erase the ruler colour.
					Windows.SetBkMode(tempCanvas.Handle, 1);
					switch (RulerType)
					{
						case TRulerType.rtHorizIn: 
						
						case TRulerType.rtVertIn: 
						
						case TRulerType.rtBothIn: 
							xInc /= 8.0;
							yInc /= 8.0;
							i = 8;
							break;
						
						default:
							xInc /= 25.4;
							yInc /= 25.4;
							i = 10;
							break;
						
					} 
					switch (RulerType)
					{
						case TRulerType.rtHorizCm:
						
						case TRulerType.rtHorizIn:
						
						case TRulerType.rtBothCm:
						
						case TRulerType.rtBothIn: 
							xPos = AddX + xInc;
							temp = FBitmap.Width - (ShadowDepth + 1);
							_yPos = 0;
							// _yPos counts ticks from the page edge. Every i-th tick is 18 pixels
							// long and labelled with its unit number, cut to 3 characters. For
							// inches, 4 of 8 gives a 15-pixel half mark, 2 and 6 give 10, and
							// others 5. For centimetres, 5 gives 15 and others 5. Example: inch
							// tick 12 is a half mark and tick 16 is labelled "2".
							while ((int) Math.Round(xPos) <= temp)
							{
								_yPos++;
								switch (RulerType)
								{
									case TRulerType.rtHorizIn: 
									
									case TRulerType.rtBothIn: 
										switch (_yPos % i)
										{
											case 0: 
												tickLen = 18;
												tickText = SysUtils.IntToStr(_yPos / i);
												if (tickText.Length > 3)
												{
													tickText = tickText.Substring(0, 3);
												}
												break;
											
											case 2: 
											
											case 6: 
												tickLen = 10;
												break;
											
											case 4: 
												tickLen = 15;
												break;
											
											default: 
												tickLen = 5;
												break;
											
										} 
										break;
									
									default: 
										switch (_yPos % i)
										{
											case 0: 
												tickLen = 18;
												tickText = SysUtils.IntToStr(_yPos / i);
												if (tickText.Length > 3)
												{
													tickText = tickText.Substring(0, 3);
												}
												break;
											
											case 5: 
												tickLen = 15;
												break;
											
											default: 
												tickLen = 5;
												break;
											
										} 
										break;
									
								} 
								FBitmap.Canvas.MoveTo((int) Math.Round(xPos), AddY);
								// Ticks grow upward from the ruler's bottom edge; each label sits
								// at the top, ending just left of its tick.
								FBitmap.Canvas.LineTo((int) Math.Round(xPos), AddY - tickLen + 1);
								if (tickText != "")
								{
									tempCanvas2 = FBitmap.Canvas;
									tempCanvas2.TextOut((int) (Math.Round(xPos) - (tempCanvas2.TextWidth(tickText) + 1)), 0, tickText);
									tickText = "";
								}
								xPos += xInc;
							}
							break;
						
					} 
					switch (RulerType)
					{
						case TRulerType.rtVertCm:
						
						case TRulerType.rtVertIn:
						
						case TRulerType.rtBothCm:
						
						case TRulerType.rtBothIn: 
							yPos = AddY + yInc;
							temp = FBitmap.Height - (ShadowDepth + 1);
							_yPos = 0;
							// Same tick rules as the horizontal ruler. Ticks run leftward from the
							// ruler's right edge, and each label is drawn at x=2 just above its
							// tick.
							while ((int) Math.Round(yPos) <= temp)
							{
								_yPos++;
								switch (RulerType)
								{
									case TRulerType.rtVertIn: 
									
									case TRulerType.rtBothIn: 
										switch (_yPos % i)
										{
											case 0: 
												tickLen = 18;
												tickText = SysUtils.IntToStr(_yPos / i);
												if (tickText.Length > 3)
												{
													tickText = tickText.Substring(0, 3);
												}
												break;
											
											case 2: 
											
											case 6: 
												tickLen = 10;
												break;
											
											case 4: 
												tickLen = 15;
												break;
											
											default: 
												tickLen = 5;
												break;
											
										} 
										break;
									
									default: 
										switch (_yPos % i)
										{
											case 0: 
												tickLen = 18;
												tickText = SysUtils.IntToStr(_yPos / i);
												if (tickText.Length > 3)
												{
													tickText = tickText.Substring(0, 3);
												}
												break;
											
											case 5: 
												tickLen = 15;
												break;
											
											default: 
												tickLen = 5;
												break;
											
										} 
										break;
									
								} 
								FBitmap.Canvas.MoveTo(AddX, (int) Math.Round(yPos));
								FBitmap.Canvas.LineTo(AddX - tickLen + 1, (int) Math.Round(yPos));
								if (tickText != "")
								{
									tempCanvas3 = FBitmap.Canvas;
									tempCanvas3.TextOut(2, (int) (Math.Round(yPos) - (tempCanvas3.TextHeight(tickText) + 1)), tickText);
									tickText = "";
								}
								yPos += yInc;
							}
							break;
						
					} 
				}
			}
			Canvas.Pen.Color = Graphics.clBlack;
			Canvas.Pen.Style = TPenStyle.psSolid;
			Canvas.Pen.Width = 1;
			Canvas.Pen.Mode = TPenMode.pmCopy;
			Canvas.Brush.Color = Graphics.clWhite;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			checked
			{
				// The white page area lies inside the rulers and the shadow.
				Canvas.Rectangle(AddX, AddY, FBitmap.Width - ShadowDepth, FBitmap.Height - ShadowDepth);
				// Grid spacing is GridHoriz inches converted at the current zoom, e.g. 0.5 in at
				// 96 DPI and zoom 100 is every 48 pixels. The canvas pen is swapped for FGridPen
				// and put back afterwards. The vertical grid below reuses yPos as its x position.
				if (GridHoriz > 0.0)
				{
					tempPen = FBitmap.Canvas.Pen;
					FBitmap.Canvas.Pen = FGridPen;
					temp = FBitmap.Height - ShadowDepth;
					yPos = AddY + GridHoriz * YDPI * FZoom / 100.0;
					while ((int) Math.Round(yPos) < temp)
					{
						FBitmap.Canvas.MoveTo(AddX + 1, (int) Math.Round(yPos));
						FBitmap.Canvas.LineTo(FBitmap.Width - (ShadowDepth + 1), (int) Math.Round(yPos));
						yPos += GridHoriz * YDPI * FZoom / 100.0;
					}
					FBitmap.Canvas.Pen = tempPen;
				}
				if (GridVert > 0.0)
				{
					tempPen = FBitmap.Canvas.Pen;
					FBitmap.Canvas.Pen = FGridPen;
					temp = FBitmap.Width - ShadowDepth;
					yPos = AddX + GridVert * XDPI * FZoom / 100.0;
					while ((int) Math.Round(yPos) < temp)
					{
						FBitmap.Canvas.MoveTo((int) Math.Round(yPos), AddY + 1);
						FBitmap.Canvas.LineTo((int) Math.Round(yPos), FBitmap.Height - (ShadowDepth + 1));
						yPos += GridVert * XDPI * FZoom / 100.0;
					}
					FBitmap.Canvas.Pen = tempPen;
				}
				// Margin in pixels, taken from the paper width for both axes. Scaled margins
				// follow the zoom, fixed ones do not. Example: 5% of 816 pixels is 41 when fixed,
				// or 20 when scaled at zoom 50.
				double margin = FMarginPercent / 100.0;
				double pageWidth = PaperWidth * XDPI;
				if (FMarginMethod == TMarginMethod.mmScaled)
				{
					temp = (int) Math.Round(pageWidth * margin * FZoom / 100.0);
				}
				else
				{
					temp = (int) Math.Round(pageWidth * margin);
				}
				tempImage2 = FImage;
				{
					tempImage2.Top = temp;
					tempImage2.Left = temp;
				}
				tempScroll3 = FScrollBox;
				{
					horzScroll = tempScroll3.HorzScrollBar;
					// The ranges include a margin on both sides of the bitmap, so the image can be
					// scrolled past on the right and bottom too.
					horzScroll.Range = FBitmap.Width + 2 * temp;
					horzScroll.Position = FSaveHorzPos;
					vertScroll = tempScroll3.VertScrollBar;
					vertScroll.Range = FBitmap.Height + 2 * temp;
					vertScroll.Position = FSaveVertPos;
				}
			}
		}
		
		protected internal override void PageEnd()
		{
			base.PageEnd();
			// Restores the cursor saved in PageBegin.
			Forms.Screen.Cursor = FSaveCursor;
		}
		
		protected internal override int GetXDPI()
		{
			int Result = 0;
			// Both axes use the screen's logical resolution, so at zoom 100 an inch on the page is
			// PixelsPerInch pixels.
			Result = Forms.Screen.PixelsPerInch;
			return Result;
		}
		
		protected internal override int GetYDPI()
		{
			int Result = 0;
			Result = Forms.Screen.PixelsPerInch;
			return Result;
		}
		
		protected internal int GetPages()
		{
			int Result = 0;
			// A positive count from the converter wins; otherwise the value cached in PageBegin or
			// set through Pages is returned.
			if (Converter != null && Converter.ReportHeader.PageCount > 0)
			{
				Result = Converter.ReportHeader.PageCount;
			}
			else
			{
				Result = FPages;
			}
			return Result;
		}
		
		protected internal override double CanvasTextWidth([In] string AText)
		{
			double Result = 0;
			Result = base.CanvasTextWidth(AText);
			checked
			{
				// Scales the base result by 100/ZoomFactor, e.g. 50 at zoom 200 becomes 25,
				// removing the zoom from measured text widths.
				Result = Result * 100.0 / ZoomFactor;
			}
			return Result;
		}
		
		protected internal override void PrintBitmapRect([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, TBitmap Graphic)
		{
			// Both corners go through XI2D and YI2D, so the bitmap is stretched to the zoomed,
			// ruler-offset rectangle.
			Canvas.StretchDraw(Types.Rect(XI2D(X1), YI2D(Y1), XI2D(X2), YI2D(Y2)), Graphic);
		}
		
		protected internal override TDestination Destination()
		{
			TDestination Result = TDestination.destPreview;
			return Result;
		}
		
		public TRvRenderPreview(Component AOwner)
			: base(AOwner)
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
			FGridPen = new TPen();
			FGridHoriz = 0;
			FGridVert = 0;
			FPageInc = 1;
			RulerWidth = 0;
			RulerHeight = 0;
			// This bitmap is the drawing target until PageBegin first creates an image; reading
			// the handle makes the canvas allocate one now.
			FBitmap = new TBitmap();
			FActive = false;
			IntPtr _ = FBitmap.Canvas.Handle;
		}
		
		public override void Dispose()
		{
			object t = null;
			// Disposed_ makes repeated calls do nothing; the grid pen is freed before the base
			// class is disposed.
			if (!Disposed_)
			{
				t = FGridPen;
				{
					SysUtils.FreeAndNil(ref t);
					FGridPen = t as TPen;
					base.Dispose();
					Disposed_ = true;
				}
			}
		}
		
		public void ZoomIn()
		{
			checked
			{
				// Goes through the ZoomFactor setter, so the result is clamped to 200 and the zoom
				// event or a redraw follows.
				ZoomFactor += FZoomInc;
			}
		}
		
		public void ZoomOut()
		{
			// Zooms out only while the zoom exceeds the step. Example: 15 with step 10 gives 5,
			// which the setter raises to 10; at exactly 10 with step 10 nothing happens.
			if (ZoomFactor > FZoomInc)
			{
				checked
				{
					ZoomFactor -= FZoomInc;
				}
			}
		}
		
		public void Clear()
		{
			object t = null;
			if (FImage != null)
			{
				// The image is removed from its owner's component list before being freed. FBitmap
				// is cleared because that bitmap belonged to the image's picture. The next
				// PageBegin then builds a new image.
				TComponentHelper.RemoveComponent(TComponentHelper.get_Owner(FScrollBox), FImage);
				t = FImage;
				{
					SysUtils.FreeAndNil(ref t);
					FImage = t as TImage;
					FBitmap = null;
				}
			}
		}
		
		public void RedrawPage()
		{
			RenderPage(CurrentPage);
		}
		
		public void PrevPage()
		{
			checked
			{
				// Steps back by PageInc and wraps to the last page when that would reach 0 or
				// below. Example: page 2 of 10 with step 3 goes to 10.
				if (CurrentPage - PageInc > 0)
				{
					RenderPage(CurrentPage - PageInc);
				}
				else
				{
					if (CurrentPage != Pages)
					{
						RenderPage(Pages);
					}
				}
			}
		}
		
		public void NextPage()
		{
			checked
			{
				// Steps forward by PageInc and wraps to page 1 when the step would pass the last
				// page. Example: page 9 of 10 with step 3 goes to 1.
				if (CurrentPage + PageInc <= Pages)
				{
					RenderPage(CurrentPage + PageInc);
				}
				else
				{
					if (CurrentPage > 1)
					{
						RenderPage(1);
					}
				}
			}
		}
		
		public override void RenderPage(int PageNum)
		{
			checked
			{
				FCurrentPage = PageNum;
				// Page numbers below 1 become 1. Numbers above Pages become Pages, but only when
				// Pages is positive, so with an unknown count the number passes through.
				if (CurrentPage < 1)
				{
					CurrentPage = 1;
				}
				if (CurrentPage > Pages && Pages > 0)
				{
					CurrentPage = Pages;
				}
				base.RenderPage(CurrentPage);
			}
		}
		
		public override int XI2D(double Pos)
		{
			int Result = 0;
			checked
			{
				// Inches to bitmap pixels. Example: 1.0 in at 96 DPI and zoom 150 is 144, plus a
				// 20-pixel ruler gives 164.
				Result = (int) Math.Round(Pos * XDPI * ZoomFactor / 100.0) + AddX;
				return Result;
			}
		}
		
		public override int YI2D(double Pos)
		{
			int Result = 0;
			checked
			{
				Result = (int) Math.Round(Pos * YDPI * ZoomFactor / 100.0) + AddY;
				return Result;
			}
		}
		
		[Browsable(false)]
		public double ZoomPageWidthFactor
		{
			// Computed on each read from the scroll box's current size; SetZoomFactor stores it
			// when given -1.9 or less.
			get
			{
				double Result = GetZoomPageWidthFactor();
				return Result;
			}
		}
		
		[Browsable(false)]
		public double ZoomPageFactor
		{
			// Computed on each read; SetZoomFactor stores it for negative values above -1.9.
			get
			{
				double Result = GetZoomPageFactor();
				return Result;
			}
		}
		
		[Browsable(false)]
		public TImage Image
		{
			get
			{
				TImage Result = FImage;
				return Result;
			}
		}
		
		[Browsable(false)]
		public int CurrentPage
		{
			get
			{
				int Result = 0;
				Result = FCurrentPage;
				return Result;
			}
			set
			{
				// Stores the number without clamping or rendering; RenderPage does both.
				FCurrentPage = value;
			}
		}
		
		[Browsable(false)]
		public int Pages
		{
			get
			{
				int Result = 0;
				Result = GetPages();
				return Result;
			}
			// Sets only the fallback count; the getter still prefers a positive count from the
			// converter.
			set
			{
				FPages = value;
			}
		}
		
		[Browsable(true), DefaultValue((short) 0)]
		new public bool Active
		{
			get
			{
				bool Result = false;
				Result = base.Active;
				return Result;
			}
			set
			{
				base.Active = value;
			}
		}
		
		[Browsable(true)]
		public TScrollBox ScrollBox
		{
			get
			{
				TScrollBox Result = default(TScrollBox);
				Result = FScrollBox;
				return Result;
			}
			[param: In]
			set
			{
				SetScrollBox(value);
			}
		}
		
		[Browsable(true), DefaultValue(10)]
		public int ZoomInc
		{
			get
			{
				int Result = 0;
				Result = FZoomInc;
				return Result;
			}
			[param: In]
			set
			{
				SetZoomInc(value);
			}
		}
		
		[Browsable(true)]
		public double ZoomFactor
		{
			get
			{
				double Result = GetZoomFactor();
				return Result;
			}
			[param: In]
			set
			{
				SetZoomFactor(value);
			}
		}
		
		[Browsable(true), DefaultValue((short) 0)]
		public bool Monochrome
		{
			get
			{
				bool Result = false;
				Result = FMonochrome;
				return Result;
			}
			[param: In]
			set
			{
				SetMonochrome(value);
			}
		}
		
		[Browsable(true), DefaultValue((short) 1)]
		public TMarginMethod MarginMethod
		{
			get
			{
				TMarginMethod Result = TMarginMethod.mmFixed;
				Result = FMarginMethod;
				return Result;
			}
			set
			{
				FMarginMethod = value;
			}
		}
		
		[Browsable(true)]
		public double MarginPercent
		{
			get
			{
				double Result = 0;
				Result = FMarginPercent;
				return Result;
			}
			set
			{
				// A percentage of the paper width, applied as a margin on every side of the page.
				FMarginPercent = value;
			}
		}
		
		[Browsable(true), DefaultValue((short) 0)]
		public TRulerType RulerType
		{
			get
			{
				TRulerType Result = TRulerType.rtNone;
				Result = FRulerType;
				return Result;
			}
			set
			{
				// Takes effect at the next PageBegin, which recomputes the ruler sizes.
				FRulerType = value;
			}
		}
		
		[Browsable(true)]
		public TPen GridPen
		{
			get
			{
				TPen Result = default(TPen);
				Result = FGridPen;
				return Result;
			}
			[param: In]
			set
			{
				SetGridPen(value);
			}
		}
		
		[Browsable(true)]
		public double GridHoriz
		{
			get
			{
				double Result = 0;
				Result = FGridHoriz;
				return Result;
			}
			set
			{
				FGridHoriz = value;
			}
		}
		
		[Browsable(true)]
		public double GridVert
		{
			get
			{
				double Result = 0;
				Result = FGridVert;
				return Result;
			}
			set
			{
				FGridVert = value;
			}
		}
		
		[Browsable(true)]
		public int ShadowDepth
		{
			get
			{
				int Result = 0;
				Result = FShadowDepth;
				return Result;
			}
			[param: In]
			set
			{
				SetShadowDepth(value);
			}
		}
		
		[Browsable(true), DefaultValue(1)]
		public int PageInc
		{
			get
			{
				int Result = 0;
				Result = FPageInc;
				return Result;
			}
			set
			{
				// The step used by PrevPage and NextPage.
				FPageInc = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnZoomChange()
		{
			TNotifyEvent Result = default(TNotifyEvent);
			Result = FOnZoomChange;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnZoomChange(TNotifyEvent Value)
		{
			FOnZoomChange = Value;
		}
		
		public event TNotifyEvent OnZoomChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding replaces any earlier handler rather than combining with it. Removing
				// clears the handler whichever one is passed in.
				set_OnZoomChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnZoomChange(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPageChange()
		{
			TNotifyEvent Result = default(TNotifyEvent);
			Result = FOnPageChange;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPageChange(TNotifyEvent Value)
		{
			FOnPageChange = Value;
		}
		
		public event TNotifyEvent OnPageChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Same single-handler behaviour as OnZoomChange.
				set_OnPageChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnPageChange(null);
			}
		}
		static TRvRenderPreview()
		{
			// Runs the class constructor of the RpRenderPreview unit type before this class is
			// first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPreview).TypeHandle);
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class RenderPreviewClassInfo : TRvRenderCanvas.RenderCanvasClassInfo
		{
			public RenderPreviewClassInfo()
			{
				// Links this class info to the preview type and to the render-canvas class info as
				// its parent.
				FInstanceTypeHandle = typeof(TRvRenderPreview).TypeHandle;
				FClassParent = TRvRenderCanvas.RenderCanvasClassInfo.Instance;
			}
			static RenderPreviewClassInfo()
			{
				// Creates the single shared instance, then makes sure the preview class's own
				// static setup has run.
				Instance2 = new TRvRenderPreview.RenderPreviewClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRvRenderPreview).TypeHandle);
			}
			public override object CreateInstance(Component AOwner)
			{
				object Result = default(object);
				// Builds a preview owned by AOwner, so components can be created through the class
				// info.
				Result = new TRvRenderPreview(AOwner);
				return Result;
			}
		}
	}
}
