/*
 * Lays out and draws an image control on a report page and on the designer canvas. The picture
 * comes either from a data-view field, holding a file name or raw bytes, or from FileLink. It is
 * loaded through LoadFromStream and placed according to MatchSide, which moves one edge of the box
 * so the image keeps its own aspect ratio. Print and Paint each load, draw and then call
 * UnloadAltImage in a finally block, so that step also runs after an early return or an exception.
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

	[TUnitNameAttribute("Taldara.Rave.RvCsStd")]
	public abstract partial class TRaveBaseImage : TRaveControl
	{
		[ComVisibleAttribute(false), CLSCompliantAttribute(false)]
		public partial class jk
			: Taldara.Rave.TRaveControl.cs
		{
			/// <summary>
			/// Creates the shared zf instance, then forces TRaveBaseImage's own static constructor
			/// to run, so the unit initialization it triggers happens before this class reference
			/// is used.
			/// </summary>
			static jk()
			{
				zf = new TRaveBaseImage.jk();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveBaseImage).TypeHandle);
			}
			/// <summary>
			/// Records TRaveBaseImage as the instance type and TRaveControl.cs.ss as the parent
			/// class reference.
			/// </summary>
			public jk() : base()
			{
				FInstanceTypeHandle = typeof(TRaveBaseImage).TypeHandle;
				FClassParent = TRaveControl.cs.ss;
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				// TRaveBaseImage is abstract: only the class references of its descendants create instances.
				throw new InvalidOperationException("Abstract Error: TRaveBaseImage");
			}
		}
		

		/// <summary>
		/// The name is trimmed first, so " a.bmp " and "a.bmp" count as the same link. Null and
		/// empty compare equal, and only a real change stores the value and invalidates the
		/// control.
		/// </summary>
		protected internal void SetFileLink([TFileName]string Value)
		{
			Value = Elrevia.Vcl.Units.SysUtils.Trim(Value);
			if ((FFileLink ?? "") != (Value ?? ""))
			{
				FFileLink = Value;
				Invalidate();
			}
		}
		
		protected internal void SetDataField(string Value)
		{
			FDataField = Value;
			Invalidate();
		}
		
		protected internal void SetMatchSide(TMatchSide Value)
		{
			FMatchSide = Value;
			Invalidate();
		}
		
		/// <summary>
		/// Does nothing when the name is null, empty or names no existing file. Otherwise the
		/// stream is freed in finally, even if LoadFromStream throws.
		/// </summary>
		protected internal void LoadFromFile(string FileName)
		{
			if (!string.IsNullOrEmpty(FileName) && Elrevia.Vcl.Units.SysUtils.FileExists(FileName))
			{
				TStream FileStream;
				FileStream = new TFileStream(FileName, 0);
				try
				{
					LoadFromStream(FileStream);
				}
				finally
				{
					FileStream.Free();
				}
			}
		}
		
		public TRaveBaseImage(Component AOwner) : base(AOwner)
		{
			Height = 3;
			Width = 3;
		}
		
		/// <summary>
		/// Called to dispose of this TRaveBaseImage.
		/// </summary>
		public override void Dispose()
		{
			// The Disposed_ flag makes a second call a no-op. The alternate image is unloaded
			// before the base disposal runs.
			if (!Disposed_)
			{
				UnloadAltImage();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// When the component referenced by DataView is replaced, the reference moves to NewItem.
		/// The cast requires NewItem to be a data view.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (DataView != null && object.Equals(DataView, OldItem))
			{
				DataView = (TRaveBaseDataView)NewItem;
			}
		}
		
		protected internal override void Print(TBaseReport Report)
		{
			double l;
			double b;
			double r;
			double t;
			if (AllowPrint())
			{
				try
				{
					// A data field takes precedence over FileLink. A null field value ends
					// printing of this control at once, though the finally block still unloads the
					// alternate image.
					if (DataView != null && !string.IsNullOrEmpty(DataField))
					{
						TRaveDataField Field;
						Field = DataView.FieldByName(DataField);
						if (Field.IsNull)
						{
							return;
						}
						// String fields hold a file name, which is expanded to a full path. Any
						// other type is treated as raw image bytes.
						if (Field.DataType == TRPDataType.dtString)
						{
							string FileName;
							FileName = Elrevia.Vcl.Units.SysUtils.ExpandFileName(Field.AsString);
							LoadFromFile(FileName);
						}
						else
						{
							TMemoryStream Stream;
							Stream = new TMemoryStream();
							try
							{
								Stream.Write(Field.AsBlob, Field.DataSize);
								// Rewinds after writing so LoadFromStream reads from the first
								// byte rather than from the end.
								Stream.Position = 0;
								LoadFromStream(Stream);
							}
							finally
							{
								Stream.Free();
							}
						}
					}
					else
					{
						LoadFromFile(FileLink);
					}
					// Edges start as the control's page box: b is the top edge and t is the bottom
					// edge.
					l = PageLeft;
					b = PageTop;
					r = PageRight;
					t = PageBottom;
					if (ImageValid())
					{
						// MatchSide moves one edge so the printed image keeps its aspect ratio.
						// Any other value stretches the image to the full box.
						switch (MatchSide)
						{
							case TMatchSide.msWidth:
								double Extent;
								// checked has no effect on double arithmetic, so the explicit
								// IsInfinity and IsNaN tests are what turn a zero image width into
								// OverflowException. Example: an image 200 by 100 in a box 2 units
								// wide gives t = b + 100 * 2 / 200 = b + 1.
								checked
								{
									if (!double.IsInfinity(Extent = b + ImageHeight() * Width / ImageWidth()) && !double.IsNaN(Extent))
									{
										t = Extent;
									}
									else
									{
										throw new OverflowException();
									}
								}
								break;
							case TMatchSide.msHeight:
								// Matches height: r moves so the width follows the image ratio. A
								// zero ImageHeight raises OverflowException.
								checked
								{
									if (!double.IsInfinity(Extent = l + ImageWidth() * Height / ImageHeight()) && !double.IsNaN(Extent))
									{
										r = Extent;
									}
									else
									{
										throw new OverflowException();
									}
								}
								break;
							case TMatchSide.msInside:
								// Extent compares the image aspect with the box aspect. Above 1
								// the image is relatively wider, so width is matched and t moves;
								// otherwise height is matched and r moves. Example: an image 200
								// by 100 in a 2 by 2 box gives 200 * 2 / (100 * 2) = 2, so t = b +
								// 1. A box of zero width makes the ratio infinite or NaN and
								// throws.
								checked
								{
									if (!double.IsInfinity(Extent = ImageWidth() * (t - b) / (ImageHeight() * (r - l))) && !double.IsNaN(Extent))
									{
										if (Extent > 1)
										{
											if (!double.IsInfinity(Extent = b + ImageHeight() * Width / ImageWidth()) && !double.IsNaN(Extent))
											{
												t = Extent;
											}
											else
											{
												throw new OverflowException();
											}
										}
										else
										{
											if (!double.IsInfinity(Extent = l + ImageWidth() * Height / ImageHeight()) && !double.IsNaN(Extent))
											{
												r = Extent;
											}
											else
											{
												throw new OverflowException();
											}
										}
									}
									else
									{
										throw new OverflowException();
									}
								}
								break;
						}
						PrintImage(Report, l, b, r, t);
					}
					else
					{
						// Placeholder for an invalid image: a gray one-unit outline with both
						// diagonals, left unfilled because the brush is clear.
						Report.SetPen(Elrevia.Vcl.Units.Graphics.clGray, Elrevia.Vcl.TPenStyle.psSolid, 1, Elrevia.Vcl.TPenMode.pmCopy);
						Report.SetBrush(Elrevia.Vcl.Units.Graphics.clBlack, Elrevia.Vcl.TBrushStyle.bsClear, null);
						Report.Rectangle(l, b, r, t);
						Report.MoveTo(l, b);
						Report.LineTo(r, t);
						Report.MoveTo(l, t);
						Report.LineTo(r, b);
					}
				}
				finally
				{
					UnloadAltImage();
				}
			}
		}
		
		/// <summary>
		/// Designer drawing loads only FileLink, never the data field, and converts page
		/// coordinates to device pixels with XI2D and YI2D.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas)
		{
			Canvas.Pen.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clSilver);
			Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
			Canvas.Pen.Width = 1;
			Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.Units.Graphics.clBlack);
			Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsClear;
			try
			{
				LoadFromFile(FileLink);
				var l = XI2D(PageLeft);
				var b = YI2D(PageTop);
				var r = XI2D(PageRight);
				var t = YI2D(PageBottom);
				if (ImageValid())
				{
					TRect Target;
					int W;
					int H;
					// W and H are the control size in pixels, taken as differences from the
					// converted origin so that the page offset drops out.
					W = XI2D(Width) - XI2D(0);
					H = YI2D(Height) - YI2D(0);
					// A selected control gets a solid outline around the full box before the image
					// is drawn.
					if (Taldara.Rave.Units.RvClass.CurrentDesigner.IsSelected(this))
					{
						Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
						Canvas.Rectangle(l, b, r + 1, t + 1);
					}
					// Target starts as the whole box widened by one pixel on the right and bottom.
					// MatchSide then shrinks one side as Print does, using the pixel sizes W and
					// H.
					Target = Elrevia.Vcl.Units.Types.Rect(l, b, r + 1, t + 1);
					switch (MatchSide)
					{
						case TMatchSide.msWidth:
							Target.Bottom = Target.Top + W * ImageHeight() / ImageWidth();
							break;
						case TMatchSide.msHeight:
							Target.Right = Target.Left + ImageWidth() * H / ImageHeight();
							break;
						case TMatchSide.msInside:
							double Ratio;
							checked
							{
								// Same aspect test as in Print, but taken from Width and Height in
								// page units. A zero Width or ImageHeight makes the ratio infinite
								// or NaN and throws OverflowException.
								if (!double.IsInfinity(Ratio = ImageWidth() * Height / (ImageHeight() * Width)) && !double.IsNaN(Ratio))
								{
									if (Ratio > 1)
									{
										Target.Bottom = Target.Top + W * ImageHeight() / ImageWidth();
									}
									else
									{
										Target.Right = Target.Left + ImageWidth() * H / ImageHeight();
									}
								}
								else
								{
									throw new OverflowException();
								}
							}
							break;
					}
					PaintImage(Canvas, Target);
				}
				else
				{
					// Without a valid image, a dashed box with solid diagonals marks the
					// placeholder.
					Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psDash;
					Canvas.Rectangle(l, b, r + 1, t + 1);
					Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
					Canvas.MoveTo(l, b);
					Canvas.LineTo(r, t);
					Canvas.MoveTo(l, t);
					Canvas.LineTo(r, b);
				}
			}
			finally
			{
				UnloadAltImage();
			}
		}
		
		/// <summary>
		/// Display name and filter string in Description|pattern form; this default filter matches
		/// all files.
		/// </summary>
		public virtual string ImageName()
		{
			return Taldara.Rave.Units.RpDefine.Trans("Image");
		}
		
		public virtual string ImageFilter()
		{
			return Taldara.Rave.Units.RpDefine.Trans("All Files") + " (*.*)|*.*";
		}
		
		/// <summary>
		/// Height, Left, Top and Width only re-expose the inherited values with
		/// BrowsableAttribute(true).
		/// </summary>
		[BrowsableAttribute(true)]
		public new double Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
			
		}
		
		[BrowsableAttribute(true)]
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
		
		[BrowsableAttribute(true)]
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
		
		[BrowsableAttribute(true)]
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
		
		[DefaultValueAttribute(((short)(0)))]
		[BrowsableAttribute(true)]
		public TMatchSide MatchSide
		{
			get
			{
				return FMatchSide;
			}
			set
			{
				SetMatchSide(value);
			}
			
		}
		
		[BrowsableAttribute(true), TFileName]
		public string FileLink
		{
			[return: TFileName]
			get
			{
				return FFileLink;
			}
			[param: TFileName]
			set
			{
				SetFileLink(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			set
			{
				SetDataField(value);
			}
			
		}
		
		[BrowsableAttribute(true)]
		public TRaveBaseDataView DataView
		{
			get
			{
				return FDataView;
			}
			set
			{
				FDataView = value;
			}
			
		}
		
		/// <summary>
		/// Runs the RvCsStd unit's static constructor before any TRaveBaseImage member is used.
		/// </summary>
		static TRaveBaseImage()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsStd).TypeHandle);
		}
	}
}
