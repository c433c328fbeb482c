/*
 * Keeps a registry of data links and forwards data requests to each link's provider. A provider is
 * either an in-process driver object or a set of procedure delegates. TRaveDataLinks owns a list
 * of TRaveDataLink objects. AddStatic builds each link from a driver factory, reads its names and
 * version through Information, and drops any link whose internal name is already registered.
 * CreateConnection and FindDataLink later look links up by that name. Most TRaveDataLink
 * operations work the same way: clear a request record, fill in the inputs, pass it by ref to the
 * driver or delegate, then check ResultCode. Failures go through the Log* methods, which fetch the
 * provider's error text and forward it to RvDataLink.LogDataLinkError when that handler is
 * assigned.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using global::System;
namespace Taldara.Rave;

[TUnitName("Taldara.Rave.RvDataLink")]
public partial class TRaveDataLinks : IDisposable
{
    /// <summary>
    /// Owns every link added through AddStatic; Dispose frees each entry and then the list itself.
    /// </summary>
    protected internal TList FItems;
    /// <summary>
    /// Set once Dispose has run so a repeated Dispose call does nothing.
    /// </summary>
    protected internal bool Disposed_;

    protected internal int GetCount()
    {
        int RawResult = FItems.Count;
        return RawResult;
    }
    
    /// <summary>
    /// Entries are cast with 'as', so an element that is not a TRaveDataLink comes back as null
    /// instead of throwing.
    /// </summary>
    protected internal TRaveDataLink GetItem(int Index)
    {
        TRaveDataLink RawResult = FItems[Index] as TRaveDataLink;
        return RawResult;
    }
    
    public TRaveDataLinks() : base()
    {
        FItems = new TList();
    }
    
    /// <summary>
    /// Frees the links first and then the list, since the loop reads FItems; the flag is set last,
    /// so only the first call does the work.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_) {
            int N = 0;
            int _LOOPTO = FItems.Count - 1;
            for (int i = N; i <= _LOOPTO; i++) {
                (FItems[i] as TRaveDataLink).Free();
            }
            FItems.Free();
            Disposed_ = true;
        }
    }
    
    /// <summary>
    /// The link must be initialised before the duplicate check, because its InternalName is only
    /// known after InitStatic has run Information on the new driver. The check uses AnsiSameText,
    /// which ignores case, so "Csv" and "CSV" count as the same link; the first one registered is
    /// kept and the new one is freed.
    /// </summary>
    public void AddStatic(TDLBaseDriver.DriverFactory ADriverClass)
    {
        int _LOOPTO;
        TRaveDataLink DataLinkStatic = new TRaveDataLink();
        DataLinkStatic.InitStatic(ADriverClass);
        
        {
            int N = 0;
            _LOOPTO = FItems.Count - 1;
            for (int i = N; i <= _LOOPTO; i++) {
                if (SysUtils.AnsiSameText((FItems[i] as TRaveDataLink).InternalName, DataLinkStatic.InternalName)) {
                    DataLinkStatic.Free();
                    return;
                }
            }
        }
        FItems.Add(DataLinkStatic);
    }
    
    /// <summary>
    /// Matching here is ordinal and case-sensitive, unlike the case-insensitive check in AddStatic,
    /// and a null name is treated as "". The first match wins and each call builds a new
    /// TDataConnection for it; if nothing matches, an Exception quoting the requested name is
    /// thrown.
    /// </summary>
    public TDataConnection CreateConnection([In] string InternalName)
    {
        {
            int N = 0;
            int _LOOPTO = Count - 1;
            for (int i = N; i <= _LOOPTO; i++) {
                if ((InternalName ?? "") == (this[i].InternalName ?? "")) {
                    TDataConnection RawResult = new TDataConnection(this[i]);
                    return RawResult;
                }
            }
        }
        throw new Exception("Unknown DATA link type. (" + InternalName + ")");
    }
    
    /// <summary>
    /// Uses the same exact-match lookup as CreateConnection but returns the shared link object
    /// itself, and throws the same message when no link matches.
    /// </summary>
    public TRaveDataLink FindDataLink([In] string InternalName)
    {
        {
            int N = 0;
            int _LOOPTO = Count - 1;
            for (int i = N; i <= _LOOPTO; i++) {
                if ((InternalName ?? "") == (this[i].InternalName ?? "")) {
                    TRaveDataLink RawResult = this[i];
                    return RawResult;
                }
            }
        }
        throw new Exception("Unknown DATA link type. (" + InternalName + ")");
    }
    
    [Browsable(false)]
    public int Count
    {
        get
        {
            int RawResult = GetCount();
            return RawResult;
        }
    }
    
    /// <summary>
    /// Read-only access exposed under the indexer name "Items"; it reads through GetItem, so a
    /// non-link entry yields null.
    /// </summary>
    [IndexerName("Items")]
    [Browsable(false)]
    public TRaveDataLink this[int Index]
    {
        get
        {
            TRaveDataLink RawResult = GetItem(Index);
            return RawResult;
        }
    }
    
    /// <summary>
    /// Release is delegated to TObjectHelper.Free; Dispose above holds the actual cleanup.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(ClassRef))]
    public ClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// These static helpers cast the factory reference to ClassRef and forward it to the matching
    /// TObjectHelper routine.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(DataLinksFactory Self)
    {
        return TObjectHelper.ClassName((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(DataLinksFactory Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs((ClassRef) Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(ClassRef))]
    public static ClassRef ClassParent(DataLinksFactory Self)
    {
        return TObjectHelper.ClassParent((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(DataLinksFactory Self)
    {
        return TObjectHelper.ClassInfo((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(DataLinksFactory Self, ClassRef AClass)
    {
        return TObjectHelper.InheritsFrom((ClassRef) Self, AClass);
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress(DataLinksFactory Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress((ClassRef) Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(DataLinksFactory Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName((ClassRef) Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
}


[TUnitName("Taldara.Rave.RvDataLink")]
public partial class TRaveDataLink : IDisposable
{
    public string FFileName;
    public int FLibHandle;
    /// <summary>
    /// The delegates are called only while FDriver is null, which is the case GetIsDynamicLink
    /// reports as a dynamic link.
    /// </summary>
    public TDLInformationProc FInformationProc;
    public TDLConnectionConfigureProc FConnectionConfigureProc;
    public TDLConnectionOpenProc FConnectionOpenProc;
    public TDLConnectionCloseProc FConnectionCloseProc;
    public TDLGetTablesProc FGetTablesProc;
    public TDLGetFieldsProc FGetFieldsProc;
    public TDLResultSetOpenProc FResultSetOpenProc;
    public TDLResultSetCloseProc FResultSetCloseProc;
    public TDLResultSetFirstProc FResultSetFirstProc;
    public TDLResultSetNextProc FResultSetNextProc;
    public TDLResultSetEOFProc FResultSetEOFProc;
    public TDLResultSetGetRowProc FResultSetGetRowProc;
    public TDLResultSetSetFilterProc FResultSetSetFilterProc;
    public TDLResultSetSetSortProc FResultSetSetSortProc;
    public TDLResultSetConfigureProc FResultSetConfigureProc;
    public TDLGetErrorTextProc FErrorTextProc;
    /// <summary>
    /// When this is set, every provider call goes to this driver instead of the delegates; the link
    /// owns it and releases it in Dispose.
    /// </summary>
    public TDLBaseDriver FDriver;
    /// <summary>
    /// These five fields are filled only by Information and are exposed read-only through the
    /// properties below.
    /// </summary>
    public bool FInstalled;
    public string FInternalName;
    public string FDisplayName;
    public int FVerMajor;
    public int FVerMinor;
    protected internal bool Disposed_;

    public TRaveDataLink()
    {
    }

    /// <summary>
    /// Reads characters until one of three limits is reached: MaxLength, the end of the array, or
    /// the first NUL. For example, chars {'D','B','\0','X'} with Start 0 and MaxLength 33 stop at
    /// index 2 and give "DB". The same array with MaxLength 1 gives "D".
    /// </summary>
    private static string ArrayToString(char[] Chars, int Start, int MaxLength)
    {
        int Length = 0;
        while (Length < MaxLength && Start + Length < Chars.Length && Chars[Start + Length] != '\0') {
            Length++;
        }
        return new string(Chars, Start, Length);
    }

    /// <summary>
    /// Guards ConnectionOpen, GetFieldDefs, GetTableNames and ResultSetConfigure by throwing a
    /// plain Exception that carries the display name; the result-set navigation methods do not call
    /// it.
    /// </summary>
    public void CheckInstalled()
    {
        if (!FInstalled) {
            throw new Exception(FDisplayName + " is not installed.");
        }
    }
    
    /// <summary>
    /// True when no driver object is attached, which means the delegate fields handle every call.
    /// </summary>
    public bool GetIsDynamicLink()
    {
        bool RawResult = !(this.Driver != null);
        return RawResult;
    }
    
    /// <summary>
    /// Queries the provider once for its installed flag, version and names, then copies them into
    /// the fields. InitStatic calls it right after creating the driver.
    /// </summary>
    public void Information()
    {
        TDLInformation Info = default;
        Info.__Initialize__();
        try {
            Info.Resultcode = 0;
            Info.Installed = false;
            Info.VerMajor = 0;
            Info.VerMinor = 0;
            // A NUL in the first slot makes ArrayToString return "" when the provider leaves a
            // name untouched, and the empty-name checks below then call SysUtils.Abort.
            Info.InternalName[0] = '\0';
            Info.DisplayName[0] = '\0';
            if (this.Driver != null) {
                this.Driver.Information(ref Info);
            } else {
                FInformationProc(ref Info);
            }
        } catch (Exception e) {
            // Provider exceptions are logged under "DataInformation" and then handed to
            // SysUtils.Abort rather than rethrown.
            LogAPIError("DataInformation", e.Message);
            SysUtils.Abort();
        }
        FInstalled = Info.Installed;
        FVerMajor = Info.VerMajor;
        FVerMinor = Info.VerMinor;
        // Name lengths are capped at 33 and 256 characters when the strings are read back out of
        // the provider's character arrays.
        FInternalName = ArrayToString(Info.InternalName, 0, 33);
        if (FInternalName == "") { SysUtils.Abort(); }
        FDisplayName = ArrayToString(Info.DisplayName, 0, 256);
        if (FDisplayName == "") { SysUtils.Abort(); }
    }
    
    /// <summary>
    /// The single place every error reaches; the message is dropped when no LogDataLinkError
    /// handler is assigned.
    /// </summary>
    public void LogAPIError([In] string APIName, [In] string Message)
    {
        if (RvDataLink.LogDataLinkError != null) { RvDataLink.LogDataLinkError(APIName, Message); }
    }
    
    /// <summary>
    /// Asks the provider for error text tied to one connection, with the result-set handle left at
    /// 0. A non-empty TableName is put in front in parentheses: table "Orders" with the text "bad
    /// column" is logged as "(Orders) bad column". A failure while fetching the text is logged
    /// under "LogConnectionError" instead of escaping.
    /// </summary>
    public void LogConnectionError(int ConnectionHandle, [In] string APIName, [In, DefaultParameterValue("")] string TableName)
    {
        try {
            TDLErrorText ErrorText;
            ErrorText.ConnectionHandle = 0;
            ErrorText.ResultSetHandle = 0;
            ErrorText.ErrorText = "";
            ErrorText.ConnectionHandle = ConnectionHandle;
            if (this.Driver != null) {
                this.Driver.GetErrorText(ref ErrorText);
            } else {
                FErrorTextProc(ref ErrorText);
            }
            string DisplayName = ErrorText.ErrorText;
            if (!string.IsNullOrEmpty(TableName)) { DisplayName = "(" + TableName + ") " + DisplayName; }
            LogAPIError(APIName, DisplayName);
        } catch (Exception e) {
            LogAPIError("LogConnectionError", e.Message);
        }
    }
    
    /// <summary>
    /// Leaves both handles at 0, so the provider is asked for error text that belongs to no
    /// particular connection or result set.
    /// </summary>
    public void LogGlobalError([In] string APIName)
    {
        try {
            TDLErrorText ErrorText;
            ErrorText.ConnectionHandle = 0;
            ErrorText.ResultSetHandle = 0;
            ErrorText.ErrorText = "";
            if (this.Driver != null) {
                this.Driver.GetErrorText(ref ErrorText);
            } else {
                FErrorTextProc(ref ErrorText);
            }
            LogAPIError(APIName, ErrorText.ErrorText);
        } catch (Exception e) {
            LogAPIError("LogGlobalError", e.Message);
        }
    }
    
    /// <summary>
    /// Works like LogConnectionError, but only the result-set handle is set and no table prefix is
    /// added.
    /// </summary>
    public void LogResultSetError(int ResultSetHandle, [In] string APIName)
    {
        try {
            TDLErrorText ErrorText;
            ErrorText.ConnectionHandle = 0;
            ErrorText.ResultSetHandle = 0;
            ErrorText.ErrorText = "";
            ErrorText.ResultSetHandle = ResultSetHandle;
            if (this.Driver != null) {
                this.Driver.GetErrorText(ref ErrorText);
            } else {
                FErrorTextProc(ref ErrorText);
            }
            LogAPIError(APIName, ErrorText.ErrorText);
        } catch (Exception e) {
            LogAPIError("LogResultSetError", e.Message);
        }
    }
    
    public virtual void Dispose()
    {
        if (!Disposed_) {
            // FreeAndNil takes an object-typed ref, so the driver goes through a temporary, and
            // the cleared value is written back to FDriver afterwards.
            object TempObject = FDriver;
            SysUtils.FreeAndNil(ref TempObject);
            FDriver = TempObject as TDLBaseDriver;
            Disposed_ = true;
        }
    }
    
    /// <summary>
    /// Any nonzero result is logged as a global error, and exceptions are caught and logged, so
    /// closing does not raise to the caller.
    /// </summary>
    public void ConnectionClose(int ConnectionHandle)
    {
        try {
            TDLConnectionClose ConnectionClose;
            ConnectionClose.ResultCode = 0;
            ConnectionClose.ConnectionHandle = 0;
            ConnectionClose.ConnectionHandle = ConnectionHandle;
            if (this.Driver != null) {
                this.Driver.ConnectionClose(ref ConnectionClose);
            } else {
                FConnectionCloseProc(ref ConnectionClose);
            }
            if (ConnectionClose.ResultCode != 0) { LogGlobalError("ConnectionClose"); }
        } catch (Exception e) {
            LogAPIError("DataConnectionOpen", e.Message);
        }
    }
    
    /// <summary>
    /// ResultCode 1 means the provider accepted the settings. Only then are the four edited strings
    /// copied back to the caller and true returned. Code 0 returns false without logging, and any
    /// other code is logged. An exception also leaves the result false, with the ref arguments
    /// unchanged.
    /// </summary>
    public bool ConnectionConfigure(ref string DataSource, ref string Options, ref string UserName, ref string Password)
    {
        bool RawResult = false;
        try {
            TDLConnectionConfigure ConnectionConfigure;
            ConnectionConfigure.ResultCode = 0;
            ConnectionConfigure.DataSource = "";
            ConnectionConfigure.Options = "";
            ConnectionConfigure.UserName = "";
            ConnectionConfigure.PassWord = "";
            ConnectionConfigure.DataSource = DataSource;
            ConnectionConfigure.Options = Options;
            ConnectionConfigure.UserName = UserName;
            ConnectionConfigure.PassWord = Password;
            if (this.Driver != null) {
                this.Driver.ConnectionConfigure(ref ConnectionConfigure);
            } else {
                FConnectionConfigureProc(ref ConnectionConfigure);
            }
            if (ConnectionConfigure.ResultCode == 1) {
                RawResult = true;
                DataSource = ConnectionConfigure.DataSource;
                Options = ConnectionConfigure.Options;
                UserName = ConnectionConfigure.UserName;
                Password = ConnectionConfigure.PassWord;
            } else if (ConnectionConfigure.ResultCode != 0) { LogGlobalError("DataConnectionConfigure"); }
        } catch (Exception e) {
            LogAPIError("DataConnectionConfigure", e.Message);
        }
        return RawResult;
    }
    
    /// <summary>
    /// The caller's handle is set to -1 before anything else, so it stays -1 on every failure path,
    /// including exceptions, which the empty catch below discards. Success here is ResultCode 0,
    /// not the 1 used by the configure calls.
    /// </summary>
    public void ConnectionOpen([In] string DataSource, [In] string Options, [In] string UserName, [In] string Password, ref int ConnectionHandle)
    {
        CheckInstalled();
        ConnectionHandle = -1;
        try {
            TDLConnectionOpen ConnectionOpen;
            ConnectionOpen.Resultcode = 0;
            ConnectionOpen.DataSource = "";
            ConnectionOpen.Options = "";
            ConnectionOpen.UserName = "";
            ConnectionOpen.Password = "";
            ConnectionOpen.ConnectionHandle = 0;
            ConnectionOpen.DataSource = DataSource;
            ConnectionOpen.Options = Options;
            ConnectionOpen.UserName = UserName;
            ConnectionOpen.Password = Password;
            if (this.Driver != null) {
                this.Driver.ConnectionOpen(ref ConnectionOpen);
            } else {
                FConnectionOpenProc(ref ConnectionOpen);
            }
            if (ConnectionOpen.Resultcode == 0) {
                ConnectionHandle = ConnectionOpen.ConnectionHandle;
            } else {
                // On failure the provider's returned handle is used to log the error text and then
                // to close whatever it may have opened.
                LogConnectionError(ConnectionOpen.ConnectionHandle, "DataConnectionOpen", "");
                ConnectionClose(ConnectionOpen.ConnectionHandle);
            }
        } catch (Exception) {
        }
    }
    
    /// <summary>
    /// FieldDefs is cleared only when the provider reports success, so a failed call leaves the
    /// list's earlier contents in place. The loop runs FieldCount times, and a count of 0 leaves
    /// the list empty.
    /// </summary>
    public void GetFieldDefs(int ConnectionHandle, [In] string TableName, TStrings FieldDefs)
    {
        int _LOOPTO;
        CheckInstalled();
        try {
            TDLFields GetFields = default;
            GetFields.__Initialize__();
            GetFields.ResultCode = 0;
            GetFields.ConnectionHandle = 0;
            GetFields.TableName = "";
            GetFields.FieldCount = 0;
            GetFields.ConnectionHandle = ConnectionHandle;
            GetFields.TableName = TableName;
            if (this.Driver != null) {
                this.Driver.GetFields(ref GetFields);
            } else {
                FGetFieldsProc(ref GetFields);
            }
            if (GetFields.ResultCode == 0) {
                FieldDefs.Clear();
                
                {
                    int N = 0;
                    // The provider's FieldCount drives how many entries of FieldList are read.
                    _LOOPTO = GetFields.FieldCount - 1;
                    for (int i = N; i <= _LOOPTO; i++) {
                        FieldDefs.Add(GetFields.FieldList[i].FieldName);
                    }
                }
            } else {
                LogConnectionError(ConnectionHandle, "DataGetFields", TableName);
            }
        } catch (Exception e) {
            LogAPIError("DataGetFields", e.Message);
        }
    }
    
    /// <summary>
    /// Unlike GetFieldDefs, the list is cleared before the provider is called, so any failure
    /// leaves it empty.
    /// </summary>
    public void GetTableNames(int ConnectionHandle, TStrings TableNames)
    {
        int _LOOPTO;
        CheckInstalled();
        TableNames.Clear();
        TDLTables GetTables = default;
        GetTables.__Initialize__();
        GetTables.ResultCode = 0;
        GetTables.ConnectionHandle = 0;
        GetTables.TableCount = 0;
        GetTables.ConnectionHandle = ConnectionHandle;
        try {
            if (this.Driver != null) {
                this.Driver.GetTables(ref GetTables);
            } else {
                FGetTablesProc(ref GetTables);
            }
            if (GetTables.ResultCode == 0) {
                
                {
                    int N = 0;
                    _LOOPTO = GetTables.TableCount - 1;
                    for (int i = N; i <= _LOOPTO; i++) {
                        TableNames.Add(GetTables.TableList[i].Name);
                    }
                }
            } else {
                LogConnectionError(ConnectionHandle, "DataGetTables", "");
            }
        } catch (Exception e) {
            LogAPIError("DataGetTableNames", e.Message);
        }
    }
    
    /// <summary>
    /// The driver must exist before Information runs, because Information picks the driver over the
    /// delegates only when Driver is non-null.
    /// </summary>
    public void InitStatic(TDLBaseDriver.DriverFactory ADriverClass)
    {
        FDriver = ADriverClass.NewInstance() as TDLBaseDriver;
        Information();
    }
    
    /// <summary>
    /// The caller's handle is set to -1 on every path, including exceptions. Without a driver, no
    /// delegate is called; a global error is logged instead, and ResultCode stays 0, so no second
    /// log follows.
    /// </summary>
    public void ResultSetClose(ref int ResultSetHandle)
    {
        try {
            TDLResultSetClose ResultSetClose;
            ResultSetClose.ResultCode = 0;
            ResultSetClose.ResultSetHandle = 0;
            ResultSetClose.ResultSetHandle = ResultSetHandle;
            if (this.Driver != null) {
                this.Driver.ResultSetClose(ref ResultSetClose);
            } else {
                LogGlobalError("DataResultSetClose dll not implemented under .NET");
            }
            if (ResultSetClose.ResultCode != 0) { LogGlobalError("DataResultSetClose"); }
        } catch (Exception e) {
            LogAPIError("ResultSetClose", e.Message);
        }
        ResultSetHandle = -1;
    }
    
    /// <summary>
    /// Follows the convention of ConnectionConfigure: ResultCode 1 copies the edited command and
    /// structure back and returns true, 0 returns false silently, and other codes are logged.
    /// </summary>
    public bool ResultSetConfigure(ref string QueryCommand, int ConnectionHandle, ref string AStruct)
    {
        CheckInstalled();
        bool RawResult = false;
        TDLResultSetConfigure ResultSetConfigure;
        ResultSetConfigure.ResultCode = 0;
        ResultSetConfigure.ConnectionHandle = 0;
        ResultSetConfigure.QueryCommand = "";
        ResultSetConfigure.QueryStruct = "";
        ResultSetConfigure.ConnectionHandle = ConnectionHandle;
        ResultSetConfigure.QueryCommand = QueryCommand;
        ResultSetConfigure.QueryStruct = AStruct;
        try {
            if (this.Driver != null) {
                this.Driver.ResultSetConfigure(ref ResultSetConfigure);
            } else {
                FResultSetConfigureProc(ref ResultSetConfigure);
            }
            if (ResultSetConfigure.ResultCode == 1) {
                QueryCommand = ResultSetConfigure.QueryCommand;
                AStruct = ResultSetConfigure.QueryStruct;
                RawResult = true;
            } else if (ResultSetConfigure.ResultCode == 0) {
                return false;
            } else {
                RawResult = false;
                LogConnectionError(ConnectionHandle, "DataGetTables", "");
            }
        } catch (Exception e) {
            // The exception message is passed as the table-name argument, so it appears in
            // parentheses before the provider's own error text.
            LogConnectionError(ResultSetConfigure.ConnectionHandle, "DataResultSetConfigure", e.Message);
        }
        return RawResult;
    }
    
    /// <summary>
    /// Returns false both when the provider reports an error and when it throws, so a caller cannot
    /// tell a failed check from a result set that still has rows.
    /// </summary>
    public bool ResultSetEOF(int ResultSetHandle)
    {
        bool RawResult = false;
        try {
            TDLResultSetEOF ResultSetEOF;
            ResultSetEOF.ResultCode = 0;
            ResultSetEOF.ResultSetHandle = 0;
            ResultSetEOF.Eof = false;
            ResultSetEOF.ResultSetHandle = ResultSetHandle;
            if (this.Driver != null) {
                this.Driver.ResultSetEOF(ref ResultSetEOF);
            } else {
                FResultSetEOFProc(ref ResultSetEOF);
            }
            if (ResultSetEOF.ResultCode == 0) {
                RawResult = ResultSetEOF.Eof;
            } else {
                LogResultSetError(ResultSetHandle, "DataResultSetEOF");
            }
        } catch (Exception e) {
            LogAPIError("DataResultSetEOF", e.Message);
        }
        return RawResult;
    }
    
    public void ResultSetFirst(int ResultSetHandle)
    {
        try {
            TDLResultSetFirst ResultSetFirst;
            ResultSetFirst.ResultCode = 0;
            ResultSetFirst.ResultSetHandle = 0;
            ResultSetFirst.ResultSetHandle = ResultSetHandle;
            if (this.Driver != null) {
                this.Driver.ResultSetFirst(ref ResultSetFirst);
            } else {
                FResultSetFirstProc(ref ResultSetFirst);
            }
            // A nonzero result is logged against this result-set handle; the cursor position after
            // a failure is left to the provider.
            if (ResultSetFirst.ResultCode != 0) { LogResultSetError(ResultSetHandle, "DataResultSetFirst"); }
        } catch (Exception e) {
            LogAPIError("DataResultSetFirst", e.Message);
        }
    }
    
    public void ResultSetGetRow(int ResultSetHandle, int TransferCount, bool[] TransferList, ref IntPtr RowBuffer, ref int RowBufSize)
    {
        // The clone keeps the caller's array out of the request record that is handed to the
        // provider.
        if (!(TransferList is null)) { TransferList = (bool[]) TransferList.Clone(); }
        try {
            TDLResultSetRow ResultSetGetRow = default;
            ResultSetGetRow.__Initialize__();
            ResultSetGetRow.ResultCode = 0;
            ResultSetGetRow.ResultSetHandle = 0;
            ResultSetGetRow.TransferCount = 0;
            ResultSetGetRow.RowBuffer = IntPtr.Zero;
            ResultSetGetRow.RowBufSize = 0;
            ResultSetGetRow.ResultSetHandle = ResultSetHandle;
            ResultSetGetRow.TransferCount = TransferCount;
            // Exactly 10000 flags are copied, so TransferList must hold at least that many. A null
            // or shorter array makes Array.Copy throw, and the catch below logs it, leaving
            // RowBuffer and RowBufSize unchanged.
            Array.Copy(TransferList, ResultSetGetRow.TransferList, 10000);
            if (this.Driver != null) {
                this.Driver.ResultSetGetRow(ref ResultSetGetRow);
            } else {
                FResultSetGetRowProc(ref ResultSetGetRow);
            }
            // The buffer pointer and its size are passed back only on success; on error the
            // caller's values are left untouched.
            if (ResultSetGetRow.ResultCode == 0) {
                RowBuffer = ResultSetGetRow.RowBuffer;
                RowBufSize = ResultSetGetRow.RowBufSize;
            } else {
                LogResultSetError(ResultSetHandle, "DataResultSetGetRow");
            }
        } catch (Exception e) {
            LogAPIError("DataResultSetGetRow", e.Message);
        }
    }
    
    public void ResultSetNext(int ResultSetHandle)
    {
        try {
            TDLResultSetNext ResultSetNext;
            ResultSetNext.ResultCode = 0;
            ResultSetNext.ResultSetHandle = 0;
            ResultSetNext.ResultSetHandle = ResultSetHandle;
            if (this.Driver != null) {
                this.Driver.ResultSetNext(ref ResultSetNext);
            } else {
                FResultSetNextProc(ref ResultSetNext);
            }
            // Works like ResultSetFirst: a nonzero result is logged against the handle and
            // exceptions are caught and logged.
            if (ResultSetNext.ResultCode != 0) { LogResultSetError(ResultSetHandle, "DataResultSetNext"); }
        } catch (Exception e) {
            LogAPIError("DataResultSetNext", e.Message);
        }
    }
    
    /// <summary>
    /// Sets the caller's handle to -1 first, so it stays -1 on any failure. On success, FieldList
    /// is cleared and rebuilt with one entry for each of the provider's FieldCount fields.
    /// </summary>
    public void ResultSetOpen(int ConnectionHandle, [In] string QueryCommand, ref int ResultSetHandle, TResultSetFieldList FieldList)
    {
        int _LOOPTO;
        TResultSetField afield;
        ResultSetHandle = -1;
        try {
            TDLResultSetOpen ResultSetOpen = default;
            ResultSetOpen.__Initialize__();
            ResultSetOpen.ResultCode = 0;
            ResultSetOpen.ConnectionHandle = 0;
            ResultSetOpen.QueryCommand = "";
            ResultSetOpen.ResultSetHandle = 0;
            ResultSetOpen.FieldCount = 0;
            ResultSetOpen.ConnectionHandle = ConnectionHandle;
            ResultSetOpen.QueryCommand = QueryCommand;
            if (this.Driver != null) {
                FDriver.ResultSetOpen(ref ResultSetOpen);
            } else {
                FResultSetOpenProc(ref ResultSetOpen);
            }
            if (ResultSetOpen.ResultCode == 0) {
                ResultSetHandle = ResultSetOpen.ResultSetHandle;
                FieldList.Clear();
                
                {
                    int N = 0;
                    _LOOPTO = ResultSetOpen.FieldCount - 1;
                    for (int i = N; i <= _LOOPTO; i++) {
                        afield = FieldList.Add();
                        afield.FieldName = ResultSetOpen.FieldList[i].FieldName;
                        // The provider's numeric type code is cast directly to TRPDataType without
                        // a range check.
                        afield.DataType = (TRPDataType) ResultSetOpen.FieldList[i].DataType;
                        afield.Width = ResultSetOpen.FieldList[i].Width;
                        // FullName and Description are copied only when non-null, so a missing
                        // value keeps whatever FieldList.Add gave the new field.
                        if (!(ResultSetOpen.FieldList[i].FullName is null)) { afield.FullName = ResultSetOpen.FieldList[i].FullName; }
                        if (!(ResultSetOpen.FieldList[i].Description is null)) { afield.Description = ResultSetOpen.FieldList[i].Description; }
                    }
                }
            } else {
                LogResultSetError(ResultSetOpen.ResultSetHandle, "DataResultSetOpen");
                // The handle returned by the failed open is closed, and ResultSetClose resets the
                // record's copy to -1; the caller's handle is already -1.
                ResultSetClose(ref ResultSetOpen.ResultSetHandle);
            }
            ResultSetOpen.QueryCommand = null;
        } catch (Exception e) {
            LogAPIError("DataResultSetOpen", e.Message);
        }
    }
    
    /// <summary>
    /// These properties are read-only views of the fields that Information fills, plus the attached
    /// driver.
    /// </summary>
    [Browsable(false)]
    public string DisplayName
    {
        get
        {
            string RawResult = FDisplayName;
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public bool Installed
    {
        get
        {
            bool RawResult = FInstalled;
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public string InternalName
    {
        get
        {
            string RawResult = FInternalName;
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public bool IsDynamicLink
    {
        get
        {
            bool RawResult = GetIsDynamicLink();
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public int VerMajor
    {
        get
        {
            int RawResult = FVerMajor;
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public int VerMinor
    {
        get
        {
            int RawResult = FVerMinor;
            return RawResult;
        }
    }
    
    [Browsable(false)]
    public TDLBaseDriver Driver
    {
        get
        {
            TDLBaseDriver RawResult = FDriver;
            return RawResult;
        }
    }
    
    /// <summary>
    /// These helpers mirror the ones on TRaveDataLinks, forwarding this link or its factory
    /// reference to TObjectHelper.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(ClassRef))]
    public ClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(DataLinkFactory Self)
    {
        return TObjectHelper.ClassName((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(DataLinkFactory Self, [In] string Name)
    {
        return TObjectHelper.ClassNameIs((ClassRef) Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(ClassRef))]
    public static ClassRef ClassParent(DataLinkFactory Self)
    {
        return TObjectHelper.ClassParent((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(DataLinkFactory Self)
    {
        return TObjectHelper.ClassInfo((ClassRef) Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(DataLinkFactory Self, ClassRef AClass)
    {
        return TObjectHelper.InheritsFrom((ClassRef) Self, AClass);
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress(DataLinkFactory Self, [In] string AName)
    {
        return TObjectHelper.MethodAddress((ClassRef) Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(DataLinkFactory Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName((ClassRef) Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
}
