using System.IO;
using System.Text;

namespace Elrevia.Delphi
{
    /// <summary>
    /// A Delphi text file. AssignFile names it, Reset/Rewrite/Append open it; a failed operation
    /// records its error code in System.IOResult instead of raising.
    /// </summary>
    public class Text
    {
        public string FileName = "";
        internal StreamReader Reader;
        internal StreamWriter Writer;

        /// <summary>The ANSI encoding, written without a byte-order mark as Delphi text files are.</summary>
        internal static Encoding FileEncoding
        {
            get
            {
                Encoding encoding = Elrevia.Delphi.Units.System.AnsiEncoding ?? Encoding.Default;
                return encoding is UTF8Encoding ? new UTF8Encoding(false) : encoding;
            }
        }

        /// <summary>Reads up to the end of the current line, leaving the line break unread.</summary>
        public string ReadWideString()
        {
            if (!CanRead())
            {
                return "";
            }
            StringBuilder line = new StringBuilder();
            int ch;
            while ((ch = Reader.Peek()) >= 0 && ch != '\r' && ch != '\n')
            {
                line.Append((char)Reader.Read());
            }
            return line.ToString();
        }

        /// <summary>Skips the rest of the current line and its line break.</summary>
        public Text ReadLn()
        {
            if (CanRead())
            {
                Reader.ReadLine();
            }
            return this;
        }

        public bool Eof()
        {
            if (!CanRead())
            {
                return true;
            }
            return Reader.Peek() < 0;
        }

        /// <summary>Writes S, right-aligned in Width characters when it is shorter.</summary>
        public Text WriteWideString(string S, int Width)
        {
            if (CanWrite())
            {
                Writer.Write((S ?? "").PadLeft(Width));
            }
            return this;
        }

        public Text WriteLn()
        {
            if (CanWrite())
            {
                Writer.Write("\r\n");
            }
            return this;
        }

        internal bool CanRead()
        {
            if (Reader != null)
            {
                return true;
            }
            Elrevia.Delphi.Units.System.SetInOutRes(Writer != null ? 104 : 103);
            return false;
        }

        internal bool CanWrite()
        {
            if (Writer != null)
            {
                return true;
            }
            Elrevia.Delphi.Units.System.SetInOutRes(Reader != null ? 105 : 103);
            return false;
        }

        internal void CloseStreams()
        {
            if (Reader != null)
            {
                Reader.Dispose();
                Reader = null;
            }
            if (Writer != null)
            {
                Writer.Dispose();
                Writer = null;
            }
        }
    }
}
