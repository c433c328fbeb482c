/*
 * Declares the state that TIBScript's parts share: a parser, separate DDL and DML queries with a
 * DDL transaction, a dataset, the database and transaction, run statistics, the current statement
 * kind, terminator, character set and dialect, run flags, and the handlers for errors, parsing,
 * execution errors and parameter checks.
 */
namespace Elrevia.Vcl
{
    /// <summary>The state of TIBScript that its methods use.</summary>
    public partial class TIBScript
    {
        internal TIBSQLParser FSQLParser;
        internal TIBTransaction FDDLTransaction;
        internal TIBSQL FDDLQuery;
        internal TIBSQL FDMLQuery;
        internal TIBDataSet FDataset;
        internal TIBDatabase FDatabase;
        internal TIBTransaction FTransaction;
        internal TIBScriptStats FStats;
        internal TIBParseKind FCurrentStmt;
        internal string FTerminator = ";";
        internal string FCharSet = "";
        internal int FSQLDialect;
        internal bool FAutoDDL;
        internal bool FStatsOn;
        internal bool FExecuting;
        internal bool FValidate;
        internal bool FValidating;
        internal bool FContinue;
        internal TIBSQLParseError FOnError;
        internal TIBSQLParseStmt FOnParse;
        internal TIBSQLExecuteError FOnExecuteError;
        internal TIBScriptParamCheck FOnParamCheck;
        internal bool Disposed_;
    }
}
