/*
 * Registers the seven drawing shape factories, from line to circle, as Rave components on the
 * Graphics page with a translated Drawing caption and the RvCsDraw module name. The static
 * constructor does not call RaveRegister.
 */
using System.Drawing;
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvCsDraw
  {
    public static void RaveRegister()
    {
      TRaveComponent.RaveComponentClass[] fkTemp = new TRaveComponent.RaveComponentClass[] { TRaveLine.TRaveLineFactory.Instance2, TRaveHLine.THLineFactory.Instance2, TRaveVLine.TVLineFactory.Instance2, TRaveRectangle.TRaveRectangleFactory.Instance2, TRaveSquare.SquareFactory.Instance2, TRaveEllipse.EllipseFactory.Instance2, TRaveCircle.CircleFactory.Instance2 };
      RvClass.RegisterRaveComponents("Graphics", RpDefine.Trans(@"Drawing"), "RvCsDraw", fkTemp);
    }

    static RvCsDraw()
    {








      InitDraw();
    }

    public static void InitDraw()
    {
    }
  }
}
