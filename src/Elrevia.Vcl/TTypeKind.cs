namespace Elrevia.Vcl {
    /// <summary>The kind of a published property's type (TypInfo); the ordinals match the bits of TTypeKinds.</summary>
    public enum TTypeKind : byte {
        tkUnknown, tkInteger, tkChar, tkEnumeration, tkFloat, tkString, tkSet, tkClass, tkMethod, tkWChar,
        tkLString, tkWString, tkVariant, tkArray, tkRecord, tkInterface, tkInt64, tkDynArray
    }
}
