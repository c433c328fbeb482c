/*
 * Serves a TDataSet's records to clients as data packets and applies client deltas back to it.
 * Before a fetch or an execute, the client's command text and parameters are pushed into the
 * dataset through IProviderSupport. Packets are built by a TDataPacketWriter that is created on
 * first use and reused. Updates run inside a transaction that the provider starts only when the
 * dataset is not already in one, and they go through a TDataSetResolver or a TSQLResolver, chosen
 * by ResolveToDataSet. FindRecord matches delta rows to source rows by key fields picked per
 * update mode. FDataSetOpened records whether the provider opened the dataset itself, so the reset
 * and cleanup paths close only a dataset it opened.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using DelphiSystem = Elrevia.Delphi.Units.System;
namespace Elrevia.Vcl
{
    [TUnitName("Elrevia.Vcl.Provider")]
    public partial class TDataSetProvider : TBaseProvider
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class DataSetProviderFactory : BaseProviderFactory
        {
            /// <summary>
            /// Stores TDataSetProvider's type handle as the instance type and chains this factory
            /// to BaseProviderFactory.defaultInstance as its class parent.
            /// </summary>
            public DataSetProviderFactory()
            {
                base.FInstanceTypeHandle = typeof(TDataSetProvider).TypeHandle;
                base.FClassParent = BaseProviderFactory.defaultInstance;
            }
            /// <summary>
            /// Creates the shared Instance2 factory, then forces TDataSetProvider's static
            /// constructor to run, which in turn runs Units.Provider's class constructor.
            /// </summary>
            static DataSetProviderFactory()
            {
                Instance2 = new TDataSetProvider.DataSetProviderFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDataSetProvider).TypeHandle);
            }
            /// <summary>
            /// Each call builds a new provider owned by AOwner and returns it typed as object.
            /// </summary>
            public override object CreateProvider(Component AOwner)
            {
                object result = (object)new TDataSetProvider(AOwner);
                return result;
            }
        }

        /// <summary>
        /// Makes sure Units.Provider's static initialization has run before any member of this
        /// class is used.
        /// </summary>
        static TDataSetProvider()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.Provider).TypeHandle);
        }

        /// <summary>
        /// Registers for free notification on a non-null dataset, so Notification can clear
        /// FDataSet when that dataset is removed. Passing null just clears the reference.
        /// </summary>
        private void SetDataSet(TDataSet ADataSet)
        {
            FDataSet = ADataSet;
            if (FDataSet != null)
                FDataSet.FreeNotification((Component)this);
        }

        /// <summary>
        /// CreateResolver picks the resolver class from ResolveToDataSet, so a real change discards
        /// any existing resolver and the next one is built for the new mode. Setting the same value
        /// again keeps the current resolver.
        /// </summary>
        private void SetResolveToDataSet(bool Value)
        {
            if (Value != FResolveToDataSet && Resolver != null)
                FreeResolver();
            FResolveToDataSet = Value;
        }

        /// <summary>
        /// Lets an OnGetTableName handler rewrite TableName through the ref parameter. With no
        /// handler assigned, TableName comes back unchanged.
        /// </summary>
        protected internal virtual void DoGetTableName(TDataSet DataSet, ref string TableName)
        {
            if (get_OnGetTableName() != null)
                get_OnGetTableName()(this, DataSet, ref TableName);
        }

        /// <summary>
        /// Applies the client's command text and then its parameters to the dataset before base
        /// handling runs. SetParams compares against the dataset's current parameters, so it runs
        /// after the command text has been set.
        /// </summary>
        protected internal override void DoBeforeGetRecords(int Count, int Options, [In] string CommandText,
            [OleVariant] ref object Params, [OleVariant] ref object OwnerData)
        {
            SetCommandText(CommandText);
            SetParams(Params);
            base.DoBeforeGetRecords(Count, Options, CommandText, ref Params, ref OwnerData);
        }

        /// <summary>
        /// Same order as for record fetches: command text first, then parameters, then the base
        /// handling.
        /// </summary>
        protected internal override void DoBeforeExecute([In] string CommandText, [OleVariant] ref object Params,
            [OleVariant] ref object OwnerData)
        {
            SetCommandText(CommandText);
            SetParams(Params);
            base.DoBeforeExecute(CommandText, ref Params, ref OwnerData);
        }

        /// <summary>
        /// Guard used before any access to DataSet. When no dataset is assigned it raises a
        /// database error built from the SMissingDataSet resource.
        /// </summary>
        protected internal void CheckDataSet()
        {
            if (DataSet == null)
                Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(MidConst),
                    "Elrevia.Vcl.MidConst:SMissingDataSet"), (Component)null);
        }

        /// <summary>
        /// Starts with the attributes the dataset itself reports, then adds any from the
        /// OnGetDataSetProperties handler. The handler must return a variant array of triples. For
        /// example, an element with bounds 0..2 becomes one attribute, while elements with bounds
        /// 0..1 or 0..3 are skipped.
        /// </summary>
        protected internal virtual void DoGetProviderAttributes(TDataSet DataSet, TList List)
        {
            ((IProviderSupport)DataSet).PSGetAttributes(List);
            if (FGetDSProps == null)
                return;
            object properties;
            FGetDSProps(this, DataSet, out properties);
            // A handler result that is not an array adds nothing beyond the dataset's own
            // attributes.
            if (!Variants.VarIsArray(OleVariantHelper.op_Implicit(properties)))
                return;
            int lowBound = Variants.VarArrayLowBound(OleVariantHelper.op_Implicit(properties), 1);
            int highBound = Variants.VarArrayHighBound(OleVariantHelper.op_Implicit(properties), 1);
            // The bounds are inclusive and come from the array itself, so arrays that do not start
            // at zero are walked correctly.
            for (int index = lowBound; index <= highBound; index++)
            {
                object item = OleVariantHelper.get_Items(properties, new int[] { index });
                // The high bound minus the low bound equals 2 only for an array of exactly three
                // entries, which is what AddPacketAttribute reads.
                if (Variants.VarIsArray(OleVariantHelper.op_Implicit(item)) &&
                    Variants.VarArrayHighBound(OleVariantHelper.op_Implicit(item), 1) -
                    Variants.VarArrayLowBound(OleVariantHelper.op_Implicit(item), 1) == 2)
                    AddPacketAttribute(OleVariantHelper.op_Implicit(item), List);
            }
        }

        /// <summary>
        /// When ResolveToDataSet is false, a TSQLResolver is created. GetDataSetFromDelta relies on
        /// that type.
        /// </summary>
        protected internal override TCustomResolver CreateResolver() => ResolveToDataSet
            ? (TCustomResolver)new TDataSetResolver(this)
            : new TSQLResolver(this);

        /// <summary>
        /// The writer is kept across calls, but all of its settings are copied in again on every
        /// call because Constraints and the options may change between requests. Hooking
        /// OnGetParams to DoGetProviderAttributes lets the writer collect packet attributes while
        /// it builds Data and sets RecsOut.
        /// </summary>
        protected internal override void CreateDataPacket(TGetRecordOptions PacketOpts, TProviderOptions ProvOpts,
            ref int RecsOut, [OleVariant] ref object Data)
        {
            if (FDSWriter == null)
                FDSWriter = new TDataPacketWriter();
            FDSWriter.Constraints = Constraints;
            FDSWriter.set_OnGetParams(DoGetProviderAttributes);
            FDSWriter.PacketOptions = PacketOpts;
            FDSWriter.Options = ProvOpts;
            FDSWriter.GetDataPacket(DataSet, ref RecsOut, out Data);
        }

        /// <summary>
        /// Fetches the current source row for a unidirectional dataset by generating a SELECT from
        /// the update tree and running it through Source. It expects the resolver to be the
        /// TSQLResolver that CreateResolver yields when ResolveToDataSet is false. The caller owns
        /// the returned dataset and must free it, as UpdateRecord does. If the query returns no
        /// row, a SRecordChanged error is raised. The statement list and the parameters are freed
        /// even when an error is raised.
        /// </summary>
        protected internal virtual TDataSet GetDataSetFromDelta(TUpdateTree ATree, TDataSet Source, TDataSet Delta,
            TUpdateMode Mode)
        {
            object vntResult = Variants.Null();
            TDataSet dataSet = (TDataSet)null;
            TStringList Statement = new TStringList();
            TParams Params = new TParams();
            string s;
            try
            {
                CheckResolver();
                // The fourth argument to GenSelectSQL is "A" when the update tree's data has
                // objects, and an empty string otherwise.
                if (Resolver.UpdateTree.Data.HasObjects)
                    s = "A";
                else
                    s = "";
                ((object)Resolver as TSQLResolver).GenSelectSQL(ATree, Statement, Params, s, Mode);
                ((IProviderSupport)Source).PSExecuteStatement(Statement.Text, Params, ref vntResult);
                dataSet = vntResult as TDataSet;
                if (dataSet.Eof)
                    Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(DBConsts),
                        "Elrevia.Vcl.DBConsts:SRecordChanged"), (Component)null);
            }
            finally
            {
                Statement.Free();
                ((TCollection)Params).Free();
            }

            return dataSet;
        }

        /// <summary>
        /// Pairs with the FreeNotification in SetDataSet. When the watched dataset is removed, the
        /// reference is dropped so later calls meet a null DataSet, which CheckDataSet reports.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && FDataSet != null && object.Equals((object)AComponent, (object)FDataSet))
                FDataSet = (TDataSet)null;
        }

        /// <summary>
        /// Opens Source if it is inactive and sets FDataSetOpened, so Reset or InternalRowRequest
        /// will close it later. Then the row is matched with the provider's UpdateMode, and a
        /// SRecordChanged error is raised if no row matches.
        /// </summary>
        protected internal override void LocateRecord(TDataSet Source, TDataSet Delta)
        {
            if (!Source.Active)
            {
                FDataSetOpened = true;
                Source.Open();
            }

            if (FindRecord(Source, Delta, UpdateMode))
                return;
            Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(DBConsts),
                "Elrevia.Vcl.DBConsts:SRecordChanged"), (Component)null);
        }

        /// <summary>
        /// Copies the current source values into the Delta's current record. KeyOnly narrows
        /// matching to key fields. A unidirectional source gets its row through a generated SELECT.
        /// Any other source is positioned with FindRecord, and a SRecordChanged error is raised
        /// when no row matches.
        /// </summary>
        protected internal override void UpdateRecord(TDataSet Source, TDataSet Delta, bool BlobsOnly, bool KeyOnly)
        {
            TUpdateMode Mode = KeyOnly ? TUpdateMode.upWhereKeyOnly : UpdateMode;
            TDataSet dataSet;
            if (Source.IsUniDirectional)
            {
                dataSet = (Resolver.Provider as TDataSetProvider).GetDataSetFromDelta(Resolver.UpdateTree, Source, Delta,
                    Mode);
            }
            else
            {
                if (!FindRecord(Source, Delta, Mode))
                    Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(DBConsts),
                        "Elrevia.Vcl.DBConsts:SRecordChanged"), (Component)null);
                dataSet = Source;
            }

            // Delta has to be in edit mode before its fields are assigned. The Post after the loop
            // commits all the copied values together.
            Delta.Edit();
            int fieldCount = Delta.FieldCount;
            int index = 0;
            while (index < fieldCount)
            {
                TField field = dataSet.FindField(Delta.Fields.get_Fields(index).FieldName);
                // A field is copied only if the source has a field of the same name that is
                // neither lookup nor calculated. With BlobsOnly set, a blob field is copied only
                // when its Delta NewValue is null or an empty array. For example, an empty byte
                // array is refilled from the source, but a blob with a non-empty NewValue keeps
                // the value the client sent.
                if (field != null && !field.Lookup && !field.Calculated && (!BlobsOnly ||
                    (DelphiSystem.__nef0726f7190bd53527b35cfc((object)field) as TField.BlobField).IsBlob() &&
                    (Variants.VarIsNull(Delta.Fields.get_Fields(index).NewValue) ||
                     Variants.VarIsArray(Delta.Fields.get_Fields(index).NewValue) &&
                     (Delta.Fields.get_Fields(index).NewValue as Array).Length == 0)))
                    Delta.Fields.get_Fields(index).Assign((MarshalByRefObject)field);
                ++index;
            }

            Delta.Post();
            // Only the dataset that GetDataSetFromDelta created is freed. Source stays owned by
            // its caller.
            if (!Source.IsUniDirectional)
                return;
            dataSet.Free();
        }

        /// <summary>
        /// Copies every Source row into Delta by inserting one record per row, starting from First.
        /// Each Delta field is assigned from the Source field of the same name, and Delta fields
        /// with no match stay unassigned. FDataSetOpened is set true only if this call had to open
        /// Source.
        /// </summary>
        protected internal override void FetchDetails(TDataSet Source, TDataSet Delta)
        {
            FDataSetOpened = !Source.Active;
            if (FDataSetOpened)
                Source.Open();
            Source.First();
            while (!Source.Eof)
            {
                Delta.Insert();
                int fieldCount = Delta.FieldCount;
                int index = 0;
                while (index < fieldCount)
                {
                    TField field = Source.FindField(Delta.Fields.get_Fields(index).FieldName);
                    if (field != null)
                        Delta.Fields.get_Fields(index).Assign((MarshalByRefObject)field);
                    ++index;
                }

                Delta.Post();
                Source.Next();
            }
        }

        /// <summary>
        /// The update tree is bound to DataSet only while the base row request runs, and the
        /// dataset is opened if needed. In the finally block the tree is unbound. Because
        /// FDataSetOpened is a field, a dataset opened earlier by this provider, for example in
        /// LocateRecord, is also closed here, after the writer has been reset.
        /// </summary>
        [return: OleVariant]
        protected internal override object InternalRowRequest([In] [OleVariant] object Row, TFetchOptions Options)
        {
            CheckResolver();
            CheckDataSet();
            Resolver.UpdateTree.InitData(DataSet);
            try
            {
                if (!DataSet.Active)
                {
                    DataSet.Open();
                    FDataSetOpened = true;
                }

                return base.InternalRowRequest(Row, Options);
            }
            finally
            {
                Resolver.UpdateTree.InitData((TDataSet)null);
                if (FDataSetOpened)
                {
                    if (FDSWriter != null)
                        FDSWriter.Reset();
                    DataSet.Close();
                    FDataSetOpened = false;
                }
            }
        }

        /// <summary>
        /// Returns Null when the dataset has no parameter collection or an empty one. Otherwise it
        /// packages only the parameter kinds in Types, and the default includes all five kinds.
        /// </summary>
        [return: OleVariant]
        protected internal override object InternalGetParams(TParamTypes Types = TParamTypes.ptUnknown |
            TParamTypes.ptInput | TParamTypes.ptOutput | TParamTypes.ptInputOutput | TParamTypes.ptResult)
        {
            CheckDataSet();
            object value;
            TParams parameters = ((IProviderSupport)DataSet).PSGetParams();
            if (parameters == null || parameters.Count == 0)
                value = OleVariantHelper.op_Implicit(Variants.Null());
            else
                value = (object)DBClient.PackageParams(parameters, Types);
            return value;
        }
        
        /// <summary>
        /// CommandText and Params are not read here; DoBeforeExecute is where this class applies
        /// them to the dataset.
        /// </summary>
        protected internal override void InternalExecute([In] string CommandText, [OleVariant] ref object Params)
        {
            CheckDataSet();
            ((IProviderSupport)DataSet).PSExecute();
        }

        /// <summary>
        /// Fetches up to Count records into a packet. When grReset is set, the cursor is reset
        /// first, and a Count of zero then returns null without fetching anything.
        /// </summary>
        [return: OleVariant]
        protected internal override object InternalGetRecords(int Count, [Out] out int RecsOut,
            TGetRecordOptions Options, [In] string CommandText, [OleVariant] ref object Params)
        {
            object obj = (object)null;
            RecsOut = 0;
            try
            {
                if ((Options & TGetRecordOptions.grReset) != 0)
                {
                    Reset();
                    if (Count == 0)
                        return obj;
                }

                if (!DataSet.Active)
                {
                    DataSet.Open();
                    FDataSetOpened = true;
                }

                // A zero Count or a metadata request starts a new packet sequence, so the cached
                // packet dataset and the sent-record tally are discarded.
                if (Count == 0 || (Options & TGetRecordOptions.grMetaData) != 0)
                {
                    PacketDataSet?.Free();
                    PacketDataSet = (TPacketDataSet)null;
                    FRecordsSent = 0;
                }

                DataSet.CheckBrowseMode();
                // Block reading is sized to the batch for the duration of the base fetch and
                // turned off again in the finally block.
                DataSet.BlockReadSize = Count;
                try
                {
                    obj = base.InternalGetRecords(Count, out RecsOut, Options, CommandText, ref Params);
                    FRecordsSent += RecsOut;
                    // Fewer records than requested means the data ran out, so the cursor is reset.
                    // For example, Count 50 with RecsOut 37 resets, while RecsOut 50 keeps the
                    // position.
                    if (RecsOut != Count)
                        Reset();
                }
                finally
                {
                    if (DataSet.Active)
                    {
                        DataSet.BlockReadSize = 0;
                        // After a full batch, for example Count 50 and RecsOut 50, Next advances
                        // the cursor one row before the next request. This step is skipped if
                        // Reset closed the dataset.
                        if (Count != 0 && RecsOut == Count)
                            DataSet.Next();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure resets the cursor and the writer state before the exception is
                // passed on to the caller.
                Reset();
                throw;
            }

            return obj;
        }

        /// <summary>
        /// Applies a client delta inside a transaction. The provider starts the transaction only if
        /// the dataset is not already in one, and only then does it end it, which leaves a caller's
        /// own transaction alone.
        /// </summary>
        [return: OleVariant]
        protected internal override object InternalApplyUpdates([In] [OleVariant] object Delta, int MaxErrors,
            [Out] out int ErrorCount)
        {
            object obj;
            CheckDataSet();
            FTransactionStarted = !((IProviderSupport)DataSet).PSInTransaction();
            bool valid = false;
            if (FTransactionStarted)
                ((IProviderSupport)DataSet).PSStartTransaction();
            try
            {
                CheckResolver();
                Resolver.UpdateTree.InitData(DataSet);
                try
                {
                    obj = base.InternalApplyUpdates(Delta, MaxErrors, out ErrorCount);
                    int num;
                    // Commits when the errors stay within MaxErrors, or when MaxErrors is -1,
                    // which tolerates any count. For example, MaxErrors 0 with ErrorCount 1 ends
                    // the transaction with false, while MaxErrors -1 with 5 errors commits.
                    if (ErrorCount <= MaxErrors || MaxErrors == -1)
                        num = 1;
                    else
                        num = 0;
                    valid = num != 0;
                }
                finally
                {
                    // Unbinds the update tree even when applying throws. In that case valid is
                    // still false, so a transaction started here is ended without committing.
                    Resolver.UpdateTree.InitData((TDataSet)null);
                }
            }
            finally
            {
                if (FTransactionStarted)
                    ((IProviderSupport)DataSet).PSEndTransaction(valid);
            }

            return obj;
        }

        /// <summary>
        /// Positions Source on the row that matches Delta's current record, using the locate fields
        /// chosen for UpdateMode. Delta must be a TPacketDataSet. Returns false when Locate finds
        /// nothing, and raises SNoKeySpecified when no field qualifies.
        /// </summary>
        protected internal virtual bool FindRecord(TDataSet Source, TDataSet Delta, TUpdateMode UpdateMode)
        {
            bool result = false;
            bool isDelta;
            // A 4-byte unmanaged buffer receives the 32-bit dspropISDELTA value and is always
            // freed. Any nonzero value means Delta holds changes.
            IntPtr buffer = Marshal.AllocHGlobal(4);
            try
            {
                (Delta as TPacketDataSet).DSBase.GetProp(DSProp.dspropISDELTA, buffer);
                isDelta = Marshal.ReadInt32(buffer) != 0;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            // The list holds references to Delta's fields; freeing the list does not free the
            // fields.
            TList list = new TList();
            try
            {
                GetLocateFields(Delta, UpdateMode, list);
                if (list.Count > 1)
                {
                    // For several fields, the values go into a variant array with bounds 0 to n-1,
                    // and the names are joined with semicolons. For example, key fields ID and
                    // NAME give "ID;NAME" with their two values in that order.
                    object keyValues = Variants.VarArrayCreate(new int[2]
                    {
                        0,
                        list.Count - 1
                    }, 12);
                    string keyFields = "";
                    for (int index = 0; index < list.Count; index++)
                    {
                        TField field = list.get_Items(index) as TField;
                        // For a delta, OldValue is used, which is the value before the client's
                        // edit, so the row is found as it was originally read. Otherwise the
                        // current Value is used.
                        if (isDelta)
                            VariantHelper.set_Items(keyValues, new int[] { index }, (object)field.OldValue);
                        else
                            VariantHelper.set_Items(keyValues, new int[] { index }, (object)field.Value);
                        if (DelphiSystem.__n5c13c701d68c16d38d30a747(keyFields, "") != 0)
                            keyFields += ";";
                        keyFields += field.FieldName;
                    }

                    result = Source.Locate(keyFields, keyValues, default(TLocateOptions));
                }
                else if (list.Count == 1)
                {
                    TField field = list.get_Items(0) as TField;
                    if (isDelta)
                        result = Source.Locate(field.FieldName, (object)field.OldValue, default(TLocateOptions));
                    else
                        result = Source.Locate(field.FieldName, (object)field.Value, default(TLocateOptions));
                }
                else
                    Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(MidConst),
                        "Elrevia.Vcl.MidConst:SNoKeySpecified"), (Component)null);
            }
            finally
            {
                list.Free();
            }

            return result;
        }

        /// <summary>
        /// Closes the dataset only if this provider opened it, resetting the writer first. After
        /// PSReset, a dataset that is still active was opened by someone else and is rewound to
        /// First. The sent-record tally starts over either way.
        /// </summary>
        protected internal void Reset()
        {
            CheckDataSet();
            if (FDataSetOpened)
            {
                if (FDSWriter != null)
                    FDSWriter.Reset();
                DataSet.Close();
                FDataSetOpened = false;
            }

            ((IProviderSupport)DataSet).PSReset();
            if (DataSet.Active)
                DataSet.First();
            FRecordsSent = 0;
        }

        /// <summary>
        /// A command text that passes the first check is applied only when Options contains
        /// poAllowCommandText. Otherwise a database error is raised before the dataset is touched.
        /// </summary>
        protected internal virtual void SetCommandText([In] string CommandText)
        {
            if (DelphiSystem.__n5c13c701d68c16d38d30a747(CommandText, "") == 0)
                return;
            if ((Options & TProviderOptions.poAllowCommandText) == 0)
                Db.DatabaseError(DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(MidConst),
                    "Elrevia.Vcl.MidConst:SCannotChangeCommandText"), (Component)null);
            CheckDataSet();
            ((IProviderSupport)DataSet).PSSetCommandText(CommandText);
        }

        /// <summary>
        /// A cleared variant leaves the dataset's parameters as they are. Otherwise the values are
        /// unpacked into FParams, which is created once and cleared on each call. They are handed
        /// to the dataset only when they differ from the dataset's current parameters.
        /// </summary>
        protected internal virtual void SetParams([OleVariant] object Values)
        {
            if (Variants.VarIsClear(OleVariantHelper.op_Implicit(Values)))
                return;
            CheckDataSet();
            TParams Params = ((IProviderSupport)DataSet).PSGetParams();
            if (FParams == null)
                FParams = new TParams();
            ((TCollection)FParams).Clear();
            DBClient.UnpackParams(Values, FParams);
            if (Params != null && Params.IsEqual(FParams))
                return;
            ((IProviderSupport)DataSet).PSSetParams(FParams);
        }

        /// <summary>
        /// Set by InternalApplyUpdates: true when that call started the transaction itself.
        /// </summary>
        protected internal bool TransactionStarted
        {
            get => FTransactionStarted;
            set => FTransactionStarted = value;
        }
        #region Class Methods

        /// <summary>
        /// Defaults: a TSQLResolver is used (ResolveToDataSet false), rows are matched on all
        /// pfInWhere fields (upWhereAll), and constraints are on. The packet writer is created on
        /// first use in CreateDataPacket.
        /// </summary>
        public TDataSetProvider(Component AOwner)
            : base(AOwner)
        {
            FResolveToDataSet = false;
            UpdateMode = TUpdateMode.upWhereAll;
            FDSWriter = (TDataPacketWriter)null;
            FConstraints = true;
            FRecordsSent = 0;
        }

        /// <summary>
        /// Disposed_ makes repeated calls no-ops. FreeAndNil takes its argument by ref as object,
        /// so each field goes through an object local and the result is assigned back. Owned
        /// helpers are released before the base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (Disposed_)
                return;
            object instance = (object)FDSWriter;
            SysUtils.FreeAndNil(ref instance);
            FDSWriter = (TDataPacketWriter)instance;
            if (FParams != null)
            {
                object obj = (object)FParams;
                SysUtils.FreeAndNil(ref obj);
                FParams = (TParams)obj;
            }

            base.Dispose();
            Disposed_ = true;
        }
        #endregion

        #region Class Properties

        [Browsable(false)]
        public Exception ActiveUpdateException => base.ActiveUpdateException;

        [Browsable(false)]
        [OleVariant]
        public object OwnerData
        {
            [return: OleVariant]
            get => base.OwnerData;
            [param: OleVariant]
            set => base.OwnerData = value;
        }

        /// <summary>
        /// Exposes the parameter set that SetParams last unpacked from a client request.
        /// </summary>
        [Browsable(false)]
        public TParams Params => FParams;
        
        /// <summary>
        /// Assignment goes through SetDataSet, so the free-notification link is set up.
        /// </summary>
        [Browsable(true)]
        public TDataSet DataSet
        {
            get => FDataSet;
            set => SetDataSet(value);
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Constraints
        {
            get => FConstraints;
            set => FConstraints = value;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool ResolveToDataSet
        {
            get => FResolveToDataSet;
            set => SetResolveToDataSet(value);
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Exported
        {
            get => base.Exported;
            set => base.Exported = value;
        }

        [Browsable(true)]
        [DefaultValue((short)(-32768))]
        public TProviderOptions Options
        {
            get => base.Options;
            set => base.Options = value;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TUpdateMode UpdateMode
        {
            get => base.UpdateMode;
            set => base.UpdateMode = value;
        }

        #endregion
        
        #region Event Dispatch Methods
        /// <summary>
        /// These accessors are synchronized and forward to the base provider's events, so handlers
        /// registered here are the ones the base raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataRequestEvent get_OnDataRequest() => base.get_OnDataRequest();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDataRequest(TDataRequestEvent Value) => base.set_OnDataRequest(Value);

        public event TDataRequestEvent OnDataRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnDataRequest += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnDataRequest -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TProviderDataEvent get_OnGetData() => base.get_OnGetData();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetData(TProviderDataEvent Value) => base.set_OnGetData(Value);

        public event TProviderDataEvent OnGetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnGetData += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnGetData -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TProviderDataEvent get_OnUpdateData() => base.get_OnUpdateData();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUpdateData(TProviderDataEvent Value) => base.set_OnUpdateData(Value);

        public event TProviderDataEvent OnUpdateData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnUpdateData += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnUpdateData -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TResolverErrorEvent get_OnUpdateError() => base.get_OnUpdateError();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUpdateError(TResolverErrorEvent Value) => base.set_OnUpdateError(Value);

        public event TResolverErrorEvent OnUpdateError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnUpdateError += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnUpdateError -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TAfterUpdateRecordEvent get_AfterUpdateRecord() => base.get_AfterUpdateRecord();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterUpdateRecord(TAfterUpdateRecordEvent Value) => base.set_AfterUpdateRecord(Value);

        public event TAfterUpdateRecordEvent AfterUpdateRecord
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterUpdateRecord += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterUpdateRecord -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TBeforeUpdateRecordEvent get_BeforeUpdateRecord() => base.get_BeforeUpdateRecord();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeUpdateRecord(TBeforeUpdateRecordEvent Value) => base.set_BeforeUpdateRecord(Value);

        public event TBeforeUpdateRecordEvent BeforeUpdateRecord
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeUpdateRecord += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeUpdateRecord -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnValidate get_OnValidate() => base.get_OnValidate();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValidate(TOnValidate Value) => base.set_OnValidate(Value);

        public event TOnValidate OnValidate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.OnValidate += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.OnValidate -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_BeforeApplyUpdates() => base.get_BeforeApplyUpdates();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeApplyUpdates(TRemoteEvent Value) => base.set_BeforeApplyUpdates(Value);

        public event TRemoteEvent BeforeApplyUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeApplyUpdates += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeApplyUpdates -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_AfterApplyUpdates() => base.get_AfterApplyUpdates();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterApplyUpdates(TRemoteEvent Value) => base.set_AfterApplyUpdates(Value);

        public event TRemoteEvent AfterApplyUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterApplyUpdates += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterApplyUpdates -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_BeforeGetRecords() => base.get_BeforeGetRecords();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeGetRecords(TRemoteEvent Value) => base.set_BeforeGetRecords(Value);

        public event TRemoteEvent BeforeGetRecords
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeGetRecords += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeGetRecords -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_AfterGetRecords() => base.get_AfterGetRecords();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterGetRecords(TRemoteEvent Value) => base.set_AfterGetRecords(Value);

        public event TRemoteEvent AfterGetRecords
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterGetRecords += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterGetRecords -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_BeforeRowRequest() => base.get_BeforeRowRequest();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeRowRequest(TRemoteEvent Value) => base.set_BeforeRowRequest(Value);

        public event TRemoteEvent BeforeRowRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeRowRequest += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeRowRequest -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_AfterRowRequest() => base.get_AfterRowRequest();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterRowRequest(TRemoteEvent Value) => base.set_AfterRowRequest(Value);

        public event TRemoteEvent AfterRowRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterRowRequest += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterRowRequest -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_BeforeExecute() => base.get_BeforeExecute();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeExecute(TRemoteEvent Value) => base.set_BeforeExecute(Value);

        public event TRemoteEvent BeforeExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeExecute += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeExecute -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_AfterExecute() => base.get_AfterExecute();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterExecute(TRemoteEvent Value) => base.set_AfterExecute(Value);

        public event TRemoteEvent AfterExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterExecute += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterExecute -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_BeforeGetParams() => base.get_BeforeGetParams();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeGetParams(TRemoteEvent Value) => base.set_BeforeGetParams(Value);

        public event TRemoteEvent BeforeGetParams
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.BeforeGetParams += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.BeforeGetParams -= value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRemoteEvent get_AfterGetParams() => base.get_AfterGetParams();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterGetParams(TRemoteEvent Value) => base.set_AfterGetParams(Value);

        public event TRemoteEvent AfterGetParams
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => base.AfterGetParams += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => base.AfterGetParams -= value;
        }

        /// <summary>
        /// OnGetTableName is kept here as a single handler. Adding replaces the current one, and
        /// removing clears it only when the same delegate is current. For example, adding A then B
        /// leaves only B, and removing A afterwards still leaves B.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetTableNameEvent get_OnGetTableName() => FGetTableName;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetTableName(TGetTableNameEvent Value) => FGetTableName = Value;

        public event TGetTableNameEvent OnGetTableName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnGetTableName(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FGetTableName == value)
                    set_OnGetTableName(null);
            }
        }

        /// <summary>
        /// OnGetDataSetProperties uses the same single-handler rules as OnGetTableName;
        /// DoGetProviderAttributes reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetDSProps get_OnGetDataSetProperties() => FGetDSProps;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetDataSetProperties(TGetDSProps Value) => FGetDSProps = Value;

        public event TGetDSProps OnGetDataSetProperties
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnGetDataSetProperties(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FGetDSProps == value)
                    set_OnGetDataSetProperties(null);
            }
        }
        #endregion
        #region Helper methods

        /// <summary>
        /// Fills List with the fields used to match rows. Fields typed from ftBytes up to but
        /// excluding ftAutoInc, blob fields and object fields are always skipped. Then upWhereAll
        /// takes pfInWhere fields, upWhereChanged takes key fields plus fields whose NewValue is
        /// not clear, and upWhereKeyOnly takes only key fields. Any other mode adds nothing.
        /// </summary>
        private static void GetLocateFields(TDataSet DataSet, TUpdateMode UpdateMode, TList List)
        {
            for (int index = 0; index < DataSet.FieldCount; ++index)
            {
                TField field = DataSet.Fields.get_Fields(index);
                if (field.DataType >= TFieldType.ftBytes && field.DataType < TFieldType.ftAutoInc ||
                    (DelphiSystem.__nef0726f7190bd53527b35cfc((object)field) as TField.BlobField).IsBlob() ||
                    field.DataSet.Fields.get_Fields(index) is TObjectField)
                    continue;
                switch (UpdateMode)
                {
                    case TUpdateMode.upWhereAll:
                        if ((field.ProviderFlags & TProviderFlags.pfInWhere) != 0)
                            List.Add((object)field.DataSet.Fields.get_Fields(index));
                        continue;
                    case TUpdateMode.upWhereChanged:
                        if ((field.ProviderFlags & TProviderFlags.pfInKey) != 0 ||
                            !Variants.VarIsClear(field.NewValue))
                            List.Add((object)field.DataSet.Fields.get_Fields(index));
                        continue;
                    case TUpdateMode.upWhereKeyOnly:
                        if ((field.ProviderFlags & TProviderFlags.pfInKey) != 0)
                            List.Add((object)field.DataSet.Fields.get_Fields(index));
                        continue;
                }
            }
        }

        /// <summary>
        /// Reads three consecutive elements starting at the array's low bound: name, value and
        /// IncludeInDelta. For example, bounds 1..3 give the name from element 1, the value from 2
        /// and the flag from 3. The caller has already checked that the array holds exactly three
        /// entries.
        /// </summary>
        private static void AddPacketAttribute([Variant] object V, TList List)
        {
            int index = Variants.VarArrayLowBound(V, 1);
            TPacketAttribute packetAttribute = new TPacketAttribute();
            packetAttribute.Name = VariantHelper.op_Implicit(VariantHelper.get_Items(V, new int[1]
            {
                index
            }));
            packetAttribute.Value = (object)OleVariantHelper.op_Implicit(VariantHelper.get_Items(V, new int[1]
            {
                index + 1
            }));
            packetAttribute.IncludeInDelta =
                VariantHelper.op_Implicit(VariantHelper.get_Items(V, new int[1] { index + 2 }));
            List.Add((object)packetAttribute);
        }

        #endregion
    }
}
