// Stand-in for the user32.dll input and message calls of the Windows unit (Elrevia.Vcl.Units.Windows) that
// the data-aware controls reach: the state of a key or mouse button (GetKeyState), sending a message to a
// window and waiting for its answer (SendMessage) and the warning beep (MessageBeep). A window handle is
// the handle of the WinForms control behind a TWinControl, so the message goes through that control's
// window procedure (a TControl's message methods first); key state comes from WinForms, the beep is the
// console bell.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        /// <summary>
        /// Negative (high bit set) while the key is down: Shift (16), Ctrl (17), Alt (18) and the left (1),
        /// right (2) and middle (4) mouse buttons, the keys WinForms reports the state of; any other key reads as up.
        /// </summary>
        internal static partial short GetKeyState(int nVirtKey)
        {
            Keys modifiers = Control.ModifierKeys;
            MouseButtons buttons = Control.MouseButtons;
            bool down = nVirtKey == 16 ? (modifiers & Keys.Shift) != 0
                : nVirtKey == 17 ? (modifiers & Keys.Control) != 0
                : nVirtKey == 18 ? (modifiers & Keys.Alt) != 0
                : nVirtKey == 1 ? (buttons & MouseButtons.Left) != 0
                : nVirtKey == 2 ? (buttons & MouseButtons.Right) != 0
                : nVirtKey == 4 && (buttons & MouseButtons.Middle) != 0;
            return down ? unchecked((short)0x8000) : (short)0;
        }

        /// <summary>Delivers the message to the window hWnd on its thread and returns its result; 0 when no window has that handle.</summary>
        internal static partial nint SendMessage(nint hWnd, uint Msg, nint wParam, nint lParam)
        {
            Control window = Control.FromHandle(hWnd);
            if (window == null || window.IsDisposed)
                return IntPtr.Zero;
            object[] args = { Message.Create(hWnd, (int)Msg, wParam, lParam) };
            MethodInvoker deliver = delegate
            {
                try
                {
                    ControlWndProc.Invoke(window, args);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            };
            if (window.InvokeRequired)
                window.Invoke(deliver);
            else
                deliver();
            return ((Message)args[0]).Result;
        }

        internal static partial LongBool MessageBeep(uint uType)
        {
            Console.Beep();
            return true;
        }
    }
}
