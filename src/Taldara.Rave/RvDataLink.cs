/*
 * Wraps a handle-based data link API in connection and result-set objects. TDataConnection stores
 * the data source, options, user name and password, and hands them to its TRaveDataLink when it
 * opens. The link writes a connection handle back, and -1 means closed. TDataResultSet reaches the
 * same link through its connection: Open passes the connection's handle and CommandText, receives
 * a result-set handle and has the link fill a TResultSetFieldList. First, Next, Eof and GetRow
 * then drive the link by that handle. Set the connection's properties and open it before opening a
 * result set, because the result set passes whatever handle the connection holds at that moment.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvDataLink")]
	public partial class TResultSetFieldList
		: IDisposable
	{
		/// <summary>
		/// Holds the TResultSetField objects created by Add. The list owns them, and Clear frees
		/// each one.
		/// </summary>
		protected internal TList FList;
		/// <summary>
		/// Set by Dispose so that a second Dispose neither clears nor frees the list again.
		/// </summary>
		protected internal bool Disposed_;

		protected internal int GetCount()
		{
			int Result;
			Result = this.FList.Count;
			return Result;
		}


		/// <summary>
		/// Backs the Items indexer. The entry is cast with as, so an entry of another type comes
		/// back as null.
		/// </summary>
		protected internal TResultSetField GetItem(int Index)
		{
			TResultSetField Result;
			Result = this.FList[Index] as TResultSetField;
			return Result;
		}


		public TResultSetFieldList()
		{
			this.FList = new TList();
		}


		/// <summary>
		/// Clear runs first so that each field is freed while FList still exists; only then is the
		/// list itself released.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Clear();
				// FreeAndNil takes an object by reference, so the field is copied to a local,
				// released, and the result is written back. FList ends up null, because null cast
				// with as stays null.
				object ListObject = this.FList;
				SysUtils.FreeAndNil(ref ListObject);
				this.FList = ListObject as TList;
				this.Disposed_ = true;
			}
		}


		/// <summary>
		/// Appends a new empty field record and returns it for the caller to fill in; the list
		/// keeps ownership.
		/// </summary>
		public TResultSetField Add()
		{
			TResultSetField Result;
			Result = new TResultSetField();
			this.FList.Add(Result);
			return Result;
		}


		/// <summary>
		/// Frees every entry, then empties the list. The list itself stays usable for further Add
		/// calls.
		/// </summary>
		public void Clear()
		{
			int i;
			int LastIndex;
			i = 0;
			LastIndex = this.FList.Count - 1;
			// With Count 3, LastIndex is 2 and i takes the values 0, 1 and 2; the test 2 != 2 then
			// ends the loop. With an empty list, LastIndex is -1 and the body never runs.
			if (i <= LastIndex)
				do
				{
					(this.FList[i] as TResultSetField).Free();
				}
				while (i++ != LastIndex);
			// Entries are already freed by this point, so this only drops the references.
			this.FList.Clear();
		}


		[Browsable(false)]
		public int Count
		{
			get
			{
				int Result;
				Result = this.GetCount();
				return Result;
			}
		}


		[Browsable(false)]
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TResultSetField this[int Index]
		{
			get
			{
				TResultSetField Result;
				Result = this.GetItem(Index);
				return Result;
			}
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public ClassRef ClassType()
		{
			ClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}


		/// <summary>
		/// These static members receive a factory object as Self and forward it to TObjectHelper,
		/// not this instance.
		/// </summary>
		static public string ClassName(ResultSetFieldListFactory Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		static public bool ClassNameIs(ResultSetFieldListFactory Self, string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		static public ClassRef ClassParent(ResultSetFieldListFactory Self)
		{
			ClassRef Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		static public Type ClassInfo(ResultSetFieldListFactory Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		static public bool InheritsFrom(ResultSetFieldListFactory Self, ClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		static public System.Reflection.MemberInfo MethodAddress(ResultSetFieldListFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		static public string MethodName(ResultSetFieldListFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


	}


	[TUnitName("Taldara.Rave.RvDataLink")]
	public partial class TResultSetField
	{
		/// <summary>
		/// Plain record describing one result-set column; every field is public and set by the
		/// caller of Add.
		/// </summary>
		public string FieldName;
		public TRPDataType DataType;
		public int Width;
		public string FullName;
		public string Description;
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public ClassRef ClassType()
		{
			ClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}


		static public string ClassName(ResultSetFieldFactory Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		static public bool ClassNameIs(ResultSetFieldFactory Self, string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		static public ClassRef ClassParent(ResultSetFieldFactory Self)
		{
			ClassRef Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		static public Type ClassInfo(ResultSetFieldFactory Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		static public bool InheritsFrom(ResultSetFieldFactory Self, ClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		static public System.Reflection.MemberInfo MethodAddress(ResultSetFieldFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		static public string MethodName(ResultSetFieldFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


	}


	[TUnitName("Taldara.Rave.RvDataLink")]
	public partial class TDataConnection
		: IDisposable
	{
		/// <summary>
		/// Every operation is forwarded to this link. TDataResultSet also reaches it as
		/// FConnection.FDataLink.
		/// </summary>
		protected internal TRaveDataLink FDataLink;
		/// <summary>
		/// -1 means not open. The constructor and Close set it to -1, and Open lets the link
		/// overwrite it through ref.
		/// </summary>
		protected internal int FConnectionHandle;
		protected internal string FDataSource;
		protected internal string FOptions;
		protected internal string FUserName;
		protected internal string FPassword;
		protected internal bool Disposed_;
		public TDataConnection(TRaveDataLink ADataLink)
		{
			this.FDataLink = ADataLink;
			this.FConnectionHandle = -1;
		}


		/// <summary>
		/// Closes the handle once; later Dispose calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Close();
				this.Disposed_ = true;
			}
		}


		/// <summary>
		/// Sends the four stored settings to the link, which writes the new handle into
		/// FConnectionHandle. The properties must be set before this call.
		/// </summary>
		public void Open()
		{
			this.FDataLink.ConnectionOpen(this.FDataSource, this.FOptions, this.FUserName, 
				this.FPassword, ref this.FConnectionHandle);
		}


		/// <summary>
		/// The link is called only for a non-negative handle, so Close before Open, or a repeated
		/// Close, does nothing.
		/// </summary>
		public void Close()
		{
			if (this.FConnectionHandle >= 0)
			{
				this.FDataLink.ConnectionClose(this.FConnectionHandle);
				this.FConnectionHandle = -1;
			}
		}


		/// <summary>
		/// The current handle is passed unchecked, so a closed connection sends -1 to the link.
		/// </summary>
		public void GetFieldDefs(string TableName, TStrings FieldDefs)
		{
			this.FDataLink.GetFieldDefs(this.FConnectionHandle, TableName, FieldDefs);
		}


		public void GetTableNames(TStrings TableNames)
		{
			this.FDataLink.GetTableNames(this.FConnectionHandle, TableNames);
		}


		/// <summary>
		/// Both strings go by reference, so the link may rewrite the query and structure text. The
		/// return value is the link's own.
		/// </summary>
		public bool ResultSetConfigure(ref string QueryCommand, ref string AStruct)
		{
			bool Result;
			Result = this.FDataLink.ResultSetConfigure(ref QueryCommand, this.FConnectionHandle, ref AStruct);
			return Result;
		}


		[Browsable(false)]
		public string DataSource
		{
			get
			{
				string Result;
				Result = this.FDataSource;
				return Result;
			}
			set
			{
				this.FDataSource = value;
			}
		}


		[Browsable(false)]
		public string Password
		{
			get
			{
				string Result;
				Result = this.FPassword;
				return Result;
			}
			set
			{
				this.FPassword = value;
			}
		}


		[Browsable(false)]
		public string Options
		{
			get
			{
				string Result;
				Result = this.FOptions;
				return Result;
			}
			set
			{
				this.FOptions = value;
			}
		}


		[Browsable(false)]
		public string UserName
		{
			get
			{
				string Result;
				Result = this.FUserName;
				return Result;
			}
			set
			{
				this.FUserName = value;
			}
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public ClassRef ClassType()
		{
			ClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}


		static public string ClassName(DataConnectionFactory Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		static public bool ClassNameIs(DataConnectionFactory Self, string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		static public ClassRef ClassParent(DataConnectionFactory Self)
		{
			ClassRef Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		static public Type ClassInfo(DataConnectionFactory Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		static public bool InheritsFrom(DataConnectionFactory Self, ClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		static public System.Reflection.MemberInfo MethodAddress(DataConnectionFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		static public string MethodName(DataConnectionFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


	}


	[TUnitName("Taldara.Rave.RvDataLink")]
	public partial class TDataResultSet
		: IDisposable
	{
		/// <summary>
		/// Supplies both the link and the connection handle for every result-set call.
		/// </summary>
		protected internal TDataConnection FConnection;
		protected internal string FCommandText;
		/// <summary>
		/// -1 means no open result set. Eof, First, Next and GetRow all test this before touching
		/// the link.
		/// </summary>
		protected internal int FResultSetHandle;
		/// <summary>
		/// Owned field list: the link fills it in Open, Close clears it and Dispose frees it.
		/// </summary>
		protected internal TResultSetFieldList FFieldList;
		protected internal bool Disposed_;

		protected internal int GetFieldCount()
		{
			int Result;
			Result = this.FFieldList.Count;
			return Result;
		}


		/// <summary>
		/// Per-column flags passed to ResultSetGetRow. Open sets entries 0 to FieldCount-1 to true,
		/// and entries past that keep any earlier values.
		/// </summary>
		protected internal bool[] FTransferList = new bool[10000];
		public TDataResultSet(TDataConnection AConnection)
		{
			this.FConnection = AConnection;
			this.FResultSetHandle = -1;
			this.FCommandText = "";
			this.FFieldList = new TResultSetFieldList();
		}


		/// <summary>
		/// Close runs before the list is freed, because Close clears that same list.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Close();
				this.FFieldList.Free();
				this.Disposed_ = true;
			}
		}


		/// <summary>
		/// The handle goes to the link by reference and is then forced to -1, whatever the link
		/// wrote. The field list is cleared only when a set was open.
		/// </summary>
		public void Close()
		{
			if (this.FResultSetHandle >= 0)
			{
				this.FConnection.FDataLink.ResultSetClose(ref this.FResultSetHandle);
				this.FResultSetHandle = -1;
				this.FFieldList.Clear();
			}
		}


		/// <summary>
		/// A closed set reports end of data, so a loop that runs until Eof does no iterations on an
		/// unopened set.
		/// </summary>
		public bool Eof()
		{
			bool Result;
			if ((this.FResultSetHandle < 0) || this.FConnection.FDataLink.ResultSetEOF(this.FResultSetHandle))
			{
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}


		public void First()
		{
			if (this.FResultSetHandle >= 0)
			{
				this.FConnection.FDataLink.ResultSetFirst(this.FResultSetHandle);
			}
		}


		/// <summary>
		/// Passes the field count and transfer flags. The buffer pointer and size go by reference,
		/// so the link may replace them. Nothing changes when the set is closed.
		/// </summary>
		public void GetRow(ref IntPtr RowBuffer, ref int RowBufSize)
		{
			if (this.FResultSetHandle >= 0)
			{
				this.FConnection.FDataLink.ResultSetGetRow(this.FResultSetHandle, this.FFieldList.Count, 
					this.FTransferList, ref RowBuffer, ref RowBufSize);
			}
		}


		public void Next()
		{
			if (this.FResultSetHandle >= 0)
			{
				this.FConnection.FDataLink.ResultSetNext(this.FResultSetHandle);
			}
		}


		/// <summary>
		/// Opens with the connection's current handle and CommandText, letting the link set
		/// FResultSetHandle and fill FFieldList.
		/// </summary>
		public void Open()
		{
			this.FConnection.FDataLink.ResultSetOpen(this.FConnection.FConnectionHandle, this.CommandText, 
				ref this.FResultSetHandle, this.FFieldList);
			int i;
			int LastIndex;
			i = 0;
			// If the link added 4 fields, LastIndex is 3 and flags 0 to 3 become true; with no
			// fields the loop is skipped.
			LastIndex = this.FFieldList.Count - 1;
			if (i <= LastIndex)
				do
				{
					this.FTransferList[i] = true;
				}
				while (i++ != LastIndex);
		}


		[Browsable(false)]
		public int FieldCount
		{
			get
			{
				int Result;
				Result = this.GetFieldCount();
				return Result;
			}
		}


		/// <summary>
		/// Returns the owned list itself, not a copy, and Dispose frees it.
		/// </summary>
		[Browsable(false)]
		public TResultSetFieldList Fields
		{
			get
			{
				TResultSetFieldList Result;
				Result = this.FFieldList;
				return Result;
			}
		}


		/// <summary>
		/// Open reads this value, so a change only takes effect on the next Open.
		/// </summary>
		[Browsable(false)]
		public string CommandText
		{
			get
			{
				string Result;
				Result = this.FCommandText;
				return Result;
			}
			set
			{
				this.FCommandText = value;
			}
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public ClassRef ClassType()
		{
			ClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}


		static public string ClassName(DataResultSetFactory Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}


		static public bool ClassNameIs(DataResultSetFactory Self, string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}


		static public ClassRef ClassParent(DataResultSetFactory Self)
		{
			ClassRef Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}


		static public Type ClassInfo(DataResultSetFactory Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}


		static public bool InheritsFrom(DataResultSetFactory Self, ClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}


		static public System.Reflection.MemberInfo MethodAddress(DataResultSetFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}


		static public string MethodName(DataResultSetFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}


		public object FieldAddress(string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


	}


}
