namespace Elrevia.Vcl
{
	/// <summary>The per-record work each resolver does its own way: applying an update, delete or insert, and reading the conflicting record.</summary>
	public abstract partial class TCustomResolver
	{
		internal TBaseProvider FProvider;
		internal TUpdateTree FUpdateTree;
		internal TResolverResponse FPrevResponse;
		internal int FErrorCount;
		internal int FMaxErrors;
		protected internal bool Disposed_;

		protected internal abstract void DoUpdate(TUpdateTree Tree);
		protected internal abstract void DoDelete(TUpdateTree Tree);
		protected internal abstract void DoInsert(TUpdateTree Tree);
		protected internal abstract void InitializeConflictBuffer(TUpdateTree Tree);
	}
}
