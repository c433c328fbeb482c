using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The StrUtils unit: the string routines the code calls. Positions count from 1; 0 means not found.</summary>
    [TUnitName("Elrevia.Vcl.StrUtils")]
    public sealed class StrUtils {
        public static string LeftStr(string AText, int ACount) {
            AText = AText ?? "";
            return ACount <= 0 ? "" : AText.Substring(0, global::System.Math.Min(ACount, AText.Length));
        }

        public static string RightStr(string AText, int ACount) {
            AText = AText ?? "";
            return ACount <= 0 ? "" : AText.Substring(AText.Length - global::System.Math.Min(ACount, AText.Length));
        }

        /// <summary>ACount characters from AStart (from 1); a start before 1 counts from 1, past the end gives "".</summary>
        public static string MidStr(string AText, int AStart, int ACount) {
            AText = AText ?? "";
            if (AStart < 1) AStart = 1;
            if (ACount <= 0 || AStart > AText.Length) return "";
            return AText.Substring(AStart - 1, global::System.Math.Min(ACount, AText.Length - AStart + 1));
        }

        public static string ReplaceStr(string AText, string AFromText, string AToText) {
            if (string.IsNullOrEmpty(AText) || string.IsNullOrEmpty(AFromText)) return AText ?? "";
            return AText.Replace(AFromText, AToText ?? "");
        }

        /// <summary>The position of SubStr in S from Offset on; 0 when absent or Offset is out of range.</summary>
        public static int PosEx(string SubStr, string S, int Offset = 1) {
            if (string.IsNullOrEmpty(SubStr) || S == null || Offset < 1 || Offset > S.Length) return 0;
            return S.IndexOf(SubStr, Offset - 1, StringComparison.Ordinal) + 1;
        }

        /// <summary>The index of the first of AValues equal to AText (case-sensitive), or -1.</summary>
        public static int AnsiIndexStr(string AText, string[] AValues) {
            for (int i = 0; i < AValues.Length; i++)
                if (string.Equals(AValues[i], AText, StringComparison.CurrentCulture)) return i;
            return -1;
        }

        /// <summary>The position of the first character of S from StartIdx on that is one of Delimiters, or 0.</summary>
        public static int FindDelimiter(string Delimiters, string S, int StartIdx = 1) {
            if (S == null || string.IsNullOrEmpty(Delimiters)) return 0;
            for (int i = global::System.Math.Max(StartIdx, 1); i <= S.Length; i++)
                if (Delimiters.IndexOf(S[i - 1]) >= 0) return i;
            return 0;
        }
    }
}
