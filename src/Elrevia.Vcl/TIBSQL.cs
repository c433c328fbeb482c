/*
 * Wraps one SQL statement together with its database and transaction. Prepare opens the database,
 * rewrites the named parameters through PreprocessSQL, carries over the values of parameters whose
 * names survive, and classifies the statement with StatementKind. ExecQuery then builds an
 * FbCommand from the transaction and binds each parameter by name. It either opens a reader and
 * steps to the first row, or stores the affected row count. FReader and FCommand are shared by
 * Next, FieldValue and Close. Changing the SQL text or the database clears the prepared state, so
 * the next Params access or ExecQuery prepares again.
 */
using System;
using System.ComponentModel;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// One SQL statement run in a transaction. Prepare reads the ":NAME" parameters of SQL into
	/// Params (FirebirdClient takes them as "@NAME"); ExecQuery runs it, a SELECT leaving its rows
	/// open for reading until Close.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public class TIBSQL : Component
	{
		internal TIBDatabase FDatabase;
		internal TIBTransaction FTransaction;
		internal TStrings FSQL = new TStringList();
		internal bool FParamCheck = true;
		internal TIBXSQLDA FParams = new TIBXSQLDA();
		internal bool FPrepared;
		internal string FProcessedSQL = "";
		internal TIBSQLTypes FSQLType;
		internal FbCommand FCommand;
		internal FbDataReader FReader;
		internal bool FEOF = true;
		internal int FRowsAffected = -1;

		/// <summary>
		/// Runs the static constructor of IBSQL before any TIBSQL member is used.
		/// </summary>
		static TIBSQL()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBSQL).TypeHandle);
		}

		public TIBSQL(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			((TStringList)FSQL).OnChange += SQLChanged;
			// When the owner is a database, setting Database also picks up that database's default
			// transaction.
			if (AOwner is TIBDatabase)
			{
				Database = (TIBDatabase)AOwner;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				FreeHandle();
			}
			base.Dispose(disposing);
		}

		internal void SQLChanged(object Sender)
		{
			FreeHandle();
		}

		/// <summary>Setting a database also takes its default transaction when none is set.</summary>
		public TIBDatabase Database
		{
			get { return FDatabase; }
			set
			{
				// Dropping the prepared state makes the next use prepare against the new database.
				FreeHandle();
				FDatabase = value;
				if (FTransaction == null && value != null)
				{
					FTransaction = value.DefaultTransaction;
				}
			}
		}

		public TIBTransaction Transaction
		{
			get { return FTransaction; }
			set
			{
				// Changing the transaction only closes the open reader and command; the prepared
				// parameters and kind stay.
				Close();
				FTransaction = value;
				// The database is filled from the transaction only when none is set, so an
				// explicit Database always wins.
				if (FDatabase == null && value != null)
				{
					FDatabase = value.DefaultDatabase;
				}
			}
		}

		public TStrings SQL
		{
			get { return FSQL; }
			set { FSQL.Assign(value); }
		}

		public bool ParamCheck
		{
			get { return FParamCheck; }
			set { FParamCheck = value; }
		}

		public TIBXSQLDA Params
		{
			get
			{
				// Reading Params prepares on demand, so ParamByName works before ExecQuery. It
				// needs Database and Transaction assigned, and it opens the database.
				if (!FPrepared)
				{
					Prepare();
				}
				return FParams;
			}
		}

		public bool Prepared { get { return FPrepared; } }
		public bool Open { get { return FReader != null; } }
		public bool Eof { get { return FEOF; } }
		public int RowsAffected { get { return FRowsAffected; } }
		public TIBSQLTypes SQLType { get { return FSQLType; } }

		public TIBXSQLVAR ParamByName(string Idx)
		{
			return Params.ByName(Idx);
		}

		internal void CheckValidStatement()
		{
			if (FDatabase == null)
			{
				IB.IBError(TIBClientError.ibxeDatabaseNotAssigned, null);
			}
			if (FTransaction == null)
			{
				IB.IBError(TIBClientError.ibxeTransactionNotAssigned, null);
			}
		}

		/// <summary>Reads the parameters and the statement's kind; values already given to parameters of the same name stay.</summary>
		public void Prepare()
		{
			// A repeated Prepare does nothing until FreeHandle clears FPrepared.
			if (FPrepared)
			{
				return;
			}
			CheckValidStatement();
			FDatabase.Open();
			// The old list is kept so values survive re-preparing. After the text changes from
			// "WHERE ID = :ID" to "WHERE ID = :ID AND X = :X", ID keeps its value and X is a new
			// entry.
			TIBXSQLDA old = FParams;
			FParams = new TIBXSQLDA();
			// With ParamCheck off, the text passes unchanged and Params stays empty, so ExecQuery
			// binds nothing.
			FProcessedSQL = FParamCheck ? PreprocessSQL(FSQL.Text, FParams) : FSQL.Text;
			foreach (TIBXSQLVAR v in FParams.FVars)
			{
				TIBXSQLVAR kept = old.Find(v.Name);
				if (kept != null)
				{
					v.FValue = kept.FValue;
					v.FSqlVar = kept.FSqlVar;
				}
			}
			// The kind is read from the original text, not the rewritten one.
			FSQLType = StatementKind(FSQL.Text);
			FPrepared = true;
			IBSQLMonitor.MonitorHook().SQLPrepare(this);
		}

		/// <summary>Turns each ":NAME" outside strings, quoted names and comments into "@NAME" and lists NAME once.</summary>
		internal static string PreprocessSQL(string Sql, TIBXSQLDA Params)
		{
			StringBuilder result = new StringBuilder();
			int i = 0;
			while (i < Sql.Length)
			{
				// Quoted text and comments are copied whole, so a colon inside them is never taken
				// as a parameter.
				char c = Sql[i];
				int end = i + 1;
				if (c == '\'' || c == '"')
				{
					end = Sql.IndexOf(c, i + 1);
					// An unclosed quote runs to the end of the text.
					end = end < 0 ? Sql.Length : end + 1;
				}
				else if (c == '/' && i + 1 < Sql.Length && Sql[i + 1] == '*')
				{
					end = Sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
					end = end < 0 ? Sql.Length : end + 2;
				}
				else if (c == '-' && i + 1 < Sql.Length && Sql[i + 1] == '-')
				{
					// A line comment stops before its newline, which is then copied as an ordinary
					// character.
					end = Sql.IndexOf('\n', i);
					end = end < 0 ? Sql.Length : end;
				}
				else if (c == ':' && i + 1 < Sql.Length && (char.IsLetter(Sql[i + 1]) || Sql[i + 1] == '_'))
				{
					while (end < Sql.Length && (char.IsLetterOrDigit(Sql[end]) || Sql[end] == '_' || Sql[end] == '$'))
					{
						end++;
					}
					// Names are upper-cased, so ":id" and ":ID" are one parameter. Example: "A =
					// :id AND B = ':x'" becomes "A = @ID AND B = ':x'" with only ID listed.
					string name = Sql.Substring(i + 1, end - i - 1).ToUpperInvariant();
					// A name used twice is listed once, but every occurrence is rewritten.
					if (Params.Find(name) == null)
					{
						Params.FVars.Add(new TIBXSQLVAR(name));
					}
					result.Append('@').Append(name);
					i = end;
					continue;
				}
				result.Append(Sql, i, end - i);
				i = end;
			}
			return result.ToString();
		}

		internal static TIBSQLTypes StatementKind(string Sql)
		{
			// Splitting also on '(' lets the first word be found even when a parenthesis follows
			// it directly.
			string[] words = Sql.Trim().ToUpperInvariant().Split(new[] { ' ', '\t', '\r', '\n', '(' }, StringSplitOptions.RemoveEmptyEntries);
			string first = words.Length > 0 ? words[0] : "";
			switch (first)
			{
				case "SELECT":
				case "WITH":
					// "FOR UPDATE" is searched in the whole upper-cased text.
					return Sql.ToUpperInvariant().Contains("FOR UPDATE") ? TIBSQLTypes.SQLSelectForUpdate : TIBSQLTypes.SQLSelect;
				case "INSERT": return TIBSQLTypes.SQLInsert;
				case "UPDATE": return TIBSQLTypes.SQLUpdate;
				case "DELETE": return TIBSQLTypes.SQLDelete;
				case "EXECUTE": return TIBSQLTypes.SQLExecProcedure;
				case "COMMIT": return TIBSQLTypes.SQLCommit;
				case "ROLLBACK": return TIBSQLTypes.SQLRollback;
				// Only SET GENERATOR gets a kind; any other SET is unknown.
				case "SET": return words.Length > 1 && words[1] == "GENERATOR" ? TIBSQLTypes.SQLSetGenerator : TIBSQLTypes.SQLUnknown;
				case "CREATE": case "ALTER": case "DROP": case "RECREATE": case "DECLARE": case "GRANT": case "REVOKE": case "COMMENT":
					return TIBSQLTypes.SQLDDL;
				default: return TIBSQLTypes.SQLUnknown;
			}
		}

		/// <summary>Runs the statement; a SELECT stands on its first row (Eof when it has none).</summary>
		public void ExecQuery()
		{
			// Any earlier reader and command are released first; Prepare does nothing if the
			// statement is already prepared.
			Close();
			Prepare();
			FCommand = FTransaction.CreateCommand(FProcessedSQL);
			foreach (TIBXSQLVAR v in FParams.FVars)
			{
				// A parameter without a value is bound as DBNull.
				FCommand.Parameters.Add("@" + v.Name, v.FValue ?? DBNull.Value);
			}
			IBSQLMonitor.MonitorHook().SQLExecute(this);
			// Only the two SELECT kinds open a reader; every other kind, unknown included, goes
			// through ExecuteNonQuery.
			if (FSQLType == TIBSQLTypes.SQLSelect || FSQLType == TIBSQLTypes.SQLSelectForUpdate)
			{
				FReader = IB.Call(() => FCommand.ExecuteReader());
				FRowsAffected = -1;
				// Steps onto the first row, so Eof is already true for an empty result.
				Next();
			}
			else
			{
				FRowsAffected = IB.Call(() => FCommand.ExecuteNonQuery());
			}
		}

		/// <summary>Moves to the next row of an open SELECT; false at the end.</summary>
		public bool Next()
		{
			// Without a reader (after a non-SELECT or after Close), Eof becomes true and no fetch
			// is reported.
			FEOF = FReader == null || !IB.Call(() => FReader.Read());
			if (!FEOF)
			{
				IBSQLMonitor.MonitorHook().SQLFetch(this);
			}
			return !FEOF;
		}

		/// <summary>The current row's value of column Idx; null for SQL NULL.</summary>
		internal object FieldValue(int Idx)
		{
			// Needs an open reader standing on a row, that is, ExecQuery on a SELECT with Eof
			// false.
			object value = FReader.GetValue(Idx);
			return value is DBNull ? null : value;
		}

		public void Close()
		{
			if (FReader != null)
			{
				FReader.Dispose();
				FReader = null;
			}
			if (FCommand != null)
			{
				FCommand.Dispose();
				FCommand = null;
			}
			// Close keeps FPrepared, so the next ExecQuery reuses the parameters and kind.
			FEOF = true;
		}

		public void FreeHandle()
		{
			Close();
			// Clearing FPrepared makes the next Params access or ExecQuery prepare again from the
			// current text.
			FPrepared = false;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
