/*
 * Fourteen byte-backed ordinals, 0 through 13, for SQL statement categories, from SQLUnknown at 0
 * to SQLSetGenerator at 13.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBSQLTypes : byte
    {
        SQLUnknown = 0,
        SQLSelect = 1,
        SQLInsert = 2,
        SQLUpdate = 3,
        SQLDelete = 4,
        SQLDDL = 5,
        SQLGetSegment = 6,
        SQLPutSegment = 7,
        SQLExecProcedure = 8,
        SQLStartTransaction = 9,
        SQLCommit = 10,
        SQLRollback = 11,
        SQLSelectForUpdate = 12,
        SQLSetGenerator = 13
    }
};
