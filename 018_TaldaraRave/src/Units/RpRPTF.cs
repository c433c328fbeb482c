using System;
using System.Text;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpRPTF unit: text carrying inline formatting runs (each run starts with char 1 and
    /// ends with char 4). These functions measure such text on a report: the runs take no room.
    /// </summary>
    public sealed class RpRPTF
    {
        public const char RPTFPrefix = '\u0001';
        public const char RPTFSuffix = '\u0004';

        /// <summary>The text without its formatting runs (an unclosed run drops the rest).</summary>
        public static string StripRPTF(string Text)
        {
            StringBuilder B = new StringBuilder();
            bool InRun = false;
            foreach (char C in Text ?? "")
            {
                if (C == RPTFPrefix)
                    InRun = true;
                else if (InRun)
                    InRun = C != RPTFSuffix;
                else
                    B.Append(C);
            }
            return B.ToString();
        }

        /// <summary>The number of printable characters of Text.</summary>
        public static int UnformatLen(string Text)
        {
            return StripRPTF(Text).Length;
        }

        /// <summary>The number of printable characters among the first Len characters of Buffer.</summary>
        public static int UnformatLenC(StringBuilder Buffer, int Len)
        {
            return Buffer == null ? 0 : UnformatLen(Buffer.ToString(0, Math.Min(Len, Buffer.Length)));
        }

        /// <summary>The number of printable characters among the first Len characters of Buffer.</summary>
        public static int UnformatLenC(string Buffer, int Len)
        {
            return Buffer == null ? 0 : UnformatLen(Buffer.Substring(0, Math.Min(Len, Buffer.Length)));
        }

        /// <summary>Width in device pixels of the printable characters in the report's current font.</summary>
        public static int RPTFTextWidth(TBaseReport BaseReport, string Text)
        {
            return SimpleTextWidth(BaseReport, StripRPTF(Text), 0);
        }

        /// <summary>Width in device pixels of Text from character StartPos (0-based) on, in the report's current font.</summary>
        public static int SimpleTextWidth(TBaseReport BaseReport, string Text, int StartPos)
        {
            string S = Text ?? "";
            if (StartPos > 0)
                S = StartPos < S.Length ? S.Substring(StartPos) : "";
            BaseReport.SelectRPFont();
            return BaseReport.LocalDevice.TextWidth(S);
        }

        /// <summary>The height (report units) a line of this text takes: the report's font height.</summary>
        public static double RPTFTextHeight(TBaseReport BaseReport, string Text)
        {
            return BaseReport.FontHeight;
        }
    }
}
