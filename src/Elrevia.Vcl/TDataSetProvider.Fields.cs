/*
 * Holds the state a dataset provider shares across its parts: the source dataset, the packet
 * writer, the parameters, the open and transaction flags, a sent-record count and two event
 * handlers.
 */
namespace Elrevia.Vcl
{
	/// <summary>The dataset provider's source, packet writer, parameters and state.</summary>
	public partial class TDataSetProvider
	{
		internal TDataSet FDataSet;
		internal TDataPacketWriter FDSWriter;
		internal TParams FParams;
		internal bool FConstraints;
		internal bool FDataSetOpened;
		internal bool FTransactionStarted;
		internal bool FResolveToDataSet;
		internal int FRecordsSent;
		internal TGetDSProps FGetDSProps;
		internal TGetTableNameEvent FGetTableName;

		public partial class DataSetProviderFactory
		{
			public static DataSetProviderFactory Instance2;
		}
	}
}
