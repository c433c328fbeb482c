/*
 * Supplies data packets and applies updates for a provider component, handing row requests and
 * update application to a resolver that is created only on first need. Record requests go through
 * CreateDataPacket, which in this base class returns Null with zero records. DoOnGetData then
 * passes the packet through the OnGetData handler, using a packet dataset the provider keeps and
 * reuses. The provider's own events hold a single handler each. Adding one replaces the last, and
 * removing one clears the slot only if it is the same delegate. Dispose frees the resolver once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	//---------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Provider")]
	public partial class TBaseProvider : TCustomProvider
	{
		/// <summary>
		/// Creates the resolver lazily and is called before each use of Resolver. Because the base
		/// CreateResolver returns null, FResolver stays null and creation is retried on every call
		/// unless a subclass supplies a resolver.
		/// </summary>
		protected internal void CheckResolver()
		{
			if (FResolver == null)
			{
				FResolver = CreateResolver();
			}
		}
		
		/// <summary>
		/// Subclasses override this to return the resolver that does the real row and update work.
		/// </summary>
		protected internal virtual TCustomResolver CreateResolver()
		{
			TCustomResolver Result = null;
			return Result;
		}
		
		/// <summary>
		/// Clearing the field after freeing makes the next CheckResolver build a fresh resolver.
		/// </summary>
		protected internal void FreeResolver()
		{
			FResolver.Free();
			FResolver = null;
		}
		
		/// <summary>
		/// RecsOut arrives holding the requested count from InternalGetRecords. This base version
		/// reports zero records and a Null packet, and overrides fill both.
		/// </summary>
		protected internal virtual void CreateDataPacket(TGetRecordOptions PacketOpts, TProviderOptions ProvOpts, ref int RecsOut, [OleVariant] ref object Data)
		{
			RecsOut = 0;
			Data = (object) Elrevia.Vcl.Units.Variants.Null();
		}
		
		protected internal virtual void DoBeforeCommit(TPacketDataSet Delta, int ErrorCount, int MaxErrors, [System.Runtime.InteropServices.In, OleVariant] object ReturnVar)
		{
			if (FBeforeCommit != null)
			{
				// Change logging is switched off before the handler sees the delta.
				Delta.LogChanges = false;
				FBeforeCommit(this, Delta, ErrorCount, MaxErrors, ReturnVar);
			}
		}
		
		protected internal virtual void DoOnGetData([OleVariant] ref object Data)
		{
			if (get_OnGetData() != null)
			{
				// The first call creates the packet dataset owned by this provider.
				// InternalGetRecords forces grMetaData while FDataDS is still null, so that first
				// packet carries metadata. Later calls turn StreamMetaData off on the existing
				// dataset.
				if (FDataDS == null)
				{
					FDataDS = new TPacketDataSet(this);
				}
				else
				{
					FDataDS.StreamMetaData = false;
				}
				FDataDS.AppendData(Data, false);
				get_OnGetData()(this, FDataDS);
				// Only when the handler edited rows is the change log merged and Data replaced. If
				// nothing changed, the caller gets the original packet back.
				if (FDataDS.ChangeCount > 0)
				{
					FDataDS.MergeChangeLog();
					Data = FDataDS.Data;
				}
				// Emptying the dataset keeps it for reuse while dropping this packet's records
				// before the next request.
				FDataDS.EmptyDataSet();
			}
		}
		
		protected internal void DoOnUpdateData(TPacketDataSet Delta)
		{
			if (FOnUpdateData != null)
			{
				Delta.LogChanges = false;
				FOnUpdateData(this, Delta);
			}
		}

		/// <summary>
		/// Applied is passed by reference so the handler can mark the record as already handled.
		/// </summary>
		protected internal virtual void DoBeforeUpdateRecord(TDataSet SourceDS, TCustomClientDataSet DeltaDS, TUpdateKind UpdateKind, ref bool Applied)
		{
			if (FBeforeUpdateRecord != null)
			{
				FBeforeUpdateRecord(this, SourceDS, DeltaDS, UpdateKind, ref Applied);
			}
		}
		
		protected internal virtual void DoAfterUpdateRecord(TDataSet SourceDS, TCustomClientDataSet DeltaDS, TUpdateKind UpdateKind)
		{
			if (FAfterUpdateRecord != null)
			{
				FAfterUpdateRecord(this, SourceDS, DeltaDS, UpdateKind);
			}
		}
		
		/// <summary>
		/// The base versions of these three hooks do nothing. Subclasses override them.
		/// </summary>
		protected internal virtual void LocateRecord(TDataSet Source, TDataSet Delta)
		{
		}
		
		protected internal virtual void UpdateRecord(TDataSet Source, TDataSet Delta, bool BlobsOnly, bool KeyOnly)
		{
		}
		
		protected internal virtual void FetchDetails(TDataSet Source, TDataSet Delta)
		{
		}
		
		/// <summary>
		/// Relies on CheckResolver having produced a resolver, which in this class only a
		/// CreateResolver override provides.
		/// </summary>
		[return: OleVariant()]
		protected internal override object InternalRowRequest([System.Runtime.InteropServices.In, OleVariant()] object Row, TFetchOptions RequestType)
		{
			CheckResolver();
			object Result = Resolver.RowRequest((object) Row, RequestType);
			return Result;
		}
		
		[return: OleVariant()]
		protected internal override object InternalApplyUpdates([System.Runtime.InteropServices.In, OleVariant()] object Delta, int MaxErrors, out int ErrorCount)
		{
			// A read-only provider raises a database error before any resolver is created, so the
			// delta is never applied.
			if ((Options & TProviderOptions.poReadOnly) != 0)
			{
				Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SReadOnlyProvider"), (System.ComponentModel.Component) null);
			}
			CheckResolver();
			object Result = Resolver.ApplyUpdates((object) Delta, MaxErrors, out ErrorCount);
			return Result;
		}
		
		[return: OleVariant()]
		protected internal override object InternalGetRecords(int Count, out int RecsOut, TGetRecordOptions Options, [System.Runtime.InteropServices.In] string CommandText, [OleVariant()] ref object Params)
		{
			// Metadata is requested when Count is 0, or on the first fetch with an OnGetData
			// handler before the packet dataset exists. For example, Count 0 with no handler still
			// adds grMetaData, while Count 50 on a later fetch leaves Options as given.
			if (Count == 0 || (FOnGetData != null && FDataDS == null))
			{
				Options |= TGetRecordOptions.grMetaData;
			}
			RecsOut = Count;
			object Data;

			Data = default(object);
			// this.Options is the provider's option set. The parameter named Options here holds
			// the per-request record options.
			CreateDataPacket(Options, this.Options, ref RecsOut, ref Data);
			DoOnGetData(ref Data);
			return Data;
		}
		
		protected internal TPacketDataSet PacketDataSet
		{
			get
			{
				TPacketDataSet Result = FDataDS;
				return Result;
			}
			set
			{
				FDataDS = value;
			}
		}
		
		public TBaseProvider(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// A new provider starts with poUseQuoteChar as its only option.
			FProviderOptions = TProviderOptions.poUseQuoteChar;
		}
		
		public override void Dispose()
		{
			// The Disposed_ guard makes repeated Dispose calls free the resolver and dispose the
			// base only once.
			if (!Disposed_)
			{
				object TempResolver;

				// The resolver goes through an object-typed local because FreeAndNil takes an
				// object by reference. The result is cast back into FResolver.
				TempResolver = FResolver;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TempResolver);
				FResolver = TempResolver as TCustomResolver;
				base.Dispose();
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public TCustomResolver Resolver
		{
			get
			{
				TCustomResolver Result = FResolver;
				return Result;
			}
		}
		
		[Browsable(false)]
		public TProviderOptions Options
		{
			get
			{
				TProviderOptions Result = FProviderOptions;
				return Result;
			}
			set
			{
				FProviderOptions = value;
			}
		}
		
		[Browsable(false)]
		public TUpdateMode UpdateMode
		{
			get
			{
				TUpdateMode Result = FUpdateMode;
				return Result;
			}
			set
			{
				FUpdateMode = value;
			}
		}
		
		/// <summary>
		/// These synchronized accessors only forward to the base class's OnDataRequest handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDataRequestEvent get_OnDataRequest()
		{
			TDataRequestEvent Result = base.get_OnDataRequest();
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDataRequest(TDataRequestEvent Value)
		{
			base.set_OnDataRequest(Value);
		}
		
		[Browsable(false)]
		public event TDataRequestEvent OnDataRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDataRequest += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDataRequest -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TProviderDataEvent get_OnGetData()
		{
			TProviderDataEvent Result = FOnGetData;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetData(TProviderDataEvent Value)
		{
			FOnGetData = Value;
		}
		
		/// <summary>
		/// Holds one handler only. Adding replaces any earlier handler, and removing clears it only
		/// when the given delegate equals the current one.
		/// </summary>
		[Browsable(false)]
		public event TProviderDataEvent OnGetData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetData(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetData() == value)
				{
					set_OnGetData(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TProviderDataEvent get_OnUpdateData()
		{
			TProviderDataEvent Result = FOnUpdateData;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUpdateData(TProviderDataEvent Value)
		{
			FOnUpdateData = Value;
		}
		
		/// <summary>
		/// Same single-handler add and remove rules as OnGetData.
		/// </summary>
		[Browsable(false)]
		public event TProviderDataEvent OnUpdateData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnUpdateData(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnUpdateData() == value)
				{
					set_OnUpdateData(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TResolverErrorEvent get_OnUpdateError()
		{
			TResolverErrorEvent Result = FOnUpdateError;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUpdateError(TResolverErrorEvent Value)
		{
			FOnUpdateError = Value;
		}
		
		/// <summary>
		/// Same single-handler rules. This class stores the handler but does not invoke it itself.
		/// </summary>
		[Browsable(false)]
		public event TResolverErrorEvent OnUpdateError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnUpdateError(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnUpdateError() == value)
				{
					set_OnUpdateError(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TBeforeUpdateRecordEvent get_BeforeUpdateRecord()
		{
			TBeforeUpdateRecordEvent Result = FBeforeUpdateRecord;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_BeforeUpdateRecord(TBeforeUpdateRecordEvent Value)
		{
			FBeforeUpdateRecord = Value;
		}
		
		/// <summary>
		/// Same single-handler rules. DoBeforeUpdateRecord invokes the handler when one is set.
		/// </summary>
		[Browsable(false)]
		public event TBeforeUpdateRecordEvent BeforeUpdateRecord
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_BeforeUpdateRecord(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_BeforeUpdateRecord() == value)
				{
					set_BeforeUpdateRecord(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAfterUpdateRecordEvent get_AfterUpdateRecord()
		{
			TAfterUpdateRecordEvent Result = FAfterUpdateRecord;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_AfterUpdateRecord(TAfterUpdateRecordEvent Value)
		{
			FAfterUpdateRecord = Value;
		}
		
		/// <summary>
		/// Same single-handler rules. DoAfterUpdateRecord invokes the handler when one is set.
		/// </summary>
		[Browsable(false)]
		public event TAfterUpdateRecordEvent AfterUpdateRecord
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_AfterUpdateRecord(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_AfterUpdateRecord() == value)
				{
					set_AfterUpdateRecord(null);
				}
			}
		}
		
		static TBaseProvider()
		{
			// Forces the Provider unit's static initialization to run before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Provider).TypeHandle);
		}
		
		[ComVisible(false)][CLSCompliant(false)]
		public class BaseProviderFactory : TCustomProvider.ProviderClass
		{
			/// <summary>
			/// Shared factory instance, set up by the static constructor below.
			/// </summary>
			public static new BaseProviderFactory defaultInstance;
			
			public BaseProviderFactory()
			{
				FInstanceTypeHandle = typeof(TBaseProvider).TypeHandle;
				// Links this factory to TCustomProvider's default factory as its parent.
				FClassParent = TCustomProvider.ProviderClass.defaultInstance;
			}
			
			static BaseProviderFactory()
			{
				// The default instance is created before TBaseProvider's own static constructor is
				// forced to run.
				defaultInstance = new TBaseProvider.BaseProviderFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBaseProvider).TypeHandle);
			}
			
			/// <summary>
			/// Each call builds a new TBaseProvider owned by AOwner.
			/// </summary>
			public override object CreateProvider(System.ComponentModel.Component AOwner)
			{
				return new TBaseProvider(AOwner);
			}
		}
	}
	
}
