/*
 * Draws converter calls given in inches onto a device canvas that each descendant supplies through
 * GetCanvas. Every position goes through XI2D or YI2D into device pixels before the canvas call.
 * Text widths are measured on the canvas and divided by the DPI, so centred and right-aligned text
 * can be shifted in inches before conversion. Font, pen and brush changes on the converter are
 * copied onto the canvas, so later canvas calls draw with the converter's current state.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Base of the renderers that draw on a canvas (unit RpRender): the preview and the printer.
    /// The converter's drawing calls (inches) are drawn on GetCanvas() in device pixels through
    /// XI2D/YI2D; font, pen and brush changes are copied from the converter to the canvas.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRender")]
    public abstract class TRvRenderCanvas : TRPRender
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class RenderCanvasClassInfo : TRPRender.fb
        {
            /// <summary>
            /// Created once in the static constructor and shared.
            /// </summary>
            public static RenderCanvasClassInfo Instance;

            public RenderCanvasClassInfo()
            {
                FInstanceTypeHandle = typeof(TRvRenderCanvas).TypeHandle;
                FClassParent = TRPRender.fb.va;
            }

            static RenderCanvasClassInfo()
            {
                Instance = new RenderCanvasClassInfo();
            }

            /// <summary>
            /// Forwards to CreateInstance, so descendants' class references only need to override
            /// CreateInstance.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return CreateInstance(AOwner);
            }

            /// <summary>The class is abstract: its reference creates no instance.</summary>
            public virtual object CreateInstance(Component AOwner)
            {
                return null;
            }
        }

        protected TRvRenderCanvas(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Canvas calls this on every access; nothing is cached here.
        /// </summary>
        protected internal abstract TCanvas GetCanvas();

        [Browsable(false)]
        public TCanvas Canvas
        {
            get { return GetCanvas(); }
        }

        protected internal virtual double CanvasTextWidth([In] string AText)
        {
            // Canvas pixels to inches: 150 pixels at 300 DPI gives 0.5.
            return Canvas.TextWidth(AText) / (double)GetXDPI();
        }

        protected internal override void FontChanged(object Sender)
        {
            // Assign copies the converter's font onto the canvas, so the next text call uses it.
            Canvas.Font.Assign(Converter.Font);
        }

        protected internal override void PenChanged(object Sender)
        {
            Canvas.Pen.Assign(Converter.Pen);
        }

        protected internal override void BrushChanged(object Sender)
        {
            Canvas.Brush.Assign(Converter.Brush);
        }

        /// <summary>Text is placed on its baseline: the top is moved up by the font's ascent (about 4/5 of the text height).</summary>
        protected internal void TextAt(string AText, double X1, double Y1)
        {
            // "Xg" has both an ascender and a descender, so H spans a full line; integer
            // arithmetic makes H = 26 pixels move the text up 104 / 5 = 20 pixels.
            int H = Canvas.TextHeight("Xg");
            Canvas.TextOut(XI2D(X1), YI2D(Y1) - (H * 4) / 5, AText);
        }

        protected internal override void LeftText([In] string AText, [In] double X1, [In] double Y1)
        {
            TextAt(AText, X1, Y1);
        }

        protected internal override void CenterText([In] string AText, [In] double X1, [In] double Y1)
        {
            // X1 is the centre: the start moves left by half the measured width, in inches, before
            // device conversion.
            TextAt(AText, X1 - CanvasTextWidth(AText) / 2.0, Y1);
        }

        protected internal override void RightText([In] string AText, [In] double X1, [In] double Y1)
        {
            // X1 is the right edge, so the text starts one full width to its left.
            TextAt(AText, X1 - CanvasTextWidth(AText), Y1);
        }

        protected internal override void PrintSpaces([In] string AText, [In] double X1, [In] double Y1, [In] double AWidth)
        {
            TextAt(AText, X1, Y1);
        }

        protected internal override void Rectangle([In] double X1, [In] double Y1, [In] double X2, [In] double Y2)
        {
            Canvas.Rectangle(XI2D(X1), YI2D(Y1), XI2D(X2), YI2D(Y2));
        }

        protected internal override void FillRect([In] TRect ARect)
        {
            Canvas.FillRect(ARect);
        }

        protected internal override void TextRect(TRect ARect, double X1, double Y1, string S1)
        {
            Canvas.TextRect(ARect, XI2D(X1), YI2D(Y1), S1);
        }

        protected internal override void Ellipse([In] double X1, [In] double Y1, [In] double X2, [In] double Y2)
        {
            Canvas.Ellipse(XI2D(X1), YI2D(Y1), XI2D(X2), YI2D(Y2));
        }

        protected internal override void MoveTo([In] double X1, [In] double Y1)
        {
            Canvas.MoveTo(XI2D(X1), YI2D(Y1));
        }

        protected internal override void LineTo([In] double X1, [In] double Y1)
        {
            Canvas.LineTo(XI2D(X1), YI2D(Y1));
        }

        protected internal override void RoundRect([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, [In] double X3, [In] double Y3)
        {
            Canvas.Rectangle(XI2D(X1), YI2D(Y1), XI2D(X2), YI2D(Y2));
        }

        protected internal TPoint[] DevicePoints(TFloatPoint[] Points)
        {
            // The result has one device point per input point, so an empty array stays empty.
            TPoint[] Result = new TPoint[Points.Length];
            for (int I = 0; I < Points.Length; I++)
            {
                Result[I].X = XI2D(Points[I].X);
                Result[I].Y = YI2D(Points[I].Y);
            }
            return Result;
        }

        protected internal override void PolyLine([In] params TFloatPoint[] PolyLineArr)
        {
            Canvas.Polyline(DevicePoints(PolyLineArr));
        }

        protected internal override void Polygon([In] params TFloatPoint[] PolyLineArr)
        {
            Canvas.Polygon(DevicePoints(PolyLineArr));
        }

        protected internal override void StretchDraw([In] TRect ARect, TGraphic AGraphic)
        {
            Canvas.StretchDraw(ARect, AGraphic);
        }

        protected internal override void Draw([In] double X1, [In] double Y1, TGraphic AGraphic)
        {
            Canvas.Draw(XI2D(X1), YI2D(Y1), AGraphic);
        }

        protected internal override void PrintBitmapRect([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, TBitmap AGraphic)
        {
            // The two corners become one device rectangle, and the bitmap is stretched to fill it.
            TRect R = default(TRect);
            R.Left = XI2D(X1);
            R.Top = YI2D(Y1);
            R.Right = XI2D(X2);
            R.Bottom = YI2D(Y2);
            Canvas.StretchDraw(R, AGraphic);
        }

        protected internal override void PrintBitmap([In] double X1, [In] double Y1, [In] double ScaleX, [In] double ScaleY, TBitmap AGraphic)
        {
            // The bitmap size in inches is pixels times scale divided by DPI: 300 pixels wide at
            // scale 1 and 300 DPI spans 1 inch.
            PrintBitmapRect(X1, Y1, X1 + AGraphic.Width * ScaleX / GetXDPI(), Y1 + AGraphic.Height * ScaleY / GetYDPI(), AGraphic);
        }
    }
}
