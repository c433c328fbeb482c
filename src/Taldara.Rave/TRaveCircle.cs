/*
 * Keeps a circle's bounds square. It starts at 1 by 1, shows four corner resize handles, and its
 * factory clips a dragged rectangle so width and height match. CreatePips adds handles 0, 2, 5 and
 * 7, and UpdatePips moves the same indices, so the two methods must stay in step.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsDraw")]
  public partial class TRaveCircle : TRaveEllipse
  {
    public TRaveCircle(Component AOwner)
      : base(AOwner)
    {
      // One unit on each side, unlike the 2 by 1 ellipse default.
      BoundsRect = Units.RvUtil.RaveRect(0, 0, 1, 1);
    }
    public override void CreatePips()
    {
      double rvLeft = PageLeft;
      double rvTop = PageTop;
      double rvWidth = Width;
      double rvHeight = Height;

      // The top-left and bottom-right handles use the NW-SE cursor, and the other two use NE-SW.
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
    static TRaveCircle()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class CircleFactory : TRaveEllipse.EllipseFactory
    {
      public CircleFactory()
      {
        FInstanceTypeHandle = typeof(TRaveCircle).TypeHandle;
        FClassParent = TRaveEllipse.EllipseFactory.Instance2;
      }
      static CircleFactory()
      {
        Instance2 = new TRaveCircle.CircleFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCircle).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveCircle(AOwner);
      }

      public override void ModifyRect(ref TPoint P1, ref TPoint P2, byte PipIndex)
      {
        // The larger side is cut down to the smaller. For example, P1 (0,0) and P2 (30,20) give X
        // 30 and Y 20, so P2.X becomes 20.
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
        // Shortens the larger absolute delta to the smaller one while keeping its direction, since
        // d/|d| is the sign. For example, dx -3 and dy 5 make P2.Y = P1.Y + 3. The zero checks
        // skip the division when the delta is zero.
        if (System.Math.Abs(dx) < System.Math.Abs(dy))
        {
          if (System.Math.Abs(dy) != 0)
          {
            P2.Y = checked(P1.Y + System.Math.Abs(dx) * (dy / System.Math.Abs(dy)));
          }
        }
        else
        {
          if (System.Math.Abs(dx) != 0)
          {
            P2.X = checked(P1.X + System.Math.Abs(dy) * (dx / System.Math.Abs(dx)));
          }
        }
      }
    }
  }
}
