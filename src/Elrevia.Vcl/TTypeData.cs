using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The type data TypInfo.GetTypeData gives for a property's type: its class (class kinds) and the element type of a set.</summary>
    public class TTypeData {
        readonly Type FType;
        public TTypeData(Type AType) { FType = AType; }
        /// <summary>The class reference of a class-kind type.</summary>
        public b ClassType() { return Elrevia.Delphi.Units.System.GetMetaType(FType.TypeHandle); }
        /// <summary>The enumeration a set type is made of: the one its TSetElementType names, else the [Flags] enum itself.</summary>
        public Type CompType() {
            TSetElementTypeAttribute Element = (TSetElementTypeAttribute)Attribute.GetCustomAttribute(FType, typeof(TSetElementTypeAttribute));
            return Element != null ? Element.ElementType : FType;
        }
    }
}
