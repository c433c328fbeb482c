/*
 * Wraps one FirebirdClient FbTransaction and tracks the databases it is linked to. The transaction
 * is begun on the default database's connection, with flags built from Params. StartTransaction
 * opens that database and begins. EndTransaction closes affected datasets on a full commit or
 * rollback, ends the server transaction, and reports the start and end to the SQL monitor hook. A
 * non-null FTransaction is the whole in-transaction state, so retaining ends leave it set while
 * full ends dispose and clear it. Streaming defers Active until Loaded, and Dispose ends an open
 * transaction with DefaultAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A transaction on its database's FirebirdClient connection. Statements of the datasets and
	/// TIBSQLs that name it run inside it; it ends with Commit/Rollback, or by DefaultAction when
	/// its database disconnects. Params take the TPB names (read_committed, concurrency,
	/// consistency, rec_version, nowait, wait, read, write).
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBDatabase")]
	public class TIBTransaction : Component, IVclComponent
	{
		/// <summary>
		/// The database whose connection the transaction runs on; setting it through
		/// DefaultDatabase also enrols it in FDatabases.
		/// </summary>
		internal TIBDatabase FDefaultDatabase;
		/// <summary>
		/// Linked databases; AddDatabase keeps this list free of duplicates.
		/// </summary>
		internal List<TIBDatabase> FDatabases = new List<TIBDatabase>();
		/// <summary>
		/// One TPB name per line; Options reads these lines each time a transaction starts.
		/// </summary>
		internal TStrings FParams = new TStringList();
		internal TIBTransactionAction FDefaultAction = TIBTransactionAction.TACommit;
		/// <summary>
		/// Holds an Active value set during loading until Loaded acts on it.
		/// </summary>
		internal bool FStreamedActive;
		/// <summary>
		/// Null whenever no transaction is open; InTransaction tests only this field.
		/// </summary>
		internal FbTransaction FTransaction;

		static TIBTransaction()
		{
			// Runs IBDatabase's static constructor before any member of this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBDatabase).TypeHandle);
		}

		public TIBTransaction(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		protected override void Dispose(bool disposing)
		{
			// Only an open transaction is ended on dispose, and it ends with DefaultAction rather
			// than a fixed rollback.
			if (disposing && InTransaction)
			{
				EndTransaction(FDefaultAction);
			}
			base.Dispose(disposing);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TIBDatabase DefaultDatabase
		{
			get { return FDefaultDatabase; }
			set
			{
				// Unlinks this transaction from the previous database's transaction list before
				// switching.
				if (FDefaultDatabase != null)
				{
					FDefaultDatabase.FTransactions.Remove(this);
				}
				FDefaultDatabase = value;
				if (value != null)
				{
					AddDatabase(value);
					value.AddTransaction(this);
				}
			}
		}

		public TStrings Params
		{
			get { return FParams; }
			set { FParams.Assign(value); }
		}

		public TIBTransactionAction DefaultAction
		{
			get { return FDefaultAction; }
			set { FDefaultAction = value; }
		}

		public bool InTransaction
		{
			get { return FTransaction != null; }
		}

		public bool Active
		{
			get { return InTransaction; }
			set
			{
				// While the component is loading the value is only recorded; Loaded starts the
				// transaction afterwards.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
				{
					FStreamedActive = value;
				}
				else if (value && !InTransaction)
				{
					StartTransaction();
				}
				else if (!value && InTransaction)
				{
					// Clearing Active always rolls back; DefaultAction is not used here.
					Rollback();
				}
			}
		}

		public int AddDatabase(TIBDatabase db)
		{
			// Example: with [A], AddDatabase(A) returns 0 and adds nothing; AddDatabase(B) appends
			// B and returns 1.
			int index = FDatabases.IndexOf(db);
			if (index < 0)
			{
				FDatabases.Add(db);
				index = FDatabases.Count - 1;
			}
			return index;
		}

		public int FindDatabase(TIBDatabase db)
		{
			return FDatabases.IndexOf(db);
		}

		public void RemoveDatabase(int Idx)
		{
			// An index out of range is ignored.
			if (Idx >= 0 && Idx < FDatabases.Count)
			{
				TIBDatabase db = FDatabases[Idx];
				FDatabases.RemoveAt(Idx);
				db.FTransactions.Remove(this);
				// Removing the default database also clears it, so StartTransaction reports
				// ibxeNoDatabasesInTransaction until a new one is set.
				if (db == FDefaultDatabase)
				{
					FDefaultDatabase = null;
				}
			}
		}

		internal FbTransactionOptions Options()
		{
			FbTransactionBehavior behavior = default(FbTransactionBehavior);
			string[][] names = {
				new[] { "read_committed", "ReadCommitted" }, new[] { "concurrency", "Concurrency" }, new[] { "consistency", "Consistency" },
				new[] { "rec_version", "RecVersion" }, new[] { "no_rec_version", "NoRecVersion" }, new[] { "nowait", "NoWait" },
				new[] { "wait", "Wait" }, new[] { "read", "Read" }, new[] { "write", "Write" } };
			for (int i = 0; i < FParams.Count; i++)
			{
				foreach (string[] name in names)
				{
					// Each line must equal a name once trimmed, ignoring case: "read_committed"
					// and " NOWAIT " give ReadCommitted | NoWait, while an unlisted word matches
					// nothing and is skipped.
					if (string.Equals(FParams.get_Strings(i).Trim(), name[0], StringComparison.OrdinalIgnoreCase))
					{
						// name[1] is an FbTransactionBehavior member name, parsed and OR'd into
						// the flags.
						behavior |= (FbTransactionBehavior)Enum.Parse(typeof(FbTransactionBehavior), name[1]);
					}
				}
			}
			// If no line is recognised, the flags fall back to Concurrency | Wait | Write.
			if (behavior == default(FbTransactionBehavior))
			{
				behavior = FbTransactionBehavior.Concurrency | FbTransactionBehavior.Wait | FbTransactionBehavior.Write;
			}
			return new FbTransactionOptions { TransactionBehavior = behavior };
		}

		public void StartTransaction()
		{
			if (InTransaction)
			{
				IB.IBError(TIBClientError.ibxeInTransaction, null);
			}
			if (FDefaultDatabase == null)
			{
				IB.IBError(TIBClientError.ibxeNoDatabasesInTransaction, null);
			}
			// The database is opened first so its FConnection exists for BeginTransaction.
			FDefaultDatabase.Open();
			FTransaction = IB.Call(() => FDefaultDatabase.FConnection.BeginTransaction(Options()));
			IBSQLMonitor.MonitorHook().TRStart(this);
		}

		internal void CheckInTransaction()
		{
			if (!InTransaction)
			{
				IB.IBError(TIBClientError.ibxeNotInTransaction, null);
			}
		}

		/// <summary>Ends the transaction; the datasets reading in it close, as the server ends their cursors.</summary>
		internal void EndTransaction(TIBTransactionAction Action)
		{
			CheckInTransaction();
			// Retaining actions keep FTransaction, so InTransaction stays true and open datasets
			// are left open.
			bool retaining = Action == TIBTransactionAction.TACommitRetaining || Action == TIBTransactionAction.TARollbackRetaining;
			if (!retaining && FDefaultDatabase != null)
			{
				// Iterates a copy of the database's dataset list, so closing a dataset cannot
				// disturb the loop; only active datasets bound to this transaction are closed.
				foreach (TIBCustomDataSet dataSet in FDefaultDatabase.FDataSets.ToArray())
				{
					if (dataSet.FTransaction == this && dataSet.Active)
					{
						dataSet.Close();
					}
				}
			}
			switch (Action)
			{
				case TIBTransactionAction.TACommit: IB.Call(() => { FTransaction.Commit(); return 0; }); break;
				case TIBTransactionAction.TARollback: IB.Call(() => { FTransaction.Rollback(); return 0; }); break;
				case TIBTransactionAction.TACommitRetaining: IB.Call(() => { FTransaction.CommitRetaining(); return 0; }); break;
				// TARollbackRetaining, and any value other than the three above, lands here.
				default: IB.Call(() => { FTransaction.RollbackRetaining(); return 0; }); break;
			}
			if (!retaining)
			{
				// Disposing the transaction and clearing the field is what ends it as far as
				// InTransaction is concerned.
				FTransaction.Dispose();
				FTransaction = null;
			}
			IBSQLMonitor.MonitorHook().TREnd(this, Action);
		}

		public void Commit() { EndTransaction(TIBTransactionAction.TACommit); }
		public void Rollback() { EndTransaction(TIBTransactionAction.TARollback); }
		public void CommitRetaining() { EndTransaction(TIBTransactionAction.TACommitRetaining); }
		public void RollbackRetaining() { EndTransaction(TIBTransactionAction.TARollbackRetaining); }

		public void StartSavepoint(string Name)
		{
			CheckInTransaction();
			// Savepoint calls need an open transaction; the name goes to FirebirdClient as given.
			IB.Call(() => { FTransaction.Save(Name); return 0; });
		}

		public void ReleaseSavepoint(string Name)
		{
			CheckInTransaction();
			IB.Call(() => { FTransaction.Release(Name); return 0; });
		}

		public void RollbackSavepoint(string Name)
		{
			CheckInTransaction();
			IB.Call(() => { FTransaction.Rollback(Name); return 0; });
		}

		/// <summary>A command in this transaction on its database's connection.</summary>
		internal FbCommand CreateCommand(string Sql)
		{
			if (!InTransaction)
			{
				// A command requested outside a transaction starts one implicitly, so the command
				// is always created with a transaction.
				StartTransaction();
			}
			return new FbCommand(Sql, FDefaultDatabase.FConnection, FTransaction);
		}

		void IVclComponent.Loaded()
		{
			TComponentHelper.Loaded(this);
			// Completes a streamed Active = true once all properties are loaded.
			if (FStreamedActive && !InTransaction)
			{
				StartTransaction();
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
