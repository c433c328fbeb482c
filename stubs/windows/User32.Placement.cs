// Stand-in for the user32.dll window placement calls of the Windows unit (Elrevia.Vcl.Units.Windows) that
// the control grid reaches: moving and sizing a window (SetWindowPos), redrawing it (RedrawWindow), a scroll
// bar's range (SetScrollRange), the window under a screen point, parent/child tests and screen-to-client
// mapping, and the rectangle helpers SetRect and AdjustWindowRectEx. A window handle is the handle of the WinForms control behind a TWinControl, so each call moves,
// repaints or asks that control; the scroll bar is the one SetScrollInfo (User32.Window.cs) shows.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        /// <summary>Fills the rectangle with the four coordinates.</summary>
        internal static partial LongBool SetRect(out TRect lprc, int xLeft, int yTop, int xRight, int yBottom)
        {
            lprc = new TRect(xLeft, yTop, xRight, yBottom);
            return true;
        }

        /// <summary>
        /// Widens the client rectangle by the window's frame: 2 pixels a side for a client edge (WS_EX_CLIENTEDGE 0x200),
        /// 1 for a plain border (WS_BORDER 0x800000), none otherwise.
        /// </summary>
        internal static partial LongBool AdjustWindowRectEx(ref TRect lpRect, uint dwStyle, LongBool bMenu, uint dwExStyle)
        {
            int frame = (dwExStyle & 0x200) != 0 ? 2 : (dwStyle & 0x800000) != 0 ? 1 : 0;
            lpRect.Left -= frame;
            lpRect.Top -= frame;
            lpRect.Right += frame;
            lpRect.Bottom += frame;
            return true;
        }

        /// <summary>
        /// Moves (unless SWP_NOMOVE 2) and sizes (unless SWP_NOSIZE 1) the window; without SWP_NOZORDER (4) it goes
        /// to the top (HWND_TOP 0) or bottom (HWND_BOTTOM 1); SWP_SHOWWINDOW (0x40) and SWP_HIDEWINDOW (0x80) show and hide it.
        /// </summary>
        internal static partial LongBool SetWindowPos(nint hWnd, nint hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null)
                return false;
            BoundsSpecified specified = ((uFlags & 2) == 0 ? BoundsSpecified.Location : 0) | ((uFlags & 1) == 0 ? BoundsSpecified.Size : 0);
            window.SetBounds(X, Y, cx, cy, specified);
            if ((uFlags & 4) == 0)
            {
                if (hWndInsertAfter == new IntPtr(1))
                    window.SendToBack();
                else if (hWndInsertAfter == IntPtr.Zero)
                    window.BringToFront();
            }
            if ((uFlags & 0x40) != 0)
                window.Visible = true;
            if ((uFlags & 0x80) != 0)
                window.Visible = false;
            return true;
        }

        /// <summary>
        /// RDW_INVALIDATE (1) repaints the rectangle lprcUpdate points at (the whole window when 0), with its
        /// children under RDW_ALLCHILDREN (0x80); RDW_UPDATENOW (0x100) paints at once. There are no regions here.
        /// </summary>
        internal static partial LongBool RedrawWindow(nint hWnd, IntPtr lprcUpdate, nint hrgnUpdate, uint flags)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null)
                return false;
            if ((flags & RDW_INVALIDATE) != 0)
            {
                if (lprcUpdate == IntPtr.Zero)
                    window.Invalidate((flags & 0x80) != 0);
                else
                {
                    TRect rect = (TRect)Marshal.PtrToStructure(lprcUpdate, typeof(TRect));
                    window.Invalidate(System.Drawing.Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom), (flags & 0x80) != 0);
                }
            }
            if ((flags & 0x100) != 0)
                window.Update();
            return true;
        }

        /// <summary>Sets the range of the window's vertical bar, keeping its page and position.</summary>
        internal static partial LongBool SetScrollRange(nint hWnd, int nBar, int nMinPos, int nMaxPos, LongBool bRedraw)
        {
            tagSCROLLINFO info;
            ScrollInfos.TryGetValue(hWnd, out info);
            info.nMin = nMinPos;
            info.nMax = nMaxPos;
            info.nPos = Math.Max(nMinPos, Math.Min(info.nPos, nMaxPos));
            return nBar == SB_VERT && Control.FromHandle(hWnd) != null && SetScrollInfo(hWnd, nBar, ref info, bRedraw) >= nMinPos;
        }

        /// <summary>True when hWnd lies inside hWndParent (at any depth).</summary>
        internal static partial LongBool IsChild(nint hWndParent, nint hWnd)
        {
            Control window = Control.FromHandle(hWnd);
            for (Control parent = window == null ? null : window.Parent; parent != null; parent = parent.Parent)
                if (parent.Handle == hWndParent)
                    return true;
            return false;
        }

        /// <summary>The innermost visible, enabled window of the open forms (the latest opened first) under the screen point.</summary>
        internal static partial nint WindowFromPoint(TPoint Point)
        {
            System.Drawing.Point screen = new System.Drawing.Point(Point.X, Point.Y);
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Control window = Application.OpenForms[i];
                if (!window.Visible || !window.Bounds.Contains(screen))
                    continue;
                for (Control child = window; child != null; child = child.GetChildAtPoint(child.PointToClient(screen), GetChildAtPointSkip.Invisible | GetChildAtPointSkip.Disabled))
                    window = child;
                return window.Handle;
            }
            return IntPtr.Zero;
        }

        internal static partial LongBool ScreenToClient(nint hWnd, ref TPoint lpPoint)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null)
                return false;
            System.Drawing.Point client = window.PointToClient(new System.Drawing.Point(lpPoint.X, lpPoint.Y));
            lpPoint.X = client.X;
            lpPoint.Y = client.Y;
            return true;
        }
    }
}
