/*
 * Adapts a TDataSet to the report connection protocol by turning the protocol's Do* callbacks into
 * dataset calls. TRvCustomDataSetConnection holds the shared logic and reaches its dataset only
 * through the overridden GetDataSet, which the dataset, table and query subclasses answer with
 * their own component. DoOpen must run before DoRestore: it stores the dataset's active state,
 * bookmark and filter and sets StateSaved, and DoRestore puts them back only while that flag is
 * set. Each class has a nested factory whose static constructor stores one instance and whose
 * CreateInstance builds the matching connection.
 */
namespace Taldara.Rave
{
	using System;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using Taldara.Rave.Units;

	[TUnitName(@"Taldara.Rave.RpConDS")]
	public abstract partial class TRvCustomDataSetConnection : TRvCustomConnection
	{
		public TRvCustomDataSetConnection(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Both options start on, so by default the dataset's position and filter are restored
			// and its controls are disabled during a run.
			FRestoreDataSet = true;
			FDisableDataSource = true;
		}
		public override void DoFirst()
		{
			GetDataSet().First();
		}

		public override void DoNext()
		{
			GetDataSet().Next();
		}

		public override bool DoEOF()
		{
			bool Result= new bool();
			// FirstEOFCheck is set by DoOpen, so this branch runs once per open: the first check
			// reports end only when Eof and Bof are both true, i.e. when the dataset is empty.
			if (FirstEOFCheck)
			{
				Result = (GetDataSet().Eof) && (GetDataSet().Bof) ? true : false;
				FirstEOFCheck = false;
			}
			else
				Result = GetDataSet().Eof;
			return Result;
		}

		public override void DoGetCols()
		{
			TField FI= null;
			int I= 0;
			TDataSet FDataSet = GetDataSet();
			for (I = 0; I <= FDataSet.FieldCount - 1; I++)
			{
				FI = FDataSet.Fields[I];
				// The field's DataType is used as an index into RpDefine.TRPDataSetType to map it
				// onto the report's own type set.
				TRPDataType FieldType = RpDefine.TRPDataSetType[(int)FI.DataType];
				// A display label is sent only when it differs from FieldName; otherwise an empty
				// string is passed.
				if (FI.DisplayName == FI.FieldName) 
					WriteField(FI.FieldName, FieldType, (int) FI.DataSize, "", "");
				else
					WriteField(FI.FieldName, FieldType, (int) FI.DataSize, FI.DisplayName, "");
			}
		}

		public override void DoGetRow()
		{
			TField FI= null;
			int I= 0;
			TDataSet FDataSet = GetDataSet();
			for (I = 0; I <= FDataSet.FieldCount - 1; I++)
			{ 
				FI = FDataSet.Fields[I];
				// Excluded columns and null values are written as null data, so every field still
				// produces exactly one value in its column order.
				if (!(CurrentFieldDef().Included) || FI.IsNull)
					WriteNullData();
				else switch ((RpDefine.TRPDataSetType[(int)FI.DataType]))
					{case TRPDataType.dtString:
						WriteStrData(FI.DisplayText, FI.AsString);
						break;
					case TRPDataType.dtInteger:
						WriteIntData(FI.DisplayText, FI.AsInteger);
						break;
					case TRPDataType.dtBoolean:
						WriteBoolData(FI.DisplayText, FI.AsBoolean);
						break;
					case TRPDataType.dtFloat:
						WriteFloatData(FI.DisplayText, FI.AsFloat);
						break;
					case TRPDataType.dtCurrency:
						WriteCurrData(FI.DisplayText, FI.AsCurrency);
						break;
					case TRPDataType.dtBCD:
						WriteBCDData(FI.DisplayText, FI.AsCurrency);
						break;
					case TRPDataType.dtDate:
					case TRPDataType.dtTime:
					case TRPDataType.dtDateTime:
						WriteDateTimeData(FI.DisplayText, FI.AsDateTime);
						break;
					case TRPDataType.dtBlob:
					case TRPDataType.dtMemo:
					case TRPDataType.dtGraphic:
				        // Memo, blob and graphic values are all copied into a temporary memory
				        // stream, which is freed in the finally block even if a write throws.
				        var AStream = new TMemoryStream();
						try
						{
							// A non-blob field in a blob-type column gets a stream of its DataSize
							// filled with the field's data.
							if (!FDataSet.Fields[I].IsBlob())
							{
								// The stream is sized to DataSize and receives at most that many
								// bytes, so a longer byte array is cut short and a shorter one
								// leaves the rest of the stream unfilled.
								AStream.SetSize(FDataSet.Fields[I].DataSize);
								byte[] FieldData = FDataSet.Fields[I].AsBytes;
								if (FieldData != null)
									Array.Copy(FieldData, AStream.Memory, Math.Min(FieldData.Length, (int) AStream.Size));
							}
							else 
								((TBlobField)(FDataSet.Fields[I])).SaveToStream(AStream);

							int FDataOffset= 0;
							int FSize = (int) AStream.Size;
							// Header stripping applies only to graphic and blob columns; memo data
							// is always passed whole.
							if ((RpDefine.TRPDataSetType[(int)FI.DataType] == TRPDataType.dtGraphic) || (RpDefine.TRPDataSetType[(int)FI.DataType] == TRPDataType.dtBlob))
							{
								// BlobHeader is packed to 8 bytes (2 + 2 + 4), so shorter streams
								// skip the check.
								if (FSize >= Marshal.SizeOf(typeof(BlobHeader)))
								{
									BlobHeader FHeader= new BlobHeader();
									FHeader.Count = (ushort)BitConverter.ToInt16(AStream.Memory, 0);
									FHeader.HType = (ushort)BitConverter.ToInt16(AStream.Memory, 2);
									FHeader.Size = (int) BitConverter.ToInt32(AStream.Memory, 4);
									// The header is removed only when Count is 1, HType is 256 and
									// Size equals the bytes after it; for example a 108-byte
									// stream whose header Size is 100 is sent as 100 bytes
									// starting at offset 8.
									if ((FHeader.Count == 1) && (FHeader.HType == 256) && (FHeader.Size == FSize - Marshal.SizeOf(typeof(BlobHeader))))
									{
										FDataOffset = 8;
										FSize = FSize - 8;
									}
								}
							}
							WriteBlobData(AStream.Memory, FDataOffset, FSize);
						}
						finally
						{
							AStream.Free();
						}
						break;
					case TRPDataType.dtInt64:
						WriteInt64Data(FI.DisplayText, ((TLargeintField)(FDataSet.Fields[I])).AsLargeInt);
						break;
					}
			}
		}

		public override void DoSetFilter()
		{
			String FilterText = "";
			// Each filter item becomes "[field] op 'value'", joined by " and "; items (Name, =,
			// Smith) and (Age, >, 30) give "[Name] = 'Smith' and [Age] > '30'".
			while (GetFilterItem())
			{
				if (FilterText != "")
					FilterText = FilterText + " and ";
				FilterText = FilterText + "[" + FilterFieldName + "] " + FilterFieldOp + " " + SysUtils.QuotedStr(FilterFieldData);
			}
			TDataSet Ds = GetDataSet();
			Ds.Filter = FilterText;
			// FilterOptions is replaced by a set holding only foNoPartialCompare.
			Ds.FilterOptions = (TFilterOptions)(1 << (int)TFilterOption.foNoPartialCompare);
			// Filtering is switched on only when at least one item was read; an empty filter
			// leaves the dataset unfiltered.
			Ds.Filtered = !string.IsNullOrEmpty(Ds.Filter);
		}

		public override void DoOpen()
		{
			FirstEOFCheck = true;
			TDataSet FDataSet = GetDataSet();
			// InitActive records whether the dataset was open before the run, so DoRestore can
			// close a dataset that was opened here.
			InitActive = FDataSet.Active;
			if (FDataSet.Active)
			{
				// A bookmark can only be taken on an open dataset, which is why DoRestore returns
				// to it only when InitActive is true.
				if (RestoreDataSet)
					SaveBookmark = FDataSet.GetBookmark();
			}
			if (DisableDataSource)
				FDataSet.DisableControls();
			if (RestoreDataSet)
			{
				SaveFilter = FDataSet.Filter;
				SaveFiltered = FDataSet.Filtered;
			}
			if (!(FDataSet.Active))
			{
				// A dataset opened here is moved to its first record, while one that was already
				// open keeps its current position.
				FDataSet.Active = true;
				FDataSet.First();
			}
			// StateSaved gates DoRestore, so a restore without a prior open changes nothing.
			StateSaved = true;
		}

		public override void DoRestore()
		{
			if (StateSaved)
			{
				TDataSet FDataSet = GetDataSet();
				// Active is reset before the filter and bookmark, so GotoBookmark runs only when
				// the dataset is back in its original open state.
				FDataSet.Active = InitActive;
				if (DisableDataSource)
					FDataSet.EnableControls();
				if (RestoreDataSet)
				{
					FDataSet.Filter = SaveFilter;
					FDataSet.Filtered = SaveFiltered;
					if (InitActive)
					{
						FDataSet.GotoBookmark(SaveBookmark);
						FDataSet.FreeBookmark(SaveBookmark);
					}
				}
				// Clearing the flag makes a repeated DoRestore call do nothing.
				StateSaved = false;
			}
		}

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) (- 1))]
		public bool DisableDataSource
		{
			get{return FDisableDataSource;}
			set{FDisableDataSource = value;}
		}
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) (- 1))]
		public bool RestoreDataSet
		{
			get{return FRestoreDataSet;}
			set{FRestoreDataSet = value;}
		}

		/// <summary>
		/// Sequential layout with Pack=1 keeps the fields at byte offsets 0, 2 and 4, matching the
		/// reads in DoGetRow.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		internal struct BlobHeader
		{
			public ushort Count;
			public ushort HType;
			public int Size;

			static BlobHeader()
			{
				// Runs the RpConDS type initializer before this struct is used.
				RuntimeHelpers.RunClassConstructor(typeof(RpConDS).TypeHandle);
			}
		}
		
		static TRvCustomDataSetConnection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RpConDS).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public partial class CustomDataSetConnectionFactory : TRvCustomConnection.ea
		{
			public CustomDataSetConnectionFactory() 
			{
				FInstanceTypeHandle = typeof(TRvCustomDataSetConnection).TypeHandle;
				FClassParent = TRvCustomConnection.ea.tj;
			}
			static CustomDataSetConnectionFactory() 
			{
				// The single factory instance is stored in tm, which the subclass factories use as
				// their FClassParent.
				tm = new CustomDataSetConnectionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRvCustomDataSetConnection).TypeHandle);
			}
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result= null;
				// Always returns null, so this factory never creates an object itself.
				return Result;
			}
		}
	}

    [TUnitName(@"Taldara.Rave.RpConDS")]
    public partial class TRvDataSetConnection : TRvCustomDataSetConnection
    {
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Drops the reference when the linked dataset is removed, so GetDataSet does not
            // return a freed component.
            if (Operation == Elrevia.Vcl.TOperation.opRemove && object.Equals(AComponent, FDataSet))
                FDataSet = null;
        }

        protected internal void SetDataSet(TDataSet Value)
        {
            FDataSet = Value;
            // FreeNotification registers this connection so Notification runs when the dataset is
            // removed; a null value only clears the reference.
            Value?.FreeNotification(this);
        }

        protected internal override TDataSet GetDataSet()
        {
            TDataSet Result = FDataSet;
            return Result;
        }

        [System.ComponentModel.Browsable(true)]
        public TDataSet DataSet
        {
            get { return FDataSet; }
            set { SetDataSet(value); }
        }
        static TRvDataSetConnection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RpConDS).TypeHandle);
        }

        public TRvDataSetConnection(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public partial class DataSetConnectionFactory : TRvCustomDataSetConnection.CustomDataSetConnectionFactory
        {
            public DataSetConnectionFactory()
            {
                FInstanceTypeHandle = typeof(TRvDataSetConnection).TypeHandle;
                // The parent link points at the base factory instance in tm, set up by that
                // factory's static constructor.
                FClassParent = TRvCustomDataSetConnection.CustomDataSetConnectionFactory.tm;
            }

            static DataSetConnectionFactory()
            {
                tn = new DataSetConnectionFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRvDataSetConnection).TypeHandle);
            }

            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object Result = new TRvDataSetConnection(AOwner);
                return Result;
            }
        }
    }

	[TUnitName(@"Taldara.Rave.RpConBDE")]
	public partial class TRvTableConnection : TRvCustomDataSetConnection
	{
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clears FTable when the linked table is removed, in the same way as the dataset
			// connection.
			if ((Operation == TOperation.opRemove) && object.Equals(AComponent, FTable))
			{
				FTable = null;
			}
		}

		protected internal void SetTable(TTable Value)
		{
		    FTable = Value;
		    // Registers for removal notice so Notification can clear FTable.
		    Value?.FreeNotification(this);
		}

		protected internal override TDataSet GetDataSet()
		{
			TDataSet Result= Table;
			return Result;
		}

		public TRvTableConnection(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			LocalFilter = false;
		}

		public override void DoSetFilter()
		{
			// The table branch reads items with ReadFilterItem, while the base DoSetFilter reads
			// them with GetFilterItem.
			TTable FTable = default;
		    String FFieldName = default;
		    String FFilterOp = default;
		    String FFilterData = default;
			if (UseSetRange)
			{
				FTable = Table;
				// In range mode only the field names and values set the range start; the operator
				// that is read with them is not used.
				FTable.SetRangeStart();
				while (ReadFilterItem(ref FFieldName, ref FFilterOp, ref FFilterData))
				{
					FTable.FieldByName(FFieldName).AsString = FFilterData;
				}
				FTable.ApplyRange();
			}
			else
                base.DoSetFilter();
        }

		public override void DoGetSorts()
		{
		}

		public override void DoSetSort()
		{
			String sort_item= default;
			String sort_text= "";
			// Reads sort field names until an empty string ends the list; "Name", "City", "" gives
			// IndexFieldNames "Name;City".
			do 
			{
				sort_item = ReadStr();
				if (!string.IsNullOrEmpty(sort_item))
				{
					if (sort_text != "")
						sort_text += ";";
					sort_text += sort_item;
				}
			}
			while (!string.IsNullOrEmpty(sort_item));
			Table.IndexFieldNames = sort_text;
		}

		public override void DoOpen()
		{
			// The base open runs first so the dataset is active and its state saved before the
			// master link is changed.
			base.DoOpen();
			if (DisableDataSource)
			{
				TTable FTable = Table;
				// The master link is saved whenever DisableDataSource is on, but it is cleared
				// only when both MasterSource and MasterFields are set.
				SaveMasterSource = FTable.MasterSource;
				SaveMasterFields = FTable.MasterFields;
				if ((FTable.MasterSource != null) && !string.IsNullOrEmpty(FTable.MasterFields))
				{
					FTable.MasterSource = null;
					FTable.MasterFields = "";
				}
			}
		}

		public override void DoRestore()
		{
			if (DisableDataSource)
			{
				TTable FTable = Table;
				// The master link is put back before base.DoRestore, so the bookmark is restored
				// with the link already in place.
				FTable.MasterSource = SaveMasterSource;
				FTable.MasterFields = SaveMasterFields;
			}
			base.DoRestore();
		}

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) 0)]
		public bool LocalFilter
		{
			// Redeclares the inherited LocalFilter so it shows as a property with a default of
			// false, which the constructor also sets.
			get{return base.LocalFilter;}
			set{base.LocalFilter = value;}
		}
        [System.ComponentModel.Browsable(true)]
        public TTable Table
		{
			get{return FTable;}
			set{SetTable(value);}
		}
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) 0)]
		public bool UseSetRange
		{
			get{return FUseSetRange;}
			set{FUseSetRange = value;}
		}
		static TRvTableConnection()
		{
			// Runs the RpConBDE type initializer before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(RpConBDE).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TableConnectionFactory : TRvCustomDataSetConnection.CustomDataSetConnectionFactory
		{
			public TableConnectionFactory() 
			{
				FInstanceTypeHandle = typeof(TRvTableConnection).TypeHandle;
				FClassParent = TRvCustomDataSetConnection.CustomDataSetConnectionFactory.tm;
			}
			static TableConnectionFactory() 
			{
				// Stores the table factory instance in to, with the base factory as its parent.
				to = new TableConnectionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRvTableConnection).TypeHandle);
			}
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result= new TRvTableConnection(AOwner);
				return Result;
			}
		}
	}

	[TUnitName(@"Taldara.Rave.RpConBDE")]
	public partial class TRvQueryConnection : TRvCustomDataSetConnection
	{
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clears the query through its property setter when the linked query is removed.
			if ((Operation == TOperation.opRemove) && object.Equals(AComponent, Query))
			{
				Query = null;
			}
		}

		protected internal void SetQuery(TQuery Value)
		{
		    FQuery = Value;
		    Value?.FreeNotification(this);
		}

		protected internal override TDataSet GetDataSet()
		{
			// Returns the query through the Query property, so a null query gives a null dataset.
			TDataSet Result= Query;
			return Result;
		}

		public TRvQueryConnection(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			LocalFilter = false;
		}

		/// <summary>
		/// Sorting is not mapped for queries, so these two overrides leave the query as it is.
		/// </summary>
		public override void DoGetSorts()
		{
		}

        public override void DoSetSort()
		{
		}
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) 0)]
		public bool LocalFilter
		{
			get{return base.LocalFilter;}
			set{base.LocalFilter = value;}
		}
        [System.ComponentModel.Browsable(true)]
        public TQuery Query
		{
			get{return FQuery;}
			set{SetQuery(value);}
		}
		static TRvQueryConnection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RpConBDE).TypeHandle);
                }

		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public partial class QueryConnectionFactory : TRvCustomDataSetConnection.CustomDataSetConnectionFactory
		{
			public QueryConnectionFactory() 
			{
				FInstanceTypeHandle = typeof(TRvQueryConnection).TypeHandle;
				FClassParent = TRvCustomDataSetConnection.CustomDataSetConnectionFactory.tm;
			}
			static QueryConnectionFactory() 
			{
				// Stores the query factory instance in tp, with the base factory as its parent.
				tp = new QueryConnectionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRvQueryConnection).TypeHandle);
			}
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result= new TRvQueryConnection(AOwner);
				return Result;
			}
		}
    }
}
