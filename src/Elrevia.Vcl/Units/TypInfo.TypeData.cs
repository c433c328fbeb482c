using System;

namespace Elrevia.Vcl.Units {
    public sealed partial class TypInfo {
        /// <summary>The type data of a property's type (its class, or a set's element type).</summary>
        public static TTypeData GetTypeData(Type TypeInfo) { return new TTypeData(TypeInfo); }
    }
}
