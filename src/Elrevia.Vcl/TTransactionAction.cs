/*
 * Two byte ordinals: CommitAction is 0 and RollbackAction is 1.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TTransactionAction : byte
    {
        CommitAction = 0,
        RollbackAction = 1
    }
};
