using System;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The database client library's service-manager calls (gds32.dll's isc_service_*). Each returns 0 or
	/// the error code; the error itself goes to the status vector (IB.StatusVector / IB.IBDataBaseError).
	/// </summary>
	public interface IGDSLibrary
	{
		int isc_service_attach(IntPtr StatusVector, string ServiceName, ref IntPtr Handle, string UserName, string Password);
		int isc_service_detach(IntPtr StatusVector, ref IntPtr Handle);
		int isc_service_start(IntPtr StatusVector, IntPtr Handle, IntPtr Reserved, ushort SpbLength, IntPtr Spb);
		int isc_service_query(IntPtr StatusVector, IntPtr Handle, IntPtr Reserved, ushort SendLength, IntPtr Send, ushort RequestLength, IntPtr Request, ushort BufferLength, IntPtr Buffer);
	}
}
