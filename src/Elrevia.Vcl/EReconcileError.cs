using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The error of a record the provider could not apply, as the reconcile events see it (DBClient.EReconcileError).</summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class EReconcileError : EUpdateError
	{
		public EReconcileError(string NativeError, string Context, int ErrorCode, int PreviousError)
			: base(NativeError, Context, ErrorCode, PreviousError, null)
		{
		}

		public void Free()
		{
		}
	}
}
