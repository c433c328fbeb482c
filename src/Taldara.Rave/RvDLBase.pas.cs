/*
 * Defines the driver side of a data-link layer. An abstract driver turns handle-based requests
 * into calls on connection and result-set objects, supported by a fixed-size field list, a base
 * configuration form and a registry that maps integer handles to connections. Each driver method
 * takes a ref parameter record, looks objects up by handle in the global managers on RvDLBase, and
 * writes -1 to the record's result code on failure, storing the message on the connection, the
 * result set or the global error slot. ConnectionOpen must register a connection before GetTables,
 * GetFields or ResultSetOpen can reach it by handle, and ResultSetOpen must come before EOF,
 * First, Next or Close.
 */
#region Using directives
using System;

using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using Taldara.Rave.Units;
#endregion

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvDLBase")]
	public abstract partial class TDLBaseDriver: IDisposable
	{

		/// <summary>
		/// Data source, user name and password last copied in by ConnectionConfigure; the
		/// configuration form reads them through the matching properties.
		/// </summary>
		protected internal string FDataSource;
		protected internal string FUserName;
		protected internal string FPassword;
		/// <summary>
		/// Shared by ConnectionConfigure and ConnectionOpen, each of which overwrites its CommaText
		/// from Params.Options, so it holds only the latest request's options.
		/// </summary>
		protected internal TStringList FOptionList;
		protected internal string FOptionText;
		protected internal TDLFieldListManager FFields;
		protected internal bool Disposed_;

		public TDLBaseDriver()
		{
			FOptionList = new TStringList();
			FFields = new TDLFieldListManager();
		}

		#region Virtual Methods (some abstract)

		/// <summary>
		/// The Disposed_ flag makes a second call do nothing, so both lists are freed only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FFields.Free();
				FOptionList.Free();
				Disposed_ = true;
			};
		}

		public abstract void Information(ref TDLInformation Params);

		/// <summary>
		/// Disconnect runs before Delete because Delete frees the connection object. The handle is
		/// set to -1 so the caller cannot reuse a released handle. On failure the text goes to the
		/// global slot, since the connection may already be gone.
		/// </summary>
		public virtual void ConnectionClose(ref TDLConnectionClose Params)
		{
            try
			{
				RvDLBase.GConnectionManager.Get(Params.ConnectionHandle).Disconnect();
				RvDLBase.GConnectionManager.Delete(Params.ConnectionHandle);
				Params.ConnectionHandle = -1;
				Params.ResultCode = 0;
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				RvDLBase.SetGlobalErrorText(E.Message);
			}
		}

		/// <summary>
		/// The incoming values are stored first so the form's SetData sees them. ResultCode is 1
		/// when the user confirms and the edited values are written back, 0 when the form is
		/// cancelled and Params stays as it was, and -1 when no form class is set or an exception
		/// occurs.
		/// </summary>
		public virtual void ConnectionConfigure(ref TDLConnectionConfigure Params)
		{
			TDLConfigForm ConfigForm;

            try
			{
				FDataSource = Params.DataSource;
				OptionList.CommaText = Params.Options;
				FUserName = Params.UserName;
				FPassword = Params.PassWord;
				if ((object)RvDLBase.ConnectionConfigureForm != null)
				{
					// The form is created with the application as owner and freed in the finally
					// block whatever ShowModal returns.
					ConfigForm = RvDLBase.ConnectionConfigureForm.NewInstance((System.ComponentModel.Component)Forms.Application) as TDLConfigForm;
					try
					{
						ConfigForm.SetData(DataSource, UserName, Password, OptionList);
						if (ConfigForm.ShowModal() == 1) //MrOK=1
						{
							// GetData writes straight into the driver's fields by ref. Those
							// values are then copied out to Params, and the options round-trip
							// through CommaText.
							ConfigForm.GetData(ref FDataSource, ref FUserName, ref FPassword, OptionList);
							Params.ResultCode = 1;

							Params.DataSource = FDataSource;
							FOptionText = OptionList.CommaText;
							Params.Options = FOptionText;
							Params.UserName = FUserName;
							Params.PassWord = FPassword;
						}
						else
						{
							Params.ResultCode = 0;
						}
					}
					finally
					{
						ConfigForm.Free();
					}
				}
				else
				{
					Params.ResultCode = -1;
					RvDLBase.SetGlobalErrorText("No configuration available.");
				}
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				RvDLBase.SetGlobalErrorText(E.Message);
			}
		}

		/// <summary>
		/// The connection is registered and its handle written to Params before Connect, so a
		/// failed connect still leaves a handle whose connection holds the error text for
		/// GetErrorText.
		/// </summary>
		public virtual void ConnectionOpen(ref TDLConnectionOpen Params)
		{
			TDLBaseConnection Connection = default(TDLBaseConnection);

            try
			{
				Connection = CreateConnection();
				Params.ConnectionHandle = RvDLBase.GConnectionManager.Add(Connection);
				OptionList.CommaText = Params.Options;
				Connection.Connect(Params.DataSource, Params.UserName, Params.Password, OptionList);
				Params.Resultcode = 0;
			}
			catch (Exception E)
			{
				Params.Resultcode = -1;
				Connection.ErrorText = E.Message;
			}
		}

		/// <summary>
		/// Error text is looked up in order of priority: a connection handle of 0 or more wins,
		/// then a result-set handle, then the global text. For example, ConnectionHandle -1 with
		/// ResultSetHandle 4 reads result set 4's text. If the lookup throws, that message becomes
		/// the global text and is returned.
		/// </summary>
		public virtual void GetErrorText(ref TDLErrorText Params)
		{
            try
			{
				if (Params.ConnectionHandle >= 0)
				{
					Params.ErrorText = RvDLBase.GConnectionManager.Get(Params.ConnectionHandle).ErrorText;
				}
				else
					if (Params.ResultSetHandle >= 0)
					{
						Params.ErrorText = RvDLBase.GResultSetManager.Get(Params.ResultSetHandle).ErrorText;
					}
					else
					{
						Params.ErrorText = RvDLBase.GErrorText;
					}
			}
			catch (Exception E)
			{
				RvDLBase.SetGlobalErrorText(E.Message);
				Params.ErrorText = RvDLBase.GErrorText;
			}
		}

		public virtual void GetFields(ref TDLFields Params)
		{
			TDLBaseConnection Connection = default(TDLBaseConnection);

            try
			{
				// The connection's GetFields is expected to fill this driver's Fields manager,
				// which is read right after.
				Connection = RvDLBase.GConnectionManager.Get(Params.ConnectionHandle);
				Connection.GetFields(Params.TableName);
				Params.FieldCount = Fields.FieldCount;
				// All 10000 slots are copied, including those past FieldCount, so Params.FieldList
				// must hold at least 10000 entries and readers should use only the first
				// FieldCount.
				Array.Copy(Fields.FieldList, Params.FieldList, 10000);
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A handle that is not registered has no connection to hold the text.
				if (Connection != null)
				{
					Connection.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		/// <summary>
		/// The temporary name list is freed in finally. The names pass through
		/// CreateGlobalTableList into GTableList and GTableCount, which are global and replaced on
		/// each call.
		/// </summary>
		public virtual void GetTables(ref TDLTables Params)
		{
            TStrings TableList;
			TDLBaseConnection Connection = default(TDLBaseConnection);

            try
			{
				TableList = new TStringList();
				try
				{

					Connection = RvDLBase.GConnectionManager.Get(Params.ConnectionHandle);
					Connection.GetTableNames(TableList);
					RvDLBase.CreateGlobalTableList(TableList);
					Params.TableCount = RvDLBase.GTableCount;
					Array.Copy(RvDLBase.GTableList, Params.TableList, 10000);
				}
				finally
				{
					TableList.Free();
				}
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A handle that is not registered has no connection to hold the text.
				if (Connection != null)
				{
					Connection.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		/// <summary>
		/// The result set is closed before it is removed from the manager. On success ResultCode is
		/// not touched.
		/// </summary>
		public virtual void ResultSetClose(ref TDLResultSetClose Params)
		{
			TDLBaseResultSet ResultSet = default(TDLBaseResultSet);

            try
			{
				ResultSet = RvDLBase.GResultSetManager.Get(Params.ResultSetHandle);
				ResultSet.Close();
				RvDLBase.GResultSetManager.Delete(Params.ResultSetHandle);
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				RvDLBase.SetGlobalErrorText(E.Message);
			}
		}

		/// <summary>
		/// Builds a query-editor record that carries the handles and every Data* entry point, so
		/// the editor can itself list tables and fields and run queries. ResultCode is 1 only when
		/// ConfigureQueryProc is set and returns true, in which case the edited command and
		/// structure are copied back.
		/// </summary>
		public virtual void ResultSetConfigure(ref TDLResultSetConfigure Params)
		{
			TDLQueryEditor QueryEditorParams = default(TDLQueryEditor);
			Exception E;

            try
			{
				QueryEditorParams.ConnectionHandle = Params.ConnectionHandle;
				QueryEditorParams.QueryCommand = Params.QueryCommand;
				QueryEditorParams.QueryStruct = Params.QueryStruct;
				QueryEditorParams.GetTablesProc = RvDLBase.DataGetTables;
				QueryEditorParams.GetFieldsProc = RvDLBase.DataGetFields;
				QueryEditorParams.ConnectionCloseProc = RvDLBase.DataConnectionClose;
				QueryEditorParams.ConnectionConfigureProc = RvDLBase.DataConnectionConfigure;
				QueryEditorParams.ConnectionOpenProc = RvDLBase.DataConnectionOpen;
				QueryEditorParams.GetErrorTextProc = RvDLBase.DataGetErrorText;
				QueryEditorParams.InformationProc = RvDLBase.DataInformation;
				QueryEditorParams.ResultSetCloseProc = RvDLBase.DataResultSetClose;
				QueryEditorParams.ResultSetEOFProc = RvDLBase.DataResultSetEOF;
				QueryEditorParams.ResultSetFirstProc = RvDLBase.DataResultSetFirst;
				QueryEditorParams.ResultSetGetRowProc = RvDLBase.DataResultSetGetRow;
				QueryEditorParams.ResultSetNextProc = RvDLBase.DataResultSetNext;
				QueryEditorParams.ResultSetOpenProc = RvDLBase.DataResultSetOpen;
				QueryEditorParams.ResultSetSetFilterProc = RvDLBase.DataResultSetSetFilter;
				QueryEditorParams.ResultSetSetSortProc = RvDLBase.DataResultSetSetSort;
				if ((RvDLBase.ConfigureQueryProc != null) && (RvDLBase.ConfigureQueryProc(QueryEditorParams) == true))
				{
					Params.QueryCommand = QueryEditorParams.QueryCommand;
					Params.QueryStruct = QueryEditorParams.QueryStruct;
					Params.ResultCode = 1;
				}
				else
				{
					Params.ResultCode = 0;
				}
			}
			catch (Exception E_)
			{
				E=E_;
				Params.ResultCode = -1;
				RvDLBase.SetGlobalErrorText(E.Message);
			}
		}

		public virtual void ResultSetEOF(ref TDLResultSetEOF Params)
		{
			TDLBaseResultSet ResultSet = default(TDLBaseResultSet);

            try
			{
				ResultSet = RvDLBase.GResultSetManager.Get(Params.ResultSetHandle);
				Params.Eof = ResultSet.Eof();
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A handle that is not registered has no result set to hold the text.
				if (ResultSet != null)
				{
					ResultSet.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		/// <summary>
		/// Row retrieval is left to each concrete driver.
		/// </summary>
		public abstract void ResultSetGetRow(ref TDLResultSetRow Params);

		public virtual void ResultSetFirst(ref TDLResultSetFirst Params)
		{
			TDLBaseResultSet ResultSet = default(TDLBaseResultSet);

            try
			{
				ResultSet = RvDLBase.GResultSetManager.Get(Params.ResultSetHandle);
				ResultSet.First();
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A handle that is not registered has no result set to hold the text.
				if (ResultSet != null)
				{
					ResultSet.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		public virtual void ResultSetNext(ref TDLResultSetNext Params)
		{
			TDLBaseResultSet ResultSet = default(TDLBaseResultSet);

            try
			{
				ResultSet = RvDLBase.GResultSetManager.Get(Params.ResultSetHandle);
				ResultSet.Next();
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A handle that is not registered has no result set to hold the text.
				if (ResultSet != null)
				{
					ResultSet.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		/// <summary>
		/// The handle is registered before Open, so a query that fails still yields a result-set
		/// handle carrying the error text. Field details come from the result set's own field
		/// manager, not the driver's.
		/// </summary>
		public virtual void ResultSetOpen(ref TDLResultSetOpen Params)
		{
			TDLBaseResultSet ResultSet = default(TDLBaseResultSet);

            try
			{
				ResultSet = CreateResultSet(RvDLBase.GConnectionManager.Get(Params.ConnectionHandle));
				Params.ResultSetHandle = RvDLBase.GResultSetManager.Add(ResultSet);
				ResultSet.Open(Params.QueryCommand);
				ResultSet.GetFields(ResultSet.Fields);
				Array.Copy(ResultSet.Fields.FieldList, Params.FieldList, 10000);
				Params.FieldCount = ResultSet.Fields.FieldCount;
			}
			catch (Exception E)
			{
				Params.ResultCode = -1;
				// A connection handle that is not registered leaves no result set to hold the text.
				if (ResultSet != null)
				{
					ResultSet.ErrorText = E.Message;
				}
				else
				{
					RvDLBase.SetGlobalErrorText(E.Message);
				}
			}
		}

		/// <summary>
		/// Does nothing here, so Params, including ResultCode, is returned as passed unless a
		/// subclass overrides this method.
		/// </summary>
		public virtual void ResultSetSetFilter(ref TDLResultSetFilter Params)
		{
		}

		public virtual void ResultSetSetSort(ref TDLResultSetSort Params)
		{
		}

		#endregion

		/// <summary>
		/// Factory used by ConnectionOpen and by the configuration form's TestConnection.
		/// </summary>
		public abstract TDLBaseConnection CreateConnection();

		public abstract TDLBaseResultSet CreateResultSet(TDLBaseConnection AConnection);

		[System.ComponentModel.Browsable(false)]
		public string DataSource
		{
			get
			{
				string result = FDataSource;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string UserName
		{
			get
			{
				string result = FUserName;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Password
		{
			get
			{
				string result = FPassword;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TStringList OptionList
		{
			get
			{
				TStringList result = FOptionList;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TDLFieldListManager Fields
		{
			get
			{
				TDLFieldListManager result = FFields;
				return result;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
	[TUnitName("Taldara.Rave.RvDLBase")]
	public class TDLFieldListManager: IDisposable
	{
		protected internal int FFieldCount;
		/// <summary>
		/// The array has a fixed length of 10000 and AllocFieldList never resizes it; only the
		/// count changes.
		/// </summary>
		protected internal TDLFieldItem[] FFieldList = new TDLFieldItem[10000];
		protected internal bool Disposed_;
		#region Virtual Methods

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				AllocFieldList(0);
				Disposed_ = true;
			};
		}

		#endregion

		/// <summary>
		/// Clears the strings of the first FFieldCount entries, then sets the new count without
		/// checking it against 10000. For example, with count 3, AllocFieldList(5) clears entries 0
		/// to 2 and sets FieldCount to 5, while entries 3 and 4 keep their old contents until
		/// SetFieldItem overwrites them. Dispose calls it with 0.
		/// </summary>
		public void AllocFieldList(int Count)
		{
            if (FFieldList != null)
            {
                for (int I = 0; I < FFieldCount; I++)
                {
                    FFieldList[I].FieldName = null;
                    FFieldList[I].FullName = null;
                    FFieldList[I].Description = null;
                }
            }
            FFieldCount = Count;
        }

		/// <summary>
		/// Resets the entry, then fills it. FullName is stored only when it differs from FieldName
		/// under case-insensitive comparison, so FieldName "ID" with FullName "id" leaves FullName
		/// as "". An Index outside 0 to 9999 throws on the array access.
		/// </summary>
		public void SetFieldItem(int Index, string FieldName, byte DataType, int Width, string FullName, string Description)
		{
            FFieldList[Index].FieldName = "";
			FFieldList[Index].DataType = 0;
			FFieldList[Index].Width = 0;
			FFieldList[Index].FullName = "";
			FFieldList[Index].Description = "";
			FFieldList[Index].FieldName = FieldName;
			FFieldList[Index].DataType = DataType;
			FFieldList[Index].Width = Width;
			if (SysUtils.CompareText(FieldName, FullName) != 0)
			{
				FFieldList[Index].FullName = FullName;
			}
			FFieldList[Index].Description = Description;
		}

		public TDLFieldListManager()
		{
		}

		[System.ComponentModel.Browsable(false)]
		public int FieldCount
		{
			get
			{
				int result = FFieldCount;
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TDLFieldItem[] FieldList
		{
			get
			{
				// Each read returns a new array, so assigning slots in the result does not change
				// the manager's own array.
				TDLFieldItem[] result = new TDLFieldItem[10000];
				Array.Copy(FFieldList, result, 10000);
				return result;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
	[TUnitName("Taldara.Rave.RvDLBase")]
	public abstract class TDLConfigForm: TForm
	{
		public TDLConfigForm(System.ComponentModel.Component AOwner): base(AOwner)
		{
		}

		#region Virtual Methods

		public abstract void SetData(string DataSource, string UserName, string Password, TStringList OptionList);

		public abstract void GetData(ref string DataSource, ref string UserName, ref string Password, TStringList OptionList);

		#endregion

		/// <summary>
		/// Builds a throwaway connection from the global driver using the values currently in the
		/// form, lists the tables into TableList and disconnects without registering a handle.
		/// TableList is cleared first. The cursor is restored and both objects are freed in
		/// finally, and the success message appears only if nothing threw; any exception is shown
		/// with its class name.
		/// </summary>
		protected internal void TestConnection(TStrings TableList)
		{
			TDLBaseConnection Connection = default(TDLBaseConnection);
			TStringList OptionList;
			Exception E;
			string DataSource = default(string), UserName = default(string), Password = default(string);

            OptionList = new TStringList();
			TableList.Clear();
			try
			{
				Connection = RvDLBase.GDriver.CreateConnection();
				try
				{
					Forms.Screen.Cursor = Elrevia.Vcl.Units.Controls.crSQLWait;
					GetData(ref DataSource, ref UserName, ref Password, OptionList);
					Connection.Connect(DataSource, UserName, Password, OptionList);
					Connection.GetTableNames(TableList);
					Connection.Disconnect();
				}
				finally
				{
					Forms.Screen.Cursor = Elrevia.Vcl.Units.Controls.crDefault;
					OptionList.Free();
					Connection.Free();
				};
				Dialogs.ShowMessage("Connection successful!");
			}
			catch(Exception E_)
			{
				E=E_;
				Dialogs.ShowMessage("Connection error: " + TObjectHelper.ClassName(TObjectHelper.ClassType(E)) + " - " + E.Message);
			}
		}
	}
	[TUnitName("Taldara.Rave.RvDLBase")]
	public class TDLConnectionManager
	{

		/// <summary>
		/// Keys are IDs in decimal text and the objects are the connections; Duplicates is set to
		/// dupError when the list is first created.
		/// </summary>
		protected internal TStringList FConnectionList;
		protected internal int FID;
		protected internal int NextID()
		{
            int result;
            int I = 1;
			while ((FID & I) == I && I < Int32.MaxValue)
			{
				I = I << 1;
			};
			FID += I;
			result = I;
			return result;
		}
		public TDLConnectionManager()
		{
			FID = 0;
		}

		[System.ComponentModel.Browsable(false)]
		public TStringList ConnectionList
		{
			get
			{
				TStringList result = FConnectionList;
				return result;
			}
			set
			{
				FConnectionList = value;
			}
		}

		public int Add(TDLBaseConnection Connection)
		{
            // The list is created on the first Add, not in the constructor.
            if (FConnectionList == null)
			{
				FConnectionList = new TStringList();
				FConnectionList.Duplicates = TDuplicates.dupError;
			}
			int ID = NextID();
			FConnectionList.AddObject(SysUtils.IntToStr(ID), Connection);
			return ID;
		}

		/// <summary>
		/// Frees the connection object, then removes its entry. Subtracting the ID clears its bit
		/// in FID so NextID can hand it out again; this is done only when the ID was found.
		/// </summary>
		public void Delete(int ID)
		{
            if (ConnectionList.IndexOf(SysUtils.IntToStr(ID)) >= 0)
			{
				TObjectHelper.Free(ConnectionList.get_Objects(ConnectionList.IndexOf(SysUtils.IntToStr(ID))));
				ConnectionList.Delete(ConnectionList.IndexOf(SysUtils.IntToStr(ID)));
				FID -= ID;
			}
		}

		public TDLBaseConnection Get(int ID)
		{
			TDLBaseConnection result = default(TDLBaseConnection);

            result = FConnectionList.get_Objects(FConnectionList.IndexOf(SysUtils.IntToStr(ID))) as TDLBaseConnection;
			return result;
		}

		public void Free()
		{
            TObjectHelper.Free(this);
		}
	}
}
