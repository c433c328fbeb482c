using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The Variants unit. A variant is a plain object: Unassigned is null, Null is DBNull.Value,
    /// a variant array is a System.Array. VarType gives the var type codes the callers compare
    /// with (0 empty, 1 null, 2 smallint, 3 integer, 4 single, 5 double, 6 currency, 7 date,
    /// 8 string, 11 boolean, 12 variant, 14 decimal, 16 shortint, 17 byte, 18 word, 19 longword,
    /// 20 int64, 21 uint64, 22 char, 23 DateTime, SqlTimSt.VarSQLTimeStamp() a TSQLTimeStamp; 0x2000
    /// marks an array).
    /// </summary>
    [TUnitName("Elrevia.Vcl.Variants")]
    public sealed class Variants {
        public const int varArray = 0x2000;
        public const int varTypeMask = 0x0FFF;

        public static object Null() { return DBNull.Value; }
        public static object Unassigned() { return null; }

        public static bool VarIsNull(object V) { return V is DBNull; }
        public static bool VarIsEmpty(object V) { return V == null; }
        public static bool VarIsClear(object V) { return V == null; }
        public static bool VarIsArray(object V) { return V is Array; }

        public static int VarType(object V) {
            Array a = V as Array;
            if (a != null) return varArray | TypeCode(a.GetType().GetElementType());
            if (V is DBNull) return 1;
            return V == null ? 0 : TypeCode(V.GetType());
        }

        internal static int TypeCode(Type T) {
            if (T == typeof(short)) return 2;
            if (T == typeof(int) || T.IsEnum) return 3;
            if (T == typeof(float)) return 4;
            if (T == typeof(double)) return 5;
            if (T == typeof(Currency)) return 6;
            if (T == typeof(TDateTime)) return 7;
            if (T == typeof(string)) return 8;
            if (T == typeof(bool)) return 11;
            if (T == typeof(decimal)) return 14;
            if (T == typeof(sbyte)) return 16;
            if (T == typeof(byte)) return 17;
            if (T == typeof(ushort)) return 18;
            if (T == typeof(uint)) return 19;
            if (T == typeof(long)) return 20;
            if (T == typeof(ulong)) return 21;
            if (T == typeof(char)) return 22;
            if (T == typeof(DateTime)) return 23;
            if (T == typeof(DBNull)) return 1;
            if (T == typeof(TSQLTimeStamp)) return SqlTimSt.VarSQLTimeStamp();
            return 12;
        }

        internal static Type TypeOf(int VarType) {
            switch (VarType & varTypeMask) {
                case 2: return typeof(short);
                case 3: return typeof(int);
                case 4: return typeof(float);
                case 5: return typeof(double);
                case 6: return typeof(Currency);
                case 7: return typeof(TDateTime);
                case 8: case 0x100: return typeof(string);
                case 11: return typeof(bool);
                case 14: return typeof(decimal);
                case 16: return typeof(sbyte);
                case 17: return typeof(byte);
                case 18: return typeof(ushort);
                case 19: return typeof(uint);
                case 20: return typeof(long);
                case 21: return typeof(ulong);
                case 22: return typeof(char);
                case 23: return typeof(DateTime);
                default: return typeof(object);
            }
        }

        /// <summary>V converted to the var type VarType; Unassigned and Null stay as they are.</summary>
        public static object VarAsType(object V, int VarType) {
            if (V == null || V is DBNull || (VarType & varTypeMask) == 12) return V;
            return VariantHelper.ChangeType(V, TypeOf(VarType));
        }

        /// <summary>The text of V; Unassigned and Null give "".</summary>
        public static string VarToStr(object V) {
            return V == null || V is DBNull ? "" : (string)VariantHelper.ChangeType(V, typeof(string));
        }

        /// <summary>An array of the var type VarType with the bounds given as (low, high) pairs, one pair a dimension.</summary>
        public static object VarArrayCreate(int[] Bounds, int VarType) {
            int rank = Bounds.Length / 2;
            int[] lengths = new int[rank], lows = new int[rank];
            for (int i = 0; i < rank; i++) {
                lows[i] = Bounds[2 * i];
                lengths[i] = Bounds[2 * i + 1] - Bounds[2 * i] + 1;
            }
            Type t = TypeOf(VarType);
            if (rank == 1 && lows[0] == 0) return Array.CreateInstance(t, lengths[0]);
            return Array.CreateInstance(t, lengths, lows);
        }

        public static object VarArrayOf(object[] Values) {
            return (object[])Values.Clone();
        }

        public static int VarArrayLowBound(object A, int Dim) { return Arr(A).GetLowerBound(Dim - 1); }
        public static int VarArrayHighBound(object A, int Dim) { return Arr(A).GetUpperBound(Dim - 1); }
        public static int VarArrayElementsType(object A) { return TypeCode(Arr(A).GetType().GetElementType()); }
        public static bool VarArrayElementsIsType(object A, int VarType) {
            return A is Array && VarArrayElementsType(A) == (VarType & varTypeMask);
        }

        internal static Array Arr(object A) {
            Array a = A as Array;
            if (a == null) throw new EVariantError(SysUtils.Format(Consts.SVarTypeCouldNotConvert, new object[] { VariantHelper.TypeName(A), "Array" }));
            return a;
        }
    }
}
