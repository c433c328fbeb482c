/*
 * Gives graphic controls a pen and a line width that can be in pixels or in points, and applies
 * that pen either to a VCL pen or to a report. The setters change the stored pen, width or unit
 * and then call Invalidate. A width above 1, or one not in pixels, forces a non-solid style back
 * to solid. AssignPen converts the width and returns the adjustments for the inner and outer
 * halves of the stroke.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
  [TUnitNameAttribute("Taldara.Rave.RvCsDraw")]
  public partial class TRaveGraphicBase : TRaveControl
  {
    protected internal override void SetForeColor(TColor Value)
    {
      GraphicPen.Color = Value;
      Invalidate();
    }

    protected internal override TColor GetForeColor()
    {
      TColor Result = GraphicPen.Color;
      return Result;
    }

    protected internal override void SetLineWidth(double Value)
    {
      PenWidth = Value;
      // A width above 1, or one not in pixels, resets a non-solid style to solid. The same rule is
      // applied when the unit changes.
      if(PenWidth > 1 || PenWidthType != TLineWidthType.wtPixels) 
      {
        if(GraphicPen.Style != TPenStyle.psSolid)
          GraphicPen.Style = TPenStyle.psSolid;
      }
      Invalidate();
    }

    protected internal override double GetLineWidth()
    {
      double Result = PenWidth;
      return Result;
    }

    protected internal override void SetLineWidthType(TLineWidthType Value)
    {
      PenWidthType = Value;
      if(PenWidth > 1 || PenWidthType != TLineWidthType.wtPixels) 
      {
        if(GraphicPen.Style != TPenStyle.psSolid)
          GraphicPen.Style = TPenStyle.psSolid;
      }
      Invalidate();
    }

    protected internal override TLineWidthType GetLineWidthType() 
    {
      TLineWidthType Result = PenWidthType;
      return Result;
    }

    protected internal override void SetLineStyle(TPenStyle Value)
    {
      GraphicPen.Style = Value;
      Invalidate();
    }

    protected internal override TPenStyle GetLineStyle()
    {
      TPenStyle Result = GraphicPen.Style;
      return Result;
    }

    /// <summary>
    /// With a VCL pen, it copies the stored pen and sets its width. Otherwise it sets the report
    /// pen directly. A PenWidth of 0 always gives a clear pen.
    /// </summary>
    protected internal void AssignPen(TPen Pen, TBaseReport Report, ref int PenAdjust, 
      ref int PenAdjust2)
    {
      if(Pen != null) 
      {
        Pen.Assign(GraphicPen);
        if(PenWidth == 0)
          Pen.Style = TPenStyle.psClear;
        else if(PenWidthType == TLineWidthType.wtPixels) 
          Pen.Width = (int)Math.Round(PenWidth);
        else 
        {
          // A width in points is divided by 72 to give inches before XI2P converts it. Any result
          // of 0 or less becomes 1.
          Pen.Width = XI2P(CheckFloat(PenWidth / 72));
          if(Pen.Width <= 0)
            Pen.Width = 1;
        }
        if(Pen.Style == TPenStyle.psClear) 
        {
          PenAdjust = 0;
          PenAdjust2 = 0;
        } 
        else if(Pen.Style == TPenStyle.psInsideFrame) 
        {
          PenAdjust = 0;
          PenAdjust2 = 1;
        } 
        else 
        {
          // Splits the stroke around the edge. Example: a width of 5 gives PenAdjust 2 and
          // PenAdjust2 3.
          PenAdjust = Pen.Width / 2;
          PenAdjust2 = Pen.Width - PenAdjust;
        }
      } 
      else if(PenWidth == 0) 
        Report.SetPen(Elrevia.Vcl.Units.Graphics.clBlack, TPenStyle.psClear, 0, TPenMode.pmCopy);
      else if(PenWidthType == TLineWidthType.wtPixels) 
        Report.SetPen(GraphicPen.Color, GraphicPen.Style, 
          (int)Math.Round(PenWidth), GraphicPen.Mode);
      else 
        Report.SetPen(GraphicPen.Color, GraphicPen.Style, 
          unchecked((int)-(checked((long)Math.Round(10000 * PenWidth / 72)) + 
          10000)), GraphicPen.Mode);
    }

    /// <summary>
    /// Defaults to a solid pen 1 pixel wide.
    /// </summary>
    public TRaveGraphicBase(Component AOwner) : base(AOwner)
    {
      GraphicPen = new TPen();
      PenWidth = 1;
      PenWidthType = TLineWidthType.wtPixels;
    }
    
    /// <summary>
    /// The pen is freed through a local object variable and then assigned back, so GraphicPen ends
    /// up null.
    /// </summary>
    public override void Dispose() 
    {
      if(!Disposed_) 
      {
        object Pen = this.GraphicPen;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref Pen);
        this.GraphicPen = Pen as TPen;
        base.Dispose();
        Disposed_ = true;
      }
    }

    static  TRaveGraphicBase()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsDraw).TypeHandle);
    }

    private static double CheckFloat(double Value)
    {
      if(double.IsInfinity(Value) || double.IsNaN(Value))
        throw new OverflowException();
      return Value;
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class GraphicBaseFactory : TRaveControl.cs
    {
      public GraphicBaseFactory()
      {
        this.FInstanceTypeHandle = typeof(TRaveGraphicBase).TypeHandle;
        this.FClassParent = TRaveControl.cs.ss;
      }
      
      static  GraphicBaseFactory()
      {
        GraphicBaseInstance = new TRaveGraphicBase.GraphicBaseFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TRaveGraphicBase).TypeHandle);
      }
      
      public override object CreateInstance(Component AOwner)
      {
        return new TRaveGraphicBase(AOwner);
      }
    }
  } // TRaveGraphicBase
  
}
