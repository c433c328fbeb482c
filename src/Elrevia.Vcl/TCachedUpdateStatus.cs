namespace Elrevia.Vcl
{
    /// <summary>The state of a cached record: unchanged, changed, inserted, deleted, or inserted and then removed.</summary>
    public enum TCachedUpdateStatus : byte
    {
        cusUnmodified = 0,
        cusModified = 1,
        cusInserted = 2,
        cusDeleted = 3,
        cusUninserted = 4
    }
}
