/*
 * Four byte ordinals, running from CommitGlobal 0 through NoGlobalAction 3.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TTransactionGlobalAction : byte
    {
        CommitGlobal = 0,
        RollbackGlobal = 1,
        RecoverTwoPhaseGlobal = 2,
        NoGlobalAction = 3
    }
};
