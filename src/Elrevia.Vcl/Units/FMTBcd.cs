using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The FMTBcd unit: the BCD variant, which is a boxed TBcd with its own var type code.
    /// </summary>
    [TUnitName("Elrevia.Vcl.FMTBcd")]
    public sealed class FMTBcd {
        static int FVarFMTBcd;

        static FMTBcd() {
            FVarFMTBcd = 0x0110;
        }

        /// <summary>The var type code of BCD variants.</summary>
        public static int VarFMTBcd() { return FVarFMTBcd; }

        public static object VarFMTBcdCreate(TBcd ABcd) { return ABcd; }

        public static object VarFMTBcdCreate(double AValue) { return (TBcd)AValue; }

        /// <summary>A BCD variant from its text, rounded to Scale decimals; Precision is the digit count it is meant to fit.</summary>
        public static object VarFMTBcdCreate(string AValue, ushort Precision, ushort Scale) {
            TBcd value = TBcd.op_Implicit(AValue);
            return new TBcd(System.Math.Round((decimal)value, System.Math.Min((int)Scale, 28)));
        }

        public static bool VarIsFMTBcd(object AValue) { return AValue is TBcd; }

        public static TBcd VarToBcd(object AValue) { return TBcd.op_Implicit(AValue); }
    }
}
