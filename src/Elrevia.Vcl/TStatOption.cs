/*
 * Seven byte ordinals, DataPages 0 to StatTables 6, mirrored as bits by TStatOptions.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TStatOption : byte
    {
        DataPages = 0,
        DbLog = 1,
        HeaderPages = 2,
        IndexPages = 3,
        SystemRelations = 4,
        RecordVersions = 5,
        StatTables = 6
    }
};
