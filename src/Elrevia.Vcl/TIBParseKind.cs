/*
 * Seventeen byte-backed ordinals, 0 through 16, classifying parsed statements; TIBSQLParseStmt
 * passes one as AKind alongside the statement text.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBParseKind : byte
    {
        stmtDDL = 0,
        stmtDML = 1,
        stmtSET = 2,
        stmtCONNECT = 3,
        stmtDrop = 4,
        stmtCREATE = 5,
        stmtINPUT = 6,
        stmtUNK = 7,
        stmtEMPTY = 8,
        stmtTERM = 9,
        stmtERR = 10,
        stmtCOMMIT = 11,
        stmtROLLBACK = 12,
        stmtReconnect = 13,
        stmtRollbackSavePoint = 14,
        stmtReleaseSavePoint = 15,
        stmtStartSavepoint = 16
    }
};
