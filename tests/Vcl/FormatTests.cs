/*
 * Checks how SysUtils writes and reads numbers and dates under its global format settings. Globals
 * sets the decimal and thousand separators, the currency string and both currency formats in one
 * call. These globals are shared, so the class sits in the "FormatGlobals" collection, which xUnit
 * does not run in parallel with the other classes there, and most tests put back the "." "," "$"
 * settings when done.
 */
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;

namespace Tests.Vcl {
    /// <summary>Number text as the programs' GetText handlers and TWinForm write and read it.</summary>
    [Collection("FormatGlobals")]
    public class FormatTests {
        static void Globals(string dec, string thou, string cur, byte curFmt, byte negFmt) {
            SysUtils.DecimalSeparator = dec; SysUtils.ThousandSeparator = thou;
            SysUtils.CurrencyString = cur; SysUtils.CurrencyFormat = curFmt; SysUtils.NegCurrFormat = negFmt;
        }

        [Fact]
        public void FloatToStrF_number_and_currency_follow_the_format_globals() {
            // Format 3 puts the currency string after the number with a space, "1 234,50 р.", and
            // negative format 8 puts the minus sign in front, "-12,00 р.".
            Globals(",", " ", "р.", 3, 8);
            Assert.Equal("1 234 567,89", SysUtils.FloatToStrF(1234567.891, TFloatFormat.ffNumber, 10, 2));
            Assert.Equal("1 234,50 р.", SysUtils.FloatToStrF(1234.5, TFloatFormat.ffCurrency, 10, 2));
            Assert.Equal("-12,00 р.", SysUtils.FloatToStrF(-12, TFloatFormat.ffCurrency, 10, 2));
            // With formats 0 and 0 the symbol goes first, "$1,234.50", and a negative value goes
            // in parentheses, "($0.25)".
            Globals(".", ",", "$", 0, 0);
            Assert.Equal("$1,234.50", SysUtils.FloatToStrF(1234.5, TFloatFormat.ffCurrency, 10, 2));
            Assert.Equal("($0.25)", SysUtils.FloatToStrF(-0.25, TFloatFormat.ffCurrency, 10, 2));
            // Precision rounds first: 10 significant digits leave nothing for the second decimal.
            Assert.Equal("123,456,789.10", SysUtils.FloatToStrF(123456789.123, TFloatFormat.ffNumber, 10, 2));
        }

        [Fact]
        public void StrToFloat_reads_the_decimal_separator_and_rejects_other_text() {
            Globals(",", " ", "р.", 3, 8);
            // Spaces around the text and thousand separators are accepted, and "1 234,5" reads as
            // 1234.5.
            Assert.Equal(1234.5, SysUtils.StrToFloat(" 1 234,5 "));
            // With "," as the decimal separator, a period is not accepted.
            Assert.Throws<Elrevia.Delphi.EConvertError>(() => SysUtils.StrToFloat("12.5"));
            Globals(".", ",", "$", 0, 0);
        }

        [Fact]
        public void FormatFloat_and_dates_use_pictures() {
            Globals(",", ".", "R$", 2, 9);
            Assert.Equal("1.234,50", SysUtils.FormatFloat("#,##0.00", 1234.5));
            Assert.Equal("007", SysUtils.FormatFloat("000", 7));
            SysUtils.DateSeparator = "-"; SysUtils.ShortDateFormat = "yyyy-MM-dd";
            Elrevia.Delphi.TDateTime d = SysUtils.StrToDate("2023-05-01");
            Assert.Equal("2023-05-01", SysUtils.DateToStr(d));
            // The / in the picture prints the DateSeparator "-", 'h' is a literal, and 14.5/24 of
            // a day is 14:30.
            Assert.Equal("01-05-23 14:30h", SysUtils.FormatDateTime("dd/mm/yy hh:nn'h'", (double)d + 14.5 / 24.0));
            Globals(".", ",", "$", 0, 0);
        }

        [Fact]
        public void FormatDateTime_m_after_an_hour_is_minutes_across_the_time_separator() {
            SysUtils.DateSeparator = "/"; SysUtils.TimeSeparator = ":";
            // The date and the time are added as day numbers, giving 3 December 2026 at 18:10:05.
            Elrevia.Delphi.TDateTime t = (double)SysUtils.EncodeDate(2026, 12, 3) + (double)SysUtils.EncodeTime(18, 10, 5, 0);
            Assert.Equal("18:10", SysUtils.FormatDateTime("h:mm", t));
            Assert.Equal("18:10:05", SysUtils.FormatDateTime("hh:mm:ss", t));
            // The m after d stays the month, 12, while the m after h is minutes, 10.
            Assert.Equal("3/12/2026 18:10", SysUtils.FormatDateTime("d/m/yyyy h:mm", t));
        }
    }
}
