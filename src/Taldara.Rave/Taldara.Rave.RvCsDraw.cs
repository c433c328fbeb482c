/*
 * Defines the drawable line, horizontal line, vertical line, filled surface and rectangle
 * components, each with a nested factory that creates instances and links to its parent class's
 * factory. A line keeps a normalized bounds rectangle (Left <= Right, Top <= Bottom) plus the NESW
 * flag, which chooses which diagonal of that rectangle is drawn, hit-tested and given pips.
 * SetSize and PipSize keep that normalization while the user places or drags an end, flipping NESW
 * and swapping pips when an end crosses the other. Surfaces keep their fill in a brush that Print
 * and Paint hand to the report or canvas.
 */
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Elrevia.Delphi;
	
	[TUnitName(@"Taldara.Rave.RvCsDraw")]
	public partial class TRaveLine : TRaveGraphicBase
	{
		/// <summary>
		/// Cursor given to both endpoint pips in CreatePips.
		/// </summary>
		private static readonly TCursor CrossCursor = (TCursor)(-3);

		/// <summary>
		/// Output goes through AllowPrint, while Paint always draws; the Border and LineOffs values
		/// from AssignPen are not used for a line.
		/// </summary>
		protected internal override void Print(TBaseReport Report)
		{
			int Border = default, LineOffs = default;
			if (AllowPrint())
			{
				AssignPen(null, Report, ref Border, ref LineOffs);
				// NESW true draws from bottom-left to top-right, false from top-left to
				// bottom-right, in page coordinates.
				if (NESW)
				{
					Report.MoveTo(PageLeft, PageBottom);
					Report.LineTo(PageRight, PageTop);
				}
				else
				{
					Report.MoveTo(PageLeft, PageTop);
					Report.LineTo(PageRight, PageBottom);
				}
			}
		}

		protected internal override void Paint(TCanvas Canvas)
		{
			int Border = default, LineOffs = default;
			AssignPen(Canvas.Pen, null, ref Border, ref LineOffs);
			if (NESW)
			{
				// XI2D and YI2D turn page coordinates into canvas coordinates before drawing.
				Canvas.MoveTo(XI2D(PageLeft), YI2D(PageBottom));
				Canvas.LineTo(XI2D(PageRight), YI2D(PageTop));
			}
			else
			{
				Canvas.MoveTo(XI2D(PageLeft), YI2D(PageTop));
				Canvas.LineTo(XI2D(PageRight), YI2D(PageBottom));
			}
		}

		/// <summary>
		/// A new line starts as a 1 by 1 diagonal.
		/// </summary>
		public TRaveLine(Component AOwner) : base(AOwner)
		{
			Width = 1;
			Height = 1;
		}

		/// <summary>
		/// Finds the foot (H, V) of the perpendicular from Point to the line, then accepts when
		/// that foot is under 3 canvas units away (squared distance below 9) and inside the bounds
		/// rectangle. Example: line (0,0)-(2,2) with NESW false and Point (2,0) gives slope 1,
		/// perpendicular slope -1, H = (-2 - 0 - 0)/(-2) = 1 and V = -1*(1-2) + 0 = 1, so the foot
		/// is (1,1).
		/// </summary>
		public override bool IsSelectPoint(TRavePoint Point)
		{
			bool result = default;
			double StartX = default, StartY = default, EndX = default, EndY = default, H = default;
			double EndPointY = default, EndPointX = default;
			double Slope = default, PerpSlope = default, V = default;
			TRaveRect RaveRect = default;
			RaveRect = Taldara.Rave.Units.RvUtil.RaveRect(PageLeft, PageTop, PageRight, PageBottom);
			StartX = RaveRect.Left;
			EndX = RaveRect.Right;
			if (NESW)
			{
				StartY = RaveRect.Bottom;
				EndY = RaveRect.Top;
			}
			else
			{
				StartY = RaveRect.Top;
				EndY = RaveRect.Bottom;
			}
			EndPointX = Point.X;
			EndPointY = Point.Y;
			// This holds StartX - EndX; a value within RaveDelta of zero means a vertical line, so
			// the foot is straight across at the same Y.
			Slope = StartX - EndX;
			if (Math.Abs(Slope) < Taldara.Rave.Units.RvDefine.RaveDelta)
			{
				H = StartX;
				V = EndPointY;
			}
			else
			{
				// Dividing (StartY - EndY) by (StartX - EndX) gives the ordinary slope dy/dx; near
				// zero means a horizontal line and the foot is straight above or below.
				Slope = (StartY - EndY)/Slope;
				if (Math.Abs(Slope) < Taldara.Rave.Units.RvDefine.RaveDelta)
				{
					H = EndPointX;
					V = StartY;
				}
				else
				{
					PerpSlope = (-1.0)/Slope;
					// Solves StartY + Slope*(x - StartX) = EndPointY + PerpSlope*(x - EndPointX)
					// for x, the crossing of the line with its perpendicular through Point.
					H = (PerpSlope*EndPointX - EndPointY - (Slope*StartX - StartY))/(PerpSlope - Slope);
					V = PerpSlope*(H - EndPointX) + EndPointY;
				}
			}
			// The distance is measured after converting both points to canvas coordinates, so the
			// 3-unit tolerance follows the current zoom.
			int Delta1 = XI2D(EndPointX)-XI2D(H);
			int Sum1 = Delta1*Delta1;
			int Delta = YI2D(EndPointY)-YI2D(V);
			double NewDistance = Sum1+Delta*Delta;
			int i1;
			if ((NewDistance < 9) && (H >= RaveRect.Left) && (H <= RaveRect.Right) && (V >= RaveRect.Top) && (V <= RaveRect.Bottom) && Parent.CanSelect(this))
			{
				i1 = 1;
			}
			else
			{
				i1 = 0;
			}
			result = i1 != 0;
			return result;
		}

		/// <summary>
		/// Starts from whether the bounds rectangles overlap; for a line with zero width or height
		/// that overlap alone decides. For a true diagonal it also needs the infinite line through
		/// the ends to cross at least one edge of Rect within that edge's span, and Parent must
		/// allow selection.
		/// </summary>
		public override bool InSelectRect(TRaveRect Rect)  
		{
			bool result = default;
			TRaveRect IRect = default;
			double Aspect = default, x3 = default, y3 = default, tx1 = default, ty1 = default;
			double StartY = default, EndY = default;
			TRaveRect RaveRect = default;
			RaveRect = Taldara.Rave.Units.RvUtil.RaveRect(PageLeft, PageTop, PageRight, PageBottom);
			result = Taldara.Rave.Units.RvUtil.IntersectRaveRect(ref IRect, Rect, RaveRect);
			if (result)
			{
				if (!Taldara.Rave.Units.RvUtil.FEQ(RaveRect.Left, RaveRect.Right) && !Taldara.Rave.Units.RvUtil.FEQ(RaveRect.Top, RaveRect.Bottom))
				{
					if (NESW)
					{
						StartY = RaveRect.Bottom;
						EndY = RaveRect.Top;
					}
					else
					{
						StartY = RaveRect.Top;
						EndY = RaveRect.Bottom;
					}
					// Aspect is the slope of the line, taking Width as the run from RaveRect.Left.
					Aspect = (EndY - StartY)/Width;
					// x3 and tx1 are where the line meets Rect's top and bottom edges, y3 and ty1
					// where it meets Rect's left and right edges. Example: line (0,0)-(2,2), NESW
					// false, Rect Left 1.5 Top 0 Right 3 Bottom 0.5 gives x3 = 0, tx1 = 0.5, y3 =
					// 1.5, ty1 = 3, none in range, so the result is false although the bounds
					// overlap.
					x3 = (Rect.Top - StartY)/Aspect + RaveRect.Left;
					y3 = (Rect.Left - RaveRect.Left)*Aspect + StartY;
					tx1 = (Rect.Bottom - StartY)/Aspect + RaveRect.Left;
					ty1 = (Rect.Right - RaveRect.Left)*Aspect + StartY;
					if (((!Taldara.Rave.Units.RvUtil.FGE(x3, Rect.Left) || !Taldara.Rave.Units.RvUtil.FLE(x3, Rect.Right)) && ((!Taldara.Rave.Units.RvUtil.FGE(tx1, Rect.Left) || !Taldara.Rave.Units.RvUtil.FLE(tx1, Rect.Right)) && ((!Taldara.Rave.Units.RvUtil.FGE(y3, Rect.Top) || !Taldara.Rave.Units.RvUtil.FLE(y3, Rect.Bottom)) && (!Taldara.Rave.Units.RvUtil.FGE(ty1, Rect.Top) || !Taldara.Rave.Units.RvUtil.FLE(ty1, Rect.Bottom))))) || !Parent.CanSelect(this))
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Pip 0 is put on the left end and pip 1 on the right end; NESW decides which of them sits
		/// at the bottom. PipSize and UpdatePips rely on this numbering.
		/// </summary>
		public override void CreatePips()
		{
			if (NESW)
			{
				Page.AddPip(0, this, CrossCursor, PageLeft, PageBottom);
				Page.AddPip(1, this, CrossCursor, PageRight, PageTop);
			}
			else
			{
				Page.AddPip(0, this, CrossCursor, PageLeft, PageTop);
				Page.AddPip(1, this, CrossCursor, PageRight, PageBottom);
			}
		}

		/// <summary>
		/// Moves the two existing pips in the same order CreatePips used.
		/// </summary>
		public override void UpdatePips()
		{
			if (NESW)
			{
				Page.UpdatePip(0, this, PageLeft, PageBottom);
				Page.UpdatePip(1, this, PageRight, PageTop);
			}
			else
			{
				Page.UpdatePip(0, this, PageLeft, PageTop);
				Page.UpdatePip(1, this, PageRight, PageBottom);
			}
		}

		/* PipSize */
		public override void PipSize(TRavePip RavePip, double X, double Y)
		{
			// X and Y are drag offsets applied to the pip's OrigRect, so each call rebuilds the
			// edges from the drag origin rather than adding up increments.
			double Temp = default;
			TRaveRect R = BoundsRect;
			// Pip 0 moves the left edge and whichever of Top or Bottom holds its Y end; pip 1
			// moves the right edge and the other one.
			if (RavePip.Index == 0)
			{
				R.Left = RavePip.OrigRect.Left + X;
				if (NESW)
				{
					R.Bottom = RavePip.OrigRect.Bottom + Y;
				}
				else
				{
					R.Top = RavePip.OrigRect.Top + Y;
				}
			}
			else
			{
				R.Right = RavePip.OrigRect.Right + X;
				if (NESW)
				{
					R.Top = RavePip.OrigRect.Top + Y;
				}
				else
				{
					R.Bottom = RavePip.OrigRect.Bottom + Y;
				}
			}
			// An end dragged past the other vertically leaves the rectangle inverted; swapping Top
			// and Bottom restores it and flipping NESW keeps the dragged end where it was.
			// OrigRect is swapped too so later offsets in this drag land on the right edge.
			// Example: NESW false, pip 0 dragged below Bottom makes Top > Bottom, so after the
			// swap NESW is true and pip 0 is at the new Bottom.
			if (R.Bottom < R.Top)
			{
				NESW = !NESW;
				Temp = R.Bottom;
				R.Bottom = R.Top;
				R.Top = Temp;
				Temp = RavePip.OrigRect.Bottom;
				RavePip.OrigRect.Bottom = RavePip.OrigRect.Top;
				RavePip.OrigRect.Top = Temp;
			}
			// Crossing horizontally also flips NESW, so crossing both ways in one call leaves it
			// unchanged. Pips are swapped so pip 0 stays on the left end as CreatePips requires.
			if (R.Right < R.Left)
			{
				NESW = !NESW;
				Temp = R.Right;
				R.Right = R.Left;
				R.Left = Temp;
				Temp = RavePip.OrigRect.Right;
				RavePip.OrigRect.Right = RavePip.OrigRect.Left;
				RavePip.OrigRect.Left = Temp;
				/* switch pips */
				if (RavePip.Index == 1)
				{
					Page.SwitchPips(RavePip, 0);
				}
				else
				{
					Page.SwitchPips(RavePip, 1);
				}
			}
			// ResizeAll follows the bounds assignment so the new rectangle is in place first.
			BoundsRect = R;
			ResizeAll();
		}

		/* SetSize */
		/* Sets size from two given coordinates.
		 */
		public override void SetSize(TRavePoint P1, TRavePoint P2)
		{
			// The factory's ModifyRaveRect may constrain P2 before ordering; the horizontal and
			// vertical line factories force P2 onto P1's row or column.
			var __with1 = Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc((object)this) as TRaveLineFactory;
			__with1.ModifyRaveRect(ref P1, ref P2);
			TRavePoint Temp = default;
			// Orders the points by X so P1 is the left end.
			if (P1.X > P2.X)
			{
				Temp = P1;
				P1 = P2;
				P2 = Temp;
			}
			// NESW is set from the right end being higher (smaller Y) before the Y values are
			// sorted, because the sort loses that information. Example: P1 (3,1), P2 (1,4) become
			// P1 (1,4), P2 (3,1), NESW true, then the Y swap gives bounds Left 1 Top 1 Right 3
			// Bottom 4.
			NESW = (P2.Y < P1.Y);
			if ((P1.Y > P2.Y))
			{
				// Only Temp.Y is used here, as scratch for the Y swap.
				Temp.Y = P1.Y;
				P1.Y = P2.Y;
				P2.Y = Temp.Y;
			}
			TRaveRect R = default;
			R.Top = P1.Y;
			R.Left = P1.X;
			R.Bottom = P2.Y;
			R.Right = P2.X;
			BoundsRect = R;
			ResizeAll();
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public TColor Color
		{
			get
			{
				TColor result = default;
				result = GetForeColor();
				return result;
			}
			set
			{
				SetForeColor(value);
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TCursor Cursor
		{
			get
			{
				TCursor result = default;
				result = base.Cursor;
				return result;
			}
			set
			{
				base.Cursor = value;
			}
		}

		[Browsable(true)]
		public double Height
		{
			get
			{
				double result = default;
				result = base.Height;
				return result;
			}
			set
			{
				base.Height = value;
			}
		}

		[Browsable(true)]
		public double Left
		{
			get
			{
				double result = default;
				result = base.Left;
				return result;
			}
			set
			{
				base.Left = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TPenStyle LineStyle
		{
			get
			{
				TPenStyle result = default;
				result = GetLineStyle();
				return result;
			}
			set
			{
				SetLineStyle(value);
			}
		}

		[Browsable(true)]
		public double LineWidth
		{
			get
			{
				double result = default;
				result = GetLineWidth();
				return result;
			}
			set
			{
				SetLineWidth(value);
			}
		}

		[DefaultValue((short)1)]
		[Browsable(true)]
		public TLineWidthType LineWidthType
		{
			get
			{
				TLineWidthType result = default;
				result = GetLineWidthType();
				return result;
			}
			set
			{
				SetLineWidthType(value);
			}
		}

		/// <summary>
		/// Chooses the drawn diagonal; setting it only stores the field and does not call
		/// Invalidate.
		/// </summary>
		[Browsable(true)]
		public bool NESW
		{
			get
			{
				bool result = default;
				result = FNESW;
				return result;
			}
			set
			{
				FNESW = value;
			}
		}

		[Browsable(true)]
		public double Top
		{
			get
			{
				double result = default;
				result = base.Top;
				return result;
			}
			set
			{
				base.Top = value;
			}
		}

		[Browsable(true)]
		public double Width
		{
			get
			{
				double result = default;
				result = base.Width;
				return result;
			}
			set
			{
				base.Width = value;
			}
		}

		static TRaveLine()
		{
			// Runs the static constructor of the RvCsDraw unit type before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class TRaveLineFactory : TRaveGraphicBase.GraphicBaseFactory
		{
			public static new TRaveLineFactory Instance2;
			public TRaveLineFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRaveLine).TypeHandle;
				FClassParent = Taldara.Rave.TRaveGraphicBase.GraphicBaseFactory.GraphicBaseInstance;
			}

			static TRaveLineFactory()
			{
				// The shared instance is built first, then the class's own static constructor is
				// run.
				Instance2 = new TRaveLine.TRaveLineFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveLine).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TRaveLine(AOwner);
				return result;
			}
		}
	}
	
	[TUnitName(@"Taldara.Rave.RvCsDraw")]
	public class TRaveHLine : TRaveLine
	{
		/// <summary>
		/// A horizontal line starts 1 wide and 0 high.
		/// </summary>
		public TRaveHLine(Component AOwner) : base(AOwner)
		{
			Width = 1;
			Height = 0;
		}

		public override bool IsSelectPoint(TRavePoint Point)
		{
			bool result = default;
			// Accepts points inside the X span whose vertical distance from the line, converted by
			// YI2P, is at most 3, and only if Parent allows selection.
			if (Taldara.Rave.Units.RvUtil.FGE(Point.X, PageLeft) && Taldara.Rave.Units.RvUtil.FLE(Point.X, PageRight) && YI2P(Math.Abs(Point.Y - PageTop)) <= 3 && Parent.CanSelect(this))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only X moves, and NESW is not touched, since a horizontal line has one Y. Crossing ends
		/// swap the edges, OrigRect and pips as in TRaveLine.PipSize, with FLT giving a tolerant
		/// comparison.
		/// </summary>
		public override void PipSize(TRavePip RavePip, double X, double Y)
		{
			double Temp = default;
			TRaveRect R = BoundsRect;
			if (RavePip.Index == 0)
			{
				R.Left = RavePip.OrigRect.Left + X;
			}
			else
			{
				R.Right = RavePip.OrigRect.Right + X;
			}
			if (Taldara.Rave.Units.RvUtil.FLT(R.Right, R.Left))
			{
				Temp = R.Right;
				R.Right = R.Left;
				R.Left = Temp;
				Temp = RavePip.OrigRect.Right;
				RavePip.OrigRect.Right = RavePip.OrigRect.Left;
				RavePip.OrigRect.Left = Temp;
				/* switch pips */
				if (RavePip.Index == 1)
				{
					Page.SwitchPips(RavePip, 0);
				}
				else
				{
					Page.SwitchPips(RavePip, 1);
				}
			}
			BoundsRect = R;
			ResizeAll();
		}

		static TRaveHLine()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class THLineFactory : TRaveLine.TRaveLineFactory
		{
			public static new THLineFactory Instance2;
			public THLineFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRaveHLine).TypeHandle;
				FClassParent = Taldara.Rave.TRaveLine.TRaveLineFactory.Instance2;
			}

			static THLineFactory()
			{
				Instance2 = new TRaveHLine.THLineFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveHLine).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TRaveHLine(AOwner);
				return result;
			}

			/// <summary>
			/// Pins the second point to the first one's Y so any drawn or resized shape stays
			/// horizontal; PipIndex is not used.
			/// </summary>
			public override void ModifyRect(ref Elrevia.Vcl.TPoint P1, ref Elrevia.Vcl.TPoint P2, byte PipIndex)
			{
				P2.Y = P1.Y;
			}

			public override void ModifyRaveRect(ref TRavePoint P1, ref TRavePoint P2)
			{
				P2.Y = P1.Y;
			}
		}
	}
	
	[TUnitName(@"Taldara.Rave.RvCsDraw")]
	public class TRaveVLine : TRaveLine
	{
		/// <summary>
		/// A vertical line starts 0 wide and 1 high.
		/// </summary>
		public TRaveVLine(Component AOwner) : base(AOwner)
		{
			Width = 0;
			Height = 1;
		}

		public override bool IsSelectPoint(TRavePoint Point)
		{
			bool result = default;
			// Accepts points inside the Y span whose horizontal distance, converted by XI2P, is at
			// most 3, and only if Parent allows selection.
			if (Taldara.Rave.Units.RvUtil.FGE(Point.Y, PageTop) && Taldara.Rave.Units.RvUtil.FLE(Point.Y, PageBottom) && XI2P(Math.Abs(Point.X - PageLeft)) <= 3 && Parent.CanSelect(this))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only Top or Bottom moves; the crossing case swaps edges and pips as in the horizontal
		/// line.
		/// </summary>
		public override void PipSize(TRavePip RavePip, double X, double Y) 
		{
			double Temp = default;
			TRaveRect R = BoundsRect;
			if (RavePip.Index == 0)
			{
				R.Top = RavePip.OrigRect.Top + Y;
			}
			else
			{
				R.Bottom = RavePip.OrigRect.Bottom + Y;
			}
			if (Taldara.Rave.Units.RvUtil.FLT(R.Bottom, R.Top))
			{
				Temp = R.Bottom;
				R.Bottom = R.Top;
				R.Top = Temp;
				Temp = RavePip.OrigRect.Bottom;
				RavePip.OrigRect.Bottom = RavePip.OrigRect.Top;
				RavePip.OrigRect.Top = Temp;
				/* switch pips */
				if (RavePip.Index == 1)
				{
					Page.SwitchPips(RavePip, 0);
				}
				else
				{
					Page.SwitchPips(RavePip, 1);
				}
			}
			BoundsRect = R;
			ResizeAll();
		}

		static TRaveVLine()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class TVLineFactory : TRaveLine.TRaveLineFactory
		{
			public static new TVLineFactory Instance2;
			public TVLineFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRaveVLine).TypeHandle;
				FClassParent = Taldara.Rave.TRaveLine.TRaveLineFactory.Instance2;
			}

			static TVLineFactory()
			{
				Instance2 = new TRaveVLine.TVLineFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveVLine).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TRaveVLine(AOwner);
				return result;
			}

			/// <summary>
			/// Pins the second point to the first one's X so the shape stays vertical.
			/// </summary>
			public override void ModifyRect(ref Elrevia.Vcl.TPoint P1, ref Elrevia.Vcl.TPoint P2, byte PipIndex)
			{
				P2.X = P1.X;
			}

			public override void ModifyRaveRect(ref TRavePoint P1, ref TRavePoint P2)
			{
				P2.X = P1.X;
			}
		}
	}

	[TUnitName(@"Taldara.Rave.RvCsDraw")]
	public partial class TRaveSurface : TRaveGraphicBase
	{
		/// <summary>
		/// Fill color lives in FillBrush; Invalidate requests a repaint after each change.
		/// </summary>
		protected internal override void SetBackColor(TColor Value)
		{
			FillBrush.Color = Value;
			Invalidate();
		}

		protected internal override TColor GetBackColor()
		{
			TColor result = default;
			result = FillBrush.Color;
			return result;
		}

		protected internal override void SetFillStyle(TRaveFillStyle Value)
		{
			// The cast maps by numeric value, so each TRaveFillStyle value must have the matching
			// TBrushStyle value.
			FillBrush.Style = (TBrushStyle)Value;
			Invalidate();
		}

		protected internal override TRaveFillStyle GetFillStyle()
		{
			TRaveFillStyle result = default;
			result = (TRaveFillStyle)FillBrush.Style;
			return result;
		}

		public TRaveSurface(Component AOwner) : base(AOwner)
		{
			// FillBrush has to exist before FillColor is set, since that setter writes into the
			// brush.
			FillBrush = new TBrush();
			BorderColor = (TColor)0;
			FillColor = (TColor)16777215;
		}

		public override void Dispose()
		{
			// Disposed_ makes a second call do nothing.
			if (!Disposed_)
			{
				// FreeAndNil takes an object reference, so the brush goes through an object
				// variable and is copied back.
				object tmpVariable = FillBrush;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tmpVariable);
				FillBrush = tmpVariable as TBrush;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Border properties map onto the base foreground pen settings and are hidden here;
		/// TRaveRectangle shows them again.
		/// </summary>
		[Browsable(false)]
		public TColor BorderColor
		{
			get
			{
				TColor result = default;
				result = GetForeColor();
				return result;
			}
			set
			{
				SetForeColor(value);
			}
		}

		[Browsable(false)]
		public TPenStyle BorderStyle
		{
			get
			{
				TPenStyle result = default;
				result = GetLineStyle();
				return result;
			}
			set
			{
				SetLineStyle(value);
			}
		}

		[Browsable(false)]
		public double BorderWidth
		{
			get
			{
				double result = default;
				result = GetLineWidth();
				return result;
			}
			set
			{
				SetLineWidth(value);
			}
		}

		[Browsable(false)]
		public TLineWidthType BorderWidthType
		{
			get
			{
				TLineWidthType result = default;
				result = GetLineWidthType();
				return result;
			}
			set
			{
				SetLineWidthType(value);
			}
		}

		/* Non-visible properties */
		[Browsable(false)]
		public TColor FillColor
		{
			get
			{
				TColor result = default;
				result = GetBackColor();
				return result;
			}
			set
			{
				SetBackColor(value);
			}
		}

		static TRaveSurface()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class TRaveSurfaceFactory : TRaveGraphicBase.GraphicBaseFactory
		{
			public static new TRaveSurfaceFactory Instance2;
			public TRaveSurfaceFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRaveSurface).TypeHandle;
				FClassParent = Taldara.Rave.TRaveGraphicBase.GraphicBaseFactory.GraphicBaseInstance;
			}

			static TRaveSurfaceFactory()
			{
				Instance2 = new TRaveSurface.TRaveSurfaceFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveSurface).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TRaveSurface(AOwner);
				return result;
			}
		}
	}
	
	[TUnitName(@"Taldara.Rave.RvCsDraw")]
	public partial class TRaveRectangle : TRaveSurface
	{
		protected internal void SetHRadius(double Value)
		{
			FHRadius = Value;
			Invalidate();
		}

		protected internal void SetVRadius(double Value)
		{
			FVRadius = Value;
			Invalidate();
		}

		protected internal override void Print(TBaseReport Report)
		{
			int Border = default, LineOffs = default;
			if (AllowPrint())
			{
				AssignPen(null, Report, ref Border, ref LineOffs);
				Report.Canvas.Brush.Assign(FillBrush);
				// Rounded corners are used only when both radii are nonzero; each radius is
				// doubled because the corner ellipse is given by width and height.
				if (HRadius != 0 && VRadius != 0)
				{
					Report.RoundRect(PageLeft, PageTop, PageRight, PageBottom, HRadius*2, VRadius*2);
				}
				else
				{
					Report.Rectangle(PageLeft, PageTop, PageRight, PageBottom);
				}
			}
		}

		protected internal override void Paint(TCanvas Canvas)
		{
			int Border = default, LineOffs = default;
			AssignPen(Canvas.Pen, null, ref Border, ref LineOffs);
			// The brush is copied onto the canvas before drawing so the shape is filled with
			// FillColor and FillStyle.
			Canvas.Brush.Assign(FillBrush);
			if (HRadius != 0 && VRadius != 0)
			{
				// Edges are adjusted by the Border and LineOffs values AssignPen returned; the
				// pixel radii from XI2P and YI2P are doubled by shifting.
				Canvas.RoundRect(XI2D(PageLeft) + Border, YI2D(PageTop) + Border, XI2D(PageRight) - LineOffs + 2, YI2D(PageBottom) - LineOffs + 2, XI2P(HRadius)<<1, YI2P(VRadius)<<1);
			}
			else
			{
				Canvas.Rectangle(XI2D(PageLeft) + Border, YI2D(PageTop) + Border, XI2D(PageRight) - LineOffs + 2, YI2D(PageBottom) - LineOffs + 2);
			}
		}

		public TRaveRectangle(Component AOwner) : base(AOwner)
		{
			// A new rectangle starts 2 wide and 1 high at the origin.
			BoundsRect = Taldara.Rave.Units.RvUtil.RaveRect(0, 0, 2, 1);
		}

		/// <summary>
		/// These overrides make the surface's hidden border and fill properties visible and give
		/// their defaults.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public TColor BorderColor
		{
			get
			{
				TColor result = default;
				result = base.BorderColor;
				return result;
			}
			set
			{
				base.BorderColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TPenStyle BorderStyle
		{
			get
			{
				TPenStyle result = default;
				result = base.BorderStyle;
				return result;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		[Browsable(true)]
		public double BorderWidth
		{
			get
			{
				double result = default;
				result = base.BorderWidth;
				return result;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)1)]
		public TLineWidthType BorderWidthType
		{
			get
			{
				TLineWidthType result = default;
				result = base.BorderWidthType;
				return result;
			}
			set
			{
				base.BorderWidthType = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TCursor Cursor
		{
			get
			{
				TCursor result = default;
				result = base.Cursor;
				return result;
			}
			set
			{
				base.Cursor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(16777215)]
		public TColor FillColor
		{
			get
			{
				TColor result = default;
				result = base.FillColor;
				return result;
			}
			set
			{
				base.FillColor = value;
			}
		}

		[Browsable(true)]
		public TRaveFillStyle FillStyle
		{
			get
			{
				TRaveFillStyle result = default;
				result = base.FillStyle;
				return result;
			}
			set
			{
				base.FillStyle = value;
			}
		}

		[Browsable(true)]
		public double Height
		{
			get
			{
				double result = default;
				result = base.Height;
				return result;
			}
			set
			{
				base.Height = value;
			}
		}

		[Browsable(true)]
		public double HRadius
		{
			get
			{
				double result = default;
				result = FHRadius;
				return result;
			}
			// Goes through SetHRadius so the change triggers Invalidate.
			set
			{
				SetHRadius(value);
			}
		}

		[Browsable(true)]
		public double Left
		{
			get
			{
				double result = default;
				result = base.Left;
				return result;
			}
			set
			{
				base.Left = value;
			}
		}

		[Browsable(true)]
		public double Top
		{
			get
			{
				double result = default;
				result = base.Top;
				return result;
			}
			set
			{
				base.Top = value;
			}
		}

		[Browsable(true)]
		public double VRadius
		{
			get
			{
				double result = default;
				result = FVRadius;
				return result;
			}
			set
			{
				SetVRadius(value);
			}
		}

		[Browsable(true)]
		public double Width
		{
			get
			{
				double result = default;
				result = base.Width;
				return result;
			}
			set
			{
				base.Width = value;
			}
		}

		static TRaveRectangle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TRaveRectangleFactory : TRaveSurface.TRaveSurfaceFactory
		{
			public static new TRaveRectangleFactory Instance2;
			public TRaveRectangleFactory() : base()
			{
				FInstanceTypeHandle = typeof(TRaveRectangle).TypeHandle;
				// Its FClassParent is the surface factory.
				FClassParent = Taldara.Rave.TRaveSurface.TRaveSurfaceFactory.Instance2;
			}

			static TRaveRectangleFactory()
			{
				Instance2 = new TRaveRectangle.TRaveRectangleFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveRectangle).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TRaveRectangle(AOwner);
				return result;
			}
		}
	}
}
