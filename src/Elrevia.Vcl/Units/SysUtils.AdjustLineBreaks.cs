namespace Elrevia.Vcl.Units {
    public sealed partial class SysUtils {
        /// <summary>Turns every CR, LF or CR/LF into the line break Style names.</summary>
        public static string AdjustLineBreaks(string S, TTextLineBreakStyle Style) {
            string crlf = AdjustLineBreaks(S);
            return Style == TTextLineBreakStyle.tlbsLF ? crlf.Replace("\r\n", "\n") : crlf;
        }
    }
}
