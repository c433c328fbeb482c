/*
 * Defines the ellipse drawing component, which draws an ellipse filling its bounding box both on a
 * report and on the design canvas. It republishes the inherited border, fill, cursor and position
 * properties. Print draws through the report in page units, while Paint maps the page edges
 * through XI2D and YI2D and insets the shape by the outline widths that AssignPen returns. A
 * nested class-reference type builds new instances, and its static setup also runs the
 * TRaveEllipse and RvCsDraw static constructors.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	/// <summary>
	/// RaveEllipse - implements TRaveEllipse
	/// </summary>
	[TUnitName("Taldara.Rave.RvCsDraw")]
	public class TRaveEllipse : TRaveSurface
	{
		/// <summary>
		/// Each property below only forwards to the inherited one. Redeclaring it with new lets the
		/// Browsable and DefaultValue attributes apply, so the property is shown and its default
		/// value is known.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		new public TColor BorderColor
		{
			get
			{
				TColor result;
				result = base.BorderColor;
				return result;
			}
			set
			{
				base.BorderColor = value;
			}
		}
		[DefaultValue((short) 0)]
		[Browsable(true)]
		new public TPenStyle BorderStyle
		{
			get
			{
				TPenStyle result;
				result = base.BorderStyle;
				return result;
			}
			set
			{
				base.BorderStyle = value;
			}
		}
		[Browsable(true)]
		new public double BorderWidth
		{
			get
			{
				double result;
				result = base.BorderWidth;
				return result;
			}
			set
			{
				base.BorderWidth = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short) 1)]
		new public TLineWidthType BorderWidthType
		{
			get
			{
				TLineWidthType result;
				result = base.BorderWidthType;
				return result;
			}
			set
			{
				base.BorderWidthType = value;
			}
		}
		[DefaultValue((short) 0)]
		[Browsable(true)]
		new public TCursor Cursor
		{
			get
			{
				TCursor result;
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
		new public TColor FillColor
		{
			get
			{
				TColor result;
				result = base.FillColor;
				return result;
			}
			set
			{
				base.FillColor = value;
			}
		}
		[Browsable(true)]
		new public TRaveFillStyle FillStyle
		{
			get
			{
				TRaveFillStyle result;
				result = base.FillStyle;
				return result;
			}
			set
			{
				base.FillStyle = value;
			}
		}
		[Browsable(true)]
		new public double Height
		{
			get
			{
				double result;
				result = base.Height;
				return result;
			}
			set
			{
				base.Height = value;
			}
		}
		[Browsable(true)]
		new public double Left
		{
			get
			{
				double result;
				result = base.Left;
				return result;
			}
			set
			{
				base.Left = value;
			}
		}
		[Browsable(true)]
		new public double Top
		{
			get
			{
				double result;
				result = base.Top;
				return result;
			}
			set
			{
				base.Top = value;
			}
		}
		[Browsable(true)]
		new public double Width
		{
			get
			{
				double result;
				result = base.Width;
				return result;
			}
			set
			{
				base.Width = value;
			}
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ie : TRaveSurface.ib
		{
			/// <summary>
			/// Ties this class-reference object to TRaveEllipse as its instance type and to
			/// TRaveSurface.ib.ya as its parent.
			/// </summary>
			public ie()
				: base()
			{
				FInstanceTypeHandle = typeof(TRaveEllipse).TypeHandle;
				FClassParent = TRaveSurface.ib.ya;
			}
			static ie()
			{
				// Stores the single instance in yc before forcing TRaveEllipse's static
				// constructor.
				yc = new TRaveEllipse.ie();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveEllipse).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object result;
				result = new TRaveEllipse(AOwner);
				return result;
			}
		}

		/// <summary>
		/// Does nothing when AllowPrint returns false. AssignPen is given the report instead of a
		/// canvas pen, and the two widths it returns are not used.
		/// </summary>
		protected internal override void Print(TBaseReport Report)
		{
			int Dummy1 = 0, Dummy2 = 0;
			if (AllowPrint())
			{
				AssignPen(null, Report, ref Dummy1, ref Dummy2);
				// The brush must be set before Ellipse is called, so the shape is filled with
				// FillBrush.
				Report.Canvas.Brush.Assign(FillBrush);
				Report.Ellipse(PageLeft, PageTop, PageRight, PageBottom);
			}
		}

		/// <summary>
		/// The outline widths push the left and top edges inward and pull the right and bottom
		/// edges in, and then the right and bottom edges gain 2. If left maps to 100, right maps to
		/// 300 and both widths are 1, the ellipse runs from 101 to 301.
		/// </summary>
		protected internal override void Paint(TCanvas Canvas)
		{
			int OutlineInWidth = 0, OutlineOutWidth = 0;
			AssignPen(Canvas.Pen, null, ref OutlineInWidth, ref OutlineOutWidth);
			Canvas.Brush.Assign(FillBrush);
			Canvas.Ellipse(XI2D(PageLeft) + OutlineInWidth, YI2D(PageTop) + OutlineInWidth, XI2D(PageRight) - OutlineOutWidth + 2, YI2D(PageBottom) - OutlineOutWidth + 2);
		}

		/// <summary>
		/// New ellipses start at the origin, twice as wide as they are tall (2 by 1).
		/// </summary>
		public TRaveEllipse(Component AOwner)
			: base(AOwner)
		{
			BoundsRect = RvUtil.RaveRect(0, 0, 2, 1);
		}

		static TRaveEllipse()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvCsDraw).TypeHandle);
		}
	}
}
