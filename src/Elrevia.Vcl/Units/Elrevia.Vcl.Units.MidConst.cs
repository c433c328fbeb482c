/*
 * Holds constants for DataSnap application-server registration, the library file name and a block
 * of resource keys for messages. The registration constants are category descriptions and ids,
 * registry key formats, value names and on/off flag characters. Every member is const, so C#
 * copies each value into any calling assembly at compile time, and changing one means rebuilding
 * those callers. The static constructor computes nothing. It makes sure the Delphi System unit is
 * initialized before InitializeMidConst runs.
 */
namespace Elrevia.Vcl.Units {
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Security;
    
    
    public sealed class MidConst {
        
        /// <summary>
        /// Running MidConst's own class constructor from inside itself returns immediately, since
        /// the type is already being initialized on this thread. Only the System unit call and
        /// InitializeMidConst have an effect here.
        /// </summary>
        static MidConst() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MidConst).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            InitializeMidConst();
        }
        
        public static void InitializeMidConst() {
        }
        
        /// <summary>
        /// Paired by name with CATID_MIDASAppServer. MIDASInterceptor_CatDesc holds identical text,
        /// so the two categories cannot be told apart by description alone.
        /// </summary>
        public const string MIDAS_CatDesc = "Elrevia DataSnap Application Servers";
        
        /// <summary>
        /// Kept as brace-enclosed text rather than a Guid so it can be placed straight into
        /// SCatImplKey. Guid.Parse accepts this braced form when a Guid value is needed.
        /// </summary>
        public const string CATID_MIDASAppServer = "{13E85B3C-9508-11D2-AB63-00C04FA35CFA}";
        
        public const string MIDASInterceptor_CatDesc = "Elrevia DataSnap Application Servers";
        
        public const string CATID_MIDASInterceptor = "{6BFD12F2-7004-11D4-BE3C-0001023E6E0F}";
        
        /// <summary>
        /// Delphi-style format strings whose %s placeholders are filled in order. With arguments A
        /// and B, SCatImplKey yields A\Implemented Categories\B, and SCatImplBaseKey with A yields
        /// A\Implemented Categories. The doubled backslash is a C# escape for a single backslash.
        /// </summary>
        public const string SCatImplBaseKey = "%s\\Implemented Categories";
        
        public const string SCatImplKey = "%s\\Implemented Categories\\%s";
        
        public const string MIDAS_DLL = "MIDAS.DLL";

        /// <summary>
        /// Ends in a backslash, so appending a braced class id gives a full key such as CLSID\{...}
        /// with no separator to add.
        /// </summary>
        public const string SClsid = "CLSID\\";
        
        /// <summary>
        /// These six strings are registry value names rather than paths, so they carry no
        /// backslashes.
        /// </summary>
        public const string SPooled = "Pooled";
        
        public const string SMaxObjects = "MaxObjects";
        
        public const string STimeout = "Timeout";
        
        public const string SSingleton = "Singleton";
        
        public const string SSockets = "Sockets";
        
        public const string SWeb = "Web";
        
        /// <summary>
        /// Stored as characters, not booleans. A reader compares a stored value's first character
        /// with SFlagOn or SFlagOff.
        /// </summary>
        public const char SFlagOn = '1';
        
        public const char SFlagOff = '0';
        
        public const byte MINDATAPACKETSIZE = 8;
        
        /// <summary>
        /// Differs from MIDAS_DLL only in letter case. An ordinal string comparison of the two
        /// returns unequal, while a case-insensitive one matches.
        /// </summary>
        public const string SMidasLib = "midas.dll";
        
        /// <summary>
        /// Each resource key from here on has the value Elrevia.Vcl.MidConst, a colon, then the
        /// constant's own name. The value is a lookup key, not the message text. Renaming a
        /// constant without updating its value breaks that match, and TResourceKeyStringAttribute
        /// marks each one as such a key.
        /// </summary>
        [TResourceKeyStringAttribute()]
        public const string SProviderNotExported = "Elrevia.Vcl.MidConst:SProviderNotExported";
        
        [TResourceKeyStringAttribute()]
        public const string SNoDataProvider = "Elrevia.Vcl.MidConst:SNoDataProvider";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidDataPacket = "Elrevia.Vcl.MidConst:SInvalidDataPacket";
        
        [TResourceKeyStringAttribute()]
        public const string SRefreshError = "Elrevia.Vcl.MidConst:SRefreshError";
        
        [TResourceKeyStringAttribute()]
        public const string SProviderInvalid = "Elrevia.Vcl.MidConst:SProviderInvalid";
        
        [TResourceKeyStringAttribute()]
        public const string SServerNameBlank = "Elrevia.Vcl.MidConst:SServerNameBlank";
        
        [TResourceKeyStringAttribute()]
        public const string SRepositoryIdBlank = "Elrevia.Vcl.MidConst:SRepositoryIdBlank";
        
        [TResourceKeyStringAttribute()]
        public const string SAggsGroupingLevel = "Elrevia.Vcl.MidConst:SAggsGroupingLevel";
        
        [TResourceKeyStringAttribute()]
        public const string SAggsNoSuchLevel = "Elrevia.Vcl.MidConst:SAggsNoSuchLevel";
        
        [TResourceKeyStringAttribute()]
        public const string SNoCircularReference = "Elrevia.Vcl.MidConst:SNoCircularReference";
        
        [TResourceKeyStringAttribute()]
        public const string SErrorLoadingMidas = "Elrevia.Vcl.MidConst:SErrorLoadingMidas";
        
        [TResourceKeyStringAttribute()]
        public const string SCannotCreateDataSet = "Elrevia.Vcl.MidConst:SCannotCreateDataSet";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidClone = "Elrevia.Vcl.MidConst:SInvalidClone";
        
        [TResourceKeyStringAttribute()]
        public const string SCDSDlgOpenCaption = "Elrevia.Vcl.MidConst:SCDSDlgOpenCaption";
        
        [TResourceKeyStringAttribute()]
        public const string SNoConnectToBroker = "Elrevia.Vcl.MidConst:SNoConnectToBroker";
        
        [TResourceKeyStringAttribute()]
        public const string SSocketReadError = "Elrevia.Vcl.MidConst:SSocketReadError";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidProviderName = "Elrevia.Vcl.MidConst:SInvalidProviderName";
        
        [TResourceKeyStringAttribute()]
        public const string SBadVariantType = "Elrevia.Vcl.MidConst:SBadVariantType";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidAction = "Elrevia.Vcl.MidConst:SInvalidAction";
        
        [TResourceKeyStringAttribute()]
        public const string SNoParentConnection = "Elrevia.Vcl.MidConst:SNoParentConnection";
        
        [TResourceKeyStringAttribute()]
        public const string SBlankChildName = "Elrevia.Vcl.MidConst:SBlankChildName";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidResponse = "Elrevia.Vcl.MidConst:SInvalidResponse";
        
        [TResourceKeyStringAttribute()]
        public const string SRecordNotFound = "Elrevia.Vcl.MidConst:SRecordNotFound";
        
        [TResourceKeyStringAttribute()]
        public const string STooManyRecordsModified = "Elrevia.Vcl.MidConst:STooManyRecordsModified";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidOptParamType = "Elrevia.Vcl.MidConst:SInvalidOptParamType";
        
        [TResourceKeyStringAttribute()]
        public const string SMissingDataSet = "Elrevia.Vcl.MidConst:SMissingDataSet";
        
        [TResourceKeyStringAttribute()]
        public const string SConstraintFailed = "Elrevia.Vcl.MidConst:SConstraintFailed";
        
        /// <summary>
        /// Despite the short name this is still a resource key in the same pattern, not the word
        /// itself.
        /// </summary>
        [TResourceKeyStringAttribute()]
        public const string SField = "Elrevia.Vcl.MidConst:SField";
        
        [TResourceKeyStringAttribute()]
        public const string SReadOnlyProvider = "Elrevia.Vcl.MidConst:SReadOnlyProvider";
        
        [TResourceKeyStringAttribute()]
        public const string SNoKeySpecified = "Elrevia.Vcl.MidConst:SNoKeySpecified";
        
        [TResourceKeyStringAttribute()]
        public const string SNoDataSets = "Elrevia.Vcl.MidConst:SNoDataSets";
        
        [TResourceKeyStringAttribute()]
        public const string SRecConstFail = "Elrevia.Vcl.MidConst:SRecConstFail";
        
        [TResourceKeyStringAttribute()]
        public const string SFieldConstFail = "Elrevia.Vcl.MidConst:SFieldConstFail";
        
        [TResourceKeyStringAttribute()]
        public const string SDefExprFail = "Elrevia.Vcl.MidConst:SDefExprFail";
        
        [TResourceKeyStringAttribute()]
        public const string SArrayElementError = "Elrevia.Vcl.MidConst:SArrayElementError";
        
        [TResourceKeyStringAttribute()]
        public const string SNoTableName = "Elrevia.Vcl.MidConst:SNoTableName";
        
        [TResourceKeyStringAttribute()]
        public const string SNoEditsAllowed = "Elrevia.Vcl.MidConst:SNoEditsAllowed";
        
        [TResourceKeyStringAttribute()]
        public const string SNoDeletesAllowed = "Elrevia.Vcl.MidConst:SNoDeletesAllowed";
        
        [TResourceKeyStringAttribute()]
        public const string SNoInsertsAllowed = "Elrevia.Vcl.MidConst:SNoInsertsAllowed";
        
        [TResourceKeyStringAttribute()]
        public const string SCannotChangeCommandText = "Elrevia.Vcl.MidConst:SCannotChangeCommandText";
        
        [TResourceKeyStringAttribute()]
        public const string SAggregatesActive = "Elrevia.Vcl.MidConst:SAggregatesActive";
        
        [TResourceKeyStringAttribute()]
        public const string SNoServers = "Elrevia.Vcl.MidConst:SNoServers";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidRegistration = "Elrevia.Vcl.MidConst:SInvalidRegistration";
        
        [TResourceKeyStringAttribute()]
        public const string SConnectionMissing = "Elrevia.Vcl.MidConst:SConnectionMissing";
        
        [TResourceKeyStringAttribute()]
        public const string SNoCircularConnection = "Elrevia.Vcl.MidConst:SNoCircularConnection";
        
        [TResourceKeyStringAttribute()]
        public const string SReturnError = "Elrevia.Vcl.MidConst:SReturnError";
        
        [TResourceKeyStringAttribute()]
        public const string SNoWinSock2 = "Elrevia.Vcl.MidConst:SNoWinSock2";
        
        [TResourceKeyStringAttribute()]
        public const string SURLRequired = "Elrevia.Vcl.MidConst:SURLRequired";
        
        /// <summary>
        /// The value is a key in the same pattern, not a URL. Any default address comes from
        /// whatever the key resolves to.
        /// </summary>
        [TResourceKeyStringAttribute()]
        public const string SDefaultURL = "Elrevia.Vcl.MidConst:SDefaultURL";
        
        [TResourceKeyStringAttribute()]
        public const string SInvalidURL = "Elrevia.Vcl.MidConst:SInvalidURL";
        
        [TResourceKeyStringAttribute()]
        public const string SServerIsBusy = "Elrevia.Vcl.MidConst:SServerIsBusy";
        
        [TResourceKeyStringAttribute()]
        public const string SObjectNotAvailable = "Elrevia.Vcl.MidConst:SObjectNotAvailable";
        
        /// <summary>
        /// Last resource key in the block. A key added here keeps the unit-name, colon,
        /// constant-name form and the same attribute.
        /// </summary>
        [TResourceKeyStringAttribute()]
        public const string SMasterNotOpen = "Elrevia.Vcl.MidConst:SMasterNotOpen";
    }
}
