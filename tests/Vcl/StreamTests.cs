/*
 * Writes raw values to a TMemoryStream, copies them through a file with TFileStream and reads them
 * back, and saves a TStringList to a stream and loads it into a new list.
 */
using System.IO;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;

namespace Tests.Vcl {
    public class StreamTests {
        [Fact]
        public void Memory_and_file_streams_round_trip() {
            TMemoryStream m = new TMemoryStream();
            m.WriteInteger(42);
            m.WriteBuffer(new byte[] { 1, 2, 3 }, 3);
            // 4 bytes for the integer plus 3 for the buffer make 7.
            Assert.Equal(7, m.Size);
            string file = Path.GetTempFileName();
            TFileStream f = new TFileStream(file, Classes.fmCreate);
            // A count of 0 copies the whole of m, as the 7 bytes read back later show.
            f.CopyFrom(m, 0);
            f.Free();
            f = new TFileStream(file, SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite);
            TMemoryStream back = new TMemoryStream();
            back.CopyFrom(f, f.Size);
            f.Free();
            // Reading starts again from byte 0 after the copy.
            back.Position = 0;
            Assert.Equal(42, back.ReadInteger());
            byte[] rest = new byte[3];
            back.ReadBuffer(rest, 3);
            Assert.Equal(new byte[] { 1, 2, 3 }, rest);
            // All 7 bytes have been read, so a 1-byte read fails with EReadError.
            Assert.Throws<EReadError>(() => back.ReadBuffer(rest, 1));
            File.Delete(file);
        }

        [Fact]
        public void Strings_survive_a_stream() {
            TStringList l = new TStringList();
            // "één" shows that non-ASCII text comes back unchanged.
            l.Add("één"); l.Add("two");
            TMemoryStream m = new TMemoryStream();
            l.SaveToStream(m);
            m.Position = 0;
            TStringList r = new TStringList();
            r.LoadFromStream(m);
            Assert.Equal(l.ToStringArray(), r.ToStringArray());
        }
    }
}
