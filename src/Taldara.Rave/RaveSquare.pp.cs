/*
 * Defines a rectangle component that starts as a 1 by 1 box and trims dragged rectangles to equal
 * sides, so it stays square. A nested class-reference type creates TRaveSquare instances and does
 * the trimming in whole-number and page coordinates. The component keeps four corner pips on its
 * page in step with its position and size. Static constructors chain so the TRaveSquare and
 * RvCsDraw static setup runs.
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
	/// RaveSquare - implements TRaveSquare
	/// </summary>
	[TUnitName("Taldara.Rave.RvCsDraw")]
	public class TRaveSquare : TRaveRectangle
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ic : TRaveRectangle.ia
		{
			public ic()
				: base()
			{
				// Ties this class-reference object to TRaveSquare as its instance type and to
				// TRaveRectangle.ia.xz as its parent.
				FInstanceTypeHandle = typeof(TRaveSquare).TypeHandle;
				FClassParent = TRaveRectangle.ia.xz;
			}
			static ic()
			{
				yb = new TRaveSquare.ic();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveSquare).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object result;
				result = new TRaveSquare(AOwner);
				return result;
			}
			/// <summary>
			/// Cuts the longer extent to the shorter by moving P2 only: P1=(0,0), P2=(20,50) gives
			/// X=20 &lt; Y=50, so P2.Y becomes 20.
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
			/// Takes the smaller absolute extent and reapplies each side's sign. For P2-P1=(-6,2),
			/// |2| &lt;= |-6|, so P2.X becomes P1.X - 2 and the box still extends left.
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

		public TRaveSquare(Component AOwner)
			: base(AOwner)
		{
			BoundsRect = RvUtil.RaveRect(0, 0, 1.0, 1.0);
		}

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

		/// <summary>
		/// Uses the same four indexes and corner positions as CreatePips, recomputed from the
		/// current PageLeft, PageTop, Width and Height.
		/// </summary>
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

		static TRaveSquare()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvCsDraw).TypeHandle);
		}
	}
}
