// Stand-in for the gdi32.dll/user32.dll object calls of the Windows unit (Elrevia.Vcl.Units.Windows) that
// the control grid reaches: memory device contexts and the bitmaps selected into them (SelectObject), solid and hatched
// brushes, FillRect, SetBkColor and BitBlt. A device context is a TCanvas handle (see Gdi32.cs); a memory
// DC is a canvas drawing on the System.Drawing.Bitmap selected into it. Bitmaps and brushes live in a
// handle table: a bitmap handle stands for a System.Drawing.Bitmap, a brush handle for a colour (and hatch).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        sealed class GdiBrush
        {
            internal Color Color;
            internal int Hatch = -1;
        }

        static readonly Dictionary<IntPtr, object> GdiObjects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, IntPtr> MemoryDCBitmaps = new Dictionary<IntPtr, IntPtr>();
        static readonly Dictionary<IntPtr, IntPtr> MemoryDCDefaults = new Dictionary<IntPtr, IntPtr>();
        static readonly Dictionary<IntPtr, uint> BkColors = new Dictionary<IntPtr, uint>();
        static int NextGdiObject = 0x60000000;

        static IntPtr AddGdiObject(object value)
        {
            lock (GdiObjects)
            {
                IntPtr handle = new IntPtr(NextGdiObject++);
                GdiObjects[handle] = value;
                return handle;
            }
        }

        static T GdiObject<T>(IntPtr handle) where T : class
        {
            object value;
            lock (GdiObjects)
                GdiObjects.TryGetValue(handle, out value);
            return value as T;
        }

        /// <summary>A COLORREF (0x00BBGGRR) as a System.Drawing colour.</summary>
        static Color FromColorRef(uint color)
        {
            return Color.FromArgb((int)(color & 0xFF), (int)((color >> 8) & 0xFF), (int)((color >> 16) & 0xFF));
        }

        internal static partial nint CreateCompatibleBitmap(nint DC, int Width, int Height)
        {
            if (Width <= 0 || Height <= 0)
                return IntPtr.Zero;
            return AddGdiObject(new Bitmap(Width, Height));
        }

        /// <summary>A memory DC: a canvas over the 1 by 1 bitmap a new memory DC starts with.</summary>
        internal static partial nint CreateCompatibleDC(nint DC)
        {
            TCanvas canvas = new TCanvas();
            IntPtr bitmap = AddGdiObject(new Bitmap(1, 1));
            canvas.Graphics = System.Drawing.Graphics.FromImage(GdiObject<Bitmap>(bitmap));
            lock (MemoryDCBitmaps)
            {
                MemoryDCBitmaps[canvas.Handle] = bitmap;
                MemoryDCDefaults[canvas.Handle] = bitmap;
            }
            return canvas.Handle;
        }

        /// <summary>Selects a bitmap into a memory DC, whose canvas then draws on it; returns the bitmap selected before, 0 on failure.</summary>
        internal static partial nint SelectObject(nint DC, nint p2)
        {
            TCanvas canvas = TCanvas.FromHandle(DC);
            Bitmap bitmap = GdiObject<Bitmap>(p2);
            IntPtr previous;
            lock (MemoryDCBitmaps)
            {
                if (canvas == null || bitmap == null || !MemoryDCBitmaps.TryGetValue(DC, out previous))
                    return IntPtr.Zero;
                MemoryDCBitmaps[DC] = p2;
            }
            canvas.Graphics.Dispose();
            canvas.Graphics = System.Drawing.Graphics.FromImage(bitmap);
            return previous;
        }

        /// <summary>Frees a memory DC and the bitmap it started with; a bitmap selected into it stays the caller's.</summary>
        internal static partial LongBool DeleteDC(nint DC)
        {
            TCanvas canvas = TCanvas.FromHandle(DC);
            IntPtr bitmap;
            lock (MemoryDCBitmaps)
            {
                if (canvas == null || !MemoryDCDefaults.TryGetValue(DC, out bitmap))
                    return false;
                MemoryDCBitmaps.Remove(DC);
                MemoryDCDefaults.Remove(DC);
            }
            lock (BkColors)
                BkColors.Remove(DC);
            canvas.Graphics.Dispose();
            canvas.Graphics = null;
            DeleteObject(bitmap);
            return true;
        }

        /// <summary>Frees a bitmap or brush; false for an unknown handle or a bitmap still selected into a memory DC.</summary>
        internal static partial LongBool DeleteObject(nint p1)
        {
            object value;
            lock (MemoryDCBitmaps)
                if (MemoryDCBitmaps.ContainsValue(p1))
                    return false;
            lock (GdiObjects)
            {
                if (!GdiObjects.TryGetValue(p1, out value))
                    return false;
                GdiObjects.Remove(p1);
            }
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            return true;
        }

        internal static partial nint CreateSolidBrush(uint p1)
        {
            return AddGdiObject(new GdiBrush { Color = FromColorRef(p1) });
        }

        /// <summary>A hatched brush (HS_HORIZONTAL 0 .. HS_DIAGCROSS 5); the gaps take the DC's background colour.</summary>
        internal static partial nint CreateHatchBrush(int p1, uint p2)
        {
            if (p1 < 0 || p1 > 5)
                return IntPtr.Zero;
            return AddGdiObject(new GdiBrush { Color = FromColorRef(p2), Hatch = p1 });
        }

        /// <summary>Sets the DC's background colour (white at first) and returns the previous one.</summary>
        internal static partial uint SetBkColor(nint DC, uint Color)
        {
            uint previous;
            lock (BkColors)
            {
                if (!BkColors.TryGetValue(DC, out previous))
                    previous = 0xFFFFFF;
                BkColors[DC] = Color;
            }
            return previous;
        }

        static readonly HatchStyle[] HatchStyles = { HatchStyle.Horizontal, HatchStyle.Vertical, HatchStyle.ForwardDiagonal,
            HatchStyle.BackwardDiagonal, HatchStyle.Cross, HatchStyle.DiagonalCross };

        internal static partial int FillRect(nint hDC, ref TRect lprc, nint hbr)
        {
            TCanvas canvas = TCanvas.FromHandle(hDC);
            GdiBrush brush = GdiObject<GdiBrush>(hbr);
            if (canvas == null || brush == null)
                return 0;
            uint background;
            lock (BkColors)
                if (!BkColors.TryGetValue(hDC, out background))
                    background = 0xFFFFFF;
            using (Brush fill = brush.Hatch < 0 ? (Brush)new SolidBrush(brush.Color) : new HatchBrush(HatchStyles[brush.Hatch], brush.Color, FromColorRef(background)))
                canvas.Graphics.FillRectangle(fill, Rectangle.FromLTRB(lprc.Left, lprc.Top, lprc.Right, lprc.Bottom));
            return 1;
        }

        /// <summary>Copies pixels from a memory DC's bitmap onto DestDC (SRCCOPY, 0xCC0020, the only raster operation here).</summary>
        internal static partial LongBool BitBlt(nint DestDC, int X, int Y, int Width, int Height, nint SrcDC, int XSrc, int YSrc, uint Rop)
        {
            TCanvas dest = TCanvas.FromHandle(DestDC);
            IntPtr bitmap;
            lock (MemoryDCBitmaps)
                if (!MemoryDCBitmaps.TryGetValue(SrcDC, out bitmap))
                    return false;
            Bitmap source = GdiObject<Bitmap>(bitmap);
            if (dest == null || source == null || Rop != 0xCC0020)
                return false;
            dest.Graphics.DrawImage(source, new Rectangle(X, Y, Width, Height), new Rectangle(XSrc, YSrc, Width, Height), GraphicsUnit.Pixel);
            return true;
        }
    }
}
