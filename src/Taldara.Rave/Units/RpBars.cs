using System;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpBars unit: the bar pattern tables of the barcode classes. A pattern is a string of
    /// module widths (Code 128) or of narrow/wide flags ('0'/'1', the other symbologies), read
    /// alternately as bar and space by TRPBarsBase.PrintBarPattern.
    /// </summary>
    public sealed class RpBars
    {
        public const bool BarFirstYes = true;
        public const bool BarFirstNo = false;
        public const bool AddSpaceYes = true;
        public const bool AddSpaceNo = false;

        /// <summary>Code 128 symbol values 0..105 as bar/space module widths (six elements of 11 modules).</summary>
        public static readonly int[] Code128Bars = {
            212222, 222122, 222221, 121223, 121322, 131222, 122213, 122312, 132212, 221213,
            221312, 231212, 112232, 122132, 122231, 113222, 123122, 123221, 223211, 221132,
            221231, 213212, 223112, 312131, 311222, 321122, 321221, 312212, 322112, 322211,
            212123, 212321, 232121, 111323, 131123, 131321, 112313, 132113, 132311, 211313,
            231113, 231311, 112133, 112331, 132131, 113123, 113321, 133121, 313121, 211331,
            231131, 213113, 213311, 213131, 311123, 311321, 331121, 312113, 312311, 332111,
            314111, 221411, 431111, 111224, 111422, 121124, 121421, 141122, 141221, 112214,
            112412, 122114, 122411, 142112, 142211, 241211, 221114, 413111, 241112, 134111,
            111242, 121142, 121241, 114212, 124112, 124211, 411212, 421112, 421211, 212141,
            214121, 412121, 111143, 111341, 131141, 114113, 114311, 411113, 411311, 113141,
            114131, 311141, 411131, 211412, 211214, 211232 };
        public const int Code128StartCharA = 211412;
        public const int Code128StartCharB = 211214;
        public const int Code128StartCharC = 211232;
        public const int Code128StopChar = 2331112;

        // Symbol value = position - 1. Values 96..102 are the function and code-set symbols, written
        // as the marker characters the text may carry: #241 FNC1, #242 FNC2, #243 FNC3, #244 FNC4,
        // #245 code A, #246 code B, #247 code C, #248 shift.
        private static string Controls()
        {
            char[] c = new char[32];
            for (int i = 0; i < 32; i++) c[i] = (char)i;
            return new string(c);
        }
        private static string Range(int From, int To)
        {
            char[] c = new char[To - From + 1];
            for (int i = From; i <= To; i++) c[i - From] = (char)i;
            return new string(c);
        }
        public static readonly string Code128CharsA = Range(32, 95) + Controls() + "\u00F3\u00F2\u00F8\u00F7\u00F6\u00F4\u00F1";
        public static readonly string Code128CharsB = Range(32, 127) + "\u00F3\u00F2\u00F8\u00F7\u00F4\u00F5\u00F1";

        /// <summary>Code 39: the 43 characters in checksum order and their nine-element patterns (1 = wide).</summary>
        public const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
        public static readonly string[] Code39Bars = {
            "000110100", "100100001", "001100001", "101100000", "000110001", "100110000", "001110000", "000100101", "100100100", "001100100",
            "100001001", "001001001", "101001000", "000011001", "100011000", "001011000", "000001101", "100001100", "001001100", "000011100",
            "100000011", "001000011", "101000010", "000010011", "100010010", "001010010", "000000111", "100000110", "001000110", "000010110",
            "110000001", "011000001", "111000000", "010010001", "110010000", "011010000", "010000101", "110000100", "011000100",
            "010101000", "010100010", "010001010", "000101010" };
        public const string Code39StartStop = "010010100";

        /// <summary>Interleaved 2 of 5: five-element digit patterns (1 = wide), start and stop.</summary>
        public static readonly string[] I2of5Bars = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };
        public const string I2of5Start = "0000";
        public const string I2of5Stop = "100";

        /// <summary>UPC/EAN left-hand odd-parity digit modules (1 = bar); right-hand = inverted, even parity = inverted and reversed.</summary>
        public static readonly string[] UPCLeftOdd = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        /// <summary>EAN-13: the parity of the six left digits chosen by the first digit (O = odd, E = even).</summary>
        public static readonly string[] EANParity = { "OOOOOO", "OOEOEE", "OOEEOE", "OOEEEO", "OEOOEE", "OEEOOE", "OEEEOO", "OEOEOO", "OEOEEO", "OEEOEO" };
        public const string UPCGuard = "101";
        public const string UPCCenter = "01010";

        /// <summary>PostNet: five bars a digit, 1 = full height, 0 = half height.</summary>
        public static readonly string[] PostNetBars = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

        public static string UPCRight(int Digit)
        {
            char[] c = UPCLeftOdd[Digit].ToCharArray();
            for (int i = 0; i < c.Length; i++) c[i] = c[i] == '1' ? '0' : '1';
            return new string(c);
        }

        public static string UPCLeftEven(int Digit)
        {
            char[] c = UPCRight(Digit).ToCharArray();
            Array.Reverse(c);
            return new string(c);
        }

        /// <summary>The UPC/EAN check digit over a digit string: weights 3,1,3,... from the right.</summary>
        public static int UPCCheckDigit(string Digits)
        {
            int Sum = 0;
            for (int i = 0; i < Digits.Length; i++)
                Sum += (Digits[Digits.Length - 1 - i] - '0') * ((i % 2 == 0) ? 3 : 1);
            return (10 - Sum % 10) % 10;
        }
    }
}
