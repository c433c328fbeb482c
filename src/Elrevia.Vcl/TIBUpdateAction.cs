/*
 * Six byte ordinals, uaFail 0 to uaApplied 5, passed by ref to update handlers.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBUpdateAction : byte
    {
        uaFail = 0,
        uaAbort = 1,
        uaSkip = 2,
        uaRetry = 3,
        uaApply = 4,
        uaApplied = 5
    }
};
