/*
 * Flag form of TIBTableType where ordinal n maps to 1 << n, so ttView 1 gives 2.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TIBTableType))]
    public enum TIBTableTypes : byte
    {
        ttSystem = 1,
        ttView = 2
    }
};
