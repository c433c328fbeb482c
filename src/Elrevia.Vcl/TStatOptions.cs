/*
 * Flag set over TStatOption with each value 1 << ordinal; StatTables 6 gives 64, leaving the
 * byte's top bit unused.
 */
using System;

namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TStatOption))]
    public enum TStatOptions : byte
    {
        DataPages = 1,
        DbLog = 2,
        HeaderPages = 4,
        IndexPages = 8,
        SystemRelations = 16,
        RecordVersions = 32,
        StatTables = 64
    }
};
