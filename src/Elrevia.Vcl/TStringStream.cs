using System.Text;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A memory stream read and written as a string (Classes.TStringStream).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TStringStream : TMemoryStream {
        public TStringStream(string AString) {
            byte[] b = Encoding.Default.GetBytes(AString ?? "");
            Write(b, 0, b.Length);
            Position = 0;
        }

        public TStringStream() : this("") { }

        public string DataString { get { return Encoding.Default.GetString(Memory, 0, (int)Size); } }

        public string ReadString(int Count) {
            byte[] b = new byte[Count];
            int n = Read(b, 0, Count);
            return Encoding.Default.GetString(b, 0, n);
        }

        public void WriteString(string AString) {
            byte[] b = Encoding.Default.GetBytes(AString ?? "");
            Write(b, 0, b.Length);
        }
    }
}
