/*
 * Defines a drawing component that starts as a 1 by 1 box and trims dragged rectangles to equal
 * sides, so the inherited ellipse drawing stays round. A nested class-reference type creates
 * TRaveCircle instances and does the trimming in whole-number and page coordinates. The component
 * keeps four corner pips on its page in step with its position and size. Static constructors chain
 * so the TRaveCircle and RvCsDraw static setup runs.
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
	/// RaveCircle - implements TRaveCircle
	/// </summary>
	[TUnitName("Taldara.Rave.RvCsDraw")]
	public class TRaveCircle : TRaveEllipse
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ig : TRaveEllipse.ie
		{
			/// <summary>
			/// Ties this class-reference object to TRaveCircle as its instance type and to
			/// TRaveEllipse.ie.yc as its parent.
			/// </summary>
			public ig()
				: base()
			{
				FInstanceTypeHandle = typeof(TRaveCircle).TypeHandle;
				FClassParent = TRaveEllipse.ie.yc;
			}
			static ig()
			{
				// Stores the single instance in yd, then forces TRaveCircle's static constructor
				// so its setup has also run.
				yd = new TRaveCircle.ig();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveCircle).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object result;
				result = new TRaveCircle(AOwner);
				return result;
			}
			/// <summary>
			/// Cuts the larger extent down to the smaller by moving P2 only: P1=(10,10), P2=(40,25)
			/// gives X=30, Y=15, so P2.X becomes 25 and the box is 15 by 15.
			/// </summary>
			public override void ModifyRect(ref TPoint P1, ref TPoint P2, byte PipIndex)
			{
				int X;
				X = P2.X - P1.X;
				int Y;
				Y = P2.Y - P1.Y;
				if (X < Y)
				{
					P2.Y = P1.Y + X;
				}
				else
				{
					P2.X = P1.X + Y;
				}
			}

			/// <summary>
			/// Keeps each side's direction. P1=(0,0), P2=(3,-5) has |3| &lt; |5|, so P2.Y = 0 +
			/// 3*(-1) = -3. When both deltas are zero, P2 is left unchanged.
			/// </summary>
			public override void ModifyRaveRect(ref TRavePoint P1, ref TRavePoint P2)
			{
				double X;
				X = P2.X - P1.X;
				double Y;
				Y = P2.Y - P1.Y;
				if ((Math.Abs(X)) < (Math.Abs(Y)))
				{
					if ((Math.Abs(Y)) != 0f)
					{
						P2.Y = P1.Y + (Math.Abs(X) * (Y / Math.Abs(Y)));
					}
				}
				else
				{
					if ((Math.Abs(X)) != 0f)
					{
						P2.X = P1.X + (Math.Abs(Y) * (X / Math.Abs(X)));
					}
				}
			}

		}

		public TRaveCircle(Component AOwner)
			: base(AOwner)
		{
			BoundsRect = RvUtil.RaveRect(0, 0, 1.0, 1.0);
		}

		/// <summary>
		/// Places pips 0 and 7 at the top-left and bottom-right corners and pips 2 and 5 at the
		/// top-right and bottom-left; UpdatePips reuses these indexes.
		/// </summary>
		public override void CreatePips()
		{
			double L;
			double T;
			double W;
			double H;
			L = PageLeft;
			T = PageTop;
			W = Width;
			H = Height;
			Page.AddPip(0, this, unchecked((TCursor) (-8)), L, T);
			Page.AddPip(2, this, unchecked((TCursor) (-6)), L + W, T);
			Page.AddPip(5, this, unchecked((TCursor) (-6)), L, T + H);
			Page.AddPip(7, this, unchecked((TCursor) (-8)), L + W, T + H);
		}

		public override void UpdatePips()
		{
			double L;
			double T;
			double W;
			double H;
			L = PageLeft;
			T = PageTop;
			W = Width;
			H = Height;
			Page.UpdatePip(0, this, L, T);
			Page.UpdatePip(2, this, L + W, T);
			Page.UpdatePip(5, this, L, T + H);
			Page.UpdatePip(7, this, L + W, T + H);
		}

		static TRaveCircle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvCsDraw).TypeHandle);
		}
	}
}
