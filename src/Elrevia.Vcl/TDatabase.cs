/*
 * Gives a database component that opens a FirebirdClient connection, built from the alias name and
 * settings, and hands out commands on it. Each instance joins the session's database list when it
 * is created and leaves it on dispose. Open, Close and the transaction methods keep two fields in
 * step: FConnection is non-null exactly while Connected is true, and FTransaction exists only
 * while the connection is open. CreateCommand opens the connection on demand and enlists the
 * current transaction.
 */
using System;
using System.ComponentModel;
using Elrevia.Data.Common;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A BDE database: the connection its datasets share, named by DatabaseName. The alias BIBL is
	/// the book database; where it lives and who signs in come from the BIBL_* settings
	/// (Elrevia.Data.Common.DatabaseSettings), and "USER NAME"/"PASSWORD" lines of Params win over
	/// them. The wire work is FirebirdClient's.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public class TDatabase : Component, IVclComponent
	{
		internal string FDatabaseName = "";
		internal string FAliasName = "";
		internal TStrings FParams = new TStringList();
		internal bool FLoginPrompt = true;
		internal bool FKeepConnection = true;
		/// <summary>
		/// Set through the Connected setter while the form is read, and acted on in Loaded.
		/// </summary>
		internal bool FStreamedConnected;
		internal bool FTemporary;
		internal FbConnection FConnection;
		internal FbTransaction FTransaction;

		static TDatabase()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBTables).TypeHandle);
		}

		public TDatabase(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			// Registers with the shared session; Dispose removes it again.
			DBTables.Session.FDatabases.Add(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Closing first rolls back any open transaction before the database leaves the
				// session list.
				Close();
				DBTables.Session.FDatabases.Remove(this);
			}
			base.Dispose(disposing);
		}

		public string DatabaseName
		{
			get { return FDatabaseName; }
			set { FDatabaseName = value ?? ""; }
		}

		public string AliasName
		{
			get { return FAliasName; }
			set { FAliasName = value ?? ""; }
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

		public bool KeepConnection
		{
			get { return FKeepConnection; }
			set { FKeepConnection = value; }
		}

		/// <summary>A Connected read from a form file connects once the form has been read (Loaded).</summary>
		public bool Connected
		{
			get { return FConnection != null; }
			set { TFbConnecting.SetConnected(this, value, ref FStreamedConnected, Open, Close); }
		}

		public bool InTransaction
		{
			get { return FTransaction != null; }
		}

		/// <summary>The FirebirdClient connection string for the alias (or the DatabaseName when no alias is set).</summary>
		internal string ConnectionString()
		{
			// A non-empty AliasName wins over DatabaseName. For example, alias "" with
			// DatabaseName "bibl" gives "bibl", which passes the case-insensitive check.
			string alias = FAliasName.Length > 0 ? FAliasName : FDatabaseName;
			if (!string.Equals(alias, "BIBL", StringComparison.OrdinalIgnoreCase))
			{
				Db.DatabaseError(SysUtils.Format("Unknown database alias: %s", new object[] { alias }), this);
			}
			FbConnectionStringBuilder b = new FbConnectionStringBuilder();
			b.DataSource = DatabaseSettings.Host;
			b.Database = DatabaseSettings.Path;
			b.UserID = ParamOr("USER NAME", DatabaseSettings.User);
			b.Password = ParamOr("PASSWORD", DatabaseSettings.Password);
			b.Charset = "UTF8";
			// With pooling off, Close ends the physical connection instead of returning it to a
			// pool.
			b.Pooling = false;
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
				FbConnection connection = new FbConnection(ConnectionString());
				connection.Open();
				// The field is set only after Open succeeds, so a failed open leaves Connected
				// false.
				FConnection = connection;
			}
		}

		public void Close()
		{
			if (FConnection != null)
			{
				if (FTransaction != null)
				{
					// An uncommitted transaction is rolled back, never committed, on close.
					FTransaction.Rollback();
					FTransaction = null;
				}
				FConnection.Close();
				FConnection = null;
			}
		}

		public void StartTransaction()
		{
			// Opens the connection on demand; only one transaction may be active at a time.
			Open();
			if (FTransaction != null)
			{
				Db.DatabaseError("A transaction is already active", this);
			}
			FTransaction = FConnection.BeginTransaction();
		}

		public void Commit()
		{
			// Without an active transaction, Commit and Rollback do nothing.
			if (FTransaction != null)
			{
				FTransaction.Commit();
				FTransaction = null;
			}
		}

		public void Rollback()
		{
			if (FTransaction != null)
			{
				FTransaction.Rollback();
				FTransaction = null;
			}
		}

		/// <summary>A command on this database's connection, inside its transaction when one is active.</summary>
		internal FbCommand CreateCommand(string Sql)
		{
			Open();
			FbCommand command = new FbCommand(Sql, FConnection);
			if (FTransaction != null)
			{
				command.Transaction = FTransaction;
			}
			return command;
		}

		void IVclComponent.Loaded()
		{
			TComponentHelper.Loaded(this);
			// Applies a Connected value that was read from the form file, now that all properties
			// are loaded.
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
