/*
 * Declares managed entry points into the Win32 GDI and windowing libraries (gdi32.dll and
 * user32.dll) for drawing, clipping, painting, creating and subclassing windows, messaging,
 * timers, scrolling and input. Some functions are written out here as DllImport externs and others
 * as static partial methods with matching signatures, and callers reach both kinds through this
 * same class. Window, device-context and GDI-object handles travel as nint values tagged with
 * THandle, and rectangles and points use the VCL TRect and TPoint types. Before this class
 * finishes initializing, its static constructor runs the class constructors of the Delphi System
 * unit and Types.
 */
namespace Elrevia.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using Elrevia.Delphi;
	using Elrevia.Vcl;

	public sealed partial class Windows
	{
		/// <summary>
		/// The result is milliseconds since boot as an unsigned 32-bit count, which wraps after
		/// about 49.7 days. Elapsed time should therefore be computed by unsigned subtraction: a
		/// start of 4294967290 and a later reading of 10 give 10 - 4294967290 = 16 in uint
		/// arithmetic.
		/// </summary>
		internal static partial uint GetTickCount();
		/// <summary>
		/// Copies a Width by Height block from SrcDC at (XSrc, YSrc) to DestDC at (X, Y), combining
		/// source and destination pixels by the raster operation code in Rop.
		/// </summary>
		internal static partial LongBool BitBlt([Elrevia.Vcl.THandle] nint DestDC, int X, int Y, int Width, int Height, [Elrevia.Vcl.THandle] nint SrcDC, int XSrc, int YSrc, uint Rop);
		/// <summary>
		/// Pass the window or screen DC here, not a fresh memory DC. A new memory DC holds a 1x1
		/// monochrome bitmap, so a bitmap made compatible with it would also be monochrome.
		/// </summary>
		[return: Elrevia.Vcl.THandle]
		internal static partial nint CreateCompatibleBitmap([Elrevia.Vcl.THandle] nint DC, int Width, int Height);
		/// <summary>
		/// The memory DC returned here must be freed with DeleteDC, not ReleaseDC.
		/// </summary>
		[return: Elrevia.Vcl.THandle]
		internal static partial nint CreateCompatibleDC([Elrevia.Vcl.THandle] nint DC);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint CreateHatchBrush(int p1, uint p2);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint CreateSolidBrush(uint p1);
		internal static partial LongBool DeleteDC([Elrevia.Vcl.THandle] nint DC);
		/// <summary>
		/// A GDI object must not be deleted while it is selected into a DC, so restore the previous
		/// object with SelectObject first.
		/// </summary>
		internal static partial LongBool DeleteObject([Elrevia.Vcl.THandle] nint p1);
		/// <summary>
		/// Every extern here sets SetLastError, so Marshal.GetLastWin32Error reports the failure
		/// code right after the call. SuppressUnmanagedCodeSecurity skips the code-access security
		/// stack walk on runtimes that perform one. The int result is the kind of clipping region
		/// left behind, with zero meaning an error.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ExcludeClipRect([Elrevia.Vcl.THandle] nint DC, int LeftRect, int TopRect, int RightRect, int BottomRect);
		internal static partial uint GetNearestColor([Elrevia.Vcl.THandle] nint DC, uint p2);
		internal static partial LongBool GetTextMetrics([Elrevia.Vcl.THandle] nint DC, out tagTEXTMETRIC TM);
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetWindowOrgEx([Elrevia.Vcl.THandle] nint DC, out Elrevia.Vcl.TPoint Point);
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int IntersectClipRect([Elrevia.Vcl.THandle] nint DC, int X1, int Y1, int X2, int Y2);
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern uint RealizePalette([Elrevia.Vcl.THandle] nint DC);
		/// <summary>
		/// A negative SavedDC counts back from the most recent save, so -1 restores the state
		/// pushed by the last SaveDC.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool RestoreDC([Elrevia.Vcl.THandle] nint DC, int SavedDC);
		/// <summary>
		/// The returned value identifies the saved state for RestoreDC, and zero means the save
		/// failed.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int SaveDC([Elrevia.Vcl.THandle] nint DC);
		/// <summary>
		/// Passing zero for Region removes the DC's clipping region.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int SelectClipRgn([Elrevia.Vcl.THandle] nint DC, [Elrevia.Vcl.THandle] nint Region);
		/// <summary>
		/// Returns the object that was selected before. Callers keep it and select it back before
		/// deleting their own object or the DC.
		/// </summary>
		[return: Elrevia.Vcl.THandle]
		internal static partial nint SelectObject([Elrevia.Vcl.THandle] nint DC, [Elrevia.Vcl.THandle] nint p2);
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint SelectPalette([Elrevia.Vcl.THandle] nint DC, [Elrevia.Vcl.THandle] nint Palette, LongBool ForceBackground);
		internal static partial uint SetBkColor([Elrevia.Vcl.THandle] nint DC, uint Color);
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int SetBkMode([Elrevia.Vcl.THandle] nint DC, int BkMode);
		/// <summary>
		/// Point is a raw pointer that receives the old origin, so IntPtr.Zero can be passed when
		/// the old origin is not needed.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool SetWindowOrgEx([Elrevia.Vcl.THandle] nint DC, int X, int Y, nint Point);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint ActivateKeyboardLayout([Elrevia.Vcl.THandle] nint hkl, uint Flags);
		/// <summary>
		/// Grows lpRect in place from a client-area size to the full window size for the given
		/// styles and menu flag.
		/// </summary>
		internal static partial LongBool AdjustWindowRectEx(ref TRect lpRect, uint dwStyle, LongBool bMenu, uint dwExStyle);
		/// <summary>
		/// Each BeginPaint must be matched by EndPaint with the same PAINTSTRUCT. The returned DC
		/// is valid only between the two calls.
		/// </summary>
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint BeginPaint([Elrevia.Vcl.THandle] nint hWnd, out tagPAINTSTRUCT lpPaint);
		/// <summary>
		/// CharSet.Auto selects the wide entry point on Windows. Messages that a subclassed window
		/// does not handle are forwarded here to the previous procedure returned by SetWindowLong.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint CallWindowProc(IntPtr lpPrevWndFunc, [Elrevia.Vcl.THandle] nint hWnd, uint Msg, [Elrevia.Vcl.THandle] nint wParam, [Elrevia.Vcl.THandle] nint lParam);
		/// <summary>
		/// lpParam reaches the new window's WM_CREATE message unchanged. A zero result means
		/// creation failed, and the reason can be read with Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, [Elrevia.Vcl.THandle] nint hWndParent, [Elrevia.Vcl.THandle] nint hMenu, [Elrevia.Vcl.THandle] nint hInstance, IntPtr lpParam);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool DestroyWindow([Elrevia.Vcl.THandle] nint hWnd);
		internal static partial LongBool DrawEdge([Elrevia.Vcl.THandle] nint hdc, ref TRect qrc, uint edge, uint grfFlags);
		internal static partial LongBool DrawFocusRect([Elrevia.Vcl.THandle] nint hDC, [In] ref TRect lprc);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool DrawFrameControl([Elrevia.Vcl.THandle] nint DC, [In] ref TRect Rect, uint uType, uint uState);
		/// <summary>
		/// A count of -1 makes the function measure the string up to its terminating null. Some
		/// format flags, such as DT_CALCRECT, write back into lpRect.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int DrawText([Elrevia.Vcl.THandle] nint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool EndPaint([Elrevia.Vcl.THandle] nint hWnd, [In] ref tagPAINTSTRUCT lpPaint);
		internal static partial int FillRect([Elrevia.Vcl.THandle] nint hDC, [In] ref TRect lprc, [Elrevia.Vcl.THandle] nint hbr);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint GetCapture();
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetClientRect([Elrevia.Vcl.THandle] nint hWnd, out TRect lpRect);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint GetDC([Elrevia.Vcl.THandle] nint hWnd);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint GetFocus();
		/// <summary>
		/// A negative result (high bit set) means the key was down when the current message was
		/// generated; the low bit carries the toggle state.
		/// </summary>
		internal static partial short GetKeyState(int nVirtKey);
		/// <summary>
		/// Before the call, the caller must set cbSize and fMask in ScrollInfo, because fMask
		/// chooses which fields are filled in.
		/// </summary>
		internal static partial LongBool GetScrollInfo([Elrevia.Vcl.THandle] nint hWnd, int BarFlag, ref tagSCROLLINFO ScrollInfo);
		internal static partial int GetSystemMetrics(int nIndex);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint GetWindow([Elrevia.Vcl.THandle] nint hWnd, uint uCmd);
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint GetWindowLong([Elrevia.Vcl.THandle] nint hWnd, int nIndex);
		/// <summary>
		/// A positive dx or dy widens the rectangle on both sides and a negative one shrinks it:
		/// (10,10,50,30) with dx 2 and dy -1 becomes (8,11,52,29).
		/// </summary>
		internal static partial LongBool InflateRect(ref TRect lprc, int dx, int dy);
		internal static partial LongBool InvalidateRect([Elrevia.Vcl.THandle] nint hWnd, [In] ref TRect lpRect, LongBool bErase);
		internal static partial LongBool IsChild([Elrevia.Vcl.THandle] nint hWndParent, [Elrevia.Vcl.THandle] nint hWnd);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool KillTimer([Elrevia.Vcl.THandle] nint hWnd, [Elrevia.Vcl.THandle] nint uIDEvent);
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint LoadCursor([Elrevia.Vcl.THandle] nint hInstance, int lpCursorId);
		/// <summary>
		/// cPoints counts POINT structures at lpPoints. A rectangle passed here is read as two of
		/// them, so 2 converts both corners.
		/// </summary>
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int MapWindowPoints([Elrevia.Vcl.THandle] nint hWndFrom, [Elrevia.Vcl.THandle] nint hWndTo, ref TRect lpPoints, uint cPoints);
		internal static partial LongBool MessageBeep(uint uType);
		/// <summary>
		/// wRemoveMsg chooses whether the found message is removed from the queue. The result is
		/// false when no matching message is waiting.
		/// </summary>
		internal static partial LongBool PeekMessage(out tagMSG lpMsg, [Elrevia.Vcl.THandle] nint hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);
		/// <summary>
		/// PostMessage is the only entry point here declared public; every other member is internal
		/// or private.
		/// </summary>
		public static partial LongBool PostMessage([Elrevia.Vcl.THandle] nint hWnd, uint Msg, [Elrevia.Vcl.THandle] nint wParam, [Elrevia.Vcl.THandle] nint lParam);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern void PostQuitMessage(int nExitCode);
		/// <summary>
		/// Passing IntPtr.Zero for lprcUpdate and zero for hrgnUpdate applies the redraw to the
		/// whole client area.
		/// </summary>
		internal static partial LongBool RedrawWindow([Elrevia.Vcl.THandle] nint hWnd, IntPtr lprcUpdate, [Elrevia.Vcl.THandle] nint hrgnUpdate, uint flags);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ReleaseCapture();
		/// <summary>
		/// Each DC returned by GetDC must be released here with the same window handle.
		/// </summary>
		internal static partial int ReleaseDC([Elrevia.Vcl.THandle] nint hWnd, [Elrevia.Vcl.THandle] nint hDC);
		internal static partial LongBool ScreenToClient([Elrevia.Vcl.THandle] nint hWnd, ref TPoint lpPoint);
		internal static partial LongBool ScrollWindowEx([Elrevia.Vcl.THandle] nint hWnd, int dx, int dy, [In] ref TRect prcScroll, [In] ref TRect prcClip, [Elrevia.Vcl.THandle] nint hrgnUpdate, IntPtr prcUpdate, uint flags);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint SendMessage([Elrevia.Vcl.THandle] nint hWnd, uint Msg, [Elrevia.Vcl.THandle] nint wParam, [Elrevia.Vcl.THandle] nint lParam);
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint SetCursor([Elrevia.Vcl.THandle] nint hCursor);
		internal static partial LongBool SetRect(out TRect lprc, int xLeft, int yTop, int xRight, int yBottom);
		internal static partial int SetScrollInfo([Elrevia.Vcl.THandle] nint hWnd, int BarFlag, [In] ref tagSCROLLINFO ScrollInfo, LongBool Redraw);
		internal static partial LongBool SetScrollRange([Elrevia.Vcl.THandle] nint hWnd, int nBar, int nMinPos, int nMaxPos, LongBool bRedraw);
		/// <summary>
		/// The marshaled callback does not keep lpTimerFunc alive. The caller must hold a reference
		/// to the delegate until KillTimer, or the timer may call into a collected delegate.
		/// </summary>
		[DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint SetTimer([Elrevia.Vcl.THandle] nint hWnd, [Elrevia.Vcl.THandle] nint nIDEvent, uint uElapse, TFNTimerProc lpTimerFunc);
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: Elrevia.Vcl.THandle]
		internal static extern nint SetWindowLong([Elrevia.Vcl.THandle] nint hWnd, int nIndex, [Elrevia.Vcl.THandle] nint dwNewLong);
		/// <summary>
		/// SetWindowLongPtr is exported only by 64-bit user32, so the 8-byte pointer size chooses
		/// it; 32-bit processes use SetWindowLong. The delegate becomes a native function pointer,
		/// and the caller must keep it reachable while the window uses it.
		/// </summary>
		internal static IntPtr SetWindowLong([Elrevia.Vcl.THandle] nint hWnd, int nIndex, TFNWndProc dwNewLong)
		{
			return IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : SetWindowLong32(hWnd, nIndex, dwNewLong);
		}
		/// <summary>
		/// With CharSet.Auto and no exact spelling, the runtime resolves this entry point name to
		/// its wide variant.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "SetWindowLongPtr"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr SetWindowLongPtr64([Elrevia.Vcl.THandle] nint hWnd, int nIndex, TFNWndProc dwNewLong);
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "SetWindowLong"), SuppressUnmanagedCodeSecurity]
		private static extern IntPtr SetWindowLong32([Elrevia.Vcl.THandle] nint hWnd, int nIndex, TFNWndProc dwNewLong);
		internal static partial LongBool SetWindowPos([Elrevia.Vcl.THandle] nint hWnd, [Elrevia.Vcl.THandle] nint hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		internal static partial LongBool ValidateRect([Elrevia.Vcl.THandle] nint hWnd, [In] ref TRect lpRect);
		/// <summary>
		/// Passing IntPtr.Zero validates the entire client area, removing it from the update
		/// region.
		/// </summary>
		internal static partial LongBool ValidateRect([Elrevia.Vcl.THandle] nint hWnd, IntPtr lpRect);
		[return: Elrevia.Vcl.THandle]
		internal static partial nint WindowFromPoint(TPoint Point);
		/// <summary>
		/// RunClassConstructor forces the static initializers of the System unit and Types to run
		/// first, and it does nothing when they have already run.
		/// </summary>
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			ef();
		}
		internal static void ef()
		{
		}

		/// <summary>
		/// Each private field is named after a Windows type name and typed as the managed struct or
		/// pointer that stands for it. The class is abstract and private, so it is never created
		/// outside this class.
		/// </summary>
		private abstract class bi
		{
			private LongBool BOOL;
			private IntPtr LPCWSTR;
			private IntPtr PSID;
			private IntPtr PSECURITY_DESCRIPTOR;
			private IntPtr FARPROC;
			private IntPtr TFarProc;
			private IntPtr PROC_22;
			private TPoint TPoint;
			private TRect TRect;
			private TPoint tagPoint;
			private TPoint _POINTL;
			private TPoint TPointL;
			private IntPtr ENUMRESTYPEPROC;
			private IntPtr ENUMRESNAMEPROC;
			private IntPtr ENUMRESLANGPROC;
			private IntPtr TWinTrustSubject;
			private tagTEXTMETRIC TTextMetric;
			private tagTEXTMETRIC TEXTMETRIC;
			private tagMSG TMsg;
			private tagMSG MSG;
			private tagWINDOWPOS TWindowPos;
			private tagWINDOWPOS WINDOWPOS;
			private tagPAINTSTRUCT TPaintStruct;
			private tagPAINTSTRUCT PAINTSTRUCT;
			private IntPtr HDEVNOTIFY;
			private tagSCROLLINFO TScrollInfo;
			private tagSCROLLINFO SCROLLINFO;
		}

	}

}
