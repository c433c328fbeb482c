// Stand-in for the gdi32.dll/user32.dll drawing calls of the Windows unit (Elrevia.Vcl.Units.Windows)
// that the grids reach: device contexts (GetDC/ReleaseDC), colour and text metrics, edges, focus
// rectangles and rectangle arithmetic. A device context here is the handle of a TCanvas (TCanvas.Handle),
// so each call draws through that canvas's System.Drawing graphics; GetDC of a window makes a canvas over
// the WinForms control's graphics, GetDC(0) one that measures on a bitmap (the screen).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        static readonly Dictionary<IntPtr, TCanvas> WindowDCs = new Dictionary<IntPtr, TCanvas>();

        internal static partial nint GetDC(nint hWnd)
        {
            TCanvas canvas = new TCanvas();
            Control window = hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
            canvas.Graphics = window != null ? window.CreateGraphics() : System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1));
            lock (WindowDCs)
                WindowDCs[canvas.Handle] = canvas;
            return canvas.Handle;
        }

        internal static partial int ReleaseDC(nint hWnd, nint hDC)
        {
            TCanvas canvas;
            lock (WindowDCs)
            {
                if (!WindowDCs.TryGetValue(hDC, out canvas))
                    return 0;
                WindowDCs.Remove(hDC);
            }
            canvas.Graphics.Dispose();
            canvas.Graphics = null;
            return 1;
        }

        /// <summary>The display here is true-colour, so every RGB value is a colour of its own.</summary>
        internal static partial uint GetNearestColor(nint DC, uint p2)
        {
            return p2;
        }

        internal static partial LongBool GetTextMetrics(nint DC, out tagTEXTMETRIC TM)
        {
            TM = new tagTEXTMETRIC();
            TCanvas canvas = TCanvas.FromHandle(DC);
            if (canvas == null)
                return false;
            System.Drawing.Font font = canvas.Font.Handle;
            System.Drawing.FontFamily family = font.FontFamily;
            float scale = font.GetHeight(canvas.Graphics) / family.GetLineSpacing(font.Style);
            TM.tmAscent = (int)Math.Round(family.GetCellAscent(font.Style) * scale);
            TM.tmDescent = (int)Math.Round(family.GetCellDescent(font.Style) * scale);
            TM.tmHeight = TM.tmAscent + TM.tmDescent;
            TM.tmExternalLeading = Math.Max(0, (int)Math.Round(font.GetHeight(canvas.Graphics)) - TM.tmHeight);
            TM.tmAveCharWidth = canvas.TextWidth("x");
            TM.tmMaxCharWidth = canvas.TextWidth("W");
            TM.tmWeight = font.Bold ? 700 : 400;
            TM.tmItalic = (byte)(font.Italic ? 1 : 0);
            TM.tmUnderlined = (byte)(font.Underline ? 1 : 0);
            TM.tmStruckOut = (byte)(font.Strikeout ? 1 : 0);
            TM.tmDigitizedAspectX = TM.tmDigitizedAspectY = 96;
            TM.tmFirstChar = ' ';
            TM.tmLastChar = '\uFFFF';
            TM.tmDefaultChar = '?';
            TM.tmBreakChar = ' ';
            return true;
        }

        /// <summary>A 3-D edge: raised edges (BDR_RAISED*) light on the top and left, sunken ones the other way; BF_* picks the sides.</summary>
        internal static partial LongBool DrawEdge(nint hdc, ref TRect qrc, uint edge, uint grfFlags)
        {
            TCanvas canvas = TCanvas.FromHandle(hdc);
            if (canvas == null)
                return false;
            bool raised = (edge & 0x5) != 0;
            TColor light = raised ? TColor.clBtnHighlight : TColor.clBtnShadow, dark = raised ? TColor.clBtnShadow : TColor.clBtnHighlight;
            TColor saved = canvas.Pen.Color;
            int right = qrc.Right - 1, bottom = qrc.Bottom - 1;
            canvas.Pen.Color = light;
            if ((grfFlags & 1) != 0) { canvas.MoveTo(qrc.Left, bottom); canvas.LineTo(qrc.Left, qrc.Top); }
            if ((grfFlags & 2) != 0) { canvas.MoveTo(qrc.Left, qrc.Top); canvas.LineTo(right, qrc.Top); }
            canvas.Pen.Color = dark;
            if ((grfFlags & 4) != 0) { canvas.MoveTo(right, qrc.Top); canvas.LineTo(right, bottom + 1); }
            if ((grfFlags & 8) != 0) { canvas.MoveTo(qrc.Left, bottom); canvas.LineTo(right + 1, bottom); }
            canvas.Pen.Color = saved;
            return true;
        }

        internal static partial LongBool DrawFocusRect(nint hDC, ref TRect lprc)
        {
            TCanvas canvas = TCanvas.FromHandle(hDC);
            if (canvas == null)
                return false;
            canvas.DrawFocusRect(lprc);
            return true;
        }

        internal static partial LongBool InflateRect(ref TRect lprc, int dx, int dy)
        {
            lprc.Left -= dx;
            lprc.Top -= dy;
            lprc.Right += dx;
            lprc.Bottom += dy;
            return true;
        }
    }
}
