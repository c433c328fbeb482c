/*
 * Declares a query-editor check callback and a record pairing a data connection, a name and a
 * result.
 */
namespace Taldara.Rave
{
    internal delegate bool QueryParamsCheckProc(TDLQueryEditor AParams);
    internal struct DataConnectionLookup
    {
        public TRaveDataConnection DataCon;
        public bool Result;
        public string AName;
    }
}
