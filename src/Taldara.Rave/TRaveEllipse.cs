/*
 * Draws an ellipse that fills its bounds, both into a printed report and on the design canvas,
 * using the pen set up by AssignPen and the FillBrush. Its properties are redeclared with new only
 * to publish the inherited ones with Browsable and defaults. EllipseFactory builds instances and
 * chains to the surface factory, and the circle factory chains to this one in turn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [Elrevia.Delphi.TUnitName("Taldara.Rave.RvCsDraw")]
  public partial class TRaveEllipse : TRaveSurface
  {
    public TRaveEllipse(Component AOwner)
      : base(AOwner)
    {
      // Two units wide and one unit high by default.
      BoundsRect = Units.RvUtil.RaveRect(0, 0, 2, 1);
    }

    protected internal override void Print(TBaseReport Report)
    {
      // Nothing is drawn when AllowPrint refuses.
      if (((TRaveControl)this).AllowPrint())
      {
        int line = 0;
        int margin = 0;
        // With no canvas pen passed, AssignPen sets up the pen on Report instead.
        AssignPen((TPen)null, Report, ref line, ref margin);
        Report.Canvas.Brush.Assign((System.MarshalByRefObject)FillBrush);
        // Page coordinates are passed to the report unconverted.
        Report.Ellipse(PageLeft, PageTop, PageRight, PageBottom);
      }
    }
    protected internal override void Paint(TCanvas Canvas)
    {
      int line = 0, margin = 0;
      // Here the canvas pen is set, and line and margin come back as offsets that inset the
      // painted ellipse.
      AssignPen(Canvas.Pen, null, ref line, ref margin);
      Canvas.Brush.Assign((System.MarshalByRefObject)FillBrush);
      Canvas.Ellipse(XI2D(PageLeft) + line, YI2D(PageTop) + line, XI2D(PageRight) - margin + 2, YI2D(PageBottom) - margin + 2);
    }

    [DefaultValue(16777215)]
    [Browsable(true)]
    public new TColor FillColor
    {
      get
      {
        TColor obj = base.FillColor;
        return obj;
      }
      set
      {
        base.FillColor = value;
      }
    }

    [Browsable(true)]
    public new TRaveFillStyle FillStyle
    {
      get
      {
        TRaveFillStyle obj = base.FillStyle;
        return obj;
      }
      set
      {
        base.FillStyle = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public new TColor BorderColor
    {
      get
      {
        TColor obj = base.BorderColor;
        return obj;
      }
      set
      {
        base.BorderColor = value;
      }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TPenStyle BorderStyle
    {
      get
      {
        TPenStyle obj = base.BorderStyle;
        return obj;
      }
      set
      {
        base.BorderStyle = value;
      }
    }

    [Browsable(true)]
    public new double BorderWidth
    {
      get
      {
        double num = base.BorderWidth;
        return num;
      }
      set
      {
        base.BorderWidth = value;
      }
    }

    [DefaultValue((short)1)]
    [Browsable(true)]
    public new TLineWidthType BorderWidthType
    {
      get
      {
        TLineWidthType obj = base.BorderWidthType;
        return obj;
      }
      set
      {
        base.BorderWidthType = value;
      }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TCursor Cursor
    {
      get
      {
        TCursor obj = base.Cursor;
        return obj;
      }
      set
      {
        base.Cursor = value;
      }
    }

    [Browsable(true)]
    public new double Height
    {
      get
      {
        double num = base.Height;
        return num;
      }
      set
      {
        base.Height = value;
      }
    }

    [Browsable(true)]
    public new double Left
    {
      get
      {
        double num = base.Left;
        return num;
      }
      set
      {
        base.Left = value;
      }
    }

    [Browsable(true)]
    public new double Top
    {
      get
      {
        double num = base.Top;
        return num;
      }
      set
      {
        base.Top = value;
      }
    }

    [Browsable(true)]
    public new double Width
    {
      get
      {
        double num = base.Width;
        return num;
      }
      set
      {
        base.Width = value;
      }
    }

    /// <summary>
    /// Runs the RvCsDraw unit's type initializer first.
    /// </summary>
    static TRaveEllipse()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public partial class EllipseFactory : TRaveSurface.TRaveSurfaceFactory
    {
      public EllipseFactory()
      {
        FInstanceTypeHandle = typeof(TRaveEllipse).TypeHandle;
        FClassParent = TRaveSurface.TRaveSurfaceFactory.Instance2;
      }
      static EllipseFactory()
      {
        // One shared factory is stored in Instance2, which the circle factory uses as its parent.
        Instance2 = new TRaveEllipse.EllipseFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveEllipse).TypeHandle);
      }
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveEllipse(AOwner);
      }
    }
  }
}
