/*
 * Maps Delphi-style run-time type information calls onto .NET reflection. A caller first finds a
 * property with GetPropInfo or GetPropInfos, then passes the returned MemberInfo to the typed
 * getter or setter for its kind. Every getter and setter goes through Get and Set, which treat the
 * MemberInfo as a PropertyInfo. The ordinal and float setters convert the int or double they
 * receive into the property's own type. KindOf sorts .NET types into TTypeKinds so that lookups
 * can be filtered by kind.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The TypInfo unit over reflection: a property's info is its PropertyInfo, the published
    /// properties are the public instance properties, a property is stored unless the class has a
    /// bool stored_Name member that says otherwise, and its default is its [DefaultValue].
    /// </summary>
    [TUnitName("Elrevia.Vcl.TypInfo")]
    public sealed partial class TypInfo {
        /// <summary>
        /// Static and non-public properties never count as published, but public properties
        /// inherited from base classes do.
        /// </summary>
        const BindingFlags Published = BindingFlags.Public | BindingFlags.Instance;

        public static MemberInfo[] GetPropInfos(Type TypeInfo) {
            // Unlike the name lookup below, this list still includes indexers.
            return TypeInfo.GetProperties(Published);
        }

        public static MemberInfo GetPropInfo(Type TypeInfo, string PropName) {
            // The name matches in any case, and the first match in reflection order wins; indexers
            // such as Item[int] are skipped.
            foreach (PropertyInfo p in TypeInfo.GetProperties(Published))
                if (string.Equals(p.Name, PropName, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0) return p;
            return null;
        }

        /// <summary>The property PropName of Instance's class, or null when it has none of the kinds AKinds (empty: any kind).</summary>
        public static MemberInfo GetPropInfo(object Instance, string PropName, TTypeKinds AKinds = 0) {
            // A null Instance throws NullReferenceException here.
            PropertyInfo p = (PropertyInfo)GetPropInfo(Instance.GetType(), PropName);
            // For example, AKinds = tkString on an int property gives tkInteger & tkString == 0,
            // so the result is null.
            return p == null || AKinds == 0 || (AKinds & KindOf(p.PropertyType)) != 0 ? p : null;
        }

        /// <summary>
        /// The order of the checks matters: char, long, ulong, double, float and bool are all
        /// primitive, so each is tested before the IsPrimitive catch-all.
        /// </summary>
        static TTypeKinds KindOf(Type T) {
            if (T == typeof(string)) return TTypeKinds.tkString;
            if (T == typeof(char)) return TTypeKinds.tkChar;
            if (T == typeof(long) || T == typeof(ulong)) return TTypeKinds.tkInt64;
            if (T == typeof(double) || T == typeof(float) || T == typeof(decimal) || T == typeof(Currency) || T == typeof(TDateTime)) return TTypeKinds.tkFloat;
            if (T.IsEnum) return T.IsDefined(typeof(FlagsAttribute), false) ? TTypeKinds.tkSet : TTypeKinds.tkEnumeration;
            if (T == typeof(bool)) return TTypeKinds.tkEnumeration;
            if (T.IsPrimitive) return TTypeKinds.tkInteger;
            if (typeof(Delegate).IsAssignableFrom(T)) return TTypeKinds.tkMethod;
            if (T == typeof(object)) return TTypeKinds.tkVariant;
            // Any other type falls through to here, including structs that are not primitive and
            // nullable types.
            return TTypeKinds.tkClass;
        }

        /// <summary>
        /// Any MemberInfo that is not a PropertyInfo makes this cast throw InvalidCastException.
        /// </summary>
        static object Get(object Instance, MemberInfo PropInfo) { return ((PropertyInfo)PropInfo).GetValue(Instance, null); }
        static void Set(object Instance, MemberInfo PropInfo, object Value) { ((PropertyInfo)PropInfo).SetValue(Instance, Value, null); }

        /// <summary>An ordinal property (integer, char, enumeration, set, boolean) as an int.</summary>
        public static int GetOrdProp(object Instance, MemberInfo PropInfo) {
            object v = Get(Instance, PropInfo);
            // bool maps to 1 or 0 and char to its code. Enums convert through Convert.ToInt32,
            // which throws OverflowException for a long above int.MaxValue.
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is char) return (char)v;
            return Convert.ToInt32(v);
        }

        public static void SetOrdProp(object Instance, MemberInfo PropInfo, int Value) {
            Type t = ((PropertyInfo)PropInfo).PropertyType;
            object v;
            // Enum.ToObject also accepts values with no name, such as the flag combination 5 for a
            // set.
            if (t.IsEnum) v = Enum.ToObject(t, Value);
            else if (t == typeof(bool)) v = Value != 0;
            else if (t == typeof(char)) v = (char)Value;
            else v = Convert.ChangeType(Value, t);
            Set(Instance, PropInfo, v);
        }

        /// <summary>
        /// A null string reads back as "".
        /// </summary>
        public static string GetStrProp(object Instance, MemberInfo PropInfo) { return (string)Get(Instance, PropInfo) ?? ""; }
        public static void SetStrProp(object Instance, MemberInfo PropInfo, string Value) { Set(Instance, PropInfo, Value); }

        public static double GetFloatProp(object Instance, MemberInfo PropInfo) {
            object v = Get(Instance, PropInfo);
            if (v is Currency) return (Currency)v;
            if (v is TDateTime) return ((TDateTime)v).Value;
            return Convert.ToDouble(v);
        }

        public static void SetFloatProp(object Instance, MemberInfo PropInfo, double Value) {
            Type t = ((PropertyInfo)PropInfo).PropertyType;
            object v;
            // Currency and TDateTime need explicit casts because Convert.ChangeType does not
            // handle them. Other types are converted, and a float property loses precision.
            if (t == typeof(Currency)) v = (Currency)Value;
            else if (t == typeof(TDateTime)) v = (TDateTime)Value;
            else v = Convert.ChangeType(Value, t);
            Set(Instance, PropInfo, v);
        }

        /// <summary>A class property's object; null when MinClass is given and the object is not of it.</summary>
        public static object GetObjectProp(object Instance, MemberInfo PropInfo, __na21253d601aa31a4612b438b MinClass = null) {
            object v = Get(Instance, PropInfo);
            // When MinClass is given, a null value also yields null, since IsInstanceOfType(null)
            // is false.
            return MinClass == null || MinClass.InstanceType.IsInstanceOfType(v) ? v : null;
        }

        public static void SetObjectProp(object Instance, MemberInfo PropInfo, object Value, bool ValidateClass = true) {
            // With validation on, a value of the wrong type is dropped without notice. With it
            // off, SetValue itself rejects a mismatched type.
            if (!ValidateClass || Value == null || ((PropertyInfo)PropInfo).PropertyType.IsInstanceOfType(Value))
                Set(Instance, PropInfo, Value);
        }

        /// <summary>
        /// Values pass through as they are, with no conversion.
        /// </summary>
        public static object GetVariantProp(object Instance, MemberInfo PropInfo) { return Get(Instance, PropInfo); }
        public static void SetVariantProp(object Instance, MemberInfo PropInfo, object Value) { Set(Instance, PropInfo, Value); }

        public static TMethod GetMethodProp(object Instance, MemberInfo PropInfo) { return new TMethod((Delegate)Get(Instance, PropInfo)); }
        /// <summary>
        /// Only the Delegate held by Value is stored back.
        /// </summary>
        public static void SetMethodProp(object Instance, MemberInfo PropInfo, TMethod Value) { Set(Instance, PropInfo, Value.Method); }

        /// <summary>Whether the property is stored: the value of the class's bool stored_Name method or property when it has one, else true.</summary>
        public static bool IsStoredProp(object Instance, MemberInfo PropInfo) {
            // Non-public members are searched too, so a private stored_Name member still counts.
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            string name = "stored_" + PropInfo.Name;
            // A parameterless method takes precedence over a property with the same name. A method
            // that does not return bool is ignored, and the property check runs next.
            MethodInfo m = Instance.GetType().GetMethod(name, any, null, Type.EmptyTypes, null);
            if (m != null && m.ReturnType == typeof(bool)) return (bool)m.Invoke(Instance, null);
            PropertyInfo p = Instance.GetType().GetProperty(name, any);
            if (p != null && p.PropertyType == typeof(bool)) return (bool)p.GetValue(Instance, null);
            return true;
        }

        /// <summary>The property's [DefaultValue] as an ordinal; int.MinValue when it has none.</summary>
        public static int GetOrdPropDefault(MemberInfo PropInfo) {
            DefaultValueAttribute d = (DefaultValueAttribute)Attribute.GetCustomAttribute(PropInfo, typeof(DefaultValueAttribute));
            // int.MinValue is the marker for no default, so a real default of int.MinValue cannot
            // be told apart from having none.
            if (d == null || d.Value == null) return int.MinValue;
            if (d.Value is bool) return (bool)d.Value ? 1 : 0;
            if (d.Value is char) return (char)d.Value;
            return Convert.ToInt32(d.Value);
        }

        public static string GetEnumName(Type TypeInfo, int Value) {
            if (TypeInfo == typeof(bool)) return Value != 0 ? "True" : "False";
            // Values with no name fall back to their number; for example, a flags value of 7 gives
            // "7".
            return Enum.GetName(TypeInfo, Enum.ToObject(TypeInfo, Value)) ?? Value.ToString();
        }

        /// <summary>The ordinal of the enumeration value named Name (any case), or -1.</summary>
        public static int GetEnumValue(Type TypeInfo, string Name) {
            if (TypeInfo == typeof(bool)) return string.Equals(Name, "True", StringComparison.OrdinalIgnoreCase) ? 1 : string.Equals(Name, "False", StringComparison.OrdinalIgnoreCase) ? 0 : -1;
            foreach (string n in Enum.GetNames(TypeInfo))
                if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(Enum.Parse(TypeInfo, n));
            // An enum that has a member equal to -1 cannot be told apart from this not-found
            // result.
            return -1;
        }
    }
}
