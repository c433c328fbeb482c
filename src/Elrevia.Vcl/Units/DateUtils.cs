/*
 * Date-part helpers: each decodes a TDateTime through SysUtils.DecodeDate and returns the year,
 * the month, or the day count of that month.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The DateUtils unit: the date parts the code calls.</summary>
    [TUnitName("Elrevia.Vcl.DateUtils")]
    public sealed class DateUtils {
        public static ushort YearOf(TDateTime AValue) {
            ushort y, m, d;
            SysUtils.DecodeDate(AValue, out y, out m, out d);
            return y;
        }

        public static ushort MonthOf(TDateTime AValue) {
            ushort y, m, d;
            SysUtils.DecodeDate(AValue, out y, out m, out d);
            return m;
        }

        public static ushort DaysInAMonth(ushort AYear, ushort AMonth) {
            // DateTime.DaysInMonth throws for a month outside 1 to 12; for example, 2024 and 2
            // give 29.
            return (ushort)DateTime.DaysInMonth(AYear, AMonth);
        }

        public static ushort DaysInMonth(TDateTime AValue) {
            ushort y, m, d;
            SysUtils.DecodeDate(AValue, out y, out m, out d);
            return DaysInAMonth(y, m);
        }
    }
}
