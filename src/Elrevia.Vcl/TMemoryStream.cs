/*
 * Keeps stream contents in FMemory, whose length is the capacity; FSize is the logical length and
 * FPosition the read/write point. Write grows the array through Grow and extends FSize when it
 * passes the end, and Read copies only up to FSize. SetSize grows the array, zeroes a cut-off tail
 * and pulls the position back inside. The load and save methods move the first FSize bytes to or
 * from another stream or a file.
 */
using System;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A stream held in memory (Classes.TMemoryStream); Memory is its byte array, Size its length.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TMemoryStream : TStream {
        byte[] FMemory = new byte[0];
        long FSize;
        long FPosition;

        public byte[] Memory { get { return FMemory; } }

        public override int Read(byte[] Buffer, int Offset, int Count) {
            // n is the number of bytes left before FSize, capped at Count. At or past the end it
            // is 0 or negative, and nothing is read.
            long n = Math.Min(Count, FSize - FPosition);
            if (n <= 0) return 0;
            Array.Copy(FMemory, FPosition, Buffer, Offset, n);
            FPosition += n;
            return (int)n;
        }

        public override int Write(byte[] Buffer, int Offset, int Count) {
            if (FPosition < 0 || Count <= 0) return 0;
            long end = FPosition + Count;
            // Writing past FSize grows the array and moves FSize to the write end. For example,
            // with FSize 10 and position 8, writing 5 bytes gives FSize 13.
            if (end > FSize) { Grow(end); FSize = end; }
            Array.Copy(Buffer, Offset, FMemory, FPosition, Count);
            FPosition = end;
            return Count;
        }

        public override long Seek(long Offset, TSeekOrigin Origin) {
            switch (Origin) {
                case TSeekOrigin.soBeginning: FPosition = Offset; break;
                case TSeekOrigin.soCurrent: FPosition += Offset; break;
                default: FPosition = FSize + Offset; break;
            }
            return FPosition;
        }

        void Grow(long NewCapacity) {
            if (NewCapacity <= FMemory.Length) return;
            // Grows by at least a quarter: from 100 bytes, a request for 110 allocates 125. From
            // an empty array, the exact requested size is used.
            byte[] m = new byte[Math.Max(NewCapacity, FMemory.Length + FMemory.Length / 4)];
            Array.Copy(FMemory, m, FSize);
            FMemory = m;
        }

        public override long Size { get { return FSize; } set { SetSize(value); } }

        public override void SetSize(long NewSize) {
            Grow(NewSize);
            // Shrinking zeroes the bytes past the new size, so growing again later exposes zeros
            // instead of old data.
            if (NewSize < FSize) Array.Clear(FMemory, (int)NewSize, (int)(FSize - NewSize));
            FSize = NewSize;
            if (FPosition > NewSize) FPosition = NewSize;
        }

        public void Clear() { FMemory = new byte[0]; FSize = 0; FPosition = 0; }

        public void LoadFromStream(TStream Stream) {
            // Reads the whole source from its start, whatever its position was, and leaves this
            // stream at position 0.
            Stream.Position = 0;
            SetSize(Stream.Size);
            if (FSize != 0) Stream.ReadBuffer(FMemory, (int)FSize);
            FPosition = 0;
        }

        /// <summary>
        /// Writes from this stream's first byte, whatever FPosition is.
        /// </summary>
        public void SaveToStream(TStream Stream) { if (FSize != 0) Stream.WriteBuffer(FMemory, (int)FSize); }

        public void LoadFromFile(string FileName) {
            byte[] b = File.ReadAllBytes(FileName);
            Clear();
            Write(b, 0, b.Length);
            // Write left the position at the end, so it is reset to let reading start at the first
            // byte.
            FPosition = 0;
        }

        public void SaveToFile(string FileName) {
            byte[] b = new byte[FSize];
            Array.Copy(FMemory, b, FSize);
            File.WriteAllBytes(FileName, b);
        }

        public byte[] ToArray() {
            byte[] b = new byte[FSize];
            Array.Copy(FMemory, b, FSize);
            return b;
        }
    }
}
