/*
 * Declares holder classes named after units, each of whose static constructors forces a fixed list
 * of other unit classes to initialize before calling its own Initialize method, so that
 * initialization happens in dependency order. Windows also carries kernel32 and gdi32 imports for
 * handles, events, mutexes, file mappings, libraries, and the GDI calls used for printing, fonts
 * and text output. It adds a CreateMutex wrapper that normalizes its flag, helpers that split and
 * pack 32-bit words and COLORREF values, and a private class whose fields pair platform type names
 * with the types they map to here.
 */
using System;
using DelphiPointer = System.IntPtr;
using DelphiString = System.String;

namespace Elrevia.Vcl.Units {
	//----------------------------------------------------------------------------------------------------------------


	internal sealed class CommDlg
	{
	/// <summary>
	/// The first call names CommDlg itself. Its type initializer is already running on this thread,
	/// so the runtime returns without running it again. The remaining calls then initialize System,
	/// Windows, Messages and Types, in that order.
	/// </summary>
	static CommDlg()
	{
		// Make sure dependent packages get initialized first.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.CommDlg).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
		// Runs only after every listed dependency has initialized. The method body is empty, so
		// the forced initialization above is this constructor's only effect.
		InitializeCommDlgUnit();
	}
	/// <summary>
	/// Empty body. Any code added here runs once, inside CommDlg's type initializer, after its
	/// dependencies are ready.
	/// </summary>
	internal static void InitializeCommDlgUnit()
	{
	}
	} // class CommDlg


	//----------------------------------------------------------------------------------------------------------------


	internal sealed class CommCtrl
	{
	/// <summary>
	/// Same pattern as CommDlg, with ActiveX and WinUtils added. Types is forced before Windows
	/// here, while CommDlg uses the opposite order. Whichever path initializes a type first does
	/// the work, and later calls for it return at once.
	/// </summary>
	static CommCtrl()
	{
		// Make sure dependent packages get initialized first.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.CommCtrl).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
		// ActiveX's own constructor also forces System, Messages, Windows and Types. Those types
		// are already initialized by the calls above, so this call adds only ActiveX's own
		// initialization.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ActiveX).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinUtils).TypeHandle);
		InitializeCommCtrlUnit();
	}
	/// <summary>
	/// Empty body. Code added here runs after CommCtrl's seven listed dependencies have
	/// initialized.
	/// </summary>
	internal static void InitializeCommCtrlUnit()
	{
	}
	} // class CommCtrl


	//----------------------------------------------------------------------------------------------------------------


	internal sealed class ActiveX
	{
	/// <summary>
	/// Same self-then-dependencies pattern. ActiveX waits on System, Messages, Windows and Types,
	/// so code in InitializeActiveXUnit can rely on them.
	/// </summary>
	static ActiveX()
	{
		// Make sure dependent packages get initialized first.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ActiveX).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
		InitializeActiveXUnit();
	}
	/// <summary>
	/// Empty body, called once from ActiveX's type initializer.
	/// </summary>
	internal static void InitializeActiveXUnit()
	{
	}
	} // class ActiveX


	//----------------------------------------------------------------------------------------------------------------


	internal sealed partial class Windows
	{
	/// <summary>
	/// CharSet has no effect because there is no string parameter. SetLastError lets a caller read
	/// the Win32 error through Marshal.GetLastWin32Error after a zero (false) return.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"CloseHandle", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool CloseHandle([Elrevia.Vcl.THandle]DelphiPointer hObject);

	/// <summary>
	/// CharSet.Auto marshals lpName as UTF-16 on Windows and lets the runtime bind the W-suffixed
	/// export. A null name creates an unnamed event, and the result is zero on failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"CreateEvent", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer CreateEvent(DelphiPointer lpEventAttributes, Elrevia.Delphi.LongBool bManualReset, Elrevia.Delphi.LongBool bInitialState,
		DelphiString lpName);

	/// <summary>
	/// The maximum size is split into two 32-bit halves. For example, 5 GiB (0x140000000) is passed
	/// as high 1 and low 0x40000000. Both halves zero sizes the mapping from the file itself.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"CreateFileMapping", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer CreateFileMapping([Elrevia.Vcl.THandle]DelphiPointer hFile, DelphiPointer lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow,
		DelphiString lpName);

	/// <summary>
	/// Takes the ownership flag as a plain int. Callers in this file go through CreateMutex, which
	/// converts the flag to exactly 0 or 1 first.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"CreateMutex", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer _CreateMutex(DelphiPointer lpMutexAttributes, int bInitialOwner,
		DelphiString lpName);

	/// <summary>
	/// Releases one reference taken by LoadLibrary. Calls must balance the loads before the module
	/// is unloaded.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"FreeLibrary", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool FreeLibrary([Elrevia.Vcl.THandle]DelphiPointer hLibModule);

	/// <summary>
	/// Returns the numeric identifier of the system's active ANSI code page.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"GetACP", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetACP();

	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"GetCurrentThreadId", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetCurrentThreadId();

	/// <summary>
	/// CharSet.Ansi is required because export names are looked up as ANSI strings, and this
	/// function has no wide variant. The result is zero when the name is not exported.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"GetProcAddress", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern DelphiPointer GetProcAddress([Elrevia.Vcl.THandle]DelphiPointer hModule, 
		DelphiString lpProcName);

	/// <summary>
	/// The return value is the count of characters copied. The StringBuilder's capacity must be at
	/// least nSize so the text can be written without overrun.
	/// </summary>
	internal static partial uint GetProfileString(System.String lpAppName, System.String lpKeyName, System.String lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize);

	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"GetUserDefaultLCID", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetUserDefaultLCID();

	/// <summary>
	/// Tests the byte against the lead-byte ranges of the system ANSI code page, not any particular
	/// font or locale.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"IsDBCSLeadByte", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool IsDBCSLeadByte(byte TestChar);

	/// <summary>
	/// Returns zero on failure, with the error available through SetLastError. Each successful load
	/// must be paired with a FreeLibrary call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"LoadLibrary", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer LoadLibrary(
		DelphiString lpLibFileName);

	/// <summary>
	/// The file offset is split into high and low 32-bit halves, like the size in
	/// CreateFileMapping. A byte count of zero maps from the offset to the end of the mapping. The
	/// returned base address must later go to UnmapViewOfFile.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"MapViewOfFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern DelphiPointer MapViewOfFile([Elrevia.Vcl.THandle]DelphiPointer hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

	/// <summary>
	/// Opens an existing named event and returns zero if no event with that name exists.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"OpenEvent", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer OpenEvent(uint dwDesiredAccess, Elrevia.Delphi.LongBool bInheritHandle,
		DelphiString lpName);

	/// <summary>
	/// Opens an existing named mapping and returns zero if it is absent. A view still has to be
	/// mapped with MapViewOfFile before the memory can be used.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"OpenFileMapping", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer OpenFileMapping(uint dwDesiredAccess, Elrevia.Delphi.LongBool bInheritHandle,
		DelphiString lpName);

	/// <summary>
	/// Opens an existing named mutex; ownership is acquired only by a later wait.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"OpenMutex", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer OpenMutex(uint dwDesiredAccess, Elrevia.Delphi.LongBool bInheritHandle,
		DelphiString lpName);

	/// <summary>
	/// Sets the event and resets it once waiting threads are released. A thread that is not yet
	/// waiting misses the signal.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"PulseEvent", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool PulseEvent([Elrevia.Vcl.THandle]DelphiPointer hEvent);

	/// <summary>
	/// Succeeds only for the thread that owns the mutex, and each acquisition needs its own
	/// release.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"ReleaseMutex", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool ReleaseMutex([Elrevia.Vcl.THandle]DelphiPointer hMutex);

	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"ResetEvent", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool ResetEvent([Elrevia.Vcl.THandle]DelphiPointer hEvent);

	/// <summary>
	/// A manual-reset event stays signaled until ResetEvent is called.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"SetEvent", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool SetEvent([Elrevia.Vcl.THandle]DelphiPointer hEvent);

	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"UnmapViewOfFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern Elrevia.Delphi.LongBool UnmapViewOfFile(DelphiPointer lpBaseAddress);

	/// <summary>
	/// nCount must not exceed the array length. In keeps the array from being copied back after the
	/// call. A result of WAIT_OBJECT_0 plus an index identifies which handle completed when waiting
	/// for any one handle.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"WaitForMultipleObjects", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint WaitForMultipleObjects(uint nCount, [System.Runtime.InteropServices.In()]DelphiPointer[] lpHandles, Elrevia.Delphi.LongBool bWaitAll, uint dwMilliseconds);

	/// <summary>
	/// Returns a WAIT_ code. A timeout of 0xFFFFFFFF (INFINITE) waits with no limit.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"kernel32.dll", EntryPoint = @"WaitForSingleObject", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint WaitForSingleObject([Elrevia.Vcl.THandle]DelphiPointer hHandle, uint dwMilliseconds);

	/// <summary>
	/// Part of the GDI print sequence: StartDoc, then StartPage and EndPage for each page, then
	/// EndDoc, or AbortDoc to discard the job.
	/// </summary>
	internal static partial int AbortDoc([Elrevia.Vcl.THandle]DelphiPointer DC);

	/// <summary>
	/// Driver and device names are marshaled as strings, while the output and DEVMODE arguments are
	/// raw pointers, so IntPtr.Zero can be passed for defaults.
	/// </summary>
	[return: Elrevia.Vcl.THandle()]
	internal static partial DelphiPointer CreateDC(System.String lpszDriver, System.String lpszDevice, DelphiPointer lpszOutput, DelphiPointer lpdvmInit);

	[return: Elrevia.Vcl.THandle()]
	internal static partial DelphiPointer CreateFontIndirect([System.Runtime.InteropServices.In()]ref Elrevia.Vcl.tagLOGFONT p1);

	/// <summary>
	/// Same arguments as CreateDC, but the returned information context can only be queried, not
	/// drawn on.
	/// </summary>
	[return: Elrevia.Vcl.THandle()]
	internal static partial DelphiPointer CreateIC(System.String lpszDriver, System.String lpszDevice, DelphiPointer lpszOutput, DelphiPointer lpdvmInit);

	/// <summary>
	/// The four ints are left, top, right and bottom. The region is a GDI object that must be freed
	/// with DeleteObject.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"CreateRectRgn", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	[return: Elrevia.Vcl.THandle()]
	internal static extern DelphiPointer CreateRectRgn(int p1, int p2, int p3, int p4);

	internal static partial Elrevia.Delphi.LongBool DeleteDC([Elrevia.Vcl.THandle]DelphiPointer DC);

	internal static partial Elrevia.Delphi.LongBool DeleteObject([Elrevia.Vcl.THandle]DelphiPointer p1);

	internal static partial int EndDoc([Elrevia.Vcl.THandle]DelphiPointer DC);

	internal static partial int EndPage([Elrevia.Vcl.THandle]DelphiPointer DC);

	/// <summary>
	/// LParam is passed through unchanged to each callback. The delegate must stay reachable for
	/// the whole call.
	/// </summary>
	internal static partial int EnumFonts([Elrevia.Vcl.THandle]DelphiPointer DC, DelphiPointer lpszFace, Elrevia.Vcl.TFNOldFontEnumProc fntenmprc, int LParam);

	/// <summary>
	/// Mode decides how Region combines with the current clip region. A zero Region handle is
	/// accepted only with the copy mode, where it removes clipping.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"ExtSelectClipRgn", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern int ExtSelectClipRgn([Elrevia.Vcl.THandle]DelphiPointer DC, [Elrevia.Vcl.THandle]DelphiPointer Region, int Mode);

	/// <summary>
	/// This overload passes the clip or opaque rectangle by reference. Dx may be null, or it must
	/// hold at least Count advance widths.
	/// </summary>
	internal static partial Elrevia.Delphi.LongBool ExtTextOut([Elrevia.Vcl.THandle]DelphiPointer DC, int X, int Y, int Options,
		[System.Runtime.InteropServices.In()]ref Elrevia.Vcl.TRect Rect, DelphiString Str, int Count,
		[System.Runtime.InteropServices.In()]int[] Dx);

	/// <summary>
	/// Same call, but the rectangle is a raw pointer so that IntPtr.Zero can be passed when neither
	/// clip nor opaque flag is set.
	/// </summary>
	internal static partial Elrevia.Delphi.LongBool ExtTextOut([Elrevia.Vcl.THandle]DelphiPointer DC, int X, int Y, int Options, DelphiPointer Rect,
		DelphiString Str, int Count,
		[System.Runtime.InteropServices.In()]int[] Dx);

	internal static partial uint GetBkColor([Elrevia.Vcl.THandle]DelphiPointer hDC);

	internal static partial int GetBkMode([Elrevia.Vcl.THandle]DelphiPointer hDC);

	/// <summary>
	/// The array needs LastChar minus FirstChar plus one entries. For example, 32 to 126 needs 95
	/// entries.
	/// </summary>
	internal static partial Elrevia.Delphi.LongBool GetCharABCWidths([Elrevia.Vcl.THandle]DelphiPointer DC, uint FirstChar, uint LastChar, [System.Runtime.InteropServices.Out()] params Elrevia.Vcl._ABC[] ABCStructs);

	/// <summary>
	/// rgn must already be a valid region, which receives a copy of the clip region. The result is
	/// 1 when copied, 0 when the DC has no clip region, and -1 on error.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"GetClipRgn", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern int GetClipRgn([Elrevia.Vcl.THandle]DelphiPointer DC, [Elrevia.Vcl.THandle]DelphiPointer rgn);

	internal static partial int GetDeviceCaps([Elrevia.Vcl.THandle]DelphiPointer DC, int Index);

	/// <summary>
	/// This overload fills a managed array. p5 must not exceed the array's length.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"GetFontData", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetFontData([Elrevia.Vcl.THandle]DelphiPointer DC, uint p2, uint p3, [System.Runtime.InteropServices.Out()] byte[] p4, uint p5);

	/// <summary>
	/// The pointer overload allows IntPtr.Zero with a size of zero, which returns the byte count
	/// needed. A later call then fills a buffer of that size.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"GetFontData", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetFontData([Elrevia.Vcl.THandle]DelphiPointer DC, uint p2, uint p3, DelphiPointer p4, uint p5);

	/// <summary>
	/// Call first with Size zero and a null pointer to get the needed byte count. Then call again
	/// with a buffer at least that large.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"GetOutlineTextMetrics", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetOutlineTextMetrics([Elrevia.Vcl.THandle]DelphiPointer DC, uint Size, DelphiPointer OTMetricStructs);

	internal static partial Elrevia.Delphi.LongBool GetTextExtentPoint32([Elrevia.Vcl.THandle]DelphiPointer DC,
		DelphiString Str, int Count, out Elrevia.Vcl.TSize Size);

	internal static partial Elrevia.Delphi.LongBool GetTextMetrics([Elrevia.Vcl.THandle]DelphiPointer DC, out Elrevia.Vcl.tagTEXTMETRIC TM);

	/// <summary>
	/// Updates the DC from the new DEVMODE, for example to change orientation. It is not meant to
	/// be called between StartPage and EndPage.
	/// </summary>
	[return: Elrevia.Vcl.THandle()]
	internal static partial DelphiPointer ResetDC([Elrevia.Vcl.THandle]DelphiPointer DC, [System.Runtime.InteropServices.In()]ref Elrevia.Vcl._devicemode InitData);

	[System.Runtime.InteropServices.DllImport(@"gdi32.dll", EntryPoint = @"SelectClipRgn", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
	[System.Security.SuppressUnmanagedCodeSecurity()]
	internal static extern int SelectClipRgn([Elrevia.Vcl.THandle]DelphiPointer DC, [Elrevia.Vcl.THandle]DelphiPointer Region);

	/// <summary>
	/// Returns the object previously selected into the DC. Restoring that object before deleting
	/// the new one keeps the DC from holding a deleted object.
	/// </summary>
	[return: Elrevia.Vcl.THandle()]
	internal static partial DelphiPointer SelectObject([Elrevia.Vcl.THandle]DelphiPointer DC, [Elrevia.Vcl.THandle]DelphiPointer p2);

	internal static partial uint SetBkColor([Elrevia.Vcl.THandle]DelphiPointer DC, uint Color);

	internal static partial int SetBkMode([Elrevia.Vcl.THandle]DelphiPointer DC, int BkMode);

	internal static partial uint SetTextAlign([Elrevia.Vcl.THandle]DelphiPointer DC, uint Flags);

	internal static partial uint SetTextColor([Elrevia.Vcl.THandle]DelphiPointer DC, uint Color);

	internal static partial int StartDoc([Elrevia.Vcl.THandle]DelphiPointer DC, [System.Runtime.InteropServices.In()]ref Elrevia.Vcl._DOCINFO p2);

	internal static partial int StartPage([Elrevia.Vcl.THandle]DelphiPointer DC);

	internal static partial Elrevia.Delphi.LongBool TextOut([Elrevia.Vcl.THandle]DelphiPointer DC, int X, int Y,
		DelphiString Str, int Count);

	/// <summary>
	/// Windows depends only on System and Types. The units above force Windows after or alongside
	/// those two, so its imports and helpers are available once their constructors finish.
	/// </summary>
	static Windows()
	{
		// Make sure dependent packages get initialized first.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
		InitializeWindowsUnit();
	}
	[return: Elrevia.Vcl.THandle()]
	internal static DelphiPointer CreateMutex(DelphiPointer lpMutexAttributes, Elrevia.Delphi.LongBool bInitialOwner, DelphiString lpName)
	{
		// Any nonzero flag becomes exactly 1. For example, a LongBool holding -1 reaches the
		// import as 1.
		DelphiPointer b = Elrevia.Vcl.Units.Windows._CreateMutex(lpMutexAttributes, ((int) bInitialOwner != 0) ? (int) 1 : (int) 0, lpName);
		return b;
	}
	/// <summary>
	/// Keeps bits 16 to 31. For example, 0x12345678 gives 0x1234.
	/// </summary>
	internal static ushort HiWord(uint l)
	{
		ushort b = (ushort) (l >> 16);
		return b;
	}
	/// <summary>
	/// Packs red into the low byte, green into bits 8 to 15 and blue into bits 16 to 23, leaving
	/// the top byte zero. For example, RGB(0x11, 0x22, 0x33) gives 0x00332211.
	/// </summary>
	internal static uint RGB(byte r, byte g, byte b)
	{
		uint l = (uint) (r | ((uint)g << 8) | ((uint)b << 16));
		return l;
	}
	/// <summary>
	/// Inverse of RGB for the low byte. For example, 0x00332211 gives 0x11.
	/// </summary>
	internal static byte GetRValue(uint rgb)
	{
		byte b = (byte) (rgb & 0xFF);
		return b;
	}
	/// <summary>
	/// Shifts right by 8 and masks, so 0x00332211 gives 0x22.
	/// </summary>
	internal static byte GetGValue(uint rgb)
	{
		byte b = (byte) ((rgb >> 8) & 0xFF);
		return b;
	}
	/// <summary>
	/// Shifts right by 16 and masks, so 0x00332211 gives 0x33. Any top byte is discarded.
	/// </summary>
	internal static byte GetBValue(uint rgb)
	{
		byte b = (byte) ((rgb >> 16) & 0xFF);
		return b;
	}
	/// <summary>
	/// Empty body, called once from the Windows type initializer after System and Types.
	/// </summary>
	internal static void InitializeWindowsUnit()
	{
	}
	/// <summary>
	/// Each field's name is a platform type name and its declared type is the type that name maps
	/// to here. For example, TLogFont and LOGFONT are both tagLOGFONT, and all three DEVMODE
	/// spellings are _devicemode.
	/// </summary>
	private sealed class WinTypeAliases
	{
	Elrevia.Delphi.LongBool BOOL;
	DelphiPointer LPCWSTR;
	DelphiPointer PSID;
	DelphiPointer PSECURITY_DESCRIPTOR;
	DelphiPointer FARPROC;
	DelphiPointer TFarProc;
	DelphiPointer PROC_22;
	Elrevia.Vcl.TRect TRect;
	Elrevia.Vcl.TSize TSize;
	Elrevia.Vcl.TSize tagSIZE;
	Elrevia.Vcl.TSize SIZE;
	DelphiPointer ENUMRESTYPEPROC;
	DelphiPointer ENUMRESNAMEPROC;
	DelphiPointer ENUMRESLANGPROC;
	DelphiPointer TWinTrustSubject;
	Elrevia.Vcl.tagTEXTMETRIC TTextMetric;
	Elrevia.Vcl.tagTEXTMETRIC TEXTMETRIC;
	Elrevia.Vcl.tagLOGFONT TLogFont;
	Elrevia.Vcl.tagLOGFONT LOGFONT;
	Elrevia.Vcl.tagPANOSE TPanose;
	Elrevia.Vcl.tagPANOSE PANOSE;
	Elrevia.Vcl._devicemode TDeviceMode;
	Elrevia.Vcl._devicemode DEVMODE;
	Elrevia.Vcl._devicemode TDevMode;
	Elrevia.Vcl._ABC TABC;
	Elrevia.Vcl._ABC ABC;
	Elrevia.Vcl._OUTLINETEXTMETRIC TOutlineTextmetric;
	Elrevia.Vcl._OUTLINETEXTMETRIC OUTLINETEXTMETRIC;
	Elrevia.Vcl.TFNOldFontEnumProc TFNFontEnumProc;
	Elrevia.Vcl._DOCINFO TDocInfo;
	Elrevia.Vcl._DOCINFO DOCINFO;
	DelphiPointer HDEVNOTIFY;
	} // class WinTypeAliases
	} // class Windows
}
