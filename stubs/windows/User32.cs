// Stand-in for the user32.dll calls of the Windows unit (Elrevia.Vcl.Units.Windows) that the
// programs reach: PostMessage. A window handle here is the handle of the WinForms control behind
// a TWinControl, so the message is queued to that control's window procedure on its thread.
using System;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        static readonly MethodInfo ControlWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Queues the message to the window hWnd; false when no window has that handle.</summary>
        public static partial LongBool PostMessage(nint hWnd, uint Msg, nint wParam, nint lParam)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null || window.IsDisposed)
                return false;
            window.BeginInvoke((MethodInvoker)delegate
            {
                if (!window.IsDisposed)
                    ControlWndProc.Invoke(window, new object[] { Message.Create(hWnd, (int)Msg, wParam, lParam) });
            });
            return true;
        }
    }
}
