/*
 * Unsafe callback taking a handle, a raw char buffer and a 16-bit length.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    unsafe public delegate void TISC_BlobPutSegment(IntPtr BlobHandle, char* Buffer, Int16 BufferLength);
};
