using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The COM class factory (ActiveX.IClassFactory) through which DSIntf creates the cursor engine's objects.</summary>
	[TUnitName("Elrevia.Vcl.ActiveX")]
	[ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IClassFactory
	{
		void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, [MarshalAs(UnmanagedType.LPStruct)] Guid iid, [MarshalAs(UnmanagedType.Interface)] out object obj);
		void LockServer(bool fLock);
	}
}
