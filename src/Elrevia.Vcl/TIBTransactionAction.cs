/*
 * Four byte ordinals covering rollback, commit and their retaining variants.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBTransactionAction : byte
    {
        TARollback = 0,
        TACommit = 1,
        TARollbackRetaining = 2,
        TACommitRetaining = 3
    }
};
