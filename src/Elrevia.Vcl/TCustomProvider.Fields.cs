/*
 * Declares the provider's event-handler and status fields and the abstract InternalApplyUpdates,
 * which each concrete provider implements.
 */
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The provider's state and events, and the step of ApplyUpdates each provider does its own way.</summary>
	public abstract partial class TCustomProvider
	{
		internal TDataRequestEvent FOnDataRequest;
		internal TOnValidate FOnValidate;
		internal TRemoteEvent FBeforeApplyUpdates;
		internal TRemoteEvent FAfterApplyUpdates;
		internal TRemoteEvent FBeforeGetRecords;
		internal TRemoteEvent FAfterGetRecords;
		internal TRemoteEvent FBeforeRowRequest;
		internal TRemoteEvent FAfterRowRequest;
		internal TRemoteEvent FBeforeExecute;
		internal TRemoteEvent FAfterExecute;
		internal TRemoteEvent FBeforeGetParams;
		internal TRemoteEvent FAfterGetParams;
		internal System.Exception FActiveUpdateAbortException;
		internal object FOwnerData;
		internal bool FExported;
		protected internal bool Disposed_;

		public partial class ProviderClass
		{
			/// <summary>
			/// Static, so one value is shared by every provider.
			/// </summary>
			public static ProviderClass defaultInstance;
		}

		/// <summary>
		/// Takes the delta as an OleVariant with a MaxErrors limit, returns an OleVariant and
		/// reports the error count through ErrorCount.
		/// </summary>
		[return: OleVariant]
		protected internal abstract object InternalApplyUpdates([System.Runtime.InteropServices.In, OleVariant] object Delta, int MaxErrors, out int ErrorCount);
	}
}
