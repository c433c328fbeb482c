/*
 * Keeps the rows of a Firebird SELECT in memory and serves them to TDataSet navigation through
 * pointer-sized record buffers and row-id bookmarks held by TKeptRows. Opening prepares FQSelect
 * once (connection, transaction, BuildSelect, Prepare), copies master field values into same-named
 * parameters, runs the query and copies every row. Any change to the SELECT text drops the
 * prepared handle, so the next open prepares again. Posting and deleting run a separate TIBSQL in
 * the same transaction, with parameters filled by column name, and then update the kept rows. A
 * master move rereads the rows and goes to the first one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The IBX dataset: SelectSQL runs in Transaction on Database through the TIBSQL FQSelect and
	/// its rows are kept; record buffers hold a row's values as objects (IsManaged), bookmarks are
	/// row ids. Posting and deleting run ModifySQL/InsertSQL/DeleteSQL (or the statements a
	/// descendant builds) in the same transaction, ":COL" taking the record's value and
	/// ":OLD_COL" the value read. With DataSource set, parameters take the master's fields of the
	/// same name and the dataset reopens when the master moves.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBCustomDataSet")]
	public partial class TIBCustomDataSet : TDataSet, IVclComponent
	{
		internal TIBDatabase FDatabase;
		internal TIBTransaction FTransaction;
		internal TIBSQL FQSelect;
		internal TStrings FInsertSQL = new TStringList();
		internal TStrings FModifySQL = new TStringList();
		internal TStrings FDeleteSQL = new TStringList();
		internal TStrings FRefreshSQL = new TStringList();
		/// <summary>
		/// True once FQSelect is prepared. SQLChanging and InternalUnPrepare clear it, so the next
		/// InternalPrepare prepares again.
		/// </summary>
		internal bool FInternalPrepared;
		internal int FRowsAffected = -1;
		internal TMasterDataLink FDataLink;
		/// <summary>
		/// Owns the rows, the column names and the cursor; FRows, FColumns and the buffer methods
		/// all read through it.
		/// </summary>
		internal TKeptRows FKeptRows;

		static TIBCustomDataSet()
		{
			// Forces IBCustomDataSet's static constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBCustomDataSet).TypeHandle);
		}

		public TIBCustomDataSet(Component AOwner) : base(AOwner)
		{
			// Created before anything else, because FRows and FColumns read through it.
			FKeptRows = new TKeptRows(this);
			FQSelect = new TIBSQL(this);
			((TStringList)FQSelect.SQL).OnChange += SQLChanging;
			FDataLink = new TMasterDataLink(this);
			// A data change and a disable on the master both reread; MasterChanged does nothing
			// while this dataset is inactive.
			FDataLink.FOnMasterChange = MasterChanged;
			FDataLink.FOnMasterDisable = MasterChanged;
		}

		internal List<TKeptRows.TRow> FRows
		{
			get { return FKeptRows.FRows; }
		}

		internal string[] FColumns
		{
			get { return FKeptRows.FColumns; }
		}

		internal void SQLChanging(object Sender)
		{
			FQSelect.FreeHandle();
			FInternalPrepared = false;
		}

		public TIBDatabase Database
		{
			get { return FDatabase; }
			set
			{
				if (FDatabase != null)
				{
					// Leaving the old database's list means that database's Close no longer closes
					// this dataset.
					FDatabase.FDataSets.Remove(this);
				}
				// FDatabase is set before Transaction is touched, so the Transaction setter sees a
				// database and does not set Database back.
				FDatabase = value;
				FQSelect.Database = value;
				if (value != null)
				{
					value.FDataSets.Add(this);
					if (FTransaction == null)
					{
						// Takes the database's default transaction only when none is assigned yet.
						Transaction = value.DefaultTransaction;
					}
				}
			}
		}

		public TIBTransaction Transaction
		{
			get { return FTransaction; }
			set
			{
				FTransaction = value;
				FQSelect.Transaction = value;
				// A transaction set on a dataset without a database brings in its DefaultDatabase.
				// That setter then finds FTransaction set and keeps it.
				if (FDatabase == null && value != null)
				{
					Database = value.DefaultDatabase;
				}
			}
		}

		protected internal TStrings SelectSQL { get { return FQSelect.SQL; } set { FQSelect.SQL.Assign(value); } }
		protected internal TStrings InsertSQL { get { return FInsertSQL; } set { FInsertSQL.Assign(value); } }
		protected internal TStrings ModifySQL { get { return FModifySQL; } set { FModifySQL.Assign(value); } }
		protected internal TStrings DeleteSQL { get { return FDeleteSQL; } set { FDeleteSQL.Assign(value); } }
		protected internal TStrings RefreshSQL { get { return FRefreshSQL; } set { FRefreshSQL.Assign(value); } }
		protected internal TIBXSQLDA Params { get { return FQSelect.Params; } }
		protected internal bool ParamCheck { get { return FQSelect.ParamCheck; } set { FQSelect.ParamCheck = value; } }
		protected internal bool InternalPrepared { get { return FInternalPrepared; } }
		protected internal TIBSQLTypes StatementType { get { return FQSelect.SQLType; } }
		public int RowsAffected { get { return FRowsAffected; } }

		public TIBSQLTypes SQLType()
		{
			return FQSelect.SQLType;
		}

		public override bool IsManaged
		{
			get { return true; }
		}

		public override TDataSource GetDataSource()
		{
			return FDataLink.DataSource;
		}

		protected internal void SetDataSource(TDataSource Value)
		{
			FDataLink.DataSource = Value;
		}

		internal void MasterChanged(object Sender)
		{
			if (Active)
			{
				// Runs before the rows are replaced, so no pending edit stands over rows about to
				// be reread.
				CheckBrowseMode();
				InternalSetParamsFromCursor();
				ReadRows();
				First();
			}
		}

		protected internal void ActivateConnection()
		{
			if (FDatabase == null)
			{
				IB.IBError(TIBClientError.ibxeDatabaseNotAssigned, null);
			}
			FDatabase.Open();
		}

		protected internal void ActivateTransaction()
		{
			if (FTransaction == null)
			{
				IB.IBError(TIBClientError.ibxeTransactionNotAssigned, null);
			}
			// A running transaction is reused, so calling this again does not start a second one.
			if (!FTransaction.InTransaction)
			{
				FTransaction.StartTransaction();
			}
		}

		/// <summary>The SELECT a descendant builds (TIBTable); the others run SelectSQL as it is.</summary>
		protected internal virtual void BuildSelect()
		{
		}

		protected internal void InternalPrepare()
		{
			// Connection and transaction come first. BuildSelect runs before Prepare, so a
			// descendant's generated SELECT is the statement that gets prepared.
			if (!FInternalPrepared)
			{
				ActivateConnection();
				ActivateTransaction();
				BuildSelect();
				FQSelect.Prepare();
				// Set only after Prepare returns, so a failed prepare is tried again on the next
				// call.
				FInternalPrepared = true;
			}
		}

		protected internal void InternalUnPrepare()
		{
			// Unpreparing is allowed only on a closed dataset.
			CheckInactive();
			FQSelect.FreeHandle();
			FInternalPrepared = false;
		}

		/// <summary>Runs SelectSQL as a statement that returns no rows (ExecSQL).</summary>
		protected internal void InternalExecQuery()
		{
			// Needed even though InternalPrepare activates too: when the statement is already
			// prepared, InternalPrepare does nothing, and these calls still start a transaction
			// after a commit.
			ActivateConnection();
			ActivateTransaction();
			InternalPrepare();
			FQSelect.ExecQuery();
			// Closes right away because the statement is run for its effect, not for rows.
			FQSelect.Close();
		}

		/// <summary>Parameters named like a master field take that field's value.</summary>
		protected internal virtual void InternalSetParamsFromCursor()
		{
			TDataSet master = FDataLink.DataSet;
			// Without an active master, the parameters keep whatever values they already hold.
			if (master == null || !master.Active)
			{
				return;
			}
			foreach (TIBXSQLVAR param in FQSelect.Params.FVars)
			{
				TField field = master.FindField(param.Name);
				if (field != null)
				{
					// A null master field becomes a null parameter. Parameters with no field of
					// the same name keep their previous value.
					param.Value = field.IsNull ? null : field.Value;
				}
			}
		}

		/// <summary>Runs the SELECT and keeps its column names and rows.</summary>
		internal void ReadRows()
		{
			// Cleared before the query runs, so a failing read leaves an empty row set rather than
			// stale rows.
			FRows.Clear();
			InternalPrepare();
			FQSelect.ExecQuery();
			try
			{
				FKeptRows.ReadColumns(FQSelect.FReader);
				while (!FQSelect.Eof)
				{
					// Each row gets its own array, sized to the column count just read.
					object[] values = new object[FColumns.Length];
					for (int i = 0; i < values.Length; i++)
					{
						values[i] = FQSelect.FieldValue(i);
					}
					FKeptRows.AddRow(values);
					FQSelect.Next();
				}
			}
			finally
			{
				// In finally, so the reader is released even when reading a value throws.
				FQSelect.Close();
			}
		}

		#region The record-buffer methods

		internal static TRecBuf Rec(IntPtr Buffer) { return TKeptRows.Rec(Buffer); }
		/// <summary>
		/// A record buffer is one pointer to a managed TRecBuf, which is why GetRecordSize returns
		/// IntPtr.Size.
		/// </summary>
		protected internal override IntPtr AllocRecordBuffer() { return TKeptRows.AllocRecordBuffer(); }
		protected internal override void FreeRecordBuffer(ref IntPtr Buffer) { TKeptRows.FreeRecordBuffer(ref Buffer); }

		protected internal override void InternalOpen()
		{
			InternalPrepare();
			// Master values go into the parameters before ReadRows, so the first read already uses
			// them.
			InternalSetParamsFromCursor();
			ReadRows();
			FKeptRows.Opened();
		}

		/// <summary>An opened dataset stands on its first row (see TBDEDataSet.DoInternalOpen).</summary>
		protected internal override void DoInternalOpen()
		{
			base.DoInternalOpen();
			// When the base open fetched nothing into the buffers, one fetch is made and BOF is
			// set, so the dataset stands on its first row.
			if (FRecordCount == 0)
			{
				GetNextRecords();
				FBOF = true;
			}
		}

		protected internal override void InternalInitFieldDefs() { FKeptRows.InitFieldDefs(ReadRows); }
		protected internal override void InternalClose() { FKeptRows.Close(); }
		protected internal override bool IsCursorOpen() { return FKeptRows.FCursorOpen; }
		protected internal override int GetRecordSize() { return IntPtr.Size; }
		protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck) { return FKeptRows.GetRecord(Buffer, GetMode); }
		protected internal override void InternalInitRecord(IntPtr Buffer) { FKeptRows.InitRecord(Buffer); }
		protected internal override void ClearCalcFields(IntPtr Buffer) { TKeptRows.ClearCalcFields(Buffer); }
		/// <summary>
		/// Position -1 stands before the first row and FRows.Count after the last; GetRecord moves
		/// from there.
		/// </summary>
		protected internal override void InternalFirst() { FKeptRows.FCursor = -1; }
		protected internal override void InternalLast() { FKeptRows.FCursor = FRows.Count; }

		internal int IndexOfId(int Id)
		{
			return FKeptRows.IndexOfId(Id);
		}

		/// <summary>
		/// The bookmark holds the row's 4-byte Id, not its index. Going to a bookmark looks the row
		/// up by that Id.
		/// </summary>
		protected internal override void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark) { Marshal.WriteInt32(Bookmark, Rec(Buffer).Id); }
		protected internal override void SetBookmarkData(IntPtr Buffer, IntPtr Bookmark) { Rec(Buffer).Id = Marshal.ReadInt32(Bookmark); }
		protected internal override TBookmarkFlag GetBookmarkFlag(IntPtr Buffer) { return Rec(Buffer).Flag; }
		protected internal override void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value) { Rec(Buffer).Flag = Value; }
		protected internal override void InternalGotoBookmark(IntPtr Bookmark) { FKeptRows.GotoId(Marshal.ReadInt32(Bookmark)); }
		protected internal override void InternalSetToRecord(IntPtr Buffer) { FKeptRows.GotoId(Rec(Buffer).Id); }
		public override bool BookmarkValid(IntPtr Bookmark) { return FKeptRows.BookmarkValid(Bookmark); }
		public override int CompareBookmarks(IntPtr Bookmark1, IntPtr Bookmark2) { return FKeptRows.CompareBookmarks(Bookmark1, Bookmark2); }
		public override int GetRecordCount() { return FRows.Count; }
		public override int GetRecNo() { return FKeptRows.GetRecNo(null); }
		public override void SetRecNo(int Value) { FKeptRows.SetRecNo(Value); }
		public override bool GetFieldData(TField Field, ref object Data) { return FKeptRows.GetFieldData(Field, ref Data, null); }
		protected internal override void SetFieldData(TField Field, object Data) { FKeptRows.SetFieldData(Field, Data, false, null); }

		#endregion

		#region Posting in the transaction

		/// <summary>The statements edits run; a descendant builds them (TIBTable), the others take ModifySQL/InsertSQL/DeleteSQL.</summary>
		protected internal virtual string ModifyStatement(object[] Values) { return FModifySQL.Text; }
		protected internal virtual string InsertStatement(object[] Values) { return FInsertSQL.Text; }
		protected internal virtual string DeleteStatement() { return FDeleteSQL.Text; }

		public override bool GetCanModify()
		{
			// Any one non-empty statement allows editing. An empty statement for the action
			// actually taken fails in RunUpdate with the read-only error.
			return FModifySQL.Count > 0 || FInsertSQL.Count > 0 || FDeleteSQL.Count > 0;
		}

		/// <summary>Runs Sql with ":COL" from Values and ":OLD_COL" from Old; a RETURNING row comes back as the row's new values.</summary>
		internal object[] RunUpdate(string Sql, object[] Values, object[] Old)
		{
			// A blank or whitespace-only statement is treated as "this dataset is read-only".
			if (Sql.Trim().Length == 0)
			{
				Db.DatabaseError(ResStr(DBConsts.SDataSetReadOnly), this);
			}
			// Started here because an update can follow a commit that ended the transaction the
			// rows were read in.
			ActivateTransaction();
			using (TIBSQL query = new TIBSQL(null))
			{
				query.Database = FDatabase;
				query.Transaction = FTransaction;
				query.SQL.Text = Sql;
				foreach (TIBXSQLVAR param in query.Params.FVars)
				{
					bool old = param.Name.StartsWith("OLD_", StringComparison.Ordinal);
					// The "OLD_" prefix is matched ordinally and stripped: OLD_PRICE takes PRICE's
					// value from Old, while PRICE takes it from Values. A name matching no column
					// gets null.
					int c = Array.IndexOf(FColumns, old ? param.Name.Substring(4) : param.Name);
					param.Value = c < 0 ? null : (old ? Old : Values)[c];
				}
				query.ExecQuery();
				// Values come back unchanged unless the statement returns a row. In that case a
				// clone receives every returned column whose name matches, e.g. the ID of an
				// INSERT … RETURNING ID.
				object[] result = Values;
				if (query.Open && !query.Eof)
				{
					result = (object[])Values.Clone();
					for (int i = 0; i < query.FReader.FieldCount; i++)
					{
						int c = Array.IndexOf(FColumns, query.FReader.GetName(i));
						if (c >= 0)
						{
							result[c] = query.FieldValue(i);
						}
					}
				}
				query.Close();
				return result;
			}
		}

		protected internal override void InternalPost()
		{
			base.InternalPost();
			TRecBuf rec = Rec(ActiveBuffer());
			// In an edit, OLD_ parameters read the row as it was read, and the kept row then takes
			// the result.
			if (State == TDataSetState.dsEdit)
			{
				TKeptRows.TRow row = FRows[IndexOfId(rec.Id)];
				row.Values = RunUpdate(ModifyStatement(rec.Values), rec.Values, row.Values);
			}
			else
			{
				// In an insert, Old is the new values too, so :OLD_COL equals :COL.
				FKeptRows.InsertRow(rec, RunUpdate(InsertStatement(rec.Values), rec.Values, rec.Values));
			}
		}

		protected internal override void InternalDelete()
		{
			int index = IndexOfId(Rec(ActiveBuffer()).Id);
			// The same stored values serve both :COL and :OLD_COL. The row is removed only after
			// the statement succeeds.
			RunUpdate(DeleteStatement(), FRows[index].Values, FRows[index].Values);
			FKeptRows.RemoveRow(index);
		}

		protected internal override void InternalRefresh()
		{
			int recNo = FKeptRows.FCursor;
			ReadRows();
			// Keeps the cursor index, clamped to the new last row: at index 4 of 5 rows, a reread
			// giving 3 rows puts it at 2, and an empty result puts it at -1.
			FKeptRows.FCursor = Math.Min(recNo, FRows.Count - 1);
		}

		#endregion

		#region Loading from a form file

		void IVclComponent.Loaded()
		{
			TComponentHelper.Loaded(this);
			// The shared component loading runs before this dataset's own Loaded.
			Loaded();
		}

		/// <summary>Reads the dataset and the persistent fields written inside its object.</summary>
		void IVclComponent.ReadState(TReader Reader)
		{
			BeginLoading();
			TComponentHelper.ReadState(this, Reader);
			Component owner = TComponentHelper.get_Owner(this);
			// Persistent fields are owned by the form, not by the dataset. Each one that has no
			// dataset and names this dataset as its parent is attached here.
			for (int i = 0; owner != null && i < TComponentHelper.get_ComponentCount(owner); i++)
			{
				TField field = TComponentHelper.get_Components(owner, i) as TField;
				if (field != null && field.DataSet == null && TComponentHelper.GetParentComponent(field) == this)
				{
					field.DataSet = this;
				}
			}
		}

		void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { }
		Component IVclComponent.GetChildOwner() { return null; }
		Component IVclComponent.GetChildParent() { return this; }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
		void IVclComponent.PaletteCreated() { }
		void IVclComponent.SetChildOrder(Component Child, int Order) { }
		void IVclComponent.Updated() { TComponentHelper.Updated(this); }
		void IVclComponent.Updating() { TComponentHelper.Updating(this); }
		void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		void IVclComponent.ValidateInsert(Component AComponent) { }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }

		#endregion
	}
}
