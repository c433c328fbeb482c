using System;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>A stream of bytes (Classes.TStream): descendants read, write and seek; the rest is built on those three.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public abstract class TStream : IDisposable {
        public abstract int Read(byte[] Buffer, int Offset, int Count);
        public abstract int Write(byte[] Buffer, int Offset, int Count);
        public abstract long Seek(long Offset, TSeekOrigin Origin);

        public virtual void Dispose() { }
        public void Free() { TObjectHelper.Free(this); }

        public int Read(byte[] Buffer, int Count) { return Read(Buffer, 0, Count); }
        public int Read(ref byte[] Buffer, int Count) { return Read(Buffer, 0, Count); }
        public int Write(byte[] Buffer, int Count) { return Write(Buffer, 0, Count); }
        public int Write(byte[] Buffer) { return Write(Buffer, 0, Buffer.Length); }
        public int Seek(int Offset, int Origin) { return (int)Seek(Offset, (TSeekOrigin)Origin); }

        public long Position {
            get { return Seek(0, TSeekOrigin.soCurrent); }
            set { Seek(value, TSeekOrigin.soBeginning); }
        }

        public virtual long Size {
            get {
                long pos = Seek(0, TSeekOrigin.soCurrent);
                long size = Seek(0, TSeekOrigin.soEnd);
                Seek(pos, TSeekOrigin.soBeginning);
                return size;
            }
            set { SetSize(value); }
        }

        public virtual void SetSize(long NewSize) { }

        public void ReadBuffer(byte[] Buffer, int Count) {
            if (Count != 0 && Read(Buffer, 0, Count) != Count) throw new EReadError(Consts.SReadError);
        }

        public void ReadBuffer(ref byte[] Buffer, int Count) { ReadBuffer(Buffer, Count); }
        public void ReadBuffer(ref int Buffer, int Count) { byte[] b = new byte[4]; ReadBuffer(b, Count); Buffer = BitConverter.ToInt32(b, 0); }
        public int Write(int Buffer, int Count) { return Write(BitConverter.GetBytes(Buffer), 0, Count); }

        public void WriteBuffer(byte[] Buffer, int Count) {
            if (Count != 0 && Write(Buffer, 0, Count) != Count) throw new EStreamError(Consts.SWriteError);
        }

        /// <summary>Copies Count bytes of Source from its position; Count 0 copies the whole of Source.</summary>
        public long CopyFrom(TStream Source, long Count) {
            if (Count == 0) { Source.Position = 0; Count = Source.Size; }
            long result = Count;
            byte[] buf = new byte[Math.Min(Count, 61440L)];
            while (Count > 0) {
                int n = (int)Math.Min(Count, buf.Length);
                Source.ReadBuffer(buf, n);
                WriteBuffer(buf, n);
                Count -= n;
            }
            return result;
        }

        public int ReadInteger() { byte[] b = new byte[4]; ReadBuffer(b, 4); return BitConverter.ToInt32(b, 0); }
        public void WriteInteger(int Value) { WriteBuffer(BitConverter.GetBytes(Value), 4); }
    }
}
