/*
 * Four byte ordinals, lmInsert 0 to lmRefresh 3, mirrored by TLiveModes.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TLiveMode : byte
    {
        lmInsert = 0,
        lmModify = 1,
        lmDelete = 2,
        lmRefresh = 3
    }
};
