/*
 * Defines string keys for localized messages, plus one numeric version constant, all as public
 * constants on a single sealed class. Each key string is the prefix "Elrevia.Vcl.IBXConst:"
 * followed by the exact name of the constant that holds it, so a key maps back to its constant by
 * dropping the prefix. Callers use the constant names, so the compiler checks them, and the string
 * values stay unique because the names are unique. The static constructor forces the type
 * initializers of System and IBUtils to finish first, then calls ki.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
    /// <summary>
    /// Holds the lookup keys for localized messages, plus a version number. Every key has the form
    /// "Elrevia.Vcl.IBXConst:" followed by the constant's own name.
    /// </summary>
    public sealed class IBXConst
    {
        /// <summary>
        /// As a C# const, this value is copied into each assembly that reads it at compile time, so
        /// those callers keep the old number until they are rebuilt; reading it also does not run
        /// the static constructor below.
        /// </summary>
        public const double IBX_Version = 9.09;

        /// <summary>
        /// Each string key is a const marked with TResourceKeyString, while IBX_Version has no such
        /// attribute; a new key should follow both the attribute and the prefix-plus-name pattern
        /// to match the rest.
        /// </summary>
        [TResourceKeyString]
        public const string SIBDatabaseEditor = "Elrevia.Vcl.IBXConst:SIBDatabaseEditor";

        /// <summary>
        /// The prefix "Elrevia.Vcl.IBXConst:" is 21 characters long, so the name starts at index
        /// 21; here Substring(21) gives "SIBTransactionEditor", which is the constant's own name.
        /// </summary>
        [TResourceKeyString]
        public const string SIBTransactionEditor = "Elrevia.Vcl.IBXConst:SIBTransactionEditor";

        /// <summary>
        /// Renaming a constant does not change its string, so the value has to be edited as well;
        /// otherwise the key keeps the old name and no longer matches the field.
        /// </summary>
        [TResourceKeyString]
        public const string SDatabaseFilter = "Elrevia.Vcl.IBXConst:SDatabaseFilter";

        [TResourceKeyString]
        public const string SDisconnectDatabase = "Elrevia.Vcl.IBXConst:SDisconnectDatabase";

        /// <summary>
        /// Because these are compile-time constants, they can be used as case labels in a switch
        /// over a key string and as attribute arguments, which static readonly fields could not do.
        /// </summary>
        [TResourceKeyString]
        public const string SCommitTransaction = "Elrevia.Vcl.IBXConst:SCommitTransaction";

        [TResourceKeyString]
        public const string SExecute = "Elrevia.Vcl.IBXConst:SExecute";

        /// <summary>
        /// The values hold only a unit prefix and a name, with no message text or format
        /// placeholders, so every key has the same shape no matter what message it stands for.
        /// </summary>
        [TResourceKeyString]
        public const string SNoDataSet = "Elrevia.Vcl.IBXConst:SNoDataSet";

        [TResourceKeyString]
        public const string SSQLGenSelect = "Elrevia.Vcl.IBXConst:SSQLGenSelect";

        [TResourceKeyString]
        public const string SSQLNotGenerated = "Elrevia.Vcl.IBXConst:SSQLNotGenerated";

        [TResourceKeyString]
        public const string SIBUpdateSQLEditor = "Elrevia.Vcl.IBXConst:SIBUpdateSQLEditor";

        [TResourceKeyString]
        public const string SIBDataSetEditor = "Elrevia.Vcl.IBXConst:SIBDataSetEditor";

        /// <summary>
        /// SSQLDataSetOpen writes DataSet with a capital S, and its key keeps that casing, so an
        /// ordinal comparison treats it as different text from a lower-case spelling.
        /// </summary>
        [TResourceKeyString]
        public const string SSQLDataSetOpen = "Elrevia.Vcl.IBXConst:SSQLDataSetOpen";

        [TResourceKeyString]
        public const string SDefaultTransaction = "Elrevia.Vcl.IBXConst:SDefaultTransaction";

        /// <summary>
        /// Since every key is unique, two constants never compare equal, and code that holds only
        /// the string can still tell exactly which constant it came from.
        /// </summary>
        [TResourceKeyString]
        public const string SUnknownError = "Elrevia.Vcl.IBXConst:SUnknownError";

        [TResourceKeyString]
        public const string SInterBaseMissing = "Elrevia.Vcl.IBXConst:SInterBaseMissing";

        [TResourceKeyString]
        public const string SInterBaseInstallMissing = "Elrevia.Vcl.IBXConst:SInterBaseInstallMissing";

        [TResourceKeyString]
        public const string SIB60feature = "Elrevia.Vcl.IBXConst:SIB60feature";

        [TResourceKeyString]
        public const string SNotSupported = "Elrevia.Vcl.IBXConst:SNotSupported";

        [TResourceKeyString]
        public const string SNotPermitted = "Elrevia.Vcl.IBXConst:SNotPermitted";

        /// <summary>
        /// New keys can go anywhere in the class, because nothing here depends on declaration
        /// order; only the string pattern and the attribute tie a key to the others.
        /// </summary>
        [TResourceKeyString]
        public const string SFileAccessError = "Elrevia.Vcl.IBXConst:SFileAccessError";

        [TResourceKeyString]
        public const string SConnectionTimeout = "Elrevia.Vcl.IBXConst:SConnectionTimeout";

        [TResourceKeyString]
        public const string SCannotSetDatabase = "Elrevia.Vcl.IBXConst:SCannotSetDatabase";

        [TResourceKeyString]
        public const string SCannotSetTransaction = "Elrevia.Vcl.IBXConst:SCannotSetTransaction";

        [TResourceKeyString]
        public const string SOperationCancelled = "Elrevia.Vcl.IBXConst:SOperationCancelled";

        /// <summary>
        /// SDPBConstantUnknown and STPBConstantUnknown further down have Ex variants later in the
        /// class; their names share a leading part, so a StartsWith test on the key would match
        /// both, and only whole-key equality separates them.
        /// </summary>
        [TResourceKeyString]
        public const string SDPBConstantNotSupported = "Elrevia.Vcl.IBXConst:SDPBConstantNotSupported";

        [TResourceKeyString]
        public const string SDPBConstantUnknown = "Elrevia.Vcl.IBXConst:SDPBConstantUnknown";

        [TResourceKeyString]
        public const string STPBConstantNotSupported = "Elrevia.Vcl.IBXConst:STPBConstantNotSupported";

        [TResourceKeyString]
        public const string STPBConstantUnknown = "Elrevia.Vcl.IBXConst:STPBConstantUnknown";

        /// <summary>
        /// SDatabaseOpen and SDatasetOpen differ by only a few letters; because callers refer to
        /// the constant names, a misspelled name fails to compile instead of giving a near-miss
        /// string.
        /// </summary>
        [TResourceKeyString]
        public const string SDatabaseClosed = "Elrevia.Vcl.IBXConst:SDatabaseClosed";

        [TResourceKeyString]
        public const string SDatabaseOpen = "Elrevia.Vcl.IBXConst:SDatabaseOpen";

        [TResourceKeyString]
        public const string SDatabaseNameMissing = "Elrevia.Vcl.IBXConst:SDatabaseNameMissing";

        [TResourceKeyString]
        public const string SNotInTransaction = "Elrevia.Vcl.IBXConst:SNotInTransaction";

        [TResourceKeyString]
        public const string SInTransaction = "Elrevia.Vcl.IBXConst:SInTransaction";

        [TResourceKeyString]
        public const string STimeoutNegative = "Elrevia.Vcl.IBXConst:STimeoutNegative";

        [TResourceKeyString]
        public const string SNoDatabasesInTransaction = "Elrevia.Vcl.IBXConst:SNoDatabasesInTransaction";

        [TResourceKeyString]
        public const string SUpdateWrongDB = "Elrevia.Vcl.IBXConst:SUpdateWrongDB";

        [TResourceKeyString]
        public const string SUpdateWrongTR = "Elrevia.Vcl.IBXConst:SUpdateWrongTR";

        [TResourceKeyString]
        public const string SDatabaseNotAssigned = "Elrevia.Vcl.IBXConst:SDatabaseNotAssigned";

        [TResourceKeyString]
        public const string STransactionNotAssigned = "Elrevia.Vcl.IBXConst:STransactionNotAssigned";

        /// <summary>
        /// The index and name keys both keep the XSQLDA part of their names unchanged in the
        /// string, so splitting at the colon gives back the full name with that part intact.
        /// </summary>
        [TResourceKeyString]
        public const string SXSQLDAIndexOutOfRange = "Elrevia.Vcl.IBXConst:SXSQLDAIndexOutOfRange";

        [TResourceKeyString]
        public const string SXSQLDANameDoesNotExist = "Elrevia.Vcl.IBXConst:SXSQLDANameDoesNotExist";

        /// <summary>
        /// SEOF is the leading part of the SEOFReached, SEOFInComment and SEOFInString names
        /// further down, so these keys also need an exact comparison rather than a prefix match.
        /// </summary>
        [TResourceKeyString]
        public const string SEOF = "Elrevia.Vcl.IBXConst:SEOF";

        [TResourceKeyString]
        public const string SBOF = "Elrevia.Vcl.IBXConst:SBOF";

        [TResourceKeyString]
        public const string SInvalidStatementHandle = "Elrevia.Vcl.IBXConst:SInvalidStatementHandle";

        [TResourceKeyString]
        public const string SSQLOpen = "Elrevia.Vcl.IBXConst:SSQLOpen";

        [TResourceKeyString]
        public const string SSQLClosed = "Elrevia.Vcl.IBXConst:SSQLClosed";

        /// <summary>
        /// SDatasetOpen and SDatasetClosed spell Dataset with a lower-case s, while
        /// SDataSetUniDirectional uses DataSet; each string follows its own name's casing exactly.
        /// </summary>
        [TResourceKeyString]
        public const string SDatasetOpen = "Elrevia.Vcl.IBXConst:SDatasetOpen";

        [TResourceKeyString]
        public const string SDatasetClosed = "Elrevia.Vcl.IBXConst:SDatasetClosed";

        [TResourceKeyString]
        public const string SUnknownSQLDataType = "Elrevia.Vcl.IBXConst:SUnknownSQLDataType";

        [TResourceKeyString]
        public const string SInvalidColumnIndex = "Elrevia.Vcl.IBXConst:SInvalidColumnIndex";

        [TResourceKeyString]
        public const string SInvalidParamColumnIndex = "Elrevia.Vcl.IBXConst:SInvalidParamColumnIndex";

        [TResourceKeyString]
        public const string SInvalidDataConversion = "Elrevia.Vcl.IBXConst:SInvalidDataConversion";

        [TResourceKeyString]
        public const string SColumnIsNotNullable = "Elrevia.Vcl.IBXConst:SColumnIsNotNullable";

        [TResourceKeyString]
        public const string SBlobCannotBeRead = "Elrevia.Vcl.IBXConst:SBlobCannotBeRead";

        [TResourceKeyString]
        public const string SBlobCannotBeWritten = "Elrevia.Vcl.IBXConst:SBlobCannotBeWritten";

        /// <summary>
        /// SEmptyQuery and SEmptySQLStatement are separate keys with separate strings; choosing one
        /// over the other in a caller gives a different key even if the two messages read alike.
        /// </summary>
        [TResourceKeyString]
        public const string SEmptyQuery = "Elrevia.Vcl.IBXConst:SEmptyQuery";

        [TResourceKeyString]
        public const string SCannotOpenNonSQLSelect = "Elrevia.Vcl.IBXConst:SCannotOpenNonSQLSelect";

        [TResourceKeyString]
        public const string SNoFieldAccess = "Elrevia.Vcl.IBXConst:SNoFieldAccess";

        [TResourceKeyString]
        public const string SFieldReadOnly = "Elrevia.Vcl.IBXConst:SFieldReadOnly";

        [TResourceKeyString]
        public const string SFieldNotFound = "Elrevia.Vcl.IBXConst:SFieldNotFound";

        [TResourceKeyString]
        public const string SNotEditing = "Elrevia.Vcl.IBXConst:SNotEditing";

        [TResourceKeyString]
        public const string SCannotInsert = "Elrevia.Vcl.IBXConst:SCannotInsert";

        [TResourceKeyString]
        public const string SCannotPost = "Elrevia.Vcl.IBXConst:SCannotPost";

        [TResourceKeyString]
        public const string SCannotUpdate = "Elrevia.Vcl.IBXConst:SCannotUpdate";

        [TResourceKeyString]
        public const string SCannotDelete = "Elrevia.Vcl.IBXConst:SCannotDelete";

        [TResourceKeyString]
        public const string SCannotRefresh = "Elrevia.Vcl.IBXConst:SCannotRefresh";

        [TResourceKeyString]
        public const string SBufferNotSet = "Elrevia.Vcl.IBXConst:SBufferNotSet";

        [TResourceKeyString]
        public const string SCircularReference = "Elrevia.Vcl.IBXConst:SCircularReference";

        /// <summary>
        /// Every key shares one prefix, so splitting any of them at the first colon gives two
        /// parts: the unit name and the constant name, as in "Elrevia.Vcl.IBXConst" and
        /// "SSQLParseError" here.
        /// </summary>
        [TResourceKeyString]
        public const string SSQLParseError = "Elrevia.Vcl.IBXConst:SSQLParseError";

        [TResourceKeyString]
        public const string SUserAbort = "Elrevia.Vcl.IBXConst:SUserAbort";

        [TResourceKeyString]
        public const string SDataSetUniDirectional = "Elrevia.Vcl.IBXConst:SDataSetUniDirectional";

        [TResourceKeyString]
        public const string SCannotCreateSharedResource = "Elrevia.Vcl.IBXConst:SCannotCreateSharedResource";

        [TResourceKeyString]
        public const string SWindowsAPIError = "Elrevia.Vcl.IBXConst:SWindowsAPIError";

        [TResourceKeyString]
        public const string SColumnListsDontMatch = "Elrevia.Vcl.IBXConst:SColumnListsDontMatch";

        [TResourceKeyString]
        public const string SColumnTypesDontMatch = "Elrevia.Vcl.IBXConst:SColumnTypesDontMatch";

        [TResourceKeyString]
        public const string SCantEndSharedTransaction = "Elrevia.Vcl.IBXConst:SCantEndSharedTransaction";

        [TResourceKeyString]
        public const string SFieldUnsupportedType = "Elrevia.Vcl.IBXConst:SFieldUnsupportedType";

        [TResourceKeyString]
        public const string SCircularDataLink = "Elrevia.Vcl.IBXConst:SCircularDataLink";

        [TResourceKeyString]
        public const string SEmptySQLStatement = "Elrevia.Vcl.IBXConst:SEmptySQLStatement";

        [TResourceKeyString]
        public const string SIsASelectStatement = "Elrevia.Vcl.IBXConst:SIsASelectStatement";

        [TResourceKeyString]
        public const string SRequiredParamNotSet = "Elrevia.Vcl.IBXConst:SRequiredParamNotSet";

        [TResourceKeyString]
        public const string SNoStoredProcName = "Elrevia.Vcl.IBXConst:SNoStoredProcName";

        [TResourceKeyString]
        public const string SIsAExecuteProcedure = "Elrevia.Vcl.IBXConst:SIsAExecuteProcedure";

        /// <summary>
        /// The strings are compared as ordinary .NET strings, and == on two keys compares their
        /// characters, so a key rebuilt at run time from the prefix and a name equals the constant.
        /// </summary>
        [TResourceKeyString]
        public const string SUpdateFailed = "Elrevia.Vcl.IBXConst:SUpdateFailed";

        [TResourceKeyString]
        public const string SNotCachedUpdates = "Elrevia.Vcl.IBXConst:SNotCachedUpdates";

        [TResourceKeyString]
        public const string SNotLiveRequest = "Elrevia.Vcl.IBXConst:SNotLiveRequest";

        [TResourceKeyString]
        public const string SNoProvider = "Elrevia.Vcl.IBXConst:SNoProvider";

        [TResourceKeyString]
        public const string SNoRecordsAffected = "Elrevia.Vcl.IBXConst:SNoRecordsAffected";

        [TResourceKeyString]
        public const string SNoTableName = "Elrevia.Vcl.IBXConst:SNoTableName";

        [TResourceKeyString]
        public const string SCannotCreatePrimaryIndex = "Elrevia.Vcl.IBXConst:SCannotCreatePrimaryIndex";

        [TResourceKeyString]
        public const string SCannotDropSystemIndex = "Elrevia.Vcl.IBXConst:SCannotDropSystemIndex";

        [TResourceKeyString]
        public const string STableNameMismatch = "Elrevia.Vcl.IBXConst:STableNameMismatch";

        [TResourceKeyString]
        public const string SIndexFieldMissing = "Elrevia.Vcl.IBXConst:SIndexFieldMissing";

        [TResourceKeyString]
        public const string SInvalidCancellation = "Elrevia.Vcl.IBXConst:SInvalidCancellation";

        [TResourceKeyString]
        public const string SInvalidEvent = "Elrevia.Vcl.IBXConst:SInvalidEvent";

        /// <summary>
        /// Constants such as this one can be referenced from other assemblies without loading or
        /// initializing IBXConst at run time, because the compiler copies the string into the
        /// caller.
        /// </summary>
        [TResourceKeyString]
        public const string SMaximumEvents = "Elrevia.Vcl.IBXConst:SMaximumEvents";

        [TResourceKeyString]
        public const string SNoEventsRegistered = "Elrevia.Vcl.IBXConst:SNoEventsRegistered";

        [TResourceKeyString]
        public const string SInvalidQueueing = "Elrevia.Vcl.IBXConst:SInvalidQueueing";

        [TResourceKeyString]
        public const string SInvalidRegistration = "Elrevia.Vcl.IBXConst:SInvalidRegistration";

        [TResourceKeyString]
        public const string SInvalidBatchMove = "Elrevia.Vcl.IBXConst:SInvalidBatchMove";

        [TResourceKeyString]
        public const string SSQLDialectInvalid = "Elrevia.Vcl.IBXConst:SSQLDialectInvalid";

        /// <summary>
        /// SSPBConstantNotSupported and SSPBConstantUnknown follow the same naming pattern as the
        /// DPB and TPB pairs above, and each keeps its full name after the colon.
        /// </summary>
        [TResourceKeyString]
        public const string SSPBConstantNotSupported = "Elrevia.Vcl.IBXConst:SSPBConstantNotSupported";

        [TResourceKeyString]
        public const string SSPBConstantUnknown = "Elrevia.Vcl.IBXConst:SSPBConstantUnknown";

        [TResourceKeyString]
        public const string SServiceActive = "Elrevia.Vcl.IBXConst:SServiceActive";

        [TResourceKeyString]
        public const string SServiceInActive = "Elrevia.Vcl.IBXConst:SServiceInActive";

        [TResourceKeyString]
        public const string SServerNameMissing = "Elrevia.Vcl.IBXConst:SServerNameMissing";

        [TResourceKeyString]
        public const string SQueryParamsError = "Elrevia.Vcl.IBXConst:SQueryParamsError";

        [TResourceKeyString]
        public const string SStartParamsError = "Elrevia.Vcl.IBXConst:SStartParamsError";

        [TResourceKeyString]
        public const string SOutputParsingError = "Elrevia.Vcl.IBXConst:SOutputParsingError";

        [TResourceKeyString]
        public const string SUseSpecificProcedures = "Elrevia.Vcl.IBXConst:SUseSpecificProcedures";

        [TResourceKeyString]
        public const string SSQLMonitorAlreadyPresent = "Elrevia.Vcl.IBXConst:SSQLMonitorAlreadyPresent";

        [TResourceKeyString]
        public const string SCantPrintValue = "Elrevia.Vcl.IBXConst:SCantPrintValue";

        /// <summary>
        /// SEOFReached, SEOFInComment and SEOFInString each begin with the SEOF name declared
        /// earlier; the full string after the colon is what tells them apart.
        /// </summary>
        [TResourceKeyString]
        public const string SEOFReached = "Elrevia.Vcl.IBXConst:SEOFReached";

        [TResourceKeyString]
        public const string SEOFInComment = "Elrevia.Vcl.IBXConst:SEOFInComment";

        [TResourceKeyString]
        public const string SEOFInString = "Elrevia.Vcl.IBXConst:SEOFInString";

        [TResourceKeyString]
        public const string SParamNameExpected = "Elrevia.Vcl.IBXConst:SParamNameExpected";

        [TResourceKeyString]
        public const string SSuccess = "Elrevia.Vcl.IBXConst:SSuccess";

        [TResourceKeyString]
        public const string SDelphiException = "Elrevia.Vcl.IBXConst:SDelphiException";

        [TResourceKeyString]
        public const string SNoOptionsSet = "Elrevia.Vcl.IBXConst:SNoOptionsSet";

        [TResourceKeyString]
        public const string SNoDestinationDirectory = "Elrevia.Vcl.IBXConst:SNoDestinationDirectory";

        /// <summary>
        /// The lower-case s in SNosourceDirectory is part of both the name and the key, so text
        /// that refers to this key must spell it exactly this way.
        /// </summary>
        [TResourceKeyString]
        public const string SNosourceDirectory = "Elrevia.Vcl.IBXConst:SNosourceDirectory";

        [TResourceKeyString]
        public const string SNoUninstallFile = "Elrevia.Vcl.IBXConst:SNoUninstallFile";

        [TResourceKeyString]
        public const string SOptionNeedsClient = "Elrevia.Vcl.IBXConst:SOptionNeedsClient";

        [TResourceKeyString]
        public const string SOptionNeedsServer = "Elrevia.Vcl.IBXConst:SOptionNeedsServer";

        [TResourceKeyString]
        public const string SInvalidOption = "Elrevia.Vcl.IBXConst:SInvalidOption";

        [TResourceKeyString]
        public const string SInvalidOnErrorResult = "Elrevia.Vcl.IBXConst:SInvalidOnErrorResult";

        [TResourceKeyString]
        public const string SInvalidOnStatusResult = "Elrevia.Vcl.IBXConst:SInvalidOnStatusResult";

        [TResourceKeyString]
        public const string SInterbaseExpressVersion = "Elrevia.Vcl.IBXConst:SInterbaseExpressVersion";

        [TResourceKeyString]
        public const string SEditSQL = "Elrevia.Vcl.IBXConst:SEditSQL";

        /// <summary>
        /// SDPBConstantUnknownEx and STPBConstantUnknownEx extend the names declared earlier by
        /// "Ex", so they are separate keys that begin with the shorter ones.
        /// </summary>
        [TResourceKeyString]
        public const string SDPBConstantUnknownEx = "Elrevia.Vcl.IBXConst:SDPBConstantUnknownEx";

        [TResourceKeyString]
        public const string STPBConstantUnknownEx = "Elrevia.Vcl.IBXConst:STPBConstantUnknownEx";

        /// <summary>
        /// SInterbaseExpressVersionEx begins with the SInterbaseExpressVersion name above; as with
        /// the other Ex keys, only an exact comparison separates the two.
        /// </summary>
        [TResourceKeyString]
        public const string SInterbaseExpressVersionEx = "Elrevia.Vcl.IBXConst:SInterbaseExpressVersionEx";

        [TResourceKeyString]
        public const string SUnknownPlan = "Elrevia.Vcl.IBXConst:SUnknownPlan";

        [TResourceKeyString]
        public const string SFieldSizeMismatch = "Elrevia.Vcl.IBXConst:SFieldSizeMismatch";

        [TResourceKeyString]
        public const string SEventAlreadyRegistered = "Elrevia.Vcl.IBXConst:SEventAlreadyRegistered";

        [TResourceKeyString]
        public const string SStringTooLarge = "Elrevia.Vcl.IBXConst:SStringTooLarge";

        [TResourceKeyString]
        public const string SIBServiceEditor = "Elrevia.Vcl.IBXConst:SIBServiceEditor";

        [TResourceKeyString]
        public const string SIBSuccessConnect = "Elrevia.Vcl.IBXConst:SIBSuccessConnect";

        [TResourceKeyString]
        public const string SNoTimers = "Elrevia.Vcl.IBXConst:SNoTimers";

        /// <summary>
        /// The digits in names such as SIB65feature are part of the identifier, and the key copies
        /// them unchanged after the colon.
        /// </summary>
        [TResourceKeyString]
        public const string SIB65feature = "Elrevia.Vcl.IBXConst:SIB65feature";

        [TResourceKeyString]
        public const string SLoginPromptFailure = "Elrevia.Vcl.IBXConst:SLoginPromptFailure";

        [TResourceKeyString]
        public const string SIBMemoryError = "Elrevia.Vcl.IBXConst:SIBMemoryError";

        [TResourceKeyString]
        public const string SIBInvalidStatement = "Elrevia.Vcl.IBXConst:SIBInvalidStatement";

        [TResourceKeyString]
        public const string SIBInvalidComment = "Elrevia.Vcl.IBXConst:SIBInvalidComment";

        [TResourceKeyString]
        public const string SIBBrokerOpen = "Elrevia.Vcl.IBXConst:SIBBrokerOpen";

        [TResourceKeyString]
        public const string SIBBrokerVersion = "Elrevia.Vcl.IBXConst:SIBBrokerVersion";

        [TResourceKeyString]
        public const string SIBBrokerDatabase = "Elrevia.Vcl.IBXConst:SIBBrokerDatabase";

        [TResourceKeyString]
        public const string SIBBrokerUser = "Elrevia.Vcl.IBXConst:SIBBrokerUser";

        [TResourceKeyString]
        public const string SIBBrokerMinConnections = "Elrevia.Vcl.IBXConst:SIBBrokerMinConnections";

        [TResourceKeyString]
        public const string SIBBrokerMaxConnections = "Elrevia.Vcl.IBXConst:SIBBrokerMaxConnections";

        [TResourceKeyString]
        public const string SIBBrokerIdleTimer = "Elrevia.Vcl.IBXConst:SIBBrokerIdleTimer";

        [TResourceKeyString]
        public const string SIBBrokerGiveOut = "Elrevia.Vcl.IBXConst:SIBBrokerGiveOut";

        [TResourceKeyString]
        public const string SIBBrokerUnavailable = "Elrevia.Vcl.IBXConst:SIBBrokerUnavailable";

        [TResourceKeyString]
        public const string SIBBrokerExhausted = "Elrevia.Vcl.IBXConst:SIBBrokerExhausted";

        [TResourceKeyString]
        public const string SIBBrokerNilError = "Elrevia.Vcl.IBXConst:SIBBrokerNilError";

        [TResourceKeyString]
        public const string SIBBrokerRelease = "Elrevia.Vcl.IBXConst:SIBBrokerRelease";

        /// <summary>
        /// SIBDatabaseINISectionEmpty begins with the SIBDatabaseINISection name just above, so
        /// this pair needs exact matching as well.
        /// </summary>
        [TResourceKeyString]
        public const string SIBDatabaseINISection = "Elrevia.Vcl.IBXConst:SIBDatabaseINISection";

        [TResourceKeyString]
        public const string SIBDatabaseINISectionEmpty = "Elrevia.Vcl.IBXConst:SIBDatabaseINISectionEmpty";

        [TResourceKeyString]
        public const string SIB70feature = "Elrevia.Vcl.IBXConst:SIB70feature";

        [TResourceKeyString]
        public const string SIB71feature = "Elrevia.Vcl.IBXConst:SIB71feature";

        /// <summary>
        /// This is the last key in the class; a key added after it must still follow the same
        /// prefix-plus-name string and carry the attribute.
        /// </summary>
        [TResourceKeyString]
        public const string SIB75feature = "Elrevia.Vcl.IBXConst:SIB75feature";

        /// <summary>
        /// The static constructor runs at most once, before the first use of a static member that
        /// is not a constant; reading the key constants never triggers it, because their values are
        /// inlined at compile time.
        /// </summary>
        static IBXConst()
        {
            // RunClassConstructor makes sure the given type's static constructor has run, and
            // returns without running it again if it already has; System is initialized before
            // IBUtils, and both before ki.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBUtils).TypeHandle);
            // ki is called last, after both dependencies are initialized; its body is empty, so
            // the call changes no state.
            ki();
        }

        /// <summary>
        /// Calling ki from outside first triggers the static constructor if it has not run yet,
        /// which calls ki once more; with the empty body, both calls do nothing.
        /// </summary>
        public static void ki()
        {
        }
    }
}
