using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The OleVariant conversions the code calls by name. An OleVariant is the same object as a
    /// variant, so a value (boxed as it is) passes through unchanged in either direction.
    /// </summary>
    public static class OleVariantHelper {
        public static object op_Implicit(object Value) { return Value; }

        public static object get_Items(object V, int[] Indices) { return VariantHelper.get_Items(V, Indices); }
        public static void set_Items(object V, int[] Indices, object Value) { VariantHelper.set_Items(V, Indices, Value); }
    }
}
