using System;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The output calls every report writer implements (the canvas, the report writer
    /// TRvNDRWriter), positions in inches, and the short-string and font-list helpers TBaseReport uses.
    /// </summary>
    public abstract partial class TBaseReport
    {
        protected TBaseReport(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FMacroData = new TStringList();
            FStatusText = new TStringList();
            FReportDateTime = Elrevia.Vcl.Units.SysUtils.Now();
        }

        /// <summary>Opens the job: the writer sets up its output and starts page 1.</summary>
        public abstract void Start();

        /// <summary>Closes the job: the writer ends the last page and finishes its output.</summary>
        public abstract void Finish();

        public abstract void PrintCenterInch(string Text, double Pos);
        public abstract void PrintLeftInch(string Text, double Pos);
        public abstract void PrintRightInch(string Text, double Pos);
        public abstract void PrintBlockInch(string Text, double Pos, double Width);
        public abstract void TabRectangle(double X1, double Y1, double X2, double Y2);
        public abstract void MoveTo(double X, double Y);
        public abstract void LineTo(double X, double Y);

        /// <summary>Makes the canvas font match BaseFont (the writer also records the change).</summary>
        public virtual void SelectRPFont()
        {
            TFont F = Canvas.Font;
            DisableFontChange = true;
            try
            {
                F.Name = ShortStringToString(BaseFont.Name);
                F.Color = BaseFont.Color;
                F.Pitch = BaseFont.Pitch;
                F.Charset = (byte)BaseFont.CharSet;
                F.Size = (int)Math.Round(BaseFont.Size);
                TFontStyles S = default(TFontStyles);
                if (BaseFont.Bold) S |= TFontStyles.fsBold;
                if (BaseFont.Italic) S |= TFontStyles.fsItalic;
                if (BaseFont.Underline) S |= TFontStyles.fsUnderline;
                if (BaseFont.Strikeout) S |= TFontStyles.fsStrikeOut;
                F.Style = S;
                // Ascent and descent in inches, from the font's design metrics.
                // F.Handle is the font's own cached System.Drawing font: used, not disposed.
                System.Drawing.Font DF = F.Handle;
                var Fam = DF.FontFamily;
                double Em = Fam.GetEmHeight(DF.Style);
                BaseFont.Ascent = BaseFont.Height * Fam.GetCellAscent(DF.Style) / Em;
                BaseFont.Descent = BaseFont.Height * Fam.GetCellDescent(DF.Style) / Em;
            }
            finally
            {
                DisableFontChange = false;
            }
            BaseFontChanged = false;
        }

        protected internal IntPtr GetFontHandle()
        {
            if (BaseFontChanged)
            {
                SelectRPFont();
                SelectCanvasFont();
            }
            return SaveCanvasFont;
        }

        /// <summary>Frees the pushed fonts.</summary>
        protected internal void ClearFontList()
        {
            if (FontStack != null)
            {
                FontStack.Clear();
                FontStack = null;
            }
        }

        /// <summary>Frees the ten saved font slots.</summary>
        protected internal void ClearFontArrList()
        {
            for (int I = 0; I < SaveFontArr.Length; I++)
                SaveFontArr[I] = null;
        }

        /// <summary>The System unit's Copy (SysUtils repeats it; both are imported).</summary>
        private static string Copy(string S, int Index, int Count)
        {
            return Elrevia.Delphi.Units.System.Copy(S, Index, Count);
        }

        private static int CompareStrings(string S1, string S2)
        {
            return string.CompareOrdinal(S1 ?? "", S2 ?? "");
        }

        private static string CharToString(char C)
        {
            return C.ToString();
        }

        /// <summary>A short string: byte 0 holds the length, the characters follow (one byte each).</summary>
        private static string ShortStringToString(byte[] S)
        {
            if (S == null || S.Length == 0)
                return "";
            int L = Math.Min(S[0], S.Length - 1);
            return Encoding.GetEncoding(1252).GetString(S, 1, L);
        }

        private static void StringToShortString(ref byte[] Dest, int MaxLen, string Source)
        {
            byte[] B = Encoding.GetEncoding(1252).GetBytes(Source ?? "");
            int L = Math.Min(Math.Min(B.Length, MaxLen), Dest.Length - 1);
            Dest[0] = (byte)L;
            Array.Copy(B, 0, Dest, 1, L);
        }

        private static void CopyShortString(ref byte[] Dest, byte[] Source, int MaxLen)
        {
            int L = Math.Min(Math.Min(Source[0], MaxLen), Dest.Length - 1);
            Dest[0] = (byte)L;
            Array.Copy(Source, 1, Dest, 1, L);
        }
    }
}
