/*
 * Flag set over TTraceFlag with each value 1 << ordinal; tfService 8 gives 256 and tfMisc 9 gives
 * 512, so the base type is ushort.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TTraceFlag))]
    public enum TTraceFlags : ushort
    {
        tfQPrepare = 1,
        tfQExecute = 2,
        tfQFetch = 4,
        tfError = 8,
        tfStmt = 16,
        tfConnect = 32,
        tfTransact = 64,
        tfBlob = 128,
        tfService = 256,
        tfMisc = 512
    }
};
