/*
 * Declares the Win32 registry and library-loading calls reached through P/Invoke. The static
 * constructor ensures the System and Types units initialize first. Every import sets SetLastError,
 * so after a failing call Marshal.GetLastWin32Error gives the reason.
 */
namespace Elrevia.Vcl.Units {
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Text;
    
    
    internal sealed class Windows {
        
        static Windows() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeWindows();
        }
        
        internal static void InitializeWindows() {
        }
        
        /// <summary>
        /// CharSet.Auto with ExactSpelling false lets the marshaller bind the Unicode variant.
        /// lpcbValue passes the buffer size in bytes and comes back holding the bytes written, so
        /// lpValue's capacity must cover it. A return of zero means success; anything else is a
        /// Win32 error code.
        /// </summary>
        [DllImport("advapi32.dll", PreserveSig=true, SetLastError=true, CharSet=CharSet.Auto, ExactSpelling=false, EntryPoint="RegQueryValue")]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern int RegQueryValue([Elrevia.Vcl.THandle()] nint hKey, string lpSubKey, StringBuilder lpValue, ref int lpcbValue);
        
        /// <summary>
        /// Releases a handle from LoadLibrary. A false LongBool means it failed, with the reason in
        /// the last error.
        /// </summary>
        [DllImport("kernel32.dll", PreserveSig=true, SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=false, EntryPoint="FreeLibrary")]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern Elrevia.Delphi.LongBool FreeLibrary([Elrevia.Vcl.THandle()] nint hLibModule);
        
        /// <summary>
        /// Returns zero on failure. A nonzero handle stays loaded until a matching FreeLibrary
        /// call.
        /// </summary>
        [DllImport("kernel32.dll", PreserveSig=true, SetLastError=true, CharSet=CharSet.Auto, ExactSpelling=false, EntryPoint="LoadLibrary")]
        [SuppressUnmanagedCodeSecurity()]
        [return: Elrevia.Vcl.THandle()]
        internal static extern nint LoadLibrary(string lpLibFileName);
        
        private class WinApiTypes {
            
            private Elrevia.Delphi.LongBool BOOL;
            
            private nint LPCWSTR;
            
            private nint PSID;
            
            private nint PSECURITY_DESCRIPTOR;
            
            private nint FARPROC;
            
            private nint TFarProc;
            
            private nint PROC_22;
            
            private nint ENUMRESTYPEPROC;
            
            private nint ENUMRESNAMEPROC;
            
            private nint ENUMRESLANGPROC;
            
            private nint TWinTrustSubject;
            
            private nint HDEVNOTIFY;
        }
    }
}
