/*
 * Groups number, currency, date and time formatting rules as plain fields of a value type.
 * Assigning the struct copies the fields, but the four name arrays are shared references. Changing
 * an element of one copy's array therefore shows in the other copy.
 */
using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>A copy of the format globals of SysUtils (GetLocaleFormatSettings fills one).</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public struct TFormatSettings {
        public byte CurrencyFormat;
        public byte NegCurrFormat;
        public string ThousandSeparator;
        public string DecimalSeparator;
        public byte CurrencyDecimals;
        public string DateSeparator;
        public string TimeSeparator;
        public string ListSeparator;
        public string CurrencyString;
        public string ShortDateFormat;
        public string LongDateFormat;
        public string TimeAMString;
        public string TimePMString;
        public string ShortTimeFormat;
        public string LongTimeFormat;
        public string[] ShortMonthNames;
        public string[] LongMonthNames;
        public string[] ShortDayNames;
        public string[] LongDayNames;
        public ushort TwoDigitYearCenturyWindow;
    }
}
