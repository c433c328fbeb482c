/*
 * Holds the base provider's state as fields: options, update mode, resolver, packet dataset, and
 * the handlers for data, update, error, per-record and commit events.
 */
namespace Elrevia.Vcl
{
	/// <summary>The base provider's options, resolver, packet dataset and events.</summary>
	public partial class TBaseProvider
	{
		internal TProviderOptions FProviderOptions;
		internal TUpdateMode FUpdateMode;
		internal TCustomResolver FResolver;
		internal TPacketDataSet FDataDS;
		internal TProviderDataEvent FOnGetData;
		internal TProviderDataEvent FOnUpdateData;
		internal TResolverErrorEvent FOnUpdateError;
		internal TBeforeUpdateRecordEvent FBeforeUpdateRecord;
		internal TAfterUpdateRecordEvent FAfterUpdateRecord;
		internal TBeforeCommitEvent FBeforeCommit;
	}
}
