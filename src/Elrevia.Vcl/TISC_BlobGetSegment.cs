/*
 * Unsafe handle-and-buffer callback that returns an Int16 and a length through ref ResultLength.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    unsafe public delegate Int16 TISC_BlobGetSegment(IntPtr BlobHandle, char* Buffer, Int32 BufferSize, ref Int32 ResultLength);
};
