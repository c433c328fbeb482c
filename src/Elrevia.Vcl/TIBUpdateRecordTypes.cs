/*
 * Flag set with one bit per member, values 1 through 16, tagged with TCachedUpdateStatus as its
 * element type; cusDeleted is bit 3.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TCachedUpdateStatus))]
    public enum TIBUpdateRecordTypes : byte
    {
        cusUnmodified = 1,
        cusModified = 2,
        cusInserted = 4,
        cusDeleted = 8,
        cusUninserted = 16
    }
};
