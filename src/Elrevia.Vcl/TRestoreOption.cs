/*
 * Eight byte ordinals, 0 to 7, which TRestoreOptions turns into the eight bits of one byte.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TRestoreOption : byte
    {
        DeactivateIndexes = 0,
        NoShadow = 1,
        NoValidityCheck = 2,
        OneRelationAtATime = 3,
        Replace = 4,
        CreateNewDB = 5,
        UseAllSpace = 6,
        ValidationCheck = 7
    }
};
