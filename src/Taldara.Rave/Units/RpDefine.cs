using System;
using System.Text;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// One row of the paper size table: the printer's paper number, its name and its size in inches
    /// (0 where the printer decides).
    /// </summary>
    public struct TPaperSizeName
    {
        public short PaperSize;
        public string Name;
        public double PaperWidth;
        public double PaperHeight;

        public TPaperSizeName(short APaperSize, string AName, double AWidth, double AHeight)
        {
            PaperSize = APaperSize;
            Name = AName;
            PaperWidth = AWidth;
            PaperHeight = AHeight;
        }
    }

    /// <summary>
    /// The RpDefine unit: text translation hook, error raising, case-insensitive text helpers,
    /// the paper size table and the encodings the report streams use.
    /// </summary>
    public sealed class RpDefine
    {
        /// <summary>Translation hook for every user-visible text; the default returns the text unchanged.</summary>
        public static StringTranslator Trans = DefaultTrans;
        public static bool ScriptWarn;
        public static bool DatalinkWarn;
        /// <summary>Names the program's data for the reports it runs (programs set their application handle).</summary>
        public static string DataID = "";
        public static Encoding TextEncoding = Encoding.GetEncoding(1252);
        public static Encoding UnicodeEncoding = Encoding.Unicode;

        /// <summary>Data type of a field of each TDataSet field type (TFieldType order), as the connections report it.</summary>
        public static readonly TRPDataType[] TRPDataSetType = {
            TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtInteger, TRPDataType.dtInteger, TRPDataType.dtInteger,
            TRPDataType.dtBoolean, TRPDataType.dtFloat, TRPDataType.dtCurrency, TRPDataType.dtBCD, TRPDataType.dtDate,
            TRPDataType.dtTime, TRPDataType.dtDateTime, TRPDataType.dtBlob, TRPDataType.dtBlob, TRPDataType.dtInteger,
            TRPDataType.dtBlob, TRPDataType.dtMemo, TRPDataType.dtGraphic, TRPDataType.dtBlob, TRPDataType.dtBlob,
            TRPDataType.dtBlob, TRPDataType.dtBlob, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString,
            TRPDataType.dtInt64, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtBlob,
            TRPDataType.dtBlob, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString,
            TRPDataType.dtDateTime, TRPDataType.dtBCD, TRPDataType.dtString, TRPDataType.dtMemo, TRPDataType.dtDateTime,
            TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString,
            TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString, TRPDataType.dtString };

        /// <summary>The paper sizes, numbered as the printer's DEVMODE dmPaperSize (sizes in inches).</summary>
        public static readonly TPaperSizeName[] PaperSizeName = {
            new TPaperSizeName(1, "Letter", 8.5, 11.0),
            new TPaperSizeName(5, "Legal", 8.5, 14.0),
            new TPaperSizeName(3, "Tabloid", 11.0, 17.0),
            new TPaperSizeName(7, "Executive", 7.25, 10.5),
            new TPaperSizeName(8, "A3", 11.69, 16.54),
            new TPaperSizeName(9, "A4", 8.27, 11.69),
            new TPaperSizeName(11, "A5", 5.83, 8.27),
            new TPaperSizeName(12, "B4", 9.84, 13.90),
            new TPaperSizeName(13, "B5", 7.17, 10.12),
            new TPaperSizeName(20, "Envelope #10", 4.125, 9.5),
            new TPaperSizeName(27, "Envelope DL", 4.33, 8.66),
            new TPaperSizeName(256, "Custom", 0, 0) };

        private static string DefaultTrans(string Value)
        {
            return Value;
        }

        public static void RaiseError(string ErrorMessage)
        {
            throw new EReportPrinter(ErrorMessage);
        }

        public static string RaveUpperCase(string Value)
        {
            return (Value ?? "").ToUpperInvariant();
        }

        public static int RaveCompareText(string S1, string S2)
        {
            return string.Compare(S1 ?? "", S2 ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>1-based position of SubStr in S, 0 when absent.</summary>
        public static int RavePos(string SubStr, string S)
        {
            return (S ?? "").IndexOf(SubStr ?? "", StringComparison.Ordinal) + 1;
        }

        /// <summary>Windows charset numbers pass through; DEFAULT_CHARSET (1) becomes ANSI_CHARSET (0).</summary>
        public static byte ConvertCharset(byte Charset)
        {
            return Charset == 1 ? (byte)0 : Charset;
        }

        /// <summary>Mixes Color with white by Shade percent (100 = the color, 0 = white).</summary>
        public static TColor ShadeToColor(TColor Color, byte Shade)
        {
            int RGB = Graphics.ColorToRGB(Color);
            int R = RGB & 0xFF, G = (RGB >> 8) & 0xFF, B = (RGB >> 16) & 0xFF;
            R = 255 - (255 - R) * Shade / 100;
            G = 255 - (255 - G) * Shade / 100;
            B = 255 - (255 - B) * Shade / 100;
            return (TColor)(R | (G << 8) | (B << 16));
        }
    }
}
