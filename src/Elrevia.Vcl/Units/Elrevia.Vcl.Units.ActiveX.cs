/*
 * Declares OLE Automation safe-array entry points, each taking the array as a raw nint handle. All
 * but SafeArrayCreate return an HRESULT-marked result code that callers check. The static
 * constructor forces the System, Messages, Windows and Types units to initialize before
 * InitializeActiveX runs, so those dependencies are ready the first time ActiveX is touched.
 */
namespace Elrevia.Vcl.Units {
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    
    
    internal sealed partial class ActiveX {
        
        /// <summary>
        /// The call on ActiveX's own handle returns at once, because the runtime treats a type
        /// already being initialized on the same thread as done. The calls that follow fix the
        /// order in which the dependent units set up.
        /// </summary>
        static ActiveX() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeActiveX();
        }
        
        internal static void InitializeActiveX() {
        }
        
        [SuppressUnmanagedCodeSecurity()]
        internal static partial nint SafeArrayCreate(ushort vt, int cDims, [In] params int[] rgsabound);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: Elrevia.Vcl.HRESULT()]
        internal static partial int SafeArrayDestroy(nint psa);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: Elrevia.Vcl.HRESULT()]
        internal static partial int SafeArrayGetUBound(nint psa, int nDim, out int lUbound);
        
        /// <summary>
        /// pvData receives a pointer into the array's element data. Under OLE Automation rules each
        /// successful access is released with SafeArrayUnaccessData on the same handle before
        /// SafeArrayDestroy can free it.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: Elrevia.Vcl.HRESULT()]
        internal static partial int SafeArrayAccessData(nint psa, out nint pvData);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: Elrevia.Vcl.HRESULT()]
        internal static partial int SafeArrayUnaccessData(nint psa);
        
        private class OleGuids {
            
            private global::System.Guid TIID;
            
            private global::System.Guid TCLSID;
            
            private global::System.Guid FMTID;
            
            private global::System.Guid TFmtID;
            
            private nint PSafeArray;
        }
    }
}
