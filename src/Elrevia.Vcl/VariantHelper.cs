using System;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// The variant conversions the code calls by name. A typed value goes into a variant (object)
    /// as it is; a variant comes out as a VarValue that converts, by the Variants unit's rules, to
    /// the type it is assigned to: numbers and dates take the format globals, True is -1 as a
    /// number, Unassigned gives 0 or "", and Null raises EVariantError.
    /// </summary>
    public static class VariantHelper {
        public static object op_Implicit(bool Value) { return Value; }
        public static object op_Implicit(byte Value) { return Value; }
        public static object op_Implicit(short Value) { return Value; }
        public static object op_Implicit(int Value) { return Value; }
        public static object op_Implicit(long Value) { return Value; }
        public static object op_Implicit(double Value) { return Value; }
        public static object op_Implicit(decimal Value) { return Value; }
        public static object op_Implicit(Currency Value) { return Value; }
        public static object op_Implicit(TDateTime Value) { return Value; }
        public static object op_Implicit(string Value) { return Value; }
        public static object op_Implicit(byte[] Value) { return Value; }
        /// <summary>
        /// Conversion is deferred: the VarValue keeps the object and converts it only when it is
        /// assigned to a typed target.
        /// </summary>
        public static VarValue op_Implicit(object Value) { return new VarValue(Value); }

        /// <summary>
        /// Indices holds one entry per dimension and uses the array's own lower bounds, so an array
        /// created with bounds (1,3) is read at indices 1 to 3.
        /// </summary>
        public static object get_Items(object V, int[] Indices) {
            return Variants.Arr(V).GetValue(Indices);
        }

        /// <summary>Stores Value at Indices, converted to the array's element type.</summary>
        public static void set_Items(object V, int[] Indices, object Value) {
            Array a = Variants.Arr(V);
            Type t = a.GetType().GetElementType();
            // Object-element arrays store Value unchanged, including null or Null. Typed arrays
            // pass it through ChangeType, so storing Null into an int array raises EVariantError.
            a.SetValue(t == typeof(object) ? Value : ChangeType(Value, t), Indices);
        }

        /// <summary>A variant returned from VariantHelper.op_Implicit, converted where it is assigned.</summary>
        public struct VarValue {
            public readonly object Value;
            public VarValue(object Value) { this.Value = Value; }
            /// <summary>
            /// The whole value is converted to byte[] on every access. For Unassigned that gives an
            /// empty array, so any index throws IndexOutOfRangeException.
            /// </summary>
            public byte this[int Index] { get { return ((byte[])this)[Index]; } }
            public static implicit operator bool(VarValue V) { return (bool)ChangeType(V.Value, typeof(bool)); }
            public static implicit operator byte(VarValue V) { return (byte)ChangeType(V.Value, typeof(byte)); }
            public static implicit operator short(VarValue V) { return (short)ChangeType(V.Value, typeof(short)); }
            public static implicit operator int(VarValue V) { return (int)ChangeType(V.Value, typeof(int)); }
            public static implicit operator long(VarValue V) { return (long)ChangeType(V.Value, typeof(long)); }
            public static implicit operator double(VarValue V) { return (double)ChangeType(V.Value, typeof(double)); }
            public static implicit operator decimal(VarValue V) { return (decimal)ChangeType(V.Value, typeof(decimal)); }
            public static implicit operator Currency(VarValue V) { return (Currency)ChangeType(V.Value, typeof(Currency)); }
            public static implicit operator TDateTime(VarValue V) { return (TDateTime)ChangeType(V.Value, typeof(TDateTime)); }
            public static implicit operator DateTime(VarValue V) { return (DateTime)ChangeType(V.Value, typeof(DateTime)); }
            public static implicit operator string(VarValue V) { return (string)ChangeType(V.Value, typeof(string)); }
            public static implicit operator byte[](VarValue V) { return (byte[])ChangeType(V.Value, typeof(byte[])); }
        }

        internal static string TypeName(object V) {
            if (V == null) return "Empty";
            if (V is DBNull) return "Null";
            if (V is Array) return "Array";
            // The array's positions match the var type codes 0 to 8, so code 3 gives "Integer".
            // Codes above 8 other than 11 fall back to the CLR name, so a long gives "Int64".
            string[] names = { "Empty", "Null", "Smallint", "Integer", "Single", "Double", "Currency", "Date", "String" };
            int code = Variants.TypeCode(V.GetType());
            if (code < names.Length) return names[code];
            return code == 11 ? "Boolean" : V.GetType().Name;
        }

        /// <summary>V converted to the type T by the variant rules.</summary>
        public static object ChangeType(object V, Type T) {
            // Null never converts. An array converts only to a type it already is an instance of;
            // the byte[] exemption here still ends in the throw below unless V is a byte[].
            if (V is DBNull || (V is Array && T != typeof(byte[]) && !T.IsInstanceOfType(V)))
                throw new EVariantError(SysUtils.Format(Consts.SVarTypeCouldNotConvert, new object[] { TypeName(V), T.Name }));
            // Values already of the target type pass through unchanged, and any value passes
            // through for object, including null.
            if (T == typeof(object) || (V != null && T.IsInstanceOfType(V))) return V;
            if (T == typeof(string)) {
                if (V == null) return "";
                if (V is bool) return SysUtils.BoolToStr((bool)V, true);
                // Floating values go through FloatToStr and so follow the format globals. Other
                // numbers fall through to invariant-culture text, so the int 5 gives "5".
                if (V is double || V is float || V is decimal) return SysUtils.FloatToStr(Convert.ToDouble(V, CultureInfo.InvariantCulture));
                if (V is Currency) return SysUtils.CurrToStr((Currency)V);
                if (V is TDateTime) return SysUtils.DateTimeToStr((TDateTime)V);
                if (V is DateTime) return SysUtils.DateTimeToStr((DateTime)V);
                return Convert.ToString(V, CultureInfo.InvariantCulture);
            }
            if (T == typeof(byte[])) {
                if (V == null) return new byte[0];
                throw new EVariantError(SysUtils.Format(Consts.SVarTypeCouldNotConvert, new object[] { TypeName(V), "Array" }));
            }
            if (T == typeof(bool)) {
                string s = V as string;
                if (s != null) return SysUtils.StrToBool(s);
                // Strings are parsed by StrToBool. Any other value is true when it is nonzero, and
                // Unassigned gives false.
                return V != null && ToDouble(V) != 0;
            }
            if (T == typeof(TDateTime) || T == typeof(DateTime)) {
                TDateTime d = V is string ? SysUtils.StrToDateTime((string)V) : (TDateTime)ToDouble(V);
                return T == typeof(DateTime) ? (object)(DateTime)d : d;
            }
            if (T == typeof(Currency)) return V is decimal ? (Currency)(decimal)V : (Currency)ToDouble(V);
            if (T == typeof(decimal)) return V is Currency ? (decimal)(Currency)V : V is string ? (decimal)ToDouble(V) : Convert.ToDecimal(V is bool || V is TDateTime || V is DateTime ? ToDouble(V) : V, CultureInfo.InvariantCulture);
            if (T.IsPrimitive) {
                long n;
                // Whole-number strings are parsed as Int64 first, which keeps precision a double
                // would lose. The double route rounds to even, so "2.5" converted to int gives 2,
                // and out-of-range values throw OverflowException.
                if (V is string && SysUtils.TryStrToInt64((string)V, out n)) return Convert.ChangeType(n, T, CultureInfo.InvariantCulture);
                return Convert.ChangeType(ToDouble(V), T, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(V, T, CultureInfo.InvariantCulture);
        }

        static double ToDouble(object V) {
            if (V == null) return 0;
            // True maps to -1, following the variant rule for booleans used as numbers.
            if (V is bool) return (bool)V ? -1 : 0;
            if (V is string) return SysUtils.StrToFloat((string)V);
            if (V is Currency) return (Currency)V;
            if (V is TDateTime) return ((TDateTime)V).Value;
            // A DateTime is first turned into a TDateTime, so it yields the same day count.
            if (V is DateTime) return ((TDateTime)(DateTime)V).Value;
            return Convert.ToDouble(V, CultureInfo.InvariantCulture);
        }
    }
}
