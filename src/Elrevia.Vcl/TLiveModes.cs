/*
 * Flag set over TLiveMode where ordinal n becomes 1 << n, so lmRefresh 3 gives 8.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TLiveMode))]
    public enum TLiveModes : byte
    {
        lmInsert = 1,
        lmModify = 2,
        lmDelete = 4,
        lmRefresh = 8
    }
};
