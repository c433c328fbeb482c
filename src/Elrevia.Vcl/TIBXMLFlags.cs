/*
 * Flag set over TIBXMLFlag where xmlNoHeader ordinal 2 becomes 4, so combinations are ORed
 * together.
 */
using System;

namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TIBXMLFlag))]
    public enum TIBXMLFlags : byte
    {
        xmlAttribute = 1,
        xmlDisplayNull = 2,
        xmlNoHeader = 4
    }
};
