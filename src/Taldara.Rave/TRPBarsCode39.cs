/*
 * Draws Code 39 barcodes. GetOutputStr turns the text into the characters to encode: without
 * Extended it keeps the characters the plain table holds, upper-cased; with Extended it replaces
 * each character with its full-ASCII pair. It then appends the check character. PrintBars frames
 * those characters' masks between two start/stop patterns, and every pattern is followed by a gap
 * except the last. Modulas 43 is the divisor the check character uses.
 */
using System;
using Elrevia.Delphi;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
    /// <summary>Code 39: start/stop '*', nine elements a character with a narrow gap between; Extended encodes full ASCII as pairs; the check character is the sum of values mod 43.</summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBarsCode39 : TRPBarsBase
    {
        protected internal bool FExtended;

        public TRPBarsCode39(TBaseReport BaseRpt) : base(BaseRpt)
        {
            Modulas = 43;
        }

        /// <summary>The full-ASCII pair of a character (itself where Code 39 holds it).</summary>
        protected internal static string ExtendedPair(char Ch)
        {
            // Worked values: code 1 gives "$A", 27 gives "%A", '!' (33) gives "/A", ';' (59) gives
            // "%F" and 'a' gives "+A". Codes above 127 match no branch and give an empty string,
            // so they add nothing.
            int C = Ch;
            if (C == 0) return "%U";
            if (C >= 1 && C <= 26) return "$" + (char)('A' + C - 1);
            if (C >= 27 && C <= 31) return "%" + (char)('A' + C - 27);
            if (C == ' ' || C == '-' || C == '.' || (C >= '0' && C <= '9') || (C >= 'A' && C <= 'Z')) return Ch.ToString();
            if (C >= 33 && C <= 44) return "/" + (char)('A' + C - 33);
            if (C == '/') return "/O";
            if (C == ':') return "/Z";
            if (C >= 59 && C <= 63) return "%" + (char)('F' + C - 59);
            if (C == '@') return "%V";
            if (C >= 91 && C <= 95) return "%" + (char)('K' + C - 91);
            if (C == '`') return "%W";
            if (C >= 'a' && C <= 'z') return "+" + (char)('A' + C - 'a');
            if (C >= 123 && C <= 127) return "%" + (char)('P' + C - 123);
            return "";
        }

        /// <summary>The characters encoded: the text (in pairs when Extended) and the check character when UseChecksum.</summary>
        protected internal string GetOutputStr()
        {
            string S = "";
            foreach (char Ch in Text)
            {
                if (FExtended)
                    S += ExtendedPair(Ch);
                else if (RpBars.Code39Chars.IndexOf(char.ToUpperInvariant(Ch)) >= 0)
                    S += char.ToUpperInvariant(Ch);
            }
            if (UseChecksum)
                S += GetChecksumOf(S);
            return S;
        }

        protected internal string GetChecksumOf(string S)
        {
            // Each character adds its position in Code39Chars, and the total mod 43 picks the
            // check character from the same table; for a total of 50 the character at index 7 is
            // used.
            int Sum = 0;
            foreach (char Ch in S)
                Sum += RpBars.Code39Chars.IndexOf(Ch);
            return RpBars.Code39Chars[Sum % Modulas].ToString();
        }

        protected internal override string GetChecksum()
        {
            string S = "";
            foreach (char Ch in Text)
                S += FExtended ? ExtendedPair(Ch) : char.ToUpperInvariant(Ch).ToString();
            return GetChecksumOf(S);
        }

        protected internal override string GetBarMask(char Ch)
        {
            int I = RpBars.Code39Chars.IndexOf(Ch);
            return I < 0 ? "" : RpBars.Code39Bars[I];
        }

        public override bool IsValidChar(char Ch)
        {
            // In Extended mode any 7-bit character is accepted, since ExtendedPair has a branch
            // for every code below 128. Otherwise the character must be in the table after
            // upper-casing.
            return FExtended ? Ch < 128 : RpBars.Code39Chars.IndexOf(char.ToUpperInvariant(Ch)) >= 0;
        }

        protected internal override void PrintBars()
        {
            PrintBarPattern(RpBars.Code39StartStop, RpBars.BarFirstYes, RpBars.AddSpaceYes);
            foreach (char Ch in GetOutputStr())
                PrintBarPattern(GetBarMask(Ch), RpBars.BarFirstYes, RpBars.AddSpaceYes);
            PrintBarPattern(RpBars.Code39StartStop, RpBars.BarFirstYes, RpBars.AddSpaceNo);
        }

        public bool Extended
        {
            get { return FExtended; }
            set { FExtended = value; }
        }
    }
}
