/*
 * Four byte ordinals for limbo, commit, rollback and unknown state, numbered 0 to 3.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TTransactionState : byte
    {
        LimboState = 0,
        CommitState = 1,
        RollbackState = 2,
        UnknownState = 3
    }
};
