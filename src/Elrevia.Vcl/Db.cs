/*
 * Enumerations, delegates, interfaces and small internal structs describing datasets, fields,
 * parameters, updates, SQL parsing and filter expressions. Enums not marked as subranges are
 * byte-sized ordinals counted from zero in declared order. A paired Flags enum marked with
 * TSetElementType turns ordinal n of its element enum into the bit 1 << n, so a whole set fits in
 * one integer. Subrange enums reuse a slice of another enum's ordinals, so a cast between the two
 * keeps the same name. The internal structs only group fields and have no behavior.
 */
#pragma warning disable 109
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
	/// <summary>
	/// Values 15 to 39 match the TFieldType ordinals of the same names (ftBlob = 15, ftWideMemo =
	/// 15 + 24 = 39), so a cast either way keeps the meaning, while ftOraTimeStamp and
	/// ftOraInterval (40, 41) lie outside the range. Inserting a member here would shift every
	/// later name off its TFieldType value and past the TUInt32Subrange bounds.
	/// </summary>
	[TUInt32Subrange(15u, 39u, typeof(TFieldType))]
	[TUnitName("Elrevia.Vcl.Db")]
	[TSubrange]
	public enum TBlobType : byte
	{
		ftBlob = 15,
		ftMemo,
		ftGraphic,
		ftFmtMemo,
		ftParadoxOle,
		ftDBaseOle,
		ftTypedBinary,
		ftCursor,
		ftFixedChar,
		ftWideString,
		ftLargeint,
		ftADT,
		ftArray,
		ftReference,
		ftDataSet,
		ftOraBlob,
		ftOraClob,
		ftVariant,
		ftInterface,
		ftIDispatch,
		ftGuid,
		ftTimeStamp,
		ftFMTBcd,
		ftFixedWideChar,
		ftWideMemo
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TAutoRefreshFlag : byte
	{
		arNone,
		arAutoInc,
		arDefault
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TBlobStreamMode : byte
	{
		bmRead,
		bmWrite,
		bmReadWrite
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TBookmarkFlag : byte
	{
		bfCurrent,
		bfBOF,
		bfEOF,
		bfInserted
	}
	[Serializable]
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TConnectChangeEvent(object Sender, bool Connecting);
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TDBScreenCursor : byte
	{
		dcrDefault,
		dcrHourGlass,
		dcrSQLWait,
		dcrOther
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TDataAction : byte
	{
		daFail,
		daAbort,
		daRetry
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TDataEvent : byte
	{
		deFieldChange,
		deRecordChange,
		deDataSetChange,
		deDataSetScroll,
		deLayoutChange,
		deUpdateRecord,
		deUpdateState,
		deCheckBrowseMode,
		dePropertyChange,
		deFieldListChange,
		deFocusControl,
		deParentScroll,
		deConnectChange,
		deReconcileError,
		deDisabledStateChange
	}
	[Serializable]
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TDataOperation();
	/// <summary>
	/// Byte-sized, so it only covers the first eight TDataSetState ordinals, dsInactive (0) to
	/// dsNewValue (7, bit 0x80); dsOldValue and later states can only be held in
	/// ExtendedDataSetStateFlags, which uses a ushort.
	/// </summary>
	[Serializable, TSetElementType(typeof(TDataSetState)), Flags]
	public enum DataSetStateFlags : byte
	{
		dsInactive = 1,
		dsBrowse = 2,
		dsEdit = 4,
		dsInsert = 8,
		dsSetKey = 0x10,
		dsCalcFields = 0x20,
		dsFilter = 0x40,
		dsNewValue = 0x80
	}
	/// <summary>
	/// The flag enums hard-code their bits from these ordinals, for example dsNewValue = 7 gives
	/// 0x80, so reordering or inserting members would make every stored mask point at the wrong
	/// state.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TDataSetState : byte
	{
		dsInactive,
		dsBrowse,
		dsEdit,
		dsInsert,
		dsSetKey,
		dsCalcFields,
		dsFilter,
		dsNewValue,
		dsOldValue,
		dsCurValue,
		dsBlockRead,
		dsInternalCalc,
		dsOpening
	}
	[Serializable]
	[TUnitName("Elrevia.Vcl.Db")]
	public delegate void TDefUpdateMethod();
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TFieldAttribute : byte
	{
		faHiddenCol,
		faReadonly,
		faRequired,
		faLink,
		faUnNamed,
		faFixed
	}
	/// <summary>
	/// faReadonly has no initializer, so it takes 1 + 1 = 2, which is also the bit for its ordinal
	/// 1. A member added after an explicit value gets that value plus one, not the next power of
	/// two, so a new member needs an explicit bit.
	/// </summary>
	[Serializable, TSetElementType(typeof(TFieldAttribute)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TFieldAttributes : byte
	{
		faHiddenCol = 1,
		faReadonly,
		faRequired = 4,
		faLink = 8,
		faUnNamed = 16,
		faFixed = 32
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TFieldKind : byte
	{
		fkData,
		fkCalculated,
		fkLookup,
		fkInternalCalc,
		fkAggregate
	}
	/// <summary>
	/// fkCalculated is implicitly 2, which equals the bit for ordinal 1; every other member is set
	/// explicitly.
	/// </summary>
	[Serializable, TSetElementType(typeof(TFieldKind)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TFieldKinds : byte
	{
		fkData = 1,
		fkCalculated,
		fkLookup = 4,
		fkInternalCalc = 8,
		fkAggregate = 16
	}
	/// <summary>
	/// Ordinals 0 to 41 are the numbering that TBlobType and the field-type flag enums copy as
	/// fixed numbers. A member inserted anywhere but the end would renumber everything after it and
	/// break those copies.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TFieldType : byte
	{
		ftUnknown,
		ftString,
		ftSmallint,
		ftInteger,
		ftWord,
		ftBoolean,
		ftFloat,
		ftCurrency,
		ftBCD,
		ftDate,
		ftTime,
		ftDateTime,
		ftBytes,
		ftVarBytes,
		ftAutoInc,
		ftBlob,
		ftMemo,
		ftGraphic,
		ftFmtMemo,
		ftParadoxOle,
		ftDBaseOle,
		ftTypedBinary,
		ftCursor,
		ftFixedChar,
		ftWideString,
		ftLargeint,
		ftADT,
		ftArray,
		ftReference,
		ftDataSet,
		ftOraBlob,
		ftOraClob,
		ftVariant,
		ftInterface,
		ftIDispatch,
		ftGuid,
		ftTimeStamp,
		ftFMTBcd,
		ftFixedWideChar,
		ftWideMemo,
		ftOraTimeStamp,
		ftOraInterval
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TFilterOption : byte
	{
		foCaseInsensitive,
		foNoPartialCompare
	}
	/// <summary>
	/// foNoPartialCompare is implicitly 2, the bit for ordinal 1, so both options together make 3.
	/// </summary>
	[Serializable, TSetElementType(typeof(TFilterOption)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TFilterOptions : byte
	{
		foCaseInsensitive = 1,
		foNoPartialCompare
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TGetMode : byte
	{
		gmCurrent,
		gmNext,
		gmPrior
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TGetResult : byte
	{
		grOK,
		grBOF,
		grEOF,
		grError
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TGroupPosInd : byte
	{
		gbFirst,
		gbMiddle,
		gbLast
	}
	/// <summary>
	/// gbMiddle is implicitly 2, the bit for ordinal 1; gbLast is set explicitly to 4.
	/// </summary>
	[Serializable, TSetElementType(typeof(TGroupPosInd)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TGroupPosInds : byte
	{
		gbFirst = 1,
		gbMiddle,
		gbLast = 4
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TIndexOption : byte
	{
		ixPrimary,
		ixUnique,
		ixDescending,
		ixCaseInsensitive,
		ixExpression,
		ixNonMaintained
	}
	[Serializable, TSetElementType(typeof(TIndexOption)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TIndexOptions : byte
	{
		ixPrimary = 1,
		ixUnique = 2,
		ixDescending = 4,
		ixCaseInsensitive = 8,
		ixExpression = 0x10,
		ixNonMaintained = 0x20
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TLocateOption : byte
	{
		loCaseInsensitive,
		loPartialKey
	}
	[Serializable, TSetElementType(typeof(TLocateOption)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TLocateOptions : byte
	{
		loCaseInsensitive = 1,
		loPartialKey = 2
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TPSCommandType : byte
	{
		ctUnknown,
		ctQuery,
		ctTable,
		ctStoredProc,
		ctSelect,
		ctInsert,
		ctUpdate,
		ctDelete,
		ctDDL
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TParamType : byte
	{
		ptUnknown,
		ptInput,
		ptOutput,
		ptInputOutput,
		ptResult
	}
	[Serializable, TSetElementType(typeof(TParamType)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TParamTypes : byte
	{
		ptUnknown = 1,
		ptInput = 2,
		ptOutput = 4,
		ptInputOutput = 8,
		ptResult = 0x10
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TProviderFlag : byte
	{
		pfInUpdate,
		pfInWhere,
		pfInKey,
		pfHidden
	}
	[Serializable, TSetElementType(typeof(TProviderFlag)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TProviderFlags : byte
	{
		pfInUpdate = 1,
		pfInWhere = 2,
		pfInKey = 4,
		pfHidden = 8
	}
	/// <summary>
	/// Covers ordinals 1 to 3 of TPSCommandType, so ctQuery, ctTable and ctStoredProc carry the
	/// same numbers in both enums. ctUnknown (0) and the statement kinds from ctSelect on have no
	/// counterpart here.
	/// </summary>
	[TSubrange, TUInt32Subrange(1u, 3u, typeof(TPSCommandType)), TUnitName("Elrevia.Vcl.Db")]
	public enum TSQLCommandType : byte
	{
		ctQuery = 1,
		ctTable,
		ctStoredProc
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TUpdateAction : byte
	{
		uaFail,
		uaAbort,
		uaSkip,
		uaRetry,
		uaApplied
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TUpdateKind : byte
	{
		ukModify,
		ukInsert,
		ukDelete
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TUpdateMode : byte
	{
		upWhereAll,
		upWhereChanged,
		upWhereKeyOnly
	}
	public enum UpdateRecordType : byte
	{
		rtModified,
		rtInserted,
		rtDeleted,
		rtUnmodified
	}
	/// <summary>
	/// Bits follow UpdateRecordType ordinals: rtDeleted (2) is 4 and rtUnmodified (3) is 8, so all
	/// four together are 15.
	/// </summary>
	[Serializable, TSetElementType(typeof(UpdateRecordType)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TUpdateRecordTypes : byte
	{
		rtModified = 1,
		rtInserted = 2,
		rtDeleted = 4,
		rtUnmodified = 8
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public enum TUpdateStatus : byte
	{
		usUnmodified,
		usModified,
		usInserted,
		usDeleted
	}
	[Serializable, TSetElementType(typeof(TUpdateStatus)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TUpdateStatusSet : byte
	{
		usUnmodified = 1,
		usModified = 2,
		usInserted = 4,
		usDeleted = 8
	}
	public enum ResyncMode : byte
	{
		rmExact,
		rmCenter
	}
	/// <summary>
	/// Set form of ResyncMode: rmExact (0) is 1 and rmCenter (1) is 2, so asking for both gives 3.
	/// </summary>
	[Serializable, TSetElementType(typeof(ResyncMode)), TUnitName("Elrevia.Vcl.Db"), Flags]
	public enum TResyncMode : byte
	{
		rmExact = 1,
		rmCenter = 2
	}
	/// <summary>
	/// User name and password are passed by ref, so the handler can hand changed credentials back
	/// to the caller along with its bool result. Callers must assign both strings before the call.
	/// </summary>
	[Serializable]
	public delegate bool DatabaseLoginHandler(string ADatabaseName, ref string AUserName, ref string APassword);
	/// <summary>
	/// Like DatabaseLoginHandler, but it adds NameReadOnly, which is passed by value and so only
	/// flows into the handler.
	/// </summary>
	[Serializable]
	public delegate bool DatabaseLoginReadOnlyHandler(string ADatabaseName, ref string AUserName, ref string APassword, bool NameReadOnly);
	[Serializable]
	public delegate bool LoginPasswordHandler(ref string AUserName, ref string APassword);
	[Serializable]
	public delegate void IndexChangeHandler(int CurIndex);
	[Serializable]
	public delegate bool SessionHandler(IDBSession ASession);
	/// <summary>
	/// GuidAttribute gives each interface here a fixed GUID instead of one generated by the
	/// runtime, so its identity stays the same from one build to the next.
	/// </summary>
	[Guid("FAA0DF76-EC6A-48AA-9754-2D36DF815C0D")]
	[TUnitName("Elrevia.Vcl.Db")]
	public interface IDBApplication
	{
		void ProcessMessages();
	}
	[Guid("CC2448FB-B672-4BA2-93F7-77CBEDA815FE")]
	[TUnitName("Elrevia.Vcl.Db")]
	public interface IDBSession
	{
		/// <summary>
		/// [In] marks each password string as marshaled inward only.
		/// </summary>
		void AddPassword([In] string APassword);
		void RemovePassword([In] string APassword);
		void RemoveAllPasswords();
	}
	[Guid("7AF8F684-0660-47B5-A1B3-E168D2ACB908")]
	[TUnitName("Elrevia.Vcl.Db")]
	public interface IProviderSupport
	{
		void PSEndTransaction(bool Commit);
		void PSExecute();
		/// <summary>
		/// Returns an int and can also hand back a result set through the ref ResultSet parameter,
		/// which callers must assign before the call.
		/// </summary>
		int PSExecuteStatement([In] string ASQL, TParams AParams, ref object ResultSet);
		void PSGetAttributes(TList List);
		string PSGetCommandText();
		TPSCommandType PSGetCommandType();
		TIndexDef PSGetDefaultOrder();
		TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes);
		string PSGetKeyFields();
		TParams PSGetParams();
		string PSGetQuoteChar();
		string PSGetTableName();
		EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev);
		bool PSInTransaction();
		bool PSIsSQLBased();
		bool PSIsSQLSupported();
		void PSReset();
		void PSSetParams(TParams AParams);
		void PSSetCommandText([In] string CommandText);
		void PSStartTransaction();
		bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta);
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum IDENTIFIEROption : byte
	{
		idKeepQuotes,
		idMixCase,
		idMakeLowerCase,
		idMakeUpperCase
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TSQLToken : byte
	{
		stUnknown,
		stTableName,
		stFieldName,
		stAscending,
		stDescending,
		stSelect,
		stFrom,
		stWhere,
		stGroupBy,
		stHaving,
		stUnion,
		stPlan,
		stOrderBy,
		stForUpdate,
		stEnd,
		stPredicate,
		stValue,
		stIsNull,
		stIsNotNull,
		stLike,
		stAnd,
		stOr,
		stNumber,
		stAllFields,
		stComment,
		stDistinct
	}
	/// <summary>
	/// A ushort holds 16 bits, so only stUnknown (0) through stPredicate (15) have flags; stValue
	/// and the later TSQLToken members can't go in this set. stTableName is implicitly 2, the bit
	/// for ordinal 1.
	/// </summary>
	[Serializable, TSetElementType(typeof(TSQLToken)), Flags]
	public enum SqlTokenFlags : ushort
	{
		stUnknown = 1,
		stTableName,
		stFieldName = 4,
		stAscending = 8,
		stDescending = 0x10,
		stSelect = 0x20,
		stFrom = 0x40,
		stWhere = 0x80,
		stGroupBy = 0x100,
		stHaving = 0x200,
		stUnion = 0x400,
		stPlan = 0x800,
		stOrderBy = 0x1000,
		stForUpdate = 0x2000,
		stEnd = 0x4000,
		stPredicate = 0x8000
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum NODEClass : byte
	{
		nodeNULL,
		nodeUNARY,
		nodeBINARY,
		nodeCOMPARE,
		nodeFIELD,
		nodeCONST,
		nodeTUPLE,
		nodeCONTINUE,
		nodeUDF,
		nodeLIST,
		nodeFUNC,
		nodeLISTELEM
	}
	/// <summary>
	/// Values are implicit, so coEQ is 3 and coASSIGN is 37; inserting a member would renumber
	/// every operator after it.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TCANOperator : byte
	{
		coNOTDEFINED,
		coISBLANK,
		coNOTBLANK,
		coEQ,
		coNE,
		coGT,
		coLT,
		coGE,
		coLE,
		coNOT,
		coAND,
		coOR,
		coTUPLE2,
		coFIELD2,
		coCONST2,
		coMINUS,
		coADD,
		coSUB,
		coMUL,
		coDIV,
		coMOD,
		coREM,
		coSUM,
		coCOUNT,
		coMIN,
		coMAX,
		coAVG,
		coCONT,
		coUDF2,
		coCONTINUE2,
		coLIKE,
		coIN,
		coLIST2,
		coUPPER,
		coLOWER,
		coFUNC2,
		coLISTELEM2,
		coASSIGN
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TExprNodeKind : byte
	{
		enField,
		enConst,
		enOperator,
		enFunc
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TExprScopeKind : byte
	{
		skField,
		skAgg,
		skConst
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TExprToken : byte
	{
		etEnd,
		etSymbol,
		etName,
		etLiteral,
		etLParen,
		etRParen,
		etEQ,
		etNE,
		etGE,
		etLE,
		etGT,
		etLT,
		etADD,
		etSUB,
		etMUL,
		etDIV,
		etComma,
		etLIKE,
		etISNULL,
		etISNOTNULL,
		etIN
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public enum TParserOption : byte
	{
		poExtSyntax,
		poAggregate,
		poDefaultExpr,
		poUseOrigNames,
		poFieldNameGiven,
		poFieldDepend
	}
	/// <summary>
	/// Bits follow TParserOption ordinals, from poExtSyntax (0) at 1 up to poFieldDepend (5) at
	/// 0x20.
	/// </summary>
	[Serializable, TSetElementType(typeof(TParserOption)), TUnitName("Elrevia.Vcl.DBCommon"), Flags]
	public enum TParserOptions : byte
	{
		poExtSyntax = 1,
		poAggregate = 2,
		poDefaultExpr = 4,
		poUseOrigNames = 8,
		poFieldNameGiven = 0x10,
		poFieldDepend = 0x20
	}
	[TUnitName("Elrevia.Vcl.FMTBcd")]
	public enum TFormatSection : byte
	{
		sectionPositive,
		sectionNegative,
		sectionZero
	}
	/// <summary>
	/// LayoutKind.Auto lets the runtime reorder fields, so this struct and the others below can't
	/// be marshaled to unmanaged code or given a fixed memory layout. Being structs, they are
	/// copied on assignment, so changing a copy's fields leaves the original unchanged.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct SqlParseState
	{
		public string SQL;
		public TSQLToken CurSection;
		public IDENTIFIEROption idOption;
		public bool DotStart;
		public int TokenStart;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct SqlCommandInfo
	{
		public TParams Params;
		public string QuoteChar;
		public bool Native;
		public string SQL;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct ResultHolder
	{
		public string Result;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct ReaderFilerHolder
	{
		public TFiler Filer;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct WriterFilerHolder
	{
		public TFiler Filer;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct BindingState
	{
		public bool Binding;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct DataEventInfo
	{
		public object Info;
		public TDataEvent Event;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct NameChangeInfo
	{
		public string OldName;
		public string Value;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct OriginPosition
	{
		public int Current;
		public int Len;
		public string Origin;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct SpanInfo
	{
		public int P;
		public int Len;
	}
}
