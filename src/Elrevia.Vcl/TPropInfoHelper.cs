using System;
using System.Reflection;

namespace Elrevia.Vcl {
    /// <summary>PPropInfo members over a property's MemberInfo (TypInfo): its type and the kind of that type.</summary>
    public static class TPropInfoHelper {
        public static Type TypeInfo(MemberInfo Self) {
            return Self is PropertyInfo p ? p.PropertyType : Self is FieldInfo f ? f.FieldType : null;
        }

        public static TTypeKind TypeKind(MemberInfo Self) { return TTypeInfoHelper.TypeKind(TypeInfo(Self)); }
    }
}
