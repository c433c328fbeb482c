// Stand-in for the hidden windows of user32.dll (AllocateHWnd's CreateWindowEx with its window
// procedure, DefWindowProc): a hidden WinForms control gets a window handle, and the messages that
// reach its window procedure (PostMessage queues them there) go to the TWndMethod given.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elrevia.Vcl.Units
{
	public sealed partial class WinUtils
	{
		static readonly Dictionary<uint, HiddenWindow> FWindows = new Dictionary<uint, HiddenWindow>();

		sealed class HiddenWindow : Control
		{
			internal TWndMethod Method;

			protected override void WndProc(ref Message m)
			{
				if (m.Msg >= 0x400 && Method != null)
				{
					TMessage message = new TMessage(m.Msg, m.WParam, m.LParam);
					Method(ref message);
					m.Result = message.Result;
				}
				else
				{
					base.WndProc(ref m);
				}
			}
		}

		/// <summary>A window handle whose application messages (WM_USER and above) go to Method.</summary>
		public static uint AllocateHWnd(TWndMethod Method)
		{
			HiddenWindow window = new HiddenWindow { Method = Method, Visible = false };
			window.CreateControl();
			uint handle = (uint)window.Handle.ToInt64();
			lock (FWindows)
			{
				FWindows[handle] = window;
			}
			return handle;
		}

		public static void DeallocateHWnd(uint Wnd)
		{
			HiddenWindow window;
			lock (FWindows)
			{
				if (FWindows.TryGetValue(Wnd, out window))
				{
					FWindows.Remove(Wnd);
				}
			}
			if (window != null)
			{
				window.Dispose();
			}
		}
	}

	public sealed partial class Windows
	{
		/// <summary>The default handling of a message the window procedure does not handle: nothing to do here.</summary>
		public static IntPtr DefWindowProc(uint hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
		{
			return IntPtr.Zero;
		}
	}
}
