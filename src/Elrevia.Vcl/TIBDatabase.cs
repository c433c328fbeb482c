/*
 * Holds one FbConnection built from DatabaseName, Params and the shared settings. It tracks the
 * transactions and datasets that use it, so that Close closes those datasets and ends those
 * transactions before the attachment itself is closed. A Connected value read from a form is kept
 * until Loaded. Connecting and disconnecting are reported to the SQL monitor hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Data.Common;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A database attachment over FirebirdClient. DatabaseName is "host:path" or a path on the
	/// host of the settings; left empty it is the book database of the settings
	/// (Elrevia.Data.Common.DatabaseSettings). Params take the DPB names user_name, password,
	/// lc_ctype and user_role; without user_name/password the settings' sign-in is used.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBDatabase")]
	public class TIBDatabase : Component, IVclComponent
	{
		internal string FDatabaseName = "";
		internal TStrings FParams = new TStringList();
		internal bool FLoginPrompt = true;
		/// <summary>
		/// Passed unchanged to the connection's Dialect.
		/// </summary>
		internal int FSQLDialect = 3;
		internal bool FStreamedConnected;
		internal TIBTransaction FDefaultTransaction;
		internal List<TIBTransaction> FTransactions = new List<TIBTransaction>();
		/// <summary>
		/// Filled by the dataset's Database setter and emptied by it when a dataset moves to
		/// another database.
		/// </summary>
		internal List<TIBCustomDataSet> FDataSets = new List<TIBCustomDataSet>();
		/// <summary>
		/// Null means disconnected; Connected tests only this.
		/// </summary>
		internal FbConnection FConnection;

		static TIBDatabase()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBDatabase).TypeHandle);
		}

		public TIBDatabase(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Closes only on an explicit dispose, when the managed objects it touches still
				// exist.
				Close();
			}
			base.Dispose(disposing);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public string DatabaseName
		{
			get { return FDatabaseName; }
			set { FDatabaseName = value ?? ""; }
		}

		public TStrings Params
		{
			get { return FParams; }
			set { FParams.Assign(value); }
		}

		public bool LoginPrompt
		{
			get { return FLoginPrompt; }
			set { FLoginPrompt = value; }
		}

		public int SQLDialect
		{
			get { return FSQLDialect; }
			set { FSQLDialect = value; }
		}

		public TIBTransaction DefaultTransaction
		{
			get { return FDefaultTransaction; }
			set
			{
				FDefaultTransaction = value;
				// Links back only when the transaction has no database yet, so an existing link is
				// kept.
				if (value != null && value.FDefaultDatabase == null)
				{
					value.DefaultDatabase = this;
				}
			}
		}

		/// <summary>A Connected read from a form file connects once the form has been read (Loaded).</summary>
		public bool Connected
		{
			get { return FConnection != null; }
			set { TFbConnecting.SetConnected(this, value, ref FStreamedConnected, Open, Close); }
		}

		internal string ConnectionString(bool ForCreate)
		{
			string host = DatabaseSettings.Host;
			string path = FDatabaseName;
			int colon = path.IndexOf(':');
			// A colon after index 1 splits off a host: "srv:/data/x.fdb" gives host "srv" and path
			// "/data/x.fdb". "C:\x.fdb" has its colon at 1 and stays a local path on the settings'
			// host.
			if (colon > 1)
			{
				host = path.Substring(0, colon);
				path = path.Substring(colon + 1);
			}
			FbConnectionStringBuilder b = new FbConnectionStringBuilder();
			b.DataSource = host;
			b.Database = path.Length > 0 ? path : DatabaseSettings.Path;
			b.UserID = ParamOr("user_name", DatabaseSettings.User);
			b.Password = ParamOr("password", DatabaseSettings.Password);
			b.Charset = ParamOr("lc_ctype", "UTF8");
			b.Dialect = FSQLDialect;
			// With pooling off, closing the FbConnection ends the server attachment itself.
			b.Pooling = false;
			string role = FParams.get_Values("user_role");
			if (!string.IsNullOrEmpty(role))
			{
				b.Role = role;
			}
			return b.ToString();
		}

		internal string ParamOr(string Name, string Default)
		{
			return TFbConnecting.ParamOr(FParams, Name, Default);
		}

		public void Open()
		{
			if (FConnection == null)
			{
				FbConnection connection = new FbConnection(ConnectionString(false));
				IB.Call(() => { connection.Open(); return 0; });
				// Assigned only after Open succeeds, so a failed open leaves Connected false.
				FConnection = connection;
				IBSQLMonitor.MonitorHook().DBConnect(this);
			}
		}

		/// <summary>Closing ends the transactions of this database by their DefaultAction and closes its datasets.</summary>
		public void Close()
		{
			if (FConnection != null)
			{
				// Loops over copies so the lists may change while datasets close. Datasets close
				// first, then open transactions end, then the connection closes.
				foreach (TIBCustomDataSet dataSet in FDataSets.ToArray())
				{
					dataSet.Close();
				}
				foreach (TIBTransaction transaction in FTransactions.ToArray())
				{
					if (transaction.InTransaction)
					{
						transaction.EndTransaction(transaction.DefaultAction);
					}
				}
				FConnection.Close();
				FConnection = null;
				IBSQLMonitor.MonitorHook().DBDisconnect(this);
			}
		}

		/// <summary>Creates the database named by DatabaseName; Params hold the rest of CREATE DATABASE (e.g. "PAGE_SIZE 4096").</summary>
		public void CreateDatabase()
		{
			Close();
			// Created with a 4096-byte page size and forced writes on. Overwrite is off, so an
			// existing file is not replaced. The new database is then opened.
			IB.Call(() => { FbConnection.CreateDatabase(ConnectionString(true), 4096, true, false); return 0; });
			Open();
		}

		public void DropDatabase()
		{
			// Closed first, so this component's own attachment does not hold the database being
			// dropped.
			Close();
			IB.Call(() => { FbConnection.DropDatabase(ConnectionString(false)); return 0; });
		}

		internal void AddTransaction(TIBTransaction Transaction)
		{
			// A transaction is listed once, however often it is added.
			if (!FTransactions.Contains(Transaction))
			{
				FTransactions.Add(Transaction);
			}
		}

		void IVclComponent.Loaded()
		{
			TComponentHelper.Loaded(this);
			// Connects here when Connected was read as true while the form loaded.
			if (FStreamedConnected)
			{
				Open();
			}
		}

		void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { }
		Component IVclComponent.GetChildOwner() { return null; }
		Component IVclComponent.GetChildParent() { return this; }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
		void IVclComponent.PaletteCreated() { }
		void IVclComponent.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
		void IVclComponent.SetChildOrder(Component Child, int Order) { }
		void IVclComponent.Updated() { TComponentHelper.Updated(this); }
		void IVclComponent.Updating() { TComponentHelper.Updating(this); }
		void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		void IVclComponent.ValidateInsert(Component AComponent) { }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
	}
}
