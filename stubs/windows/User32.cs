// Stand-in for the user32.dll calls of the Windows unit (Elrevia.Vcl.Units.Windows) that the
// programs reach: PostMessage (PeekMessage in User32.Window.cs sees the messages it queues). A window handle here is the handle of the WinForms control behind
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
            PostedMessage posted = new PostedMessage { Msg = new tagMSG { hwnd = hWnd, message = Msg, wParam = wParam, lParam = lParam } };
            lock (Posted)
                Posted.Add(posted);
            window.BeginInvoke((MethodInvoker)delegate
            {
                // A message PeekMessage took out of the queue is not delivered.
                lock (Posted)
                    if (!Posted.Remove(posted))
                        return;
                if (!window.IsDisposed)
                    ControlWndProc.Invoke(window, new object[] { Message.Create(hWnd, (int)Msg, wParam, lParam) });
            });
            return true;
        }
    }
}
