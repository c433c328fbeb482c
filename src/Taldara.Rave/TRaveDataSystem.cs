using System;
using System.IO;
using System.Text;
using System.Threading;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// The channel between the report's data views and the application's data connections. A view
    /// writes a request into the buffer and calls CallEvent; the connection named by the view reads
    /// the request, runs it and writes its reply into the same buffer, which the view then reads.
    /// Everything runs in this process, so a call is a direct call of the connection.
    /// </summary>
    [TUnitName("Taldara.Rave.RvDirectDataView")]
    public partial class TRaveDataSystem : IDisposable
    {
        protected internal MemoryStream FBuffer = new MemoryStream();
        protected internal int FReadPos;
        protected internal readonly object FControl = new object();
        protected internal int FControlTimeout = 30000;
        protected internal bool FAutoUpdate;

        public bool AutoUpdate
        {
            get { return FAutoUpdate; }
            set { FAutoUpdate = value; }
        }

        /// <summary>Takes the data system for the calling thread (again, if it holds it already); false when another thread keeps it past the timeout.</summary>
        public bool GainControl()
        {
            return Monitor.TryEnter(FControl, FControlTimeout);
        }

        public void ReleaseControl()
        {
            Monitor.Exit(FControl);
        }

        /// <summary>Binds DataCon to the application's connection named ConnectionName; false when there is none.</summary>
        public bool OpenDataEvent(string ConnectionName, TRaveDataConnection DataCon)
        {
            TRvCustomConnection Connection = Units.RpCon.DataConnectManager.FindConnection(ConnectionName);
            DataCon.Connection = Connection;
            DataCon.DataEvent = Connection == null ? IntPtr.Zero : new IntPtr(Units.RpCon.DataConnectManager.FConnectList.IndexOf(Connection) + 1);
            return Connection != null;
        }

        public void CloseDataEvent(TRaveDataConnection DataCon)
        {
            DataCon.Connection = null;
        }

        /// <summary>
        /// Runs event EventType on DataCon's connection. With EventType 0 the request already in the
        /// buffer names the event; otherwise the buffer is cleared and the event number written.
        /// Returns false when the view has no connection.
        /// </summary>
        public bool CallEvent(int EventType, TRaveDataConnection DataCon)
        {
            if (DataCon == null || DataCon.Connection == null)
            {
                return false;
            }
            if (EventType != 0)
            {
                ClearBuffer();
                WriteInt(EventType);
            }
            FReadPos = 0;
            DataCon.Connection.ExecuteEvent(this);
            FReadPos = 0;
            return true;
        }

        public void ClearBuffer()
        {
            FBuffer.SetLength(0);
            FReadPos = 0;
        }

        /// <summary>True while unread data is left in the buffer.</summary>
        public bool MoreData()
        {
            return FReadPos < FBuffer.Length;
        }

        public void WriteBuf(byte[] Buffer, int Len)
        {
            FBuffer.Seek(0, SeekOrigin.End);
            FBuffer.Write(Buffer, 0, Len);
        }

        public void WriteInt(int Value) { WriteBuf(BitConverter.GetBytes(Value), 4); }
        public void WriteInt64(long Value) { WriteBuf(BitConverter.GetBytes(Value), 8); }
        public void WriteBool(bool Value) { WriteBuf(BitConverter.GetBytes(Value), 1); }
        public void WriteFloat(double Value) { WriteBuf(BitConverter.GetBytes(Value), 8); }
        public void WriteCurr(Currency Value) { WriteBuf(Currency.ToBytes(Value), 8); }
        public void WriteDateTime(TDateTime Value) { WriteBuf(TDateTime.ToBytes(Value), 8); }

        /// <summary>A string goes as its length in bytes followed by its UTF-16 bytes.</summary>
        public void WriteStr(string Value)
        {
            byte[] Bytes = Encoding.Unicode.GetBytes(Value ?? "");
            WriteInt(Bytes.Length);
            WriteBuf(Bytes, Bytes.Length);
        }

        /// <summary>Reads Len bytes into a new Buffer; bytes past the end of the data read as zero.</summary>
        public void ReadBuf(ref byte[] Buffer, int Len)
        {
            Buffer = new byte[Len];
            int Avail = (int)Math.Max(0, Math.Min(Len, FBuffer.Length - FReadPos));
            Array.Copy(FBuffer.GetBuffer(), FReadPos, Buffer, 0, Avail);
            FReadPos += Len;
        }

        private byte[] Read(int Len)
        {
            byte[] Bytes = null;
            ReadBuf(ref Bytes, Len);
            return Bytes;
        }

        public int ReadInt() { return BitConverter.ToInt32(Read(4), 0); }
        public long ReadInt64() { return BitConverter.ToInt64(Read(8), 0); }
        public bool ReadBool() { return BitConverter.ToBoolean(Read(1), 0); }
        public double ReadFloat() { return BitConverter.ToDouble(Read(8), 0); }
        public Currency ReadCurr() { return Currency.FromBytes(Read(8)); }
        public TDateTime ReadDateTime() { return TDateTime.FromBytes(Read(8)); }

        /// <summary>Reads a string written by WriteStr; past the end of the data it reads "".</summary>
        public string ReadStr()
        {
            if (!MoreData())
            {
                return "";
            }
            int Len = ReadInt();
            return Encoding.Unicode.GetString(Read(Len));
        }

        public virtual void Dispose()
        {
            FBuffer.Dispose();
        }
    }
}
