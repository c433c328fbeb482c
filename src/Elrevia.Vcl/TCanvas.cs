/*
 * Draws onto a System.Drawing.Graphics with its own Font, Pen and Brush, building a fresh GDI+ pen
 * or brush for each call and disposing it afterwards. A canvas can be given a numeric
 * device-context handle, kept in a static table so that FromHandle maps the number back to the
 * canvas. Assigning a handle makes this canvas draw on the graphics of the canvas that the number
 * names. With no graphics, the canvas measures on a 1 by 1 bitmap, and most drawing calls end by
 * raising OnChange through Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A drawing surface over a System.Drawing.Graphics: the control's while it paints, a bitmap's,
    /// or a measuring one. Handle is the device-context number the gdi32 stand-ins resolve back to
    /// this canvas.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public partial class TCanvas : MarshalByRefObject {
        /// <summary>
        /// Shared by all canvases and guarded by locking on itself; an entry is added the first
        /// time a canvas's Handle is read.
        /// </summary>
        static readonly Dictionary<IntPtr, TCanvas> Handles = new Dictionary<IntPtr, TCanvas>();
        static int NextHandle = 0x4C000;

        readonly TFont FFont = new TFont();
        readonly TPen FPen = new TPen();
        readonly TBrush FBrush = new TBrush();
        System.Drawing.Graphics FGraphics;
        System.Drawing.Bitmap FMeasure;
        IntPtr FHandle;
        int FPenX, FPenY;
        public TCanvasOrientation CanvasOrientation;
        public TNotifyEvent OnChange;

        /// <summary>
        /// The setters copy into the owned objects through Assign instead of replacing them, so
        /// references held to Font, Pen or Brush stay valid.
        /// </summary>
        public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
        public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
        public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }

        public TPoint PenPos {
            get { return new TPoint(FPenX, FPenY); }
            set { FPenX = value.X; FPenY = value.Y; }
        }

        /// <summary>The graphics drawn on; a canvas with none measures on a private bitmap.</summary>
        public System.Drawing.Graphics Graphics {
            get {
                // The 1 by 1 bitmap is created once and kept, so after a detach the next read
                // makes new measuring graphics on that same bitmap.
                if (FGraphics == null) {
                    if (FMeasure == null) {
                        FMeasure = new System.Drawing.Bitmap(1, 1);
                    }
                    FGraphics = System.Drawing.Graphics.FromImage(FMeasure);
                }
                return FGraphics;
            }
            set { FGraphics = value; }
        }

        public bool HandleAllocated() {
            return FGraphics != null;
        }

        public IntPtr Handle {
            get {
                lock (Handles) {
                    // The number is given out on the first read and then kept, so a canvas always
                    // reports the same handle.
                    if (FHandle == IntPtr.Zero) {
                        FHandle = new IntPtr(NextHandle++);
                        Handles[FHandle] = this;
                    }
                }
                return FHandle;
            }
            set {
                // Setting a device context draws on the graphics of the canvas it stands for; zero detaches.
                TCanvas canvas = FromHandle(value);
                // An unknown number, zero, or this canvas's own handle leaves no graphics, so the
                // next Graphics read falls back to the measuring bitmap; SelectInto records the
                // context, or forgets all of this canvas's contexts for zero.
                FGraphics = canvas == null || canvas == this ? null : canvas.Graphics;
                SelectInto(value);
            }
        }

        /// <summary>The canvas a device-context number stands for, or null.</summary>
        public static TCanvas FromHandle(IntPtr DC) {
            TCanvas canvas;
            lock (Handles) {
                Handles.TryGetValue(DC, out canvas);
            }
            return canvas;
        }

        public void Lock() {
        }

        public void Unlock() {
        }

        internal System.Drawing.Brush CreateBrush() {
            return new System.Drawing.SolidBrush(Units.Graphics.ToColor(FBrush.Color));
        }

        static System.Drawing.Rectangle ToRectangle(TRect R) {
            // Turns TRect's exclusive Right and Bottom into width and height; (10,10,20,15) gives
            // a 10 by 5 rectangle.
            return System.Drawing.Rectangle.FromLTRB(R.Left, R.Top, R.Right, R.Bottom);
        }

        public void FillRect(TRect Rect) {
            if (FBrush.Style == TBrushStyle.bsClear) {
                return;
            }
            using (System.Drawing.Brush brush = CreateBrush()) {
                Graphics.FillRectangle(brush, ToRectangle(Rect));
            }
            Changed();
        }

        public void FrameRect(TRect Rect) {
            // The frame uses the brush colour, not the pen. DrawRectangle covers width+1 pixels,
            // hence the -1: Rect (0,0,10,10) outlines pixels 0 through 9.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(Units.Graphics.ToColor(FBrush.Color))) {
                Graphics.DrawRectangle(pen, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
            }
        }

        public void DrawFocusRect(TRect Rect) {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray)) {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Graphics.DrawRectangle(pen, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
            }
        }

        public void Rectangle(int X1, int Y1, int X2, int Y2) {
            System.Drawing.Rectangle r = System.Drawing.Rectangle.FromLTRB(X1, Y1, X2, Y2);
            if (FBrush.Style != TBrushStyle.bsClear) {
                using (System.Drawing.Brush brush = CreateBrush()) {
                    Graphics.FillRectangle(brush, r);
                }
            }
            if (FPen.Style != TPenStyle.psClear) {
                using (System.Drawing.Pen pen = FPen.CreatePen()) {
                    // The outline subtracts 1 so that it stays inside X2 and Y2 like the fill; 0
                    // to 10 puts the border on pixels 0 and 9.
                    Graphics.DrawRectangle(pen, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1);
                }
            }
            Changed();
        }

        public void Rectangle(TRect Rect) {
            Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
        }

        public void Ellipse(int X1, int Y1, int X2, int Y2) {
            if (FBrush.Style != TBrushStyle.bsClear) {
                using (System.Drawing.Brush brush = CreateBrush()) {
                    Graphics.FillEllipse(brush, X1, Y1, X2 - X1, Y2 - Y1);
                }
            }
            using (System.Drawing.Pen pen = FPen.CreatePen()) {
                Graphics.DrawEllipse(pen, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1);
            }
            Changed();
        }

        public void MoveTo(int X, int Y) {
            FPenX = X;
            FPenY = Y;
        }

        public void LineTo(int X, int Y) {
            if (FPen.Style != TPenStyle.psClear) {
                using (System.Drawing.Pen pen = FPen.CreatePen()) {
                    Graphics.DrawLine(pen, FPenX, FPenY, X, Y);
                }
            }
            // The pen position moves even when the pen is clear, so the next LineTo starts from
            // here.
            FPenX = X;
            FPenY = Y;
            Changed();
        }

        public void Polyline(TPoint[] Points) {
            for (int i = 0; i < Points.Length; i++) {
                // The first point only moves the pen, and each later point draws from the previous
                // one, leaving the pen at the last point; an empty array draws nothing.
                if (i == 0) MoveTo(Points[i].X, Points[i].Y); else LineTo(Points[i].X, Points[i].Y);
            }
        }

        public void Polygon(TPoint[] Points) {
            System.Drawing.Point[] points = new System.Drawing.Point[Points.Length];
            for (int i = 0; i < points.Length; i++) {
                points[i] = new System.Drawing.Point(Points[i].X, Points[i].Y);
            }
            if (FBrush.Style != TBrushStyle.bsClear) {
                using (System.Drawing.Brush brush = CreateBrush()) {
                    Graphics.FillPolygon(brush, points);
                }
            }
            using (System.Drawing.Pen pen = FPen.CreatePen()) {
                Graphics.DrawPolygon(pen, points);
            }
            Changed();
        }

        System.Drawing.StringFormat TextFormat() {
            // The typographic format drops GDI+'s extra padding; MeasureTrailingSpaces and NoWrap
            // make trailing spaces count and keep text on one line. Callers dispose the clone.
            System.Drawing.StringFormat format = (System.Drawing.StringFormat)System.Drawing.StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces | System.Drawing.StringFormatFlags.NoWrap;
            return format;
        }

        /// <summary>Writes Text with its top left at X, Y over the brush colour (unless the brush is clear).</summary>
        public void TextOut(int X, int Y, string Text) {
            Text = Text ?? "";
            // The background box is the measured size, so it matches what TextWidth and TextHeight
            // report.
            TSize size = TextExtent(Text);
            if (FBrush.Style != TBrushStyle.bsClear) {
                using (System.Drawing.Brush brush = CreateBrush()) {
                    Graphics.FillRectangle(brush, X, Y, size.cx, size.cy);
                }
            }
            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(Units.Graphics.ToColor(FFont.Color)))
            using (System.Drawing.StringFormat format = TextFormat()) {
                Graphics.DrawString(Text, FFont.Handle, brush, X, Y, format);
            }
            // Leaves the pen just after the text, so consecutive TextOut calls can carry on from
            // PenPos.
            FPenX = X + size.cx;
            FPenY = Y;
            Changed();
        }

        /// <summary>Fills Rect with the brush and writes Text at X, Y clipped to Rect.</summary>
        public void TextRect(TRect Rect, int X, int Y, string Text) {
            // The previous clip is restored in finally, so clipping to Rect does not outlast this
            // call.
            System.Drawing.Region clip = Graphics.Clip;
            Graphics.SetClip(ToRectangle(Rect));
            try {
                if (FBrush.Style != TBrushStyle.bsClear) {
                    using (System.Drawing.Brush brush = CreateBrush()) {
                        Graphics.FillRectangle(brush, ToRectangle(Rect));
                    }
                }
                using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(Units.Graphics.ToColor(FFont.Color)))
                using (System.Drawing.StringFormat format = TextFormat()) {
                    Graphics.DrawString(Text ?? "", FFont.Handle, brush, X, Y, format);
                }
            } finally {
                Graphics.Clip = clip;
            }
            Changed();
        }

        public TSize TextExtent(string Text) {
            if (string.IsNullOrEmpty(Text)) {
                // Empty or null text has width 0 but still has the font's line height.
                return new TSize(0, (int)Math.Ceiling(FFont.Handle.GetHeight(Graphics)));
            }
            using (System.Drawing.StringFormat format = TextFormat()) {
                System.Drawing.SizeF size = Graphics.MeasureString(Text, FFont.Handle, new System.Drawing.PointF(0, 0), format);
                // Both sides round up, and the height is at least the line height: measuring 12.2
                // by 14.6 with a line height of 15.3 gives 13 by 16.
                return new TSize((int)Math.Ceiling(size.Width), (int)Math.Ceiling(Math.Max(size.Height, FFont.Handle.GetHeight(Graphics))));
            }
        }

        public int TextWidth(string Text) {
            return TextExtent(Text).cx;
        }

        public int TextHeight(string Text) {
            return TextExtent(Text).cy;
        }

        public void Draw(int X, int Y, TGraphic Graphic) {
            if (Graphic != null && !Graphic.Empty) {
                // Draws at the graphic's own size with its top left at X, Y; a null or empty
                // graphic draws nothing and raises no change.
                Graphic.Draw(this, new TRect(X, Y, X + Graphic.Width, Y + Graphic.Height));
                Changed();
            }
        }

        public void StretchDraw(TRect Rect, TGraphic Graphic) {
            if (Graphic != null && !Graphic.Empty) {
                Graphic.Draw(this, Rect);
                Changed();
            }
        }

        public void CopyRect(TRect Dest, TCanvas Canvas, TRect Source) {
            // Pixels come only from a source canvas with a non-empty owner bitmap; any other
            // source canvas copies nothing.
            TBitmap bitmap = Canvas.FOwnerBitmap;
            if (bitmap != null && !bitmap.Empty) {
                Graphics.DrawImage(bitmap.Image, ToRectangle(Dest), ToRectangle(Source), System.Drawing.GraphicsUnit.Pixel);
            }
        }

        internal TBitmap FOwnerBitmap;

        protected internal virtual void Changed() {
            if (OnChange != null) {
                OnChange(this);
            }
        }
    }
}
