using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>The WinUtils helpers that move arrays of records to and from native memory and check safe-array results.</summary>
	public sealed partial class WinUtils
	{
		/// <summary>Raises an error for a failing safe-array result (a negative HRESULT).</summary>
		public static void SafeArrayCheck(int AResult)
		{
			if (AResult < 0) Marshal.ThrowExceptionForHR(AResult);
		}

		/// <summary>Copies the records of AArray into native memory, one after another; with Buffer zero the memory is allocated (the caller frees it).</summary>
		public static IntPtr ArrayToNativeBuf(Array AArray, IntPtr Buffer)
		{
			Type element = AArray.GetType().GetElementType();
			int size = Marshal.SizeOf(element);
			if (Buffer == IntPtr.Zero) Buffer = Marshal.AllocHGlobal(Math.Max(size * AArray.Length, 1));
			for (int i = 0; i < AArray.Length; i++)
				Marshal.StructureToPtr(AArray.GetValue(i), Buffer + i * size, false);
			return Buffer;
		}

		/// <summary>Reads as many records as AArray holds from native memory into it, and returns it.</summary>
		public static Array NativeBufToArray(IntPtr Buffer, Array AArray)
		{
			Type element = AArray.GetType().GetElementType();
			int size = Marshal.SizeOf(element);
			for (int i = 0; i < AArray.Length; i++)
				AArray.SetValue(Marshal.PtrToStructure(Buffer + i * size, element), i);
			return AArray;
		}
	}
}
