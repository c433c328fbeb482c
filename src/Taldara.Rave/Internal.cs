/*
 * Adapts report data connections to dataset components. An abstract base drives navigation (first,
 * next, end of data), describes the columns, writes each row's field values by their mapped report
 * type, and turns filter items into a dataset filter; subclasses supply the dataset from a table,
 * a query or any dataset. DoOpen saves the dataset's active state, row, filter and control link,
 * and DoRestore puts them back, so the two calls must be paired and run in that order around the
 * reading. Each subclass keeps its source in one field and clears it when the source component is
 * removed. A render writer owns a render device that it creates itself and frees on dispose.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	
	[TUnitNameAttribute("Taldara.Rave.RpConBDE")]
	public partial class TRvTableConnection : TRvCustomDataSetConnection
	{
		
		/// <summary>
		/// When the referenced table component is removed, the field is cleared so later calls no
		/// longer reach a freed object; the base handler runs first.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, FTable))
			{
				FTable = null;
			}
		}
		
		/// <summary>
		/// Stores the table and asks it for free notification, which routes its later removal to
		/// Notification above; a null value is stored without registering.
		/// </summary>
		protected internal void SetTable(TTable Value)
		{
			FTable = Value;
			if (Value != null)
			{
				Value.FreeNotification(this);
			}
		}
		
		/// <summary>
		/// Supplies the table to every dataset operation of the base class; returns null when no
		/// table is set.
		/// </summary>
		protected internal override TDataSet GetDataSet()
		{
			TDataSet result = Table;
			return result;
		}
		
		public TRvTableConnection(Component AOwner) : base(AOwner)
		{
			LocalFilter = false;
		}
		
		/// <summary>
		/// With UseSetRange, the filter items become a range on the table's index: each item's data
		/// is assigned to its field between SetRangeStart and ApplyRange, and the operator is not
		/// applied. Without UseSetRange, the base class builds a text filter.
		/// </summary>
		public override void DoSetFilter()
		{
			TTable xvTable;
			string xsField = null;
			string xsOp = null;
			string xsData = null;
			if (UseSetRange)
			{
				xvTable = Table;
				xvTable.SetRangeStart();
				while (ReadFilterItem(ref xsField, ref xsOp, ref xsData))
				{
					xvTable.FieldByName(xsField).AsString = xsData;
				}
				xvTable.ApplyRange();
			}
			else
			{
				base.DoSetFilter();
			}
		}
		
		public override void DoGetSorts()
		{
		}
		
		/// <summary>
		/// Reads sort field names until an empty one and joins them with semicolons into
		/// IndexFieldNames. For example, "Last", "First", "" gives "Last;First", and no names gives
		/// an empty string.
		/// </summary>
		public override void DoSetSort()
		{
			string xsSortField;
			string xsFields = "";
			do
			{
				xsSortField = ReadStr();
				if (!string.IsNullOrEmpty(xsSortField))
				{
					if (!string.IsNullOrEmpty(xsFields))
					{
						xsFields = xsFields + ";";
					}
					xsFields = xsFields + xsSortField;
				}
			}
			while (!string.IsNullOrEmpty(xsSortField));
			Table.IndexFieldNames = xsFields;
		}
		
		public override void DoOpen()
		{
			// The base call runs first so that the dataset state is saved and the table opened
			// before the master link is touched.
			base.DoOpen();
			if (DisableDataSource)
			{
				TTable xvTable = Table;
				SaveMasterSource = xvTable.MasterSource;
				SaveMasterFields = xvTable.MasterFields;
				// The master-detail link is cut only when both a source and fields are set, and
				// the saved pair is written back in DoRestore either way.
				if (xvTable.MasterSource != null && !string.IsNullOrEmpty(xvTable.MasterFields))
				{
					xvTable.MasterSource = null;
					xvTable.MasterFields = "";
				}
			}
		}
		
		public override void DoRestore()
		{
			// Puts the master link back before the base restore resets Active, the filter and the
			// position.
			if (DisableDataSource)
			{
				TTable xvTable = Table;
				xvTable.MasterSource = SaveMasterSource;
				xvTable.MasterFields = SaveMasterFields;
			}
			base.DoRestore();
		}
		
		/// <summary>
		/// Redeclared to publish LocalFilter with a default of false, which matches what the
		/// constructor sets; the query connection does the same.
		/// </summary>
		[DefaultValue((short) 0), Browsable(true)]
		public bool LocalFilter
		{
			get
			{
				bool result = base.LocalFilter;
				return result;
			}
			set
			{
				base.LocalFilter = value;
			}
		}
		
		[Browsable(true)]
		public TTable Table
		{
			get
			{
				TTable result = FTable;
				return result;
			}
			set
			{
				SetTable(value);
			}
		}
		
		[Browsable(true), DefaultValue((short) 0)]
		public bool UseSetRange
		{
			get
			{
				bool result = FUseSetRange;
				return result;
			}
			set
			{
				FUseSetRange = value;
			}
		}
	}
	
	[TUnitNameAttribute("Taldara.Rave.RpConDS")]
	public abstract partial class TRvCustomDataSetConnection : TRvCustomConnection
	{
		
		/// <summary>
		/// Both options start on, so by default a connection disables controls while reading and
		/// restores the dataset afterwards.
		/// </summary>
		public TRvCustomDataSetConnection(Component AOwner) : base(AOwner)
		{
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
			bool result;
			// The first check after DoOpen reports the end only when Eof and Bof are both set,
			// meaning there are no rows. A one-row dataset after First has Bof true and Eof false,
			// so it returns false. Later checks use Eof alone.
			if (FirstEOFCheck)
			{
				int xiBothEnds;
				if (!GetDataSet().Eof || !GetDataSet().Bof)
				{
					xiBothEnds = 0;
				}
				else
				{
					xiBothEnds = 1;
				}
				result = xiBothEnds != 0;
				FirstEOFCheck = false;
			}
			else
			{
				result = GetDataSet().Eof;
			}
			return result;
		}
		
		/// <summary>
		/// Writes one column description per field, in field order, mapping each data type through
		/// RpDefine.TRPDataSetType; the display name is passed only when it differs from the field
		/// name.
		/// </summary>
		public override void DoGetCols()
		{
			TField xvField;
			int xiFieldCount;
			TRPDataType xetDataType;
			int xiIndex;
			TDataSet xvDataSet = GetDataSet();
			int xiStart = 0;
			// With 3 fields the bound is 2, then 3 after the increment, so the loop visits indexes
			// 0, 1 and 2; with no fields the bound is -1 and nothing is written.
			xiFieldCount = xvDataSet.FieldCount - 1;
			xiIndex = xiStart;
			if (xiFieldCount >= xiIndex)
			{
				xiFieldCount++;
				do
				{
					xvField = xvDataSet.Fields[xiIndex];
					xetDataType = RpDefine.TRPDataSetType[(int) xvField.DataType];
					if ((xvField.DisplayName ?? "") == (xvField.FieldName ?? ""))
					{
						WriteField(xvField.FieldName, xetDataType, xvField.DataSize, "", "");
					}
					else
					{
						WriteField(xvField.FieldName, xetDataType, xvField.DataSize, xvField.DisplayName, "");
					}
					xiIndex++;
				}
				while (xiIndex != xiFieldCount);
			}
		}
		
		/// <summary>
		/// Writes one value per field in the same order as DoGetCols, so values pair with columns
		/// by position; each typed write receives both the display text and the raw value.
		/// </summary>
		public override unsafe void DoGetRow()
		{
			TField xvField;
			int xiFieldCount;
			int xiFldCnt;
			TDataSet xvDataSet = GetDataSet();
			int xiStart = 0;
			xiFieldCount = xvDataSet.FieldCount - 1;
			xiFldCnt = xiStart;
			if (xiFieldCount >= xiFldCnt)
			{
				xiFieldCount++;
				do
				{
					xvField = xvDataSet.Fields[xiFldCnt];
					// Excluded fields and null values both produce a null entry, which keeps the
					// positional count intact.
					if (!CurrentFieldDef().Included || xvField.IsNull)
					{
						WriteNullData();
					}
					else
					{
						switch (RpDefine.TRPDataSetType[(int) xvField.DataType])
						{
							case TRPDataType.dtString:
							{
								WriteStrData(xvField.DisplayText, xvField.AsString);
								break;
							}
							case TRPDataType.dtInteger:
							{
								WriteIntData(xvField.DisplayText, xvField.AsInteger);
								break;
							}
							case TRPDataType.dtBoolean:
							{
								WriteBoolData(xvField.DisplayText, xvField.AsBoolean);
								break;
							}
							case TRPDataType.dtFloat:
							{
								WriteFloatData(xvField.DisplayText, xvField.AsFloat);
								break;
							}
							case TRPDataType.dtCurrency:
							{
								WriteCurrData(xvField.DisplayText, xvField.AsCurrency);
								break;
							}
							case TRPDataType.dtBCD:
							{
								WriteBCDData(xvField.DisplayText, xvField.AsCurrency);
								break;
							}
							case TRPDataType.dtDate:
							case TRPDataType.dtTime:
							case TRPDataType.dtDateTime:
							{
								WriteDateTimeData(xvField.DisplayText, xvField.AsDateTime);
								break;
							}
							// Blob, memo and graphic values are copied into a memory stream and
							// written as raw bytes starting at an offset.
							case TRPDataType.dtBlob:
							case TRPDataType.dtMemo:
							case TRPDataType.dtGraphic:
							{
								int xiSize;
								TMemoryStream xvMemStream = new TMemoryStream();
								try
								{
									// Memo fields are not blobs: their buffer is sized from
									// DataSize and filled with the field's data.
									if (!(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(xvDataSet.Fields[xiFldCnt]) as TField.__n0a334d9a714ffb93c2afa89e).IsBlob())
									{
										xvMemStream.SetSize(xvDataSet.Fields[xiFldCnt].DataSize);
										byte[] xvFieldData = xvDataSet.Fields[xiFldCnt].AsBytes;
										if (xvFieldData != null)
										{
											// The copy is capped at the stream size, so data
											// longer than DataSize is cut, and with shorter data
											// the rest of the buffer is not written.
											Array.Copy(xvFieldData, xvMemStream.Memory, Math.Min(xvFieldData.Length, (int) xvMemStream.Size));
										}
									}
									else
									{
										((TBlobField) xvDataSet.Fields[xiFldCnt]).SaveToStream(xvMemStream);
									}
									PEncoder lvEncodedData;
									int xiStartPos = 0;
									xiSize = (int) xvMemStream.Size;
									// For graphic and blob fields, an 8-byte leading header is
									// skipped when its two 16-bit values are 1 and 256 and its
									// 32-bit size equals the stream length minus the size of
									// PEncoder. For a matching 108-byte stream, the write starts
									// at offset 8 with 100 bytes; streams under 8 bytes are
									// written whole.
									if (RpDefine.TRPDataSetType[(int) xvField.DataType] == TRPDataType.dtGraphic || RpDefine.TRPDataSetType[(int) xvField.DataType] == TRPDataType.dtBlob)
									{
										if (xiSize >= 8)
										{
											lvEncodedData.Count = (ushort) BitConverter.ToInt16(xvMemStream.Memory, 0);
											lvEncodedData.HType = (ushort) BitConverter.ToInt16(xvMemStream.Memory, 2);
											lvEncodedData.Size = BitConverter.ToInt32(xvMemStream.Memory, 4);
											if (lvEncodedData.Count == 1 && lvEncodedData.HType == 256 && lvEncodedData.Size == xiSize - sizeof(PEncoder))
											{
												xiStartPos = 8;
												xiSize -= 8;
											}
										}
									}
									WriteBlobData(xvMemStream.Memory, xiStartPos, xiSize);
								}
								finally
								{
									// The stream is freed even if reading the field or writing the
									// data throws.
									xvMemStream.Free();
								}
								break;
							}
							case TRPDataType.dtInt64:
							{
								WriteInt64Data(xvField.DisplayText, ((TLargeintField) xvDataSet.Fields[xiFldCnt]).AsLargeInt);
								break;
							}
						}
					}
					xiFldCnt++;
				}
				while (xiFldCnt != xiFieldCount);
			}
		}
		
		/// <summary>
		/// Joins the filter items with " and " into one filter expression, quoting each value with
		/// QuotedStr. Items (Name, =, O'Neil) and (Age, &gt;, 30) give "[Name] = 'O''Neil' and
		/// [Age] &gt; '30'".
		/// </summary>
		public override void DoSetFilter()
		{
			string xsFilter = "";
			while (GetFilterItem())
			{
				if (!string.IsNullOrEmpty(xsFilter))
				{
					xsFilter = xsFilter + " and ";
				}
				xsFilter = xsFilter + "[" + FilterFieldName + "] " + FilterFieldOp + " " + SysUtils.QuotedStr(FilterFieldData);
			}

			TDataSet xvDataSet = GetDataSet();
			xvDataSet.Filter = xsFilter;
			// Partial-match comparison is turned off, and filtering is enabled only for a
			// non-empty expression, so having no items turns filtering off.
			xvDataSet.FilterOptions = (TFilterOptions) (1 << (int) TFilterOption.foNoPartialCompare);
			xvDataSet.Filtered = !string.IsNullOrEmpty(xvDataSet.Filter);
		}
		
		/// <summary>
		/// Records what DoRestore undoes: whether the dataset was open, its current row as a
		/// bookmark (only when it is open and RestoreDataSet is on), and its filter.
		/// DisableDataSource and RestoreDataSet should not change between DoOpen and DoRestore,
		/// because each step is undone only under the same flag.
		/// </summary>
		public override void DoOpen()
		{
			// Reset on every open so that each pass gets the empty-dataset test in DoEOF.
			FirstEOFCheck = true;
			TDataSet xvDataSet = GetDataSet();
			InitActive = xvDataSet.Active;
			if (xvDataSet.Active && RestoreDataSet)
			{
				SaveBookmark = xvDataSet.GetBookmark();
			}
			if (DisableDataSource)
			{
				xvDataSet.DisableControls();
			}
			if (RestoreDataSet)
			{
				SaveFilter = xvDataSet.Filter;
				SaveFiltered = xvDataSet.Filtered;
			}
			// A closed dataset is opened and moved to its first row; an open one keeps its
			// position.
			if (!xvDataSet.Active)
			{
				xvDataSet.Active = true;
				xvDataSet.First();
			}
			StateSaved = true;
		}
		
		public override void DoRestore()
		{
			// StateSaved stops a second restore, or a restore with no prior open, from changing
			// the dataset.
			if (StateSaved)
			{
				TDataSet xvDataSet = GetDataSet();
				// Closes the dataset again only if DoOpen opened it.
				xvDataSet.Active = InitActive;
				if (DisableDataSource)
				{
					xvDataSet.EnableControls();
				}
				if (RestoreDataSet)
				{
					xvDataSet.Filter = SaveFilter;
					xvDataSet.Filtered = SaveFiltered;
					// A bookmark was taken only when the dataset was open at DoOpen, so it is
					// returned to and freed only in that case.
					if (InitActive)
					{
						xvDataSet.GotoBookmark(SaveBookmark);
						xvDataSet.FreeBookmark(ref SaveBookmark);
					}
				}
				StateSaved = false;
			}
		}
		
		[DefaultValue((short) - 1), Browsable(true)]
		public bool DisableDataSource
		{
			get
			{
				bool result = FDisableDataSource;
				return result;
			}
			set
			{
				FDisableDataSource = value;
			}
		}
		
		[DefaultValue((short) - 1), Browsable(true)]
		public bool RestoreDataSet
		{
			get
			{
				bool result = FRestoreDataSet;
				return result;
			}
			set
			{
				FRestoreDataSet = value;
			}
		}
	}
	
	[TUnitNameAttribute("Taldara.Rave.RpConBDE")]
	public partial class TRvQueryConnection : TRvCustomDataSetConnection
	{
		
		/// <summary>
		/// The field is cleared through the Query property, and SetQuery stores the null without
		/// registering.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, Query))
			{
				Query = null;
			}
		}
		
		protected internal void SetQuery(TQuery Value)
		{
			FQuery = Value;
			if (Value != null)
			{
				Value.FreeNotification(this);
			}
		}
		
		protected internal override TDataSet GetDataSet()
		{
			TDataSet result = Query;
			return result;
		}
		
		public TRvQueryConnection(Component AOwner) : base(AOwner)
		{
			LocalFilter = false;
		}
		
		/// <summary>
		/// Sorting and sort discovery are no-ops for queries, so sort requests leave the query
		/// unchanged.
		/// </summary>
		public override void DoGetSorts()
		{
		}
		
		public override void DoSetSort()
		{
		}
		
		[DefaultValue((short) 0), Browsable(true)]
		public bool LocalFilter
		{
			get
			{
				bool result = base.LocalFilter;
				return result;
			}
			set
			{
				base.LocalFilter = value;
			}
		}
		
		[Browsable(true)]
		public TQuery Query
		{
			get
			{
				TQuery result = FQuery;
				return result;
			}
			set
			{
				SetQuery(value);
			}
		}
	}
	
	[TUnitNameAttribute("Taldara.Rave.RpConDS")]
	public partial class TRvDataSetConnection : TRvCustomDataSetConnection
	{
		
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, FDataSet))
			{
				FDataSet = null;
			}
		}
		
		protected internal void SetDataSet(TDataSet Value)
		{
			FDataSet = Value;
			if (Value != null)
			{
				Value.FreeNotification(this);
			}
		}
		
		/// <summary>
		/// Any dataset can serve as the source; returns null until DataSet is set.
		/// </summary>
		protected internal override TDataSet GetDataSet()
		{
			TDataSet result = FDataSet;
			return result;
		}
		
		[Browsable(true)]
		public TDataSet DataSet
		{
			get
			{
				TDataSet result = FDataSet;
				return result;
			}
			set
			{
				SetDataSet(value);
			}
		}
		
		public TRvDataSetConnection(Component AOwner) : base(AOwner)
		{
		}
	}
	
	[TUnitNameAttribute("Taldara.Rave.RpFiler")]
	public partial class TReportRender : TRvNDRWriter
	{
		
		/// <summary>
		/// The render device belongs to this writer and is freed in Dispose.
		/// </summary>
		public TReportRender(Component AOwner) : base(AOwner)
		{
			LocalDevice = new TRPRenderDevice();
		}
		
		public override void Dispose()
		{
			// Disposed_ makes a second call do nothing, so the device is freed only once; the base
			// is disposed before the device is freed.
			if (!Disposed_)
			{
				base.Dispose();
				LocalDevice.Free();
				LocalDevice = null;
				Disposed_ = true;
			}
		}
	}
}
