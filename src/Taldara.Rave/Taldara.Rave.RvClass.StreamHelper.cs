/*
 * Wraps one TStream and moves its position directly, so reads must follow the same order as the
 * writes. Two stacks keep positions. SavePos and RestorePos return to a saved spot.
 * StartWriteBlock/FinishWriteBlock and StartReadBlock/FinishReadBlock pair up last in, first out,
 * so blocks can nest: one pair back-fills a block's length, the other skips to its end. Fixed-size
 * numbers use BitConverter, so they carry the machine's byte order. Strings and lengths use the
 * compact index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// Reads and writes the binary pieces of a Rave project stream over a TStream: bytes, ints,
    /// compact indexes (7 bits a byte, high bit = more), length-prefixed strings, extended floats
    /// and length-prefixed blocks.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TStreamHelper
    {
        protected internal TStream FStream;
        /// <summary>
        /// Saved positions for SavePos/RestorePos, kept apart from the block stack so the two uses
        /// never mix.
        /// </summary>
        private readonly Stack<long> FPosStack = new Stack<long>();
        /// <summary>
        /// Block positions: for writing, where a length placeholder sits; for reading, where the
        /// block ends.
        /// </summary>
        private readonly Stack<long> FBlockStack = new Stack<long>();

        public TStreamHelper(TStream AStream)
        {
            FStream = AStream;
        }

        /// <summary>The compression the stream's blocks are written with; 0 = none, the only one written here.</summary>
        public byte CompressMethod;

        public TStream Stream
        {
            get { return FStream; }
        }

        public bool Empty()
        {
            return FStream.Position >= FStream.Size;
        }

        public void SavePos()
        {
            FPosStack.Push(FStream.Position);
        }

        public void RestorePos()
        {
            // Needs a matching SavePos first; popping an empty Stack throws.
            FStream.Position = FPosStack.Pop();
        }

        private byte[] ReadBytes(int Count)
        {
            byte[] Buf = new byte[Count];
            FStream.ReadBuffer(Buf, Count);
            return Buf;
        }

        private void WriteBytes(byte[] Buf)
        {
            FStream.WriteBuffer(Buf, Buf.Length);
        }

        public byte ReadByte()
        {
            return ReadBytes(1)[0];
        }

        public void WriteByte(byte Value)
        {
            WriteBytes(new byte[] { Value });
        }

        /// <summary>
        /// Takes 7 bits from each byte, lowest bits first, until a byte has its high bit clear.
        /// Example: bytes 0xAC, 0x02 give 0x2C | (2 &lt;&lt; 7) = 300.
        /// </summary>
        public int ReadIndex()
        {
            int Result = 0;
            int Shift = 0;
            byte B;
            do
            {
                B = ReadByte();
                Result |= (B & 0x7F) << Shift;
                Shift += 7;
            } while ((B & 0x80) != 0);
            return Result;
        }

        public void WriteIndex(int Value)
        {
            // Using uint makes the shift pull in zeros, so a negative Value ends after five bytes
            // and reads back the same.
            uint V = (uint)Value;
            do
            {
                byte B = (byte)(V & 0x7F);
                V >>= 7;
                if (V != 0) B |= 0x80;
                WriteByte(B);
            } while (V != 0);
        }

        public string ReadString()
        {
            int Len = ReadIndex();
            // The length counts UTF-8 bytes, not characters. A length of 0 returns "" without
            // reading.
            return Len == 0 ? "" : Encoding.UTF8.GetString(ReadBytes(Len));
        }

        public void Write(string Value)
        {
            // A null string is written as an empty one, so it reads back as "".
            byte[] Buf = Encoding.UTF8.GetBytes(Value ?? "");
            WriteIndex(Buf.Length);
            WriteBytes(Buf);
        }

        public void Write(byte Value) { WriteByte(Value); }
        /// <summary>
        /// Writes only the low 8 bits of the char; Read(ref char) reads back one byte.
        /// </summary>
        public void Write(char Value) { WriteByte((byte)Value); }
        public void Write(int Value) { WriteBytes(BitConverter.GetBytes(Value)); }
        public void Write(short Value) { WriteBytes(BitConverter.GetBytes(Value)); }
        public void Write(double Value) { WriteBytes(BitConverter.GetBytes(Value)); }
        public void Write(byte[] Data, int Count)
        {
            FStream.WriteBuffer(Data, Count);
        }

        public void WriteExtended(double Value) { Write(Value); }
        /// <summary>
        /// Reads the 8-byte double that WriteExtended writes.
        /// </summary>
        public double ReadExtended() { return BitConverter.ToDouble(ReadBytes(8), 0); }

        public void Read(ref int Value) { Value = BitConverter.ToInt32(ReadBytes(4), 0); }
        public void Read(ref short Value) { Value = BitConverter.ToInt16(ReadBytes(2), 0); }
        public void Read(ref byte Value) { Value = ReadByte(); }
        public void Read(ref char Value) { Value = (char)ReadByte(); }
        public void Read(ref double Value) { Value = ReadExtended(); }
        public void Read(ref byte[] Data, int Count)
        {
            // Keeps the caller's array when it is long enough; otherwise a new one replaces it,
            // which is why Data is passed by ref.
            if (Data == null || Data.Length < Count) Data = new byte[Count];
            FStream.ReadBuffer(Data, Count);
        }

        /// <summary>Reserves a 4-byte length in front of a block; FinishWriteBlock fills it in.</summary>
        public void StartWriteBlock()
        {
            FBlockStack.Push(FStream.Position);
            // Writes a 4-byte int placeholder at the position pushed just before it.
            Write(0);
        }

        public void FinishWriteBlock()
        {
            long Start = FBlockStack.Pop();
            long End = FStream.Position;
            FStream.Position = Start;
            // The length leaves out the 4-byte prefix. Example: Start 10, End 34 gives 34 - 10 - 4
            // = 20 bytes of content.
            Write((int)(End - Start - 4));
            FStream.Position = End;
        }

        /// <summary>Reads a block's length; FinishReadBlock moves to its end, skipping what was not read.</summary>
        public void StartReadBlock()
        {
            int Len = 0;
            Read(ref Len);
            // Pushes the block's end position, found after the length has been read, so
            // FinishReadBlock lands there however much of the block was read.
            FBlockStack.Push(FStream.Position + Len);
        }

        public void FinishReadBlock()
        {
            FStream.Position = FBlockStack.Pop();
        }
    }
}
