using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The SqlTimSt unit: the carry tables TSQLTimeStamp's Adjust methods step by (index 0 carries
    /// an overflowing field forward, index 1 borrows backward) and the timestamp variant, which is
    /// a boxed TSQLTimeStamp with its own var type code.
    /// </summary>
    [TUnitName("Elrevia.Vcl.SqlTimSt")]
    public sealed class SqlTimSt {
        public static int[] IncrementAmount;
        public static int[] AdjustMonthAmt;
        public static int[] AdjustHoursAmt;
        public static int[] AdjustMinutesAmt;
        public static int[] AdjustSecondsAmt;
        static int FVarSQLTimeStamp;

        static SqlTimSt() {
            IncrementAmount = new int[] { 1, -1 };
            AdjustMonthAmt = new int[] { -12, 12 };
            AdjustHoursAmt = new int[] { -24, 24 };
            AdjustMinutesAmt = new int[] { -60, 60 };
            AdjustSecondsAmt = new int[] { -60, 60 };
            FVarSQLTimeStamp = 0x010F;
        }

        /// <summary>The var type code of timestamp variants.</summary>
        public static int VarSQLTimeStamp() { return FVarSQLTimeStamp; }

        public static object VarSQLTimeStampCreate(TSQLTimeStamp ASQLTimeStamp) { return ASQLTimeStamp; }
    }
}
