/*
 * Supplies Delphi-style string, number, date and file routines as static members, steered by
 * public format globals. The static constructor reads the current culture into Defaults through
 * GetLocaleFormatSettings and copies it into those globals with ApplySettings. Every routine reads
 * the globals at call time, so a program that changes them sees the effect on the next call.
 * Number text flows through TryStrToFloat, FloatToStrF and FormatFloat, which builds a .NET
 * picture and formats with NumberInfo. Dates are OLE Automation day counts formatted by the
 * recursive AppendDateTime. A file listing keeps its queue in TSearchRec.FindHandle, so FindFirst
 * must come before FindNext, and FindClose ends it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The SysUtils unit: string, number, date and file routines. Number and date text follows the
    /// format globals below (DecimalSeparator, ThousandSeparator, CurrencyString, ShortDateFormat ...),
    /// which the programs set at start.
    /// </summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public sealed partial class SysUtils {
        /// <summary>
        /// Read by NumberInfo, TryStrToFloat and FloatToStrF; null or empty counts as "." in each
        /// of them.
        /// </summary>
        public static string DecimalSeparator;
        /// <summary>
        /// NumberInfo uses it for grouping (null becomes no separator); TryStrToFloat strips it
        /// from the integer part unless it equals the decimal separator.
        /// </summary>
        public static string ThousandSeparator;
        /// <summary>
        /// Placed around the amount by CurrencyText; null is written as nothing.
        /// </summary>
        public static string CurrencyString;
        /// <summary>
        /// Copied from NumberFormatInfo.CurrencyPositivePattern; CurrencyText knows 0 to 3, and any
        /// other value gets the prefix layout of 0.
        /// </summary>
        public static byte CurrencyFormat;
        /// <summary>
        /// Copied from NumberFormatInfo.CurrencyNegativePattern; CurrencyText follows the same 0 to
        /// 15 numbering, and values above 15 take the parenthesised layout of 0.
        /// </summary>
        public static byte NegCurrFormat;
        /// <summary>
        /// Default number of decimals for %m in Format when no precision is given.
        /// </summary>
        public static byte CurrencyDecimals;
        /// <summary>
        /// Written wherever a date picture has '/', and used to split input in TryStrToDate (empty
        /// falls back to "/").
        /// </summary>
        public static string DateSeparator;
        /// <summary>
        /// Written wherever a picture has ':', and used to split input in TryStrToTime.
        /// </summary>
        public static string TimeSeparator;
        public static string ListSeparator;
        /// <summary>
        /// Keeps '/' as its separator placeholder (GetLocaleFormatSettings puts it there); expanded
        /// by ddddd and c, and read by DateOrder to decide the field order for parsing.
        /// </summary>
        public static string ShortDateFormat;
        public static string LongDateFormat;
        /// <summary>
        /// Expanded by a single t; LongTimeFormat below is used by tt and by c.
        /// </summary>
        public static string ShortTimeFormat;
        public static string LongTimeFormat;
        /// <summary>
        /// Written by the ampm token and accepted as a suffix by TryStrToTime, together with the
        /// fixed "AM" and "PM".
        /// </summary>
        public static string TimeAMString;
        public static string TimePMString;
        /// <summary>
        /// Indexed by month minus 1, so both month arrays must hold 12 entries.
        /// </summary>
        public static string[] ShortMonthNames;
        public static string[] LongMonthNames;
        /// <summary>
        /// Indexed by System.DayOfWeek, Sunday being 0, so both day arrays must hold 7 entries.
        /// </summary>
        public static string[] ShortDayNames;
        public static string[] LongDayNames;
        /// <summary>
        /// Width of the 100-year window TryStrToDate puts two-digit years into, counted back from
        /// the current year.
        /// </summary>
        public static ushort TwoDigitYearCenturyWindow = 50;
        public static TSysLocale SysLocale;
        public static int Win32Platform = 2;
        /// <summary>
        /// Appended by IncludeTrailingPathDelimiter; the path-splitting routines below accept '\',
        /// '/' and ':' alike.
        /// </summary>
        public const string PathDelim = "\\";
        public const string DriveDelim = ":";
        public const string PathSep = ";";

        public const int fmOpenRead = 0x0000;
        public const int fmOpenWrite = 0x0001;
        public const int fmOpenReadWrite = 0x0002;
        public const int fmShareCompat = 0x0000;
        public const int fmShareExclusive = 0x0010;
        public const int fmShareDenyWrite = 0x0020;
        public const int fmShareDenyRead = 0x0030;
        public const int fmShareDenyNone = 0x0040;

        /// <summary>
        /// FindNext masks FileAttributes with 0x3F and tests it against these bits, so they line up
        /// with FileAttributes.ReadOnly, Hidden, System, Directory and Archive.
        /// </summary>
        public const int faReadOnly = 0x01;
        public const int faHidden = 0x02;
        public const int faSysFile = 0x04;
        public const int faVolumeID = 0x08;
        public const int faDirectory = 0x10;
        public const int faArchive = 0x20;
        /// <summary>
        /// The six low bits together.
        /// </summary>
        public const int faAnyFile = 0x3F;

        /// <summary>
        /// 1440 minutes, 86,400 seconds and 86,400,000 milliseconds per day, the last still within
        /// int range.
        /// </summary>
        public const int MinsPerDay = 24 * 60;
        public const int SecsPerDay = MinsPerDay * 60;
        public const int MSecsPerDay = SecsPerDay * 1000;
        /// <summary>Days between 1/1/0001 and 12/30/1899.</summary>
        public const int DateDelta = 693594;

        /// <summary>
        /// Defaults must be filled before ApplySettings copies it, and SysLocale is filled from the
        /// same culture afterwards.
        /// </summary>
        static SysUtils() {
            GetLocaleFormatSettings(CultureInfo.CurrentCulture.LCID, ref Defaults);
            ApplySettings(Defaults);
            SysLocale.DefaultLCID = CultureInfo.CurrentCulture.LCID;
            // The low 10 bits of the locale id go to PriLangID, the bits above to SubLangID:
            // 0x0409 gives 0x009 and 1.
            SysLocale.PriLangID = SysLocale.DefaultLCID & 0x3FF;
            SysLocale.SubLangID = SysLocale.DefaultLCID >> 10;
        }

        /// <summary>
        /// Settings read from the current culture at start; only the static constructor fills and
        /// applies it.
        /// </summary>
        static TFormatSettings Defaults;

        /// <summary>
        /// Copies each field into the globals; the name arrays are assigned by reference, so the
        /// globals and s share the same arrays.
        /// </summary>
        static void ApplySettings(TFormatSettings s) {
            CurrencyFormat = s.CurrencyFormat; NegCurrFormat = s.NegCurrFormat;
            ThousandSeparator = s.ThousandSeparator; DecimalSeparator = s.DecimalSeparator;
            CurrencyDecimals = s.CurrencyDecimals; DateSeparator = s.DateSeparator;
            TimeSeparator = s.TimeSeparator; ListSeparator = s.ListSeparator;
            CurrencyString = s.CurrencyString; ShortDateFormat = s.ShortDateFormat;
            LongDateFormat = s.LongDateFormat; TimeAMString = s.TimeAMString; TimePMString = s.TimePMString;
            ShortTimeFormat = s.ShortTimeFormat; LongTimeFormat = s.LongTimeFormat;
            ShortMonthNames = s.ShortMonthNames; LongMonthNames = s.LongMonthNames;
            ShortDayNames = s.ShortDayNames; LongDayNames = s.LongDayNames;
            TwoDigitYearCenturyWindow = s.TwoDigitYearCenturyWindow;
        }

        /// <summary>Fills Settings from the locale LCID (the invariant locale reads as US English).</summary>
        public static void GetLocaleFormatSettings(int LCID, ref TFormatSettings Settings) {
            CultureInfo c;
            // An id the runtime cannot resolve throws ArgumentException here and falls back to the
            // invariant culture.
            try { c = CultureInfo.GetCultureInfo(LCID); } catch (ArgumentException) { c = CultureInfo.InvariantCulture; }
            // The invariant culture is swapped for en-US, so even an unknown id yields usable
            // names and patterns.
            if (c.Equals(CultureInfo.InvariantCulture)) c = CultureInfo.GetCultureInfo("en-US");
            NumberFormatInfo n = c.NumberFormat;
            DateTimeFormatInfo d = c.DateTimeFormat;
            // The .NET pattern numbers are stored as bytes; CurrencyText reads them with the same
            // numbering.
            Settings.CurrencyFormat = (byte)n.CurrencyPositivePattern;
            Settings.NegCurrFormat = (byte)n.CurrencyNegativePattern;
            Settings.ThousandSeparator = n.NumberGroupSeparator;
            Settings.DecimalSeparator = n.NumberDecimalSeparator;
            Settings.CurrencyDecimals = (byte)n.CurrencyDecimalDigits;
            Settings.CurrencyString = n.CurrencySymbol;
            Settings.DateSeparator = d.DateSeparator;
            Settings.TimeSeparator = d.TimeSeparator;
            Settings.ListSeparator = c.TextInfo.ListSeparator;
            // The culture's separator becomes '/', the placeholder AppendDateTime writes as
            // DateSeparator: "dd.MM.yyyy" with "." becomes "dd/MM/yyyy".
            Settings.ShortDateFormat = d.ShortDatePattern.Replace(d.DateSeparator, "/");
            Settings.LongDateFormat = d.LongDatePattern;
            Settings.TimeAMString = d.AMDesignator;
            Settings.TimePMString = d.PMDesignator;
            // .NET "tt" becomes the ampm token and the separator becomes ':'; "h:mm tt" becomes
            // "h:mm AMPM", and the mm after h then reads as minutes in AppendDateTime.
            Settings.ShortTimeFormat = d.ShortTimePattern.Replace("tt", "AMPM").Replace(d.TimeSeparator, ":");
            Settings.LongTimeFormat = d.LongTimePattern.Replace("tt", "AMPM").Replace(d.TimeSeparator, ":");
            // .NET month name arrays carry a 13th entry, so only the first 12 are copied into
            // fresh arrays.
            Settings.ShortMonthNames = new string[12]; Settings.LongMonthNames = new string[12];
            Array.Copy(d.AbbreviatedMonthNames, Settings.ShortMonthNames, 12);
            Array.Copy(d.MonthNames, Settings.LongMonthNames, 12);
            // Cloned so the globals get their own arrays rather than the culture's.
            Settings.ShortDayNames = (string[])d.AbbreviatedDayNames.Clone();
            Settings.LongDayNames = (string[])d.DayNames.Clone();
            // The window is 50 for every locale.
            Settings.TwoDigitYearCenturyWindow = 50;
        }

        // ---------------------------------------------------------------- exceptions and objects

        /// <summary>Raises the silent exception that ends an operation without a message.</summary>
        public static void Abort() {
            // Callers tell this exception from errors by its type; the message is the fixed
            // SOperationAborted text.
            throw new EAbort(Consts.SOperationAborted);
        }

        /// <summary>
        /// The variable is cleared before Free runs, so it is already null even if Free throws.
        /// </summary>
        public static void FreeAndNil<T>(ref T Obj) where T : class {
            T temp = Obj;
            Obj = null;
            TObjectHelper.Free(temp);
        }

        public static void Sleep(int Milliseconds) {
            Thread.Sleep(Milliseconds);
        }

        public static void Sleep(uint Milliseconds) {
            Thread.Sleep((int)Milliseconds);
        }

        public static void Beep() {
        }

        /// <summary>Requires the calling thread to run in the given COM apartment.</summary>
        public static void CheckThreadingModel(ApartmentState Model) {
            // An unset apartment is set to Model (the TrySetApartmentState result is not checked);
            // a different apartment throws, but not on Unix platforms.
            ApartmentState current = Thread.CurrentThread.GetApartmentState();
            if (current == ApartmentState.Unknown) Thread.CurrentThread.TrySetApartmentState(Model);
            else if (current != Model && Environment.OSVersion.Platform != PlatformID.Unix)
                throw new InvalidOperationException(Format(Consts.SInvalidThreadingModel, new object[] { Model.ToString() }));
        }

        /// <summary>Looks a resource string up by the key the *Consts units declare.</summary>
        public static string LoadStr(Type AType, string Ident) {
            // Looks the key up in the resources of AType's assembly; a missing resource set is
            // treated as no entry.
            string s = null;
            try { s = Elrevia.Delphi.Units.System._GetResourceString(AType, Ident); }
            catch (System.Resources.MissingManifestResourceException) { }
            // Without a resource entry the text comes from Consts.Text for the same key.
            if (s == null) s = Consts.Text(Ident);
            return s;
        }

        public static string LoadStr(int Ident) {
            // No lookup: the number comes back as its decimal text.
            return Ident.ToString();
        }

        public static string SysErrorMessage(int ErrorCode) {
            // The message text for the error code, as Win32Exception builds it.
            return new System.ComponentModel.Win32Exception(ErrorCode).Message;
        }

        // ---------------------------------------------------------------- strings

        public static string Trim(string S) {
            // Null gives ""; every char up to ' ', control chars included, counts as blank: "\t ab
            // \r\n" gives "ab", and an all-blank string gives "".
            if (S == null) return "";
            int i = 0, l = S.Length - 1;
            while (i <= l && S[i] <= ' ') i++;
            while (l >= i && S[l] <= ' ') l--;
            return S.Substring(i, l - i + 1);
        }

        public static string TrimLeft(string S) {
            // Strips the same blanks as Trim, from the start only.
            if (S == null) return "";
            int i = 0;
            while (i < S.Length && S[i] <= ' ') i++;
            return S.Substring(i);
        }

        public static string TrimRight(string S) {
            // Strips from the end only; an all-blank string leaves l at -1 and yields "".
            if (S == null) return "";
            int l = S.Length - 1;
            while (l >= 0 && S[l] <= ' ') l--;
            return S.Substring(0, l + 1);
        }

        /// <summary>Upper-cases a..z only, as the Delphi routine does; AnsiUpperCase honours the locale.</summary>
        public static string UpperCase(string S) {
            // Shifts only 'a'..'z' down by 32, so "straße é" becomes "STRAßE é"; null gives "".
            if (S == null) return "";
            char[] c = S.ToCharArray();
            for (int i = 0; i < c.Length; i++) if (c[i] >= 'a' && c[i] <= 'z') c[i] = (char)(c[i] - 32);
            return new string(c);
        }

        public static string LowerCase(string S) {
            // Shifts only 'A'..'Z' up by 32; other letters stay as they are.
            if (S == null) return "";
            char[] c = S.ToCharArray();
            for (int i = 0; i < c.Length; i++) if (c[i] >= 'A' && c[i] <= 'Z') c[i] = (char)(c[i] + 32);
            return new string(c);
        }

        /// <summary>
        /// These four use the current culture's casing rules, unlike UpperCase and LowerCase.
        /// </summary>
        public static string AnsiUpperCase(string S) { return (S ?? "").ToUpper(); }
        public static string AnsiLowerCase(string S) { return (S ?? "").ToLower(); }
        public static string WideUpperCase(string S) { return (S ?? "").ToUpper(); }
        public static string WideLowerCase(string S) { return (S ?? "").ToLower(); }

        /// <summary>Compares ordinally with a..z folded to A..Z; the sign tells the order.</summary>
        public static int CompareText(string S1, string S2) {
            // Both sides go through UpperCase, so null equals "", and the order follows folded
            // code points: "a" folds to 'A' (0x41) and sorts before '_' (0x5F).
            return string.CompareOrdinal(UpperCase(S1), UpperCase(S2));
        }

        public static int CompareStr(string S1, string S2) {
            // Ordinal and case-sensitive; null counts as "".
            return string.CompareOrdinal(S1 ?? "", S2 ?? "");
        }

        public static bool SameText(string S1, string S2) { return CompareText(S1, S2) == 0; }
        public static bool AnsiSameText(string S1, string S2) { return AnsiCompareText(S1, S2) == 0; }
        public static bool AnsiSameStr(string S1, string S2) { return AnsiCompareStr(S1, S2) == 0; }
        /// <summary>
        /// Culture-aware comparisons with null read as ""; the Wide variants below call these.
        /// </summary>
        public static int AnsiCompareStr(string S1, string S2) { return string.Compare(S1 ?? "", S2 ?? "", StringComparison.CurrentCulture); }
        public static int AnsiCompareText(string S1, string S2) { return string.Compare(S1 ?? "", S2 ?? "", StringComparison.CurrentCultureIgnoreCase); }
        public static int WideCompareStr(string S1, string S2) { return AnsiCompareStr(S1, S2); }
        public static int WideCompareText(string S1, string S2) { return AnsiCompareText(S1, S2); }
        public static bool WideSameText(string S1, string S2) { return AnsiCompareText(S1, S2) == 0; }

        /// <summary>Copy(S, Index, Count) with 1-based Index; out-of-range parts are cut.</summary>
        public static string Copy(string S, int Index, int Count) {
            // Copy("abcdef", 3, 10) gives "cdef", Copy("abc", 0, 2) starts at 1 and gives "ab",
            // and a start past the end gives "".
            if (S == null) return "";
            if (Index < 1) Index = 1;
            if (Index > S.Length || Count <= 0) return "";
            if (Count > S.Length - Index + 1) Count = S.Length - Index + 1;
            return S.Substring(Index - 1, Count);
        }

        /// <summary>
        /// 1-based, ordinal; a miss gives IndexOf's -1 plus 1, that is 0, and so does an empty
        /// Substr.
        /// </summary>
        public static int AnsiPos(string Substr, string S) {
            if (string.IsNullOrEmpty(Substr) || S == null) return 0;
            return S.IndexOf(Substr, StringComparison.Ordinal) + 1;
        }

        public static string QuotedStr(string S, char Quote) {
            // Each quote inside is doubled: O'Neil with ' gives 'O''Neil'.
            return Quote + (S ?? "").Replace(Quote.ToString(), new string(Quote, 2)) + Quote;
        }

        public static string QuotedStr(string S) {
            return "'" + (S ?? "").Replace("'", "''") + "'";
        }

        public static string AnsiQuotedStr(string S, char Quote) {
            string q = Quote.ToString();
            return q + (S ?? "").Replace(q, q + q) + q;
        }

        /// <summary>Removes the quotes QuotedStr adds; a string not starting with AQuote comes back as it is.</summary>
        public static string AnsiDequotedStr(string S, char AQuote) {
            // A doubled quote inside becomes one and the first single quote ends the text, so
            // "'it''s' x" gives "it's"; with no closing quote S comes back whole, leading quote
            // included.
            if (string.IsNullOrEmpty(S) || S[0] != AQuote) return S ?? "";
            StringBuilder b = new StringBuilder();
            int i = 1;
            while (i < S.Length) {
                if (S[i] == AQuote) {
                    if (i + 1 < S.Length && S[i + 1] == AQuote) { b.Append(AQuote); i += 2; continue; }
                    return b.ToString();
                }
                b.Append(S[i]); i++;
            }
            return S;
        }

        public static string DequotedStr(string S) { return AnsiDequotedStr(S, '\''); }

        /// <summary>The quoted text starting at the 1-based position P, unquoted; P moves past the closing quote.</summary>
        public static string DequotedStr(string S, char AQuote, ref int P) {
            // The text from P on is unquoted, then the scan finds the closing quote in it: S =
            // "a'b''c'd" with P = 2 gives "b'c", and P becomes 8, the position of d.
            string rest = (S ?? "").Substring(System.Math.Min(System.Math.Max(P - 1, 0), (S ?? "").Length));
            string result = AnsiDequotedStr(rest, AQuote);
            int end = 1;
            while (end < rest.Length && !(rest[end] == AQuote && (end + 1 >= rest.Length || rest[end + 1] != AQuote))) end += rest[end] == AQuote ? 2 : 1;
            P += System.Math.Min(end + 1, rest.Length);
            return result;
        }

        public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags) {
            // Null or empty S, or an empty pattern, returns S (null as "") without searching.
            if (string.IsNullOrEmpty(S) || string.IsNullOrEmpty(OldPattern)) return S ?? "";
            StringComparison cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            StringBuilder b = new StringBuilder();
            int start = 0;
            while (true) {
                // The search restarts after each inserted replacement, so new text is never
                // rescanned: "aaa" with "aa" to "b" and rfReplaceAll gives "ba".
                int p = S.IndexOf(OldPattern, start, cmp);
                if (p < 0) break;
                b.Append(S, start, p - start).Append(NewPattern);
                start = p + OldPattern.Length;
                // Without rfReplaceAll only the first match is replaced.
                if ((Flags & TReplaceFlags.rfReplaceAll) == 0) break;
            }
            b.Append(S, start, S.Length - start);
            return b.ToString();
        }

        public static int LastDelimiter(string Delimiters, string S) {
            // 1-based position of the last char of S found in Delimiters, or 0 when none is.
            return S == null ? 0 : S.LastIndexOfAny(Delimiters.ToCharArray()) + 1;
        }

        public static bool IsDelimiter(string Delimiters, string S, int Index) {
            // Index out of 1..Length gives false.
            return S != null && Index >= 1 && Index <= S.Length && Delimiters.IndexOf(S[Index - 1]) >= 0;
        }

        /// <summary>Turns every CR, LF or CR/LF into CR/LF.</summary>
        public static string AdjustLineBreaks(string S) {
            if (S == null) return "";
            // CR/LF pairs become LF first so they are not doubled, lone CRs follow, and then every
            // LF turns into CR/LF: "a\rb\r\nc\nd" ends with CR/LF between each letter.
            return S.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
        }

        // ---------------------------------------------------------------- integers

        public static string IntToStr(int Value) { return Value.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Invariant culture, so no group separators and a plain '-' sign.
        /// </summary>
        public static string IntToStr(long Value) { return Value.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Digits is the least width, in upper-case hex; a negative int gives its 32-bit two's
        /// complement, so -1 with Digits 2 is "FFFFFFFF".
        /// </summary>
        public static string IntToHex(int Value, int Digits) { return Value.ToString("X" + Digits); }
        public static string IntToHex(long Value, int Digits) { return Value.ToString("X" + Digits); }

        /// <summary>Reads a decimal, $hex or 0x hex integer; anything else is an EConvertError.</summary>
        public static bool TryStrToInt64(string S, out long Value) {
            Value = 0;
            if (S == null) return false;
            // Only spaces and tabs in front are skipped; trailing blanks make the parse fail,
            // since NumberStyles.None allows none.
            string t = S.TrimStart(' ', '\t');
            bool neg = false;
            if (t.StartsWith("-")) { neg = true; t = t.Substring(1); } else if (t.StartsWith("+")) t = t.Substring(1);
            bool ok;
            // "$", "x" and "0x" in any case start hex; h drops two chars for "0x" and one
            // otherwise.
            if (t.StartsWith("$") || t.StartsWith("x", StringComparison.OrdinalIgnoreCase) || t.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) {
                string h = t.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? t.Substring(2) : t.Substring(1);
                ulong u = 0;
                // Parsed as unsigned and reinterpreted, so "$FFFFFFFFFFFFFFFF" gives -1 and "-$10"
                // gives -16.
                ok = h.Length > 0 && ulong.TryParse(h, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out u);
                Value = ok ? (long)u : 0;
            } else {
                // Decimal text must start with a digit and hold digits only.
                ok = t.Length > 0 && char.IsDigit(t[0]) && long.TryParse(t, NumberStyles.None, CultureInfo.InvariantCulture, out Value);
            }
            if (ok && neg) Value = -Value;
            return ok;
        }

        public static bool TryStrToInt(string S, out int Value) {
            long l;
            // Up to uint.MaxValue is accepted and wraps in the unchecked cast, so "4294967295" and
            // "$FFFFFFFF" both give -1.
            bool ok = TryStrToInt64(S, out l) && l >= int.MinValue && l <= uint.MaxValue;
            Value = ok ? unchecked((int)l) : 0;
            return ok;
        }

        public static int StrToInt(string S) {
            int v;
            // The message is SInvalidInteger with the input text.
            if (!TryStrToInt(S, out v)) throw new EConvertError(Format(Consts.SInvalidInteger, new object[] { S }));
            return v;
        }

        public static long StrToInt64(string S) {
            long v;
            if (!TryStrToInt64(S, out v)) throw new EConvertError(Format(Consts.SInvalidInteger, new object[] { S }));
            return v;
        }

        /// <summary>
        /// The Def variants return Default wherever the Try variant fails.
        /// </summary>
        public static int StrToIntDef(string S, int Default) { int v; return TryStrToInt(S, out v) ? v : Default; }
        public static long StrToInt64Def(string S, long Default) { long v; return TryStrToInt64(S, out v) ? v : Default; }

        public static bool StrToBool(string S) {
            bool b;
            if (!TryStrToBool(S, out b)) throw new EConvertError(Format(Consts.SInvalidBoolean, new object[] { S }));
            return b;
        }

        public static bool StrToBool(string S, bool Default) { bool b; return TryStrToBool(S, out b) ? b : Default; }

        public static bool TryStrToBool(string S, out bool Value) {
            Value = false;
            double d;
            // Numbers come first, so any nonzero value such as "-1" or "2,5" is true and "0" is
            // false; what reads as a number depends on DecimalSeparator.
            if (TryStrToFloat(S, out d)) { Value = d != 0; return true; }
            string t = Trim(S);
            if (SameText(t, "True")) { Value = true; return true; }
            // "True" and "False" count in any case after Trim; "False" returns true with Value
            // false.
            return SameText(t, "False");
        }

        public static string BoolToStr(bool B, bool UseBoolStrs) {
            // Without the words, true is "-1" and false is "0", which TryStrToBool reads back.
            return UseBoolStrs ? (B ? "True" : "False") : (B ? "-1" : "0");
        }

        // ---------------------------------------------------------------- floating point

        static NumberFormatInfo NumberInfo() {
            // A new writable copy of the invariant format on each call, so it picks up the current
            // globals; an empty decimal separator falls back to ".".
            NumberFormatInfo n = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            n.NumberDecimalSeparator = string.IsNullOrEmpty(DecimalSeparator) ? "." : DecimalSeparator;
            n.NumberGroupSeparator = ThousandSeparator ?? "";
            n.NumberGroupSizes = new int[] { 3 };
            return n;
        }

        /// <summary>Reads a number written with DecimalSeparator (ThousandSeparator may group the integer part).</summary>
        public static bool TryStrToFloat(string S, out double Value) {
            Value = 0;
            if (S == null) return false;
            string t = Trim(S);
            // Null, empty or all-blank input fails.
            if (t.Length == 0) return false;
            string ds = string.IsNullOrEmpty(DecimalSeparator) ? "." : DecimalSeparator;
            // The integer part runs up to the first decimal separator; rest is everything after
            // it.
            int dp = t.IndexOf(ds, StringComparison.Ordinal);
            string intPart = dp < 0 ? t : t.Substring(0, dp);
            string rest = dp < 0 ? "" : t.Substring(dp + ds.Length);
            // Group separators are dropped anywhere in the integer part, without checking their
            // spacing: with "." grouping, "1.2.3" reads as 123.
            if (!string.IsNullOrEmpty(ThousandSeparator) && ThousandSeparator != ds)
                intPart = intPart.Replace(ThousandSeparator, "");
            // A second decimal separator fails the parse.
            if (rest.Contains(ds)) return false;
            // inv rewrites the number with '.' for the invariant parse below.
            string inv = intPart + (dp < 0 ? "" : "." + rest);
            // digits puts a 0 where the separator was, so "1," or ",5" still matches the pattern
            // below and a sign after the separator does not: with "," decimals, "1.234,5" gives
            // digits "123405" and inv "1234.5".
            string digits = dp < 0 ? intPart : intPart + "0" + rest;
            // Only an optional sign, digits and an optional exponent may remain, so currency
            // symbols, inner spaces and stray letters fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(digits, @"^[+-]?\d+([eE][+-]?\d+)?$")) return false;
            return double.TryParse(inv, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                CultureInfo.InvariantCulture, out Value);
        }

        public static double StrToFloat(string S) {
            double v;
            if (!TryStrToFloat(S, out v)) throw new EConvertError(Format(Consts.SInvalidFloat, new object[] { S }));
            return v;
        }

        public static double StrToFloatDef(string S, double Default) { double v; return TryStrToFloat(S, out v) ? v : Default; }

        public static string FloatToStr(double Value) {
            // 15 significant digits in the general layout.
            return FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0);
        }

        /// <summary>
        /// Writes Value rounded to Precision significant digits in the layout Format with Digits
        /// decimals (ffGeneral: shortest form; ffExponent: Digits is the least exponent width;
        /// ffNumber adds ThousandSeparator; ffCurrency places CurrencyString by CurrencyFormat/NegCurrFormat).
        /// </summary>
        public static string FloatToStrF(double Value, TFloatFormat Format, int Precision, int Digits) {
            // Non-finite values get fixed words regardless of the other arguments.
            if (double.IsNaN(Value)) return "NAN";
            if (double.IsPositiveInfinity(Value)) return "INF";
            if (double.IsNegativeInfinity(Value)) return "-INF";
            // Precision is clamped to 1..18 and Digits to 0..18.
            if (Precision < 1) Precision = 1;
            if (Precision > 18) Precision = 18;
            if (Digits < 0) Digits = 0;
            if (Digits > 18) Digits = 18;
            string ds = string.IsNullOrEmpty(DecimalSeparator) ? "." : DecimalSeparator;
            // Rounds through "E" text to Precision significant digits: 123.456 with Precision 4
            // becomes 123.5, and exp is floor(log10(123.5)) = 2.
            double rounded = Value == 0 ? 0 : double.Parse(Value.ToString("E" + (Precision - 1), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            int exp = rounded == 0 ? 0 : (int)Math.Floor(Math.Log10(Math.Abs(rounded)));
            switch (Format) {
                case TFloatFormat.ffGeneral:
                    // Exponent layout when exp < -5 or exp >= Precision: 1234567 with Precision 4
                    // rounds to 1235000, exp 6, and gives "1.235E+6", or "1.235E+006" with Digits
                    // 3 as %g passes.
                    if (exp < -5 || exp >= Precision) {
                        string m = Math.Abs(rounded).ToString("0." + new string('#', Precision - 1) + "E+0", CultureInfo.InvariantCulture);
                        int e = m.IndexOf('E');
                        string mant = m.Substring(0, e).Replace(".", ds);
                        string ex = m.Substring(e + 2).PadLeft(Math.Max(Digits, 1), '0');
                        return (rounded < 0 ? "-" : "") + mant + "E" + (m[e + 1] == '-' ? "-" : "+") + ex;
                    }
                    // Plain layout with up to 17 decimals and trailing zeros dropped, so 123.5
                    // stays "123.5"; the '.' becomes DecimalSeparator.
                    return rounded.ToString("0." + new string('#', 17), CultureInfo.InvariantCulture).Replace(".", ds);
                case TFloatFormat.ffExponent: {
                    // Always Precision - 1 decimals, exponent padded to Digits capped at 4:
                    // 123.456 with Precision 4 and Digits 2 gives "1.235E+02".
                    string m = Math.Abs(rounded).ToString("0." + new string('0', Precision - 1) + "E+0", CultureInfo.InvariantCulture);
                    int e = m.IndexOf('E');
                    return (rounded < 0 ? "-" : "") + m.Substring(0, e).Replace(".", ds) + "E" + m[e + 1] + m.Substring(e + 2).PadLeft(Math.Min(Math.Max(Digits, 0), 4), '0');
                }
                default:
                    // A value with more integer digits than Precision switches to the exponent
                    // layout with Digits 0: 1e20 with Precision 18 comes out as
                    // "1.00000000000000000E+20".
                    if (exp >= Precision) return FloatToStrF(Value, TFloatFormat.ffExponent, Precision, 0);
                    NumberFormatInfo n = NumberInfo();
                    // ffFixed gives .NET "F"; every other format reaching here gives "N", which
                    // groups with NumberInfo's ThousandSeparator.
                    string body = Math.Abs(rounded).ToString((Format == TFloatFormat.ffFixed ? "F" : "N") + Digits, n);
                    // A minus is kept only when a nonzero digit survives rounding: -0.001 with
                    // Digits 2 gives "0.00", not "-0.00".
                    bool neg = rounded < 0 && body.Trim('0', '.', ',', ' ').Replace(ds, "").Replace(n.NumberGroupSeparator, "").Length > 0;
                    if (Format != TFloatFormat.ffCurrency) return (neg ? "-" : "") + body;
                    return CurrencyText(body, neg);
            }
        }

        /// <summary>
        /// Layouts follow the NumberFormatInfo currency pattern numbering: with "$" and
        /// CurrencyFormat 0, 1234.5 is "$1,234.50"; a negative with NegCurrFormat 0 is
        /// "($1,234.50)".
        /// </summary>
        static string CurrencyText(string body, bool neg) {
            string c = CurrencyString ?? "";
            if (!neg) {
                switch (CurrencyFormat) {
                    case 1: return body + c;
                    case 2: return c + " " + body;
                    case 3: return body + " " + c;
                    default: return c + body;
                }
            }
            switch (NegCurrFormat) {
                case 1: return "-" + c + body;
                case 2: return c + "-" + body;
                case 3: return c + body + "-";
                case 4: return "(" + body + c + ")";
                case 5: return "-" + body + c;
                case 6: return body + "-" + c;
                case 7: return body + c + "-";
                case 8: return "-" + body + " " + c;
                case 9: return "-" + c + " " + body;
                case 10: return body + " " + c + "-";
                case 11: return c + " " + body + "-";
                case 12: return c + " " + "-" + body;
                case 13: return body + "- " + c;
                case 14: return "(" + c + " " + body + ")";
                case 15: return "(" + body + " " + c + ")";
                default: return "(" + c + body + ")";
            }
        }

        /// <summary>
        /// Formats by a Delphi picture ("#,##0.00", "0000", "0.00;-0.00;zero", quoted text ...).
        /// A ',' anywhere in the integer part asks for ThousandSeparator groups; '.' is DecimalSeparator.
        /// </summary>
        public static string FormatFloat(string Format, double Value) {
            // An empty picture gives FloatToStrF's general layout with 15 digits.
            if (string.IsNullOrEmpty(Format)) return FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0);
            StringBuilder net = new StringBuilder();
            // Each ';' section is translated on its own and rejoined, so positive, negative and
            // zero sections reach .NET in the same order.
            foreach (string section in SplitSections(Format)) {
                if (net.Length > 0) net.Append(';');
                net.Append(NetPicture(section));
            }
            // NumberInfo maps the .NET picture's '.' and ',' to DecimalSeparator and
            // ThousandSeparator.
            return Value.ToString(net.ToString(), NumberInfo());
        }


        /// <summary>
        /// Splits at ';' outside single or double quotes: "0.00;'a;b'" gives "0.00" and "'a;b'"; an
        /// unclosed quote runs to the end.
        /// </summary>
        static string[] SplitSections(string f) {
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            StringBuilder b = new StringBuilder();
            char q = '\0';
            foreach (char ch in f) {
                if (q != '\0') { if (ch == q) q = '\0'; b.Append(ch); continue; }
                if (ch == '\'' || ch == '"') { q = ch; b.Append(ch); continue; }
                if (ch == ';') { parts.Add(b.ToString()); b.Length = 0; continue; }
                b.Append(ch);
            }
            parts.Add(b.ToString());
            return parts.ToArray();
        }

        /// <summary>
        /// Delphi commas are removed and remembered; one ",'" grouping marker goes before the first
        /// integer digit placeholder, so "#,##0.00" becomes "#,###0.00".
        /// </summary>
        static string NetPicture(string s) {
            StringBuilder b = new StringBuilder();
            bool group = false, afterPoint = false, inExp = false;
            char q = '\0';
            int firstDigit = -1;
            for (int i = 0; i < s.Length; i++) {
                char ch = s[i];
                // Quoted text is copied as is, a backslash in it written doubled.
                if (q != '\0') { b.Append(ch == '\\' ? "\\\\" : ch.ToString()); if (ch == q) q = '\0'; continue; }
                switch (ch) {
                    case '\'': case '"': q = ch; b.Append(ch); break;
                    // Commas after the point or inside an exponent are dropped, so .NET never
                    // reads them as scaling.
                    case ',': if (!afterPoint && !inExp) group = true; break;
                    case '.': afterPoint = true; b.Append('.'); break;
                    case 'E': case 'e':
                        // E or e followed by a sign starts an exponent; without a sign the letter
                        // is escaped and printed literally.
                        if (i + 1 < s.Length && (s[i + 1] == '+' || s[i + 1] == '-')) { inExp = true; b.Append('E').Append(s[i + 1]); i++; }
                        else b.Append('\\').Append(ch);
                        break;
                    case '0': case '#':
                        // firstDigit is the output position of the first 0 or # before the point,
                        // where the grouping marker will go.
                        if (!afterPoint && !inExp && firstDigit < 0) firstDigit = b.Length;
                        b.Append(ch); break;
                    // '%' is escaped so .NET prints it rather than multiplying by 100; a backslash
                    // is escaped to print itself.
                    case '%': case '\\': b.Append('\\').Append(ch); break;
                    default: b.Append(ch); break;
                }
            }
            // With no digit placeholder before the point, a comma has no effect.
            if (group && firstDigit >= 0) b.Insert(firstDigit, "#,");
            return b.ToString();
        }

        /// <summary>Format with %s %d %u %x %e %f %g %n %m %p, widths, precisions, '-' and '*' as SysUtils.Format has them.</summary>
        public static string Format(string Fmt, params object[] Args) {
            // Null Fmt gives ""; null Args counts as none.
            if (Fmt == null) return "";
            if (Args == null) Args = new object[0];
            StringBuilder b = new StringBuilder();
            int argIndex = 0;
            int i = 0;
            while (i < Fmt.Length) {
                char ch = Fmt[i];
                if (ch != '%') { b.Append(ch); i++; continue; }
                i++;
                // "%%" writes one percent sign and takes no argument.
                if (i < Fmt.Length && Fmt[i] == '%') { b.Append('%'); i++; continue; }
                int start = i;
                // A leading number is an index when a ':' follows, otherwise the width; '*' takes
                // it from the next argument.
                int? number = ReadNumber(Fmt, ref i, Args, ref argIndex);
                // "%1:s" uses Args[1], and later specifiers go on from Args[2].
                if (i < Fmt.Length && Fmt[i] == ':') { argIndex = number ?? 0; i++; number = null; }
                bool left = false;
                if (i < Fmt.Length && Fmt[i] == '-') { left = true; i++; }
                int? width = number ?? ReadNumber(Fmt, ref i, Args, ref argIndex);
                // A '-' after a leading number also sets left alignment, and the width is read
                // again after it.
                if (number != null && i < Fmt.Length && Fmt[i] == '-') { left = true; i++; width = ReadNumber(Fmt, ref i, Args, ref argIndex); }
                int? prec = null;
                // A '.' with no digits after it means precision 0.
                if (i < Fmt.Length && Fmt[i] == '.') { i++; prec = ReadNumber(Fmt, ref i, Args, ref argIndex) ?? 0; }
                // A specifier cut off before its letter raises SInvalidFormat.
                if (i >= Fmt.Length) throw new EConvertError(Format(Consts.SInvalidFormat, new object[] { Fmt }));
                char conv = char.ToLowerInvariant(Fmt[i]); i++;
                // Running out of arguments raises SArgumentMissing with the whole format.
                if (argIndex >= Args.Length) throw new EConvertError(Format(Consts.SArgumentMissing, new object[] { Fmt }));
                object arg = Args[argIndex++];
                string text;
                switch (conv) {
                    case 'd': case 'u': {
                        long v = Convert.ToInt64(arg, CultureInfo.InvariantCulture);
                        // For %u a negative value is read as a 32-bit unsigned number: -1 gives
                        // 4294967295.
                        if (conv == 'u' && v < 0) v = (long)(uint)(int)v;
                        text = Math.Abs(v).ToString(CultureInfo.InvariantCulture);
                        // Precision pads the digits with zeros before the sign goes on:
                        // Format("%.4d", -42) gives "-0042".
                        if (prec != null && text.Length < prec) text = text.PadLeft(prec.Value, '0');
                        if (v < 0) text = "-" + text;
                        break;
                    }
                    case 'x': {
                        long v = Convert.ToInt64(arg, CultureInfo.InvariantCulture);
                        // Hex of the 64-bit value, so a negative int argument gives 16 digits: -1
                        // gives "FFFFFFFFFFFFFFFF".
                        text = v.ToString("X");
                        if (prec != null && text.Length < prec) text = text.PadLeft(prec.Value, '0');
                        break;
                    }
                    // For %e and %g the precision counts significant digits, default 15, with at
                    // least 3 exponent digits; for %f, %n and %m it counts decimals at 18
                    // significant digits.
                    case 'e': text = FloatToStrF(Convert.ToDouble(arg, CultureInfo.InvariantCulture), TFloatFormat.ffExponent, prec ?? 15, 3); break;
                    case 'f': text = FloatToStrF(Convert.ToDouble(arg, CultureInfo.InvariantCulture), TFloatFormat.ffFixed, 18, prec ?? 2); break;
                    case 'g': text = FloatToStrF(Convert.ToDouble(arg, CultureInfo.InvariantCulture), TFloatFormat.ffGeneral, prec ?? 15, 3); break;
                    case 'n': text = FloatToStrF(Convert.ToDouble(arg, CultureInfo.InvariantCulture), TFloatFormat.ffNumber, 18, prec ?? 2); break;
                    // %m defaults to CurrencyDecimals decimals and is laid out by CurrencyText.
                    case 'm': text = FloatToStrF(Convert.ToDouble(arg, CultureInfo.InvariantCulture), TFloatFormat.ffCurrency, 18, prec ?? CurrencyDecimals); break;
                    // %p prints the argument's hash code as 8 hex digits, 0 for null.
                    case 'p': text = (arg == null ? 0 : arg.GetHashCode()).ToString("X8"); break;
                    case 's':
                        text = arg == null ? "" : Convert.ToString(arg, CultureInfo.InvariantCulture);
                        // For %s the precision cuts the text to that many chars.
                        if (prec != null && text.Length > prec) text = text.Substring(0, prec.Value);
                        break;
                    default: throw new EConvertError(Format(Consts.SInvalidFormat, new object[] { Fmt }));
                }
                // Width pads with spaces on the left, or on the right with '-'; longer text is
                // never cut.
                if (width != null && text.Length < width) text = left ? text.PadRight(width.Value) : text.PadLeft(width.Value);
                b.Append(text);
            }
            return b.ToString();
        }

        static int? ReadNumber(string f, ref int i, object[] args, ref int argIndex) {
            // '*' consumes the next argument, so Format("%*d", 5, 42) reads width 5 and then 42,
            // giving "   42".
            if (i < f.Length && f[i] == '*') { i++; return Convert.ToInt32(args[argIndex++]); }
            int s = i;
            while (i < f.Length && char.IsDigit(f[i])) i++;
            // null means no number was written, which the caller reads as no width, index or
            // precision.
            if (i == s) return null;
            return int.Parse(f.Substring(s, i - s), CultureInfo.InvariantCulture);
        }

        // ---------------------------------------------------------------- currency

        public static string CurrToStr(Currency Value) { return FloatToStrF((double)Value, TFloatFormat.ffGeneral, 19, 0); }
        /// <summary>
        /// Precision 19 is clamped to 18 inside FloatToStrF.
        /// </summary>
        public static string CurrToStrF(Currency Value, TFloatFormat Format, int Digits) { return FloatToStrF((double)Value, Format, 19, Digits); }
        /// <summary>
        /// Goes through double, so the picture rules are those of FormatFloat.
        /// </summary>
        public static string FormatCurr(string Format, Currency Value) { return FormatFloat(Format, (double)Value); }
        public static Currency StrToCurr(string S) { return (Currency)StrToFloat(S); }
        public static Currency StrToCurrDef(string S, Currency Default) { Currency c; return TryStrToCurr(S, out c) ? c : Default; }
        public static bool TryStrToCurr(string S, out Currency Value) {
            double d;
            // Values whose magnitude reaches 922337203685477 fail here and give Default in
            // StrToCurrDef.
            bool ok = TryStrToFloat(S, out d) && Math.Abs(d) < 922337203685477.0;
            Value = ok ? (Currency)d : (Currency)0L;
            return ok;
        }

        // ---------------------------------------------------------------- dates and times

        public static TDateTime Now() { return (TDateTime)DateTime.Now.ToOADate(); }
        /// <summary>
        /// TDateTime is an OLE Automation date: whole days count from 12/30/1899 and the fraction
        /// is the time of day.
        /// </summary>
        public static TDateTime Date() { return (TDateTime)DateTime.Today.ToOADate(); }
        /// <summary>
        /// Only the fraction: six in the morning gives 0.25.
        /// </summary>
        public static TDateTime Time() { return (TDateTime)DateTime.Now.TimeOfDay.TotalDays; }

        public static DateTime ToDateTime(double D) {
            // DateTime.FromOADate throws ArgumentException for values outside its range, so every
            // decoding routine below does too.
            return DateTime.FromOADate(D);
        }

        public static bool IsLeapYear(int Year) { return DateTime.IsLeapYear(Year); }

        public static bool TryEncodeDate(int Year, int Month, int Day, out TDateTime Date) {
            Date = (TDateTime)0.0;
            // Fields are checked before DateTime is built, so a day beyond the month's end gives
            // false instead of throwing.
            if (Year < 1 || Year > 9999 || Month < 1 || Month > 12 || Day < 1 || Day > DateTime.DaysInMonth(Year, Month)) return false;
            Date = (TDateTime)new DateTime(Year, Month, Day).ToOADate();
            return true;
        }

        public static TDateTime EncodeDate(int Year, int Month, int Day) {
            TDateTime d;
            if (!TryEncodeDate(Year, Month, Day, out d)) throw new EConvertError(Consts.SDateEncodeError);
            return d;
        }

        public static bool TryEncodeTime(int Hour, int Min, int Sec, int MSec, out TDateTime Time) {
            Time = (TDateTime)0.0;
            if (Hour < 0 || Hour > 23 || Min < 0 || Min > 59 || Sec < 0 || Sec > 59 || MSec < 0 || MSec > 999) return false;
            // Milliseconds over 86,400,000: EncodeTime(12, 0, 0, 0) gives 0.5.
            Time = (TDateTime)((Hour * 3600000.0 + Min * 60000.0 + Sec * 1000.0 + MSec) / MSecsPerDay);
            return true;
        }

        public static TDateTime EncodeTime(int Hour, int Min, int Sec, int MSec) {
            TDateTime t;
            if (!TryEncodeTime(Hour, Min, Sec, MSec, out t)) throw new EConvertError(Consts.STimeEncodeError);
            return t;
        }

        public static void DecodeDate(TDateTime Date, out ushort Year, out ushort Month, out ushort Day) {
            DateTime d = ToDateTime((double)Date);
            Year = (ushort)d.Year; Month = (ushort)d.Month; Day = (ushort)d.Day;
        }

        public static void DecodeTime(TDateTime Time, out ushort Hour, out ushort Min, out ushort Sec, out ushort MSec) {
            // The absolute fraction is used, so -1.25 decodes to 6:00; mod 24 wraps a fraction
            // that rounds up to a full day back to hour 0.
            long ms = (long)Math.Round(Math.Abs((double)Time - Math.Truncate((double)Time)) * MSecsPerDay);
            Hour = (ushort)(ms / 3600000 % 24); Min = (ushort)(ms / 60000 % 60); Sec = (ushort)(ms / 1000 % 60); MSec = (ushort)(ms % 1000);
        }

        /// <summary>1 = Sunday ... 7 = Saturday.</summary>
        public static int DayOfWeek(TDateTime Date) {
            // .NET counts Sunday as 0, so 1 is added.
            return (int)ToDateTime((double)Date).DayOfWeek + 1;
        }

        public static TDateTime IncMonth(TDateTime Date, int NumberOfMonths) {
            DateTime d = ToDateTime((double)Date);
            // AddMonths keeps the time and pulls the day back to the last day of a shorter month.
            return (TDateTime)d.AddMonths(NumberOfMonths).ToOADate();
        }

        public static TTimeStamp DateTimeToTimeStamp(TDateTime DateTime) {
            double d = (double)DateTime;
            TTimeStamp t;
            // Date counts from 1/1/0001 with that day as 1, so OLE day 0 is 693595; 1.5 gives Date
            // 693596 and Time 43,200,000.
            t.Date = (int)Math.Floor(d) + DateDelta + 1;
            t.Time = (int)Math.Round(Math.Abs(d - Math.Truncate(d)) * MSecsPerDay);
            return t;
        }

        public static TTimeStamp DateTimeToTimeStamp(DateTime DateTime) {
            return DateTimeToTimeStamp((TDateTime)DateTime.ToOADate());
        }

        public static TDateTime TimeStampToDateTime(TTimeStamp TimeStamp) {
            // For days before the OLE base the fraction is subtracted, so its absolute value still
            // holds the time.
            double d = TimeStamp.Date - DateDelta - 1;
            double t = TimeStamp.Time / (double)MSecsPerDay;
            return (TDateTime)(d < 0 ? d - t : d + t);
        }

        public static TTimeStamp MSecsToTimeStamp(double MSecs) {
            TTimeStamp t;
            // Whole days go to Date, the remainder to Time: 129,600,000 gives Date 1 and Time
            // 43,200,000.
            t.Date = (int)(MSecs / MSecsPerDay);
            t.Time = (int)(MSecs - (double)t.Date * MSecsPerDay);
            return t;
        }

        public static double TimeStampToMSecs(TTimeStamp TimeStamp) {
            return (double)TimeStamp.Date * MSecsPerDay + TimeStamp.Time;
        }

        /// <summary>
        /// ddddd expands ShortDateFormat, tt LongTimeFormat, and c the short date plus the long
        /// time when there is one.
        /// </summary>
        public static string DateToStr(TDateTime Date) { return FormatDateTime("ddddd", Date); }
        public static string TimeToStr(TDateTime Time) { return FormatDateTime("tt", Time); }
        public static string DateTimeToStr(TDateTime DateTime) { return FormatDateTime("c", DateTime); }
        public static string DateTimeToStr(TDateTime DateTime, IFormatProvider Provider) { return DateTimeToStr(DateTime); }

        public static void DateTimeToString(ref string Result, string Format, TDateTime DateTime) {
            Result = FormatDateTime(Format, DateTime);
        }

        /// <summary>
        /// Writes a moment by a Delphi picture: d dd ddd dddd ddddd dddddd, m mm mmm mmmm (minutes when
        /// right after h), yy yyyy, h hh, n nn, s ss, z zzz, t tt, c, am/pm a/p ampm, / and : as
        /// DateSeparator and TimeSeparator, quoted text.
        /// </summary>
        public static string FormatDateTime(string Format, TDateTime DateTime) {
            StringBuilder b = new StringBuilder();
            // An empty picture counts as "c".
            AppendDateTime(b, string.IsNullOrEmpty(Format) ? "c" : Format, (double)DateTime, 0);
            return b.ToString();
        }

        /// <summary>
        /// Each run of one letter, in either case, is handled at once with n as its length; depth
        /// stops ddddd, dddddd, t and c expanding more than two levels deep, so a picture that
        /// names itself cannot recurse forever.
        /// </summary>
        static void AppendDateTime(StringBuilder b, string f, double value, int depth) {
            DateTime dt = ToDateTime(value);
            // The whole picture is checked first, so an hour before or after an am/pm token prints
            // in 12-hour form.
            bool useAmPm = HasAmPm(f);
            bool lastWasHour = false;
            int i = 0;
            while (i < f.Length) {
                char ch = f[i];
                char up = char.ToUpperInvariant(ch);
                int n = 1;
                // Quotes and A are never grouped into runs; A is matched by its whole token below.
                if (up != '"' && up != '\'' && up != 'A') while (i + n < f.Length && char.ToUpperInvariant(f[i + n]) == up) n++;
                switch (up) {
                    case '"': case '\'': {
                        // Text up to the matching quote is copied without its quotes; with no
                        // closing quote it runs to the end.
                        int e = f.IndexOf(ch, i + 1);
                        if (e < 0) e = f.Length;
                        b.Append(f, i + 1, e - i - 1);
                        i = e + 1; lastWasHour = false;
                        continue;
                    }
                    case 'Y':
                        // One or two y give two digits; three or more give four.
                        b.Append(n <= 2 ? (dt.Year % 100).ToString("00") : dt.Year.ToString("0000"));
                        break;
                    case 'M':
                        // m or mm right after an hour token (or after ':' or blanks following one)
                        // is the minute; mmm and mmmm stay month names.
                        if (lastWasHour && n <= 2) { b.Append(n == 1 ? dt.Minute.ToString() : dt.Minute.ToString("00")); break; }
                        if (n == 1) b.Append(dt.Month);
                        else if (n == 2) b.Append(dt.Month.ToString("00"));
                        else if (n == 3) b.Append(ShortMonthNames[dt.Month - 1]);
                        else b.Append(LongMonthNames[dt.Month - 1]);
                        break;
                    case 'D':
                        if (n == 1) b.Append(dt.Day);
                        else if (n == 2) b.Append(dt.Day.ToString("00"));
                        else if (n == 3) b.Append(ShortDayNames[(int)dt.DayOfWeek]);
                        else if (n == 4) b.Append(LongDayNames[(int)dt.DayOfWeek]);
                        else if (depth < 2) AppendDateTime(b, n == 5 ? ShortDateFormat : LongDateFormat, value, depth + 1);
                        break;
                    case 'H': {
                        int h = dt.Hour;
                        // With an am/pm token, 0 becomes 12 and 13 becomes 1.
                        if (useAmPm) { h %= 12; if (h == 0) h = 12; }
                        b.Append(n == 1 ? h.ToString() : h.ToString("00"));
                        // continue skips the reset at the end of the loop, so the next token still
                        // knows an hour came before it.
                        i += n; lastWasHour = true;
                        continue;
                    }
                    case 'N': b.Append(n == 1 ? dt.Minute.ToString() : dt.Minute.ToString("00")); break;
                    case 'S': b.Append(n == 1 ? dt.Second.ToString() : dt.Second.ToString("00")); break;
                    // z and zz print milliseconds unpadded; three or more z pad to three digits.
                    case 'Z': b.Append(n >= 3 ? dt.Millisecond.ToString("000") : dt.Millisecond.ToString()); break;
                    // One t expands ShortTimeFormat; two or more expand LongTimeFormat.
                    case 'T': if (depth < 2) AppendDateTime(b, n == 1 ? ShortTimeFormat : LongTimeFormat, value, depth + 1); break;
                    case 'C':
                        if (depth < 2) {
                            AppendDateTime(b, ShortDateFormat, value, depth + 1);
                            // The time part follows only when the fraction is nonzero, so midnight
                            // prints as the date alone.
                            if (value - Math.Truncate(value) != 0) { b.Append(' '); AppendDateTime(b, LongTimeFormat, value, depth + 1); }
                        }
                        break;
                    case 'A':
                        // ampm is tried first and prints TimeAMString or TimePMString.
                        if (string.Compare(f, i, "AMPM", 0, 4, StringComparison.OrdinalIgnoreCase) == 0) {
                            b.Append(dt.Hour < 12 ? TimeAMString : TimePMString); i += 4; continue;
                        }
                        if (string.Compare(f, i, "AM/PM", 0, 5, StringComparison.OrdinalIgnoreCase) == 0) {
                            // am/pm copies the letters from the picture, keeping their case:
                            // "am/pm" prints "am" or "pm".
                            string s = dt.Hour < 12 ? f.Substring(i, 2) : f.Substring(i + 3, 2); b.Append(s); i += 5; continue;
                        }
                        if (string.Compare(f, i, "A/P", 0, 3, StringComparison.OrdinalIgnoreCase) == 0) {
                            // a/p prints the single letter before or after the slash, again as
                            // written.
                            b.Append(dt.Hour < 12 ? f[i] : f[i + 2]); i += 3; continue;
                        }
                        // An A that starts no token prints as itself.
                        b.Append(ch); i++; continue;
                    // A run of slashes prints one DateSeparator.
                    case '/': b.Append(DateSeparator); break;
                    // an "m" after "h:" stays the minute
                    case ':': b.Append(TimeSeparator); i += n; continue;
                    // Other chars are copied as they stand, and the hour flag survives only across
                    // whitespace, so "h mm" still prints minutes.
                    default: b.Append(f, i, n); lastWasHour = lastWasHour && char.IsWhiteSpace(ch); i += n; continue;
                }
                lastWasHour = false;
                i += n;
            }
        }

        static bool HasAmPm(string f) {
            // Case-insensitive, anywhere in the picture, quoted text included.
            string u = f.ToUpperInvariant();
            return u.Contains("AMPM") || u.Contains("AM/PM") || u.Contains("A/P");
        }

        /// <summary>Reads a date in the order of ShortDateFormat (d, m, y) separated by DateSeparator.</summary>
        public static bool TryStrToDate(string S, out TDateTime Value) {
            // Fields are split on DateSeparator and trimmed; only two or three all-digit fields
            // are accepted.
            Value = (TDateTime)0.0;
            string[] parts = SplitNumbers(Trim(S), DateSeparator);
            if (parts == null || parts.Length < 2 || parts.Length > 3) return false;
            string order = DateOrder();
            int[] v = new int[parts.Length];
            for (int k = 0; k < parts.Length; k++) if (!int.TryParse(parts[k], NumberStyles.None, CultureInfo.InvariantCulture, out v[k])) return false;
            int y, m, d;
            // Two fields take the current year; for YMD they are read as month and day.
            if (parts.Length == 2) {
                y = System.DateTime.Today.Year;
                if (order == "DMY") { d = v[0]; m = v[1]; } else if (order == "YMD") { m = v[0]; d = v[1]; } else { m = v[0]; d = v[1]; }
            } else if (order == "DMY") { d = v[0]; m = v[1]; y = v[2]; }
            else if (order == "YMD") { y = v[0]; m = v[1]; d = v[2]; }
            else { m = v[0]; d = v[1]; y = v[2]; }
            // yi marks the year field, which needs windowing only when it has at most two digits.
            int yi = parts.Length == 3 ? (order == "YMD" ? 0 : 2) : -1;
            if (yi >= 0 && parts[yi].Length <= 2) {
                // The year lands in the 100 years from century on: with the current year 2030 and
                // window 50, century is 1980, so "85" gives 1985 and "05" gives 2005.
                int century = System.DateTime.Today.Year - TwoDigitYearCenturyWindow;
                y += century / 100 * 100;
                // A window of 0 leaves a two-digit year in the current year's own century.
                if (TwoDigitYearCenturyWindow > 0 && y < century) y += 100;
            }
            return TryEncodeDate(y, m, d, out Value);
        }

        /// <summary>
        /// Y ahead of both M and D means YMD, D ahead of M means DMY, and anything else, a missing
        /// or empty format included, means MDY.
        /// </summary>
        static string DateOrder() {
            string f = (ShortDateFormat ?? "").ToUpperInvariant();
            int d = f.IndexOf('D'), m = f.IndexOf('M'), y = f.IndexOf('Y');
            if (y >= 0 && y < m && y < d) return "YMD";
            if (d >= 0 && d < m) return "DMY";
            return "MDY";
        }

        static string[] SplitNumbers(string s, string sep) {
            if (string.IsNullOrEmpty(s)) return null;
            // Empty parts are kept, so "1//2" fails later on the empty field.
            string[] parts = s.Split(new string[] { string.IsNullOrEmpty(sep) ? "/" : sep }, StringSplitOptions.None);
            for (int k = 0; k < parts.Length; k++) parts[k] = parts[k].Trim();
            return parts;
        }

        public static TDateTime StrToDate(string S) {
            TDateTime d;
            if (!TryStrToDate(S, out d)) throw new EConvertError(Format(Consts.SInvalidDate, new object[] { S }));
            return d;
        }

        public static TDateTime StrToDateDef(string S, TDateTime Default) { TDateTime d; return TryStrToDate(S, out d) ? d : Default; }

        /// <summary>Reads h[:n[:s[.z]]] separated by TimeSeparator, with an optional AM/PM mark.</summary>
        public static bool TryStrToTime(string S, out TDateTime Value) {
            Value = (TDateTime)0.0;
            string t = Trim(S);
            int add = -1;
            // The first mark that ends the text is removed: the locale strings, then fixed "AM"
            // and "PM", matched in any case.
            foreach (string mark in new string[] { TimeAMString, TimePMString, "AM", "PM" }) {
                if (!string.IsNullOrEmpty(mark) && t.EndsWith(mark, StringComparison.OrdinalIgnoreCase)) {
                    add = (mark == TimePMString || mark == "PM") ? 12 : 0;
                    t = Trim(t.Substring(0, t.Length - mark.Length));
                    break;
                }
            }
            string[] parts = SplitNumbers(t, TimeSeparator);
            // One to three fields: "7" alone gives 7:00.
            if (parts == null || parts.Length > 3) return false;
            int[] v = new int[4];
            for (int k = 0; k < parts.Length; k++) {
                string p = parts[k];
                // The last field may carry milliseconds after a '.', read as a whole number, so
                // "10:20:30.5" gives 5 ms, not 500.
                if (k == parts.Length - 1 && p.IndexOf('.') > 0) {
                    if (!int.TryParse(p.Substring(p.IndexOf('.') + 1), out v[3])) return false;
                    p = p.Substring(0, p.IndexOf('.'));
                }
                if (!int.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out v[k])) return false;
            }
            // With a mark the hour must be 0 to 12; % 12 makes "12 AM" hour 0, "12 PM" hour 12 and
            // "1 PM" hour 13.
            if (add >= 0) { if (v[0] > 12) return false; v[0] = v[0] % 12 + add; }
            // Hour, minute, second and millisecond ranges are checked by TryEncodeTime.
            return TryEncodeTime(v[0], v[1], v[2], v[3], out Value);
        }

        public static TDateTime StrToTime(string S) {
            TDateTime t;
            if (!TryStrToTime(S, out t)) throw new EConvertError(Format(Consts.SInvalidTime, new object[] { S }));
            return t;
        }

        public static bool TryStrToDateTime(string S, out TDateTime Value) {
            string t = Trim(S);
            // A space splits the date before it from the time after it; without one the text is
            // tried as a date, then as a time.
            int sp = t.IndexOf(' ');
            TDateTime d, tm;
            if (sp < 0) {
                if (TryStrToDate(t, out Value)) return true;
                return TryStrToTime(t, out Value);
            }
            Value = (TDateTime)0.0;
            if (!TryStrToDate(t.Substring(0, sp), out d) || !TryStrToTime(t.Substring(sp + 1), out tm)) return false;
            double dd = (double)d, tt = (double)tm;
            // A negative date takes the time subtracted, matching TimeStampToDateTime.
            Value = (TDateTime)(dd < 0 ? dd - tt : dd + tt);
            return true;
        }

        public static TDateTime StrToDateTime(string S) {
            TDateTime d;
            if (!TryStrToDateTime(S, out d)) throw new EConvertError(Format(Consts.SInvalidDateTime, new object[] { S }));
            return d;
        }

        public static TDateTime StrToDateTimeDef(string S, TDateTime Default) { TDateTime d; return TryStrToDateTime(S, out d) ? d : Default; }

        // ---------------------------------------------------------------- files

        public static bool FileExists(string FileName) { return !string.IsNullOrEmpty(FileName) && File.Exists(FileName); }
        /// <summary>
        /// Null or empty gives false without asking the file system.
        /// </summary>
        public static bool DirectoryExists(string Directory) { return !string.IsNullOrEmpty(Directory) && System.IO.Directory.Exists(Directory); }

        public static bool CreateDir(string Dir) {
            try {
                // Only one level is made: an existing folder or a missing parent gives false;
                // ForceDirectories makes the whole chain.
                if (System.IO.Directory.Exists(Dir) || !System.IO.Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(Dir)))) return false;
                System.IO.Directory.CreateDirectory(Dir);
                return true;
            } catch (Exception) { return false; }
        }

        public static bool ForceDirectories(string Dir) {
            // Empty or null raises EInOutError; an existing folder returns true, and I/O or access
            // failures return false.
            if (string.IsNullOrEmpty(Dir)) throw new EInOutError(Consts.SCannotCreateDir);
            try { System.IO.Directory.CreateDirectory(Dir); return true; } catch (IOException) { return false; } catch (UnauthorizedAccessException) { return false; }
        }

        public static bool RemoveDir(string Dir) {
            // Not recursive, so a folder with content gives false; the two-argument overload can
            // delete it.
            try { System.IO.Directory.Delete(Dir); return true; } catch (Exception) { return false; }
        }

        public static bool DeleteFile(string FileName) {
            try {
                // A missing file gives false rather than counting as deleted.
                if (!File.Exists(FileName)) return false;
                File.Delete(FileName);
                return true;
            } catch (Exception) { return false; }
        }

        public static bool RenameFile(string OldName, string NewName) {
            // Tried as a file first, then as a folder; false only when both moves fail.
            try { File.Move(OldName, NewName); return true; }
            catch (Exception) {
                try { System.IO.Directory.Move(OldName, NewName); return true; } catch (Exception) { return false; }
            }
        }

        public static bool FileIsReadOnly(string FileName) {
            return File.Exists(FileName) && (File.GetAttributes(FileName) & FileAttributes.ReadOnly) != 0;
        }

        public static string GetCurrentDir() { return System.IO.Directory.GetCurrentDirectory(); }
        public static bool SetCurrentDir(string Dir) { try { System.IO.Directory.SetCurrentDirectory(Dir); return true; } catch (Exception) { return false; } }

        /// <summary>
        /// '\', '/' and ':' all end a path part, so "C:name" splits after the colon.
        /// </summary>
        static int LastPathDelim(string FileName) { return FileName.LastIndexOfAny(new char[] { '\\', '/', ':' }); }

        public static string ExtractFilePath(string FileName) {
            if (FileName == null) return "";
            // The delimiter stays: "C:\a\b.txt" gives "C:\a\".
            return FileName.Substring(0, LastPathDelim(FileName) + 1);
        }

        public static string ExtractFileDir(string FileName) {
            if (FileName == null) return "";
            int i = LastPathDelim(FileName);
            // The last delimiter is dropped unless it is first or follows another delimiter or
            // ':': "C:\a\b.txt" gives "C:\a", but "C:\b.txt" gives "C:\".
            if (i > 0 && (FileName[i] == '\\' || FileName[i] == '/') && FileName.LastIndexOfAny(new char[] { '\\', '/', ':' }, i - 1) != i - 1) return FileName.Substring(0, i);
            return FileName.Substring(0, i + 1);
        }

        public static string ExtractFileName(string FileName) {
            if (FileName == null) return "";
            // Everything after the last delimiter; with none, the whole name.
            return FileName.Substring(LastPathDelim(FileName) + 1);
        }

        public static string ExtractFileExt(string FileName) {
            if (FileName == null) return "";
            // A dot counts only after the last delimiter, and the result keeps it: "a.txt" gives
            // ".txt", "a.b\c" gives "".
            int i = FileName.LastIndexOfAny(new char[] { '.', '\\', '/', ':' });
            return i >= 0 && FileName[i] == '.' ? FileName.Substring(i) : "";
        }

        public static string ExtractFileDrive(string FileName) {
            if (FileName != null && FileName.Length >= 2 && FileName[1] == ':') return FileName.Substring(0, 2);
            return "";
        }

        public static string ChangeFileExt(string FileName, string Extension) {
            // Extension is appended as given, so it carries its own dot: "a.txt" with ".bak" gives
            // "a.bak".
            if (FileName == null) return Extension;
            int i = FileName.LastIndexOfAny(new char[] { '.', '\\', '/', ':' });
            return (i >= 0 && FileName[i] == '.' ? FileName.Substring(0, i) : FileName) + Extension;
        }

        public static string ExpandFileName(string FileName) {
            // Relative names resolve against the current directory.
            return Path.GetFullPath(FileName);
        }

        public static string IncludeTrailingPathDelimiter(string S) {
            if (S == null) return PathDelim;
            // Either slash counts as already present; null gives PathDelim alone.
            return S.EndsWith("\\") || S.EndsWith("/") ? S : S + PathDelim;
        }

        public static string IncludeTrailingBackslash(string S) { return IncludeTrailingPathDelimiter(S); }

        public static string ExcludeTrailingPathDelimiter(string S) {
            if (S == null) return "";
            // Only one trailing '\' or '/' is removed.
            return S.Length > 0 && (S.EndsWith("\\") || S.EndsWith("/")) ? S.Substring(0, S.Length - 1) : S;
        }

        public static string ExcludeTrailingBackslash(string S) { return ExcludeTrailingPathDelimiter(S); }

        /// <summary>The DOS date/time (date in the high word) of a file's last write, or -1 when it is missing.</summary>
        public static int FileAge(string FileName) {
            // Local last-write time packed by DateTimeToFileDate.
            if (!File.Exists(FileName)) return -1;
            return DateTimeToFileDate((TDateTime)File.GetLastWriteTime(FileName).ToOADate());
        }

        public static int DateTimeToFileDate(TDateTime DateTime) {
            DateTime d = ToDateTime((double)DateTime);
            // Outside the years 1980 to 2107 the result is 0.
            if (d.Year < 1980 || d.Year > 2107) return 0;
            // Year offset in bits 9 and up, month in bits 5 to 8, day in bits 0 to 4.
            int date = ((d.Year - 1980) << 9) | (d.Month << 5) | d.Day;
            // Seconds are halved to fit 5 bits: 13:45:31 packs as (13 << 11) | (45 << 5) | 15 =
            // 28079.
            int time = (d.Hour << 11) | (d.Minute << 5) | (d.Second >> 1);
            return (date << 16) | time;
        }

        public static TDateTime FileDateToDateTime(int FileDate) {
            // Date from the high word, time from the low word; seconds come back doubled, so 31
            // returns as 30.
            int date = (FileDate >> 16) & 0xFFFF, time = FileDate & 0xFFFF;
            // Fields that form no valid date or time raise EConvertError through EncodeDate or
            // EncodeTime, as 0 does.
            double d = (double)EncodeDate((date >> 9) + 1980, (date >> 5) & 15, date & 31);
            return (TDateTime)(d + (double)EncodeTime(time >> 11, (time >> 5) & 63, (time & 31) * 2, 0));
        }

        /// <summary>Starts a listing of Path (a directory and a mask) limited to the attribute bits Attr; 0 means found.</summary>
        public static int FindFirst(string Path, int Attr, ref TSearchRec F) {
            // The path splits into folder and mask; an empty mask or "*.*" becomes "*".
            string dir = ExtractFilePath(Path);
            string mask = ExtractFileName(Path);
            if (mask.Length == 0) mask = "*";
            if (mask == "*.*") mask = "*";
            System.Collections.Generic.Queue<FileSystemInfo> found = new System.Collections.Generic.Queue<FileSystemInfo>();
            try {
                DirectoryInfo di = new DirectoryInfo(dir.Length == 0 ? "." : dir);
                // Every match is collected now, so later changes to the folder do not show in
                // FindNext.
                foreach (FileSystemInfo fi in di.GetFileSystemInfos(mask)) found.Enqueue(fi);
            } catch (IOException) { return 3; } catch (UnauthorizedAccessException) { return 5; }
            // Hidden, system, volume and folder bits not named in Attr are excluded; read-only and
            // archive entries always pass, so Attr 0 lists plain files.
            F.ExcludeAttr = ~Attr & (faHidden | faSysFile | faVolumeID | faDirectory);
            F.FindHandle = found;
            // FindFirst returns FindNext's result, so an empty listing gives 18 at once.
            return FindNext(ref F);
        }

        public static int FindNext(ref TSearchRec F) {
            System.Collections.Generic.Queue<FileSystemInfo> found = F.FindHandle as System.Collections.Generic.Queue<FileSystemInfo>;
            while (found != null && found.Count > 0) {
                FileSystemInfo fi = found.Dequeue();
                // Attributes are cut to the six low bits before testing.
                int attr = (int)fi.Attributes & 0x3F;
                if ((attr & F.ExcludeAttr) != 0) continue;
                F.Attr = attr;
                F.Name = fi.Name;
                F.Size = fi is FileInfo ? ((FileInfo)fi).Length : 0;
                // Time is the local DOS date/time; FindData gets the UTC file time split into low
                // and high 32 bits.
                F.Time = DateTimeToFileDate((TDateTime)fi.LastWriteTime.ToOADate());
                long ft = fi.LastWriteTimeUtc.ToFileTimeUtc();
                F.FindData.ftLastWriteTime.dwLowDateTime = (uint)ft;
                F.FindData.ftLastWriteTime.dwHighDateTime = (uint)(ft >> 32);
                return 0;
            }
            // No queue or no entries left gives 18.
            return 18;
        }

        public static void FindClose(ref TSearchRec F) {
            // Dropping the queue makes any later FindNext give 18.
            F.FindHandle = null;
        }
    }
}
