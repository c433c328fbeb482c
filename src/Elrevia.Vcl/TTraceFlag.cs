/*
 * Ten byte ordinals, 0 to 9; ordinals 8 and 9 push the TTraceFlags bit set past one byte.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TTraceFlag : byte
    {
        tfQPrepare = 0,
        tfQExecute = 1,
        tfQFetch = 2,
        tfError = 3,
        tfStmt = 4,
        tfConnect = 5,
        tfTransact = 6,
        tfBlob = 7,
        tfService = 8,
        tfMisc = 9
    }
};
