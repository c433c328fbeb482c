/*
 * Keeps a square's bounds square. It starts at 1 by 1, puts resize handles only on the four
 * corners, and its factory trims a dragged rectangle to equal sides. CreatePips adds handles 0, 2,
 * 5 and 7, and UpdatePips moves those same indices, so both lists must change together.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsDraw")]
  public partial class TRaveSquare : TRaveRectangle
  {
    public TRaveSquare(Component AOwner)
      : base(AOwner)
    {
      BoundsRect = Units.RvUtil.RaveRect(0, 0, 1, 1);
    }
    public override void CreatePips()
    {
      double rvLeft = PageLeft;
      double rvTop = PageTop;
      double rvWidth = Width;
      double rvHeight = Height;

      // The NW-SE cursor marks the top-left and bottom-right corners, and NE-SW marks the other
      // two.
      Page.AddPip((byte)0, this, TCursor.crSizeNWSE, rvLeft, rvTop);
      Page.AddPip((byte)2, this, TCursor.crSizeNESW, checked(rvLeft + rvWidth), rvTop);
      Page.AddPip((byte)5, this, TCursor.crSizeNESW, rvLeft, checked(rvTop + rvHeight));
      Page.AddPip((byte)7, this, TCursor.crSizeNWSE, checked(rvLeft + rvWidth), checked(rvTop + rvHeight));
    }
    public override void UpdatePips()
    {
      double rvLeft = PageLeft;
      double rvTop = PageTop;
      double rvWidth = Width;
      double rvHeight = Height;

      Page.UpdatePip(0, this, rvLeft, rvTop);
      Page.UpdatePip(2, this, checked(rvLeft + rvWidth), rvTop);
      Page.UpdatePip(5, this, rvLeft, checked(rvTop + rvHeight));
      Page.UpdatePip(7, this, checked(rvLeft + rvWidth), checked(rvTop + rvHeight));
    }
    static TRaveSquare()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class SquareFactory : TRaveRectangle.TRaveRectangleFactory
    {
      public SquareFactory()
      {
        FInstanceTypeHandle = typeof(TRaveSquare).TypeHandle;
        FClassParent = TRaveRectangle.TRaveRectangleFactory.Instance2;
      }

      static SquareFactory()
      {
        Instance2 = new TRaveSquare.SquareFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveSquare).TypeHandle);
      }

      public override object CreateInstance(Component AOwner)
      {
        return new TRaveSquare(AOwner);
      }

      public override void ModifyRect(ref TPoint P1, ref TPoint P2, byte PipIndex)
      {
        // For example, P1 (10,10) and P2 (25,40) give X 15 and Y 30, so P2.Y becomes 25 for a 15
        // by 15 square.
        int X = P2.X - P1.X;
        int Y = P2.Y - P1.Y;
        if (X < Y)
        {
          P2.Y = P1.Y + X;
        }
        else
        {
          P2.X = P1.X + Y;
        }
      }
      public override void ModifyRaveRect(ref TRavePoint P1, ref TRavePoint P2)
      {
        double dx = checked(P2.X - P1.X);
        double dy = checked(P2.Y - P1.Y);
        // The longer absolute delta is shortened to the shorter one with its sign kept. For
        // example, dx 4 and dy -6 set P2.Y to P1.Y - 4.
        if (System.Math.Abs(dx) < System.Math.Abs(dy))
        {
          if (System.Math.Abs(dy) != 0)
          {
            P2.Y = checked(P1.Y + System.Math.Abs(dx) * (dy / System.Math.Abs(dy)));
          }
        }
        else
        {
          // When both deltas are zero there is nothing to divide by, so the point is left as it
          // is.
          if (System.Math.Abs(dx) != 0)
          {
            P2.X = checked(P1.X + System.Math.Abs(dy) * (dx / System.Math.Abs(dx)));
          }
        }
      }
    }
  }
}
