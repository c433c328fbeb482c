/*
 * Three byte ordinals for commit, rollback and unknown advice, numbered 0 to 2.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TTransactionAdvise : byte
    {
        CommitAdvise = 0,
        RollbackAdvise = 1,
        UnknownAdvise = 2
    }
};
