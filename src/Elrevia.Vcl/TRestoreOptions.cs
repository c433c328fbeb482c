/*
 * Flag set over TRestoreOption that fills all eight bits of its byte: ordinal n maps to 1 << n, so
 * ValidationCheck 7 gives 128.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TRestoreOption))]
    public enum TRestoreOptions : byte
    {
        DeactivateIndexes = 1,
        NoShadow = 2,
        NoValidityCheck = 4,
        OneRelationAtATime = 8,
        Replace = 16,
        CreateNewDB = 32,
        UseAllSpace = 64,
        ValidationCheck = 128
    }
};
