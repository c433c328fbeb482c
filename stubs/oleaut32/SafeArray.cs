// Stand-in for the oleaut32.dll safe-array calls of the ActiveX unit (Elrevia.Vcl.Units.ActiveX)
// that DSIntf uses for data packets: one-dimensional arrays in native memory, laid out as the
// element count, the lock count and the elements. Only the byte arrays of data packets are made.
using System;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl.Units
{
    internal sealed partial class ActiveX
    {
        const int E_INVALIDARG = unchecked((int)0x80070057), DISP_E_ARRAYISLOCKED = unchecked((int)0x8002000D);

        static int ElementSize(ushort vt) { return vt == 17 || vt == 16 ? 1 : vt == 2 || vt == 18 || vt == 11 ? 2 : vt == 5 || vt == 7 || vt == 20 || vt == 21 ? 8 : 4; }

        internal static partial nint SafeArrayCreate(ushort vt, int cDims, params int[] rgsabound)
        {
            if (cDims != 1 || rgsabound == null || rgsabound.Length < 1 || rgsabound[0] < 0) return IntPtr.Zero;
            int size = ElementSize(vt);
            IntPtr psa = Marshal.AllocHGlobal(12 + rgsabound[0] * size);
            Marshal.WriteInt32(psa, 0, rgsabound[0]);
            Marshal.WriteInt32(psa, 4, 0);
            Marshal.WriteInt32(psa, 8, size);
            return psa;
        }

        internal static partial int SafeArrayDestroy(nint psa)
        {
            if (psa == IntPtr.Zero) return E_INVALIDARG;
            if (Marshal.ReadInt32(psa, 4) != 0) return DISP_E_ARRAYISLOCKED;
            Marshal.FreeHGlobal(psa);
            return 0;
        }

        internal static partial int SafeArrayGetUBound(nint psa, int nDim, out int lUbound)
        {
            lUbound = psa == IntPtr.Zero ? -1 : Marshal.ReadInt32(psa) - 1;
            return psa == IntPtr.Zero || nDim != 1 ? E_INVALIDARG : 0;
        }

        internal static partial int SafeArrayAccessData(nint psa, out nint pvData)
        {
            pvData = psa == IntPtr.Zero ? IntPtr.Zero : psa + 12;
            if (psa == IntPtr.Zero) return E_INVALIDARG;
            Marshal.WriteInt32(psa, 4, Marshal.ReadInt32(psa, 4) + 1);
            return 0;
        }

        internal static partial int SafeArrayUnaccessData(nint psa)
        {
            if (psa == IntPtr.Zero) return E_INVALIDARG;
            Marshal.WriteInt32(psa, 4, Math.Max(0, Marshal.ReadInt32(psa, 4) - 1));
            return 0;
        }
    }
}
