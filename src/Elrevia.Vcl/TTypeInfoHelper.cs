/*
 * Maps a .NET type to a Delphi type kind, testing the most specific cases first.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>PTypeInfo members over a System.Type (TypInfo): the Delphi kind of the type.</summary>
    public static class TTypeInfoHelper {
        public static TTypeKind TypeKind(Type Self) {
            if (Self == null) return TTypeKind.tkUnknown;
            if (Self == typeof(string)) return TTypeKind.tkLString;
            if (Self == typeof(char)) return TTypeKind.tkWChar;
            // Order matters here: long, char, the float types and enums are tested before
            // IsPrimitive, so only the remaining primitives, such as int, byte or short, become
            // tkInteger.
            if (Self == typeof(long) || Self == typeof(ulong)) return TTypeKind.tkInt64;
            if (Self == typeof(double) || Self == typeof(float) || Self == typeof(decimal) || Self == typeof(Currency) || Self == typeof(TDateTime)) return TTypeKind.tkFloat;
            // A [Flags] enum counts as a set and any other enum as an enumeration, as does bool.
            if (Self.IsEnum) return Self.IsDefined(typeof(FlagsAttribute), false) ? TTypeKind.tkSet : TTypeKind.tkEnumeration;
            if (Self == typeof(bool)) return TTypeKind.tkEnumeration;
            if (Self.IsPrimitive) return TTypeKind.tkInteger;
            if (typeof(Delegate).IsAssignableFrom(Self)) return TTypeKind.tkMethod;
            if (Self == typeof(object)) return TTypeKind.tkVariant;
            if (Self.IsInterface) return TTypeKind.tkInterface;
            if (Self.IsArray) return TTypeKind.tkDynArray;
            // Any remaining value types, such as structs, count as records; all other types count
            // as classes.
            if (Self.IsValueType) return TTypeKind.tkRecord;
            return TTypeKind.tkClass;
        }
    }
}
