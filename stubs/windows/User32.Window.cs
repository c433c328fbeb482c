// Stand-in for the user32.dll window calls of the Windows unit (Elrevia.Vcl.Units.Windows) that the
// grids reach: the focused window, invalidating and scrolling a window's area, system metrics, a window's scroll bar and
// looking into the posted-message queue. A window handle is the handle of the WinForms control behind a
// TWinControl: invalidation and scrolling repaint that control, a window's vertical scroll bar is a
// WinForms VScrollBar (in a holder) on its right edge whose moves reach the control as WM_VSCROLL, and the
// queue is the list of messages PostMessage (User32.cs) has queued and not yet delivered.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        sealed class PostedMessage
        {
            internal tagMSG Msg;
        }

        static readonly List<PostedMessage> Posted = new List<PostedMessage>();

        /// <summary>The first queued message for hWnd (any window when 0) in the range; PM_REMOVE (1) takes it out.</summary>
        internal static partial LongBool PeekMessage(out tagMSG lpMsg, nint hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg)
        {
            lock (Posted)
            {
                foreach (PostedMessage posted in Posted)
                {
                    tagMSG msg = posted.Msg;
                    if ((hWnd != IntPtr.Zero && msg.hwnd != hWnd) || (wMsgFilterMin != 0 || wMsgFilterMax != 0) && (msg.message < wMsgFilterMin || msg.message > wMsgFilterMax))
                        continue;
                    if ((wRemoveMsg & 1) != 0)
                        Posted.Remove(posted);
                    lpMsg = msg;
                    return true;
                }
            }
            lpMsg = new tagMSG();
            return false;
        }

        /// <summary>The window that has the keyboard focus among the open forms' windows, or 0.</summary>
        internal static partial nint GetFocus()
        {
            foreach (Form form in Application.OpenForms)
            {
                Control focused = form;
                while (focused != null && !focused.Focused)
                {
                    Control next = null;
                    foreach (Control child in focused.Controls)
                        next = next ?? (child.ContainsFocus ? child : null);
                    focused = next;
                }
                if (focused != null)
                    return focused.Handle;
            }
            return IntPtr.Zero;
        }

        internal static partial LongBool InvalidateRect(nint hWnd, ref TRect lpRect, LongBool bErase)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null)
                return false;
            window.Invalidate(System.Drawing.Rectangle.FromLTRB(lpRect.Left, lpRect.Top, lpRect.Right, lpRect.Bottom));
            return true;
        }

        /// <summary>WinForms keeps no update region to take an area out of: the area is painted again, which only costs time.</summary>
        internal static partial LongBool ValidateRect(nint hWnd, ref TRect lpRect)
        {
            return Control.FromHandle(hWnd) != null;
        }

        internal static partial LongBool ValidateRect(nint hWnd, IntPtr lpRect)
        {
            return Control.FromHandle(hWnd) != null;
        }

        /// <summary>The scrolled area is painted again in its new state (SW_INVALIDATE), which is what the blit would show.</summary>
        internal static partial LongBool ScrollWindowEx(nint hWnd, int dx, int dy, ref TRect prcScroll, ref TRect prcClip, nint hrgnUpdate, IntPtr prcUpdate, uint flags)
        {
            return InvalidateRect(hWnd, ref prcScroll, true);
        }

        internal static partial int GetSystemMetrics(int nIndex)
        {
            switch (nIndex)
            {
                case 0: return SystemInformation.PrimaryMonitorSize.Width;
                case 1: return SystemInformation.PrimaryMonitorSize.Height;
                case 2: return SystemInformation.VerticalScrollBarWidth;
                case 3: return SystemInformation.HorizontalScrollBarHeight;
                case 5: return SystemInformation.BorderSize.Width;
                case 6: return SystemInformation.BorderSize.Height;
                case 20: return SystemInformation.VerticalScrollBarArrowHeight;
                case 21: return SystemInformation.HorizontalScrollBarArrowWidth;
                case 45: return SystemInformation.Border3DSize.Width;
                case 46: return SystemInformation.Border3DSize.Height;
                default: return 0;
            }
        }

        static readonly Dictionary<IntPtr, tagSCROLLINFO> ScrollInfos = new Dictionary<IntPtr, tagSCROLLINFO>();

        /// <summary>The vertical bar's range, page and position as last set (SB_VERT only).</summary>
        internal static partial LongBool GetScrollInfo(nint hWnd, int BarFlag, ref tagSCROLLINFO ScrollInfo)
        {
            tagSCROLLINFO info;
            if (BarFlag != SB_VERT || !ScrollInfos.TryGetValue(hWnd, out info))
                return false;
            info.cbSize = ScrollInfo.cbSize;
            info.fMask = ScrollInfo.fMask;
            ScrollInfo = info;
            return true;
        }

        /// <summary>Shows the window's vertical bar with the range, page and position given; its moves reach the window as WM_VSCROLL.</summary>
        internal static partial int SetScrollInfo(nint hWnd, int BarFlag, ref tagSCROLLINFO ScrollInfo, LongBool Redraw)
        {
            Control window = Control.FromHandle(hWnd);
            if (BarFlag != SB_VERT || window == null)
                return 0;
            ScrollInfos[hWnd] = ScrollInfo;
            Control holder = window.Controls["VScrollHolder"];
            VScrollBar bar = holder == null ? null : (VScrollBar)holder.Controls[0];
            if (bar == null)
            {
                bar = new VScrollBar { Dock = DockStyle.Fill, TabStop = false };
                bar.Scroll += delegate(object sender, ScrollEventArgs e)
                {
                    int code = e.Type == ScrollEventType.SmallDecrement ? SB_LINEUP : e.Type == ScrollEventType.SmallIncrement ? SB_LINEDOWN
                        : e.Type == ScrollEventType.LargeDecrement ? SB_PAGEUP : e.Type == ScrollEventType.LargeIncrement ? SB_PAGEDOWN
                        : e.Type == ScrollEventType.First ? SB_TOP : e.Type == ScrollEventType.Last ? SB_BOTTOM
                        : e.Type == ScrollEventType.ThumbPosition ? SB_THUMBPOSITION : -1;
                    if (code < 0)
                        return;
                    tagSCROLLINFO info = ScrollInfos[hWnd];
                    info.nTrackPos = e.NewValue;
                    ScrollInfos[hWnd] = info;
                    TControl control = TControl.FromWindow(window);
                    if (control != null)
                        control.Perform(Messages.WM_VSCROLL, code | (e.NewValue << 16), 0);
                };
                // WinForms' bar also sends WM_VSCROLL to its parent, as a scroll bar control does; a holder of
                // its own takes those, so each move reaches the window once, from the handler above.
                holder = new Control { Name = "VScrollHolder", Dock = DockStyle.Right, Width = bar.Width };
                holder.Controls.Add(bar);
                window.Controls.Add(holder);
            }
            bar.Minimum = ScrollInfo.nMin;
            bar.Maximum = Math.Max(ScrollInfo.nMin, ScrollInfo.nMax);
            bar.LargeChange = Math.Max(1, (int)ScrollInfo.nPage);
            bar.Value = Math.Max(bar.Minimum, Math.Min(ScrollInfo.nPos, bar.Maximum));
            return ScrollInfo.nPos;
        }
    }
}
