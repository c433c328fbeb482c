using System;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl.Units
{
	public sealed partial class WinUtils
	{
		/// <summary>The bytes of a value type as it is laid out in memory.</summary>
		public static byte[] StructureToBytes(object Value)
		{
			int size = Marshal.SizeOf(Value);
			byte[] result = new byte[size];
			IntPtr p = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.StructureToPtr(Value, p, false);
				Marshal.Copy(p, result, 0, size);
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
			return result;
		}
	}
}
