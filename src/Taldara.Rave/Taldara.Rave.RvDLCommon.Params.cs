using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>The driver's identity: installed flag, version and its internal and display names.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLInformation
    {
        public int Resultcode;
        public bool Installed;
        public int VerMajor;
        public int VerMinor;
        public char[] InternalName;
        public char[] DisplayName;

        /// <summary>Allocates the fixed-size arrays the record carries.</summary>
        public void __Initialize__()
        {
            InternalName = new char[33];
            DisplayName = new char[256];
        }
    }

    /// <summary>Connection settings shown to and returned from the driver's configuration dialog.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLConnectionConfigure
    {
        public int ResultCode;
        public string DataSource;
        public string Options;
        public string UserName;
        public string PassWord;
    }

    /// <summary>Opens a connection; the driver returns its handle.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLConnectionOpen
    {
        public int Resultcode;
        public int ConnectionHandle;
        public string DataSource;
        public string Options;
        public string UserName;
        public string Password;
    }

    /// <summary>Closes the connection with the given handle.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLConnectionClose
    {
        public int ResultCode;
        public int ConnectionHandle;
    }

    /// <summary>The last error text of a connection, a result set or the driver.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLErrorText
    {
        public int ConnectionHandle;
        public int ResultSetHandle;
        public string ErrorText;
    }

    /// <summary>The fields of one table of a connection.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLFields
    {
        public int ResultCode;
        public int ConnectionHandle;
        public string TableName;
        public int FieldCount;
        public TDLFieldItem[] FieldList;

        /// <summary>Allocates the fixed-size arrays the record carries.</summary>
        public void __Initialize__()
        {
            FieldList = new TDLFieldItem[10000];
        }
    }

    /// <summary>The table names of a connection.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLTables
    {
        public int ResultCode;
        public int ConnectionHandle;
        public int TableCount;
        public TDLTableItem[] TableList;

        /// <summary>Allocates the fixed-size arrays the record carries.</summary>
        public void __Initialize__()
        {
            TableList = new TDLTableItem[10000];
        }
    }

    /// <summary>Opens a result set for a query command; the driver returns its handle and fields.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetOpen
    {
        public int ResultCode;
        public int ConnectionHandle;
        public string QueryCommand;
        public int ResultSetHandle;
        public int FieldCount;
        public TDLFieldItem[] FieldList;

        /// <summary>Allocates the fixed-size arrays the record carries.</summary>
        public void __Initialize__()
        {
            FieldList = new TDLFieldItem[10000];
        }
    }

    /// <summary>Closes a result set.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetClose
    {
        public int ResultCode;
        public int ResultSetHandle;
    }

    /// <summary>A query command and its structure, edited through the driver's query editor.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetConfigure
    {
        public int ResultCode;
        public int ConnectionHandle;
        public string QueryCommand;
        public string QueryStruct;
    }

    /// <summary>Asks whether a result set is past its last row.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetEOF
    {
        public int ResultCode;
        public int ResultSetHandle;
        public bool Eof;
    }

    /// <summary>Moves a result set to its first row.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetFirst
    {
        public int ResultCode;
        public int ResultSetHandle;
    }

    /// <summary>Moves a result set to its next row.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetNext
    {
        public int ResultCode;
        public int ResultSetHandle;
    }

    /// <summary>Fetches the current row: the fields flagged in TransferList, returned as a row buffer.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetRow
    {
        public int ResultCode;
        public int ResultSetHandle;
        public int TransferCount;
        public bool[] TransferList;
        public IntPtr RowBuffer;
        public int RowBufSize;

        /// <summary>Allocates the fixed-size arrays the record carries.</summary>
        public void __Initialize__()
        {
            TransferList = new bool[10000];
        }
    }

    /// <summary>Sets the filter of a result set.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetFilter
    {
        public int ResultCode;
        public int ResultSetHandle;
    }

    /// <summary>Sets the sort order of a result set.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLResultSetSort
    {
        public int ResultCode;
        public int ResultSetHandle;
    }

    /// <summary>One field of a table or result set.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLFieldItem
    {
        public string FieldName;
        public byte DataType;
        public int Width;
        public string FullName;
        public string Description;
    }

    /// <summary>One table name of a connection.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLTableItem
    {
        public string Name;
    }

    /// <summary>What the driver's query editor gets: the connection, the query and the driver's entry points.</summary>
    [TUnitName("Taldara.Rave.RvDLCommon")]
    public struct TDLQueryEditor
    {
        public int ConnectionHandle;
        public string QueryCommand;
        public string QueryStruct;
        public TDLGetTablesProc GetTablesProc;
        public TDLGetFieldsProc GetFieldsProc;
        public TDLConnectionCloseProc ConnectionCloseProc;
        public TDLConnectionConfigureProc ConnectionConfigureProc;
        public TDLConnectionOpenProc ConnectionOpenProc;
        public TDLGetErrorTextProc GetErrorTextProc;
        public TDLInformationProc InformationProc;
        public TDLResultSetCloseProc ResultSetCloseProc;
        public TDLResultSetEOFProc ResultSetEOFProc;
        public TDLResultSetFirstProc ResultSetFirstProc;
        public TDLResultSetGetRowProc ResultSetGetRowProc;
        public TDLResultSetNextProc ResultSetNextProc;
        public TDLResultSetOpenProc ResultSetOpenProc;
        public TDLResultSetSetFilterProc ResultSetSetFilterProc;
        public TDLResultSetSetSortProc ResultSetSetSortProc;
    }
}
