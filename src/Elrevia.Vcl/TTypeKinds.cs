using System;

namespace Elrevia.Vcl {
    /// <summary>The set of property type kinds a TypInfo.GetPropInfo lookup accepts; empty accepts every kind.</summary>
    [Flags]
    public enum TTypeKinds {
        tkInteger = 1 << 1,
        tkChar = 1 << 2,
        tkEnumeration = 1 << 3,
        tkFloat = 1 << 4,
        tkString = 1 << 5,
        tkSet = 1 << 6,
        tkClass = 1 << 7,
        tkMethod = 1 << 8,
        tkVariant = 1 << 12,
        tkInt64 = 1 << 16
    }
}
