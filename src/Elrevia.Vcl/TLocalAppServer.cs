/*
 * Implements IAppServer for an in-process provider by passing each AS_ call to FProvider. Every
 * call ignores ProviderName. The dataset constructor builds an unowned TDataSetProvider around the
 * dataset and records in FProviderCreated that it made it. AS_GetProviderNames returns a Null
 * variant instead of asking the provider.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The application server of a client dataset whose provider lives in the same process
	/// (Provider.TLocalAppServer): each AS_ call goes straight to the provider. Given a dataset,
	/// it makes a dataset provider for it.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public class TLocalAppServer : IAppServer
	{
		internal TCustomProvider FProvider;
		/// <summary>
		/// True only when the dataset constructor created the provider.
		/// </summary>
		internal bool FProviderCreated;

		public TLocalAppServer(TCustomProvider AProvider)
		{
			FProvider = AProvider;
		}

		public TLocalAppServer(TDataSet ADataSet)
		{
			TDataSetProvider provider = new TDataSetProvider((Component)null);
			provider.DataSet = ADataSet;
			FProvider = provider;
			FProviderCreated = true;
		}

		public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
		{
			return FProvider.ApplyUpdates(Delta, MaxErrors, out ErrorCount, ref OwnerData);
		}

		public TVarArrayData AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
		{
			// The provider returns a variant; this converts it to the TVarArrayData the interface
			// declares.
			return DSIntf.VarToVarArrayData(FProvider.GetRecords(Count, out RecsOut, Options, CommandText, ref Params, ref OwnerData));
		}

		public object AS_DataRequest(string ProviderName, object Data)
		{
			return FProvider.DataRequest(Data);
		}

		public object AS_GetProviderNames()
		{
			return Variants.Null();
		}

		public object AS_GetParams(string ProviderName, ref object OwnerData)
		{
			return FProvider.GetParams(ref OwnerData);
		}

		public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
		{
			return FProvider.RowRequest(Row, RequestType, ref OwnerData);
		}

		public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
		{
			FProvider.Execute(CommandText, ref Params, ref OwnerData);
		}
	}
}
