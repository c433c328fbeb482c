/*
 * Runs a script of SQL statements against a database, one statement at a time. The parser splits
 * the script text and calls ParserParse for each statement. ParserParse hands the statement by
 * kind to the DDL, DML, SET, CONNECT, CREATE, drop, reconnect, commit, rollback or savepoint
 * handling. DDL runs through its own query, on its own transaction or the script transaction. DML
 * runs either through an attached dataset or through a query that exists only while ExecuteScript
 * runs. Parse and execution errors clear the validation flag and pause the parser, and
 * ValidateScript runs the same parse with every execution step skipped.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Vcl.Units;
using TComponent = System.ComponentModel.Component;

namespace Elrevia.Vcl
{
    /// <summary>
    /// Database Script Processor
    /// </summary>
    public partial class TIBScript : TComponent
    {
        /// <summary>
        /// Makes the runtime run the static constructor of the IBScript static class before this
        /// type is first used.
        /// </summary>
        static TIBScript() { RuntimeHelpers.RunClassConstructor(typeof(Units.IBScript).TypeHandle); }

        /// <summary>
        /// True only while a prepared DML statement is being held because OnParamCheck asked to
        /// pause. SetPaused uses it to run that statement before the parser goes on.
        /// </summary>
        private bool FDMLPaused;

        /// <summary>
        /// Parser events are wired before anything else, because every statement reaches this
        /// component only through ParserParse. The dialect of 3 is used by CONNECT and CREATE until
        /// a SET SQL DIALECT statement changes it.
        /// </summary>
        public TIBScript(TComponent AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            this.FSQLParser = new TIBSQLParser(this);
            this.FSQLParser.OnError += this.ParserError;
            this.FSQLParser.OnParse += this.ParserParse;
            // Goes through the property so that SetTerminator gives the parser the same
            // terminator.
            this.Terminator = ";";
            this.FDDLTransaction = new TIBTransaction(this);
            this.FDDLQuery = new TIBSQL(this);
            // DDL text is sent without parameter checking.
            this.FDDLQuery.ParamCheck = false;
            this.FAutoDDL = true;
            this.FStatsOn = true;
            this.FStats = new TIBScriptStats();
            this.FStats.Database = this.FDatabase;
            this.FSQLDialect = 3;
        }

        internal bool GetPaused()
        {
            return this.FSQLParser.Paused;
        }

        /// <summary>
        /// If a DML statement is being held for parameters, it is executed before the new value is
        /// stored. Selects open the dataset, other statements run through ExecSQL, and without a
        /// dataset the already prepared DML query is executed. The usual sequence is to fill
        /// Params, then set Paused to false.
        /// </summary>
        internal void SetPaused(bool Value)
        {
            if (this.FSQLParser.Paused && this.FDMLPaused && this.FCurrentStmt == TIBParseKind.stmtDML)
            {
                this.FDMLPaused = false;
                if (this.FDataset != null)
                {
                    if (this.FDataset.SQLType() == TIBSQLTypes.SQLSelect)
                    {
                        this.FDataset.Open();
                    }
                    else
                    {
                        this.FDataset.ExecSQL();
                    }
                }
                else
                {
                    this.FDMLQuery.ExecQuery();
                }
            }
            this.FSQLParser.Paused = Value;
        }

        internal void SetTerminator(string Value)
        {
            // Nothing happens when the value is unchanged. Otherwise the field and the parser are
            // kept in step.
            if (this.FTerminator != Value)
            {
                this.FTerminator = Value;
                this.FSQLParser.Terminator = Value;
            }
        }

        /// <summary>
        /// Replaces the current database and transaction with new ones owned by this component. An
        /// old database or transaction is freed only if this component owns it. A database that was
        /// supplied from outside is only detached from the DDL transaction.
        /// </summary>
        internal void SetupNewConnection()
        {
            if (this.FDatabase != null)
            {
                this.FDDLTransaction.RemoveDatabase(this.FDDLTransaction.FindDatabase(this.FDatabase));
                if (TComponentHelper.get_Owner(this.FDatabase) == this)
                {
                    this.FDatabase.Free();
                }
            }
            // Goes through the Database property, so SetDatabase also repoints the DDL query, the
            // DDL transaction, the stats and any DML query.
            this.Database = new TIBDatabase(this);
            this.Database.LoginPrompt = false;
            if (this.FTransaction != null && TComponentHelper.get_Owner(this.FTransaction) == this)
            {
                this.FTransaction.Free();
            }
            this.FTransaction = new TIBTransaction(this);
            this.FDatabase.DefaultTransaction = this.FTransaction;
            this.FTransaction.DefaultDatabase = this.FDatabase;
            this.FDDLTransaction.DefaultDatabase = this.FDatabase;
            this.FDDLQuery.Database = this.FDatabase;
            // An attached dataset is moved to the new connection as well, so later DML does not
            // run against the old one.
            if (this.FDataset != null)
            {
                this.FDataset.Database = this.FDatabase;
                this.FDataset.Transaction = this.FTransaction;
            }
        }

        /// <summary>
        /// Does nothing for the same value. The DML query exists only during ExecuteScript, which
        /// is why it is checked for null.
        /// </summary>
        internal void SetDatabase(TIBDatabase Value)
        {
            if (this.FDatabase != Value)
            {
                this.FDatabase = Value;
                this.FDDLQuery.Database = Value;
                this.FDDLTransaction.DefaultDatabase = Value;
                this.FStats.Database = Value;
                if (this.FDMLQuery != null)
                {
                    this.FDMLQuery.Database = Value;
                }
            }
        }

        /// <summary>
        /// Unlike SetDatabase, this stores the value even when it is unchanged. A DML query that
        /// exists is updated too.
        /// </summary>
        internal void SetTransaction(TIBTransaction Value)
        {
            this.FTransaction = Value;
            if (this.FDMLQuery != null)
            {
                this.FDMLQuery.Transaction = Value;
            }
        }

        /// <summary>
        /// Removes one leading quote, either ' or ", and then drops the last character whatever it
        /// is. For example, 'db.fdb' becomes db.fdb. Text must not be empty, because the first
        /// character is read without a length check.
        /// </summary>
        internal string StripQuote(string Text)
        {
            string stripped = Text;
            char first = stripped[0];
            if (first == '"' || first == '\'')
            {
                stripped = stripped.Substring(1);
                if (stripped.Length > 0)
                {
                    stripped = stripped.Substring(0, stripped.Length - 1);
                }
            }
            return stripped;
        }

        internal TStrings GetScript()
        {
            return this.FSQLParser.Script;
        }

        internal void SetScript(TStrings Value)
        {
            // Assign copies the lines into the parser's own list, so the caller keeps ownership of
            // Value.
            this.FSQLParser.Script.Assign(Value);
        }

        /// <summary>
        /// Parameters of an attached dataset take precedence. Without a dataset, the DML query is
        /// used, and it exists only while ExecuteScript runs.
        /// </summary>
        internal TIBXSQLDA GetSQLParams()
        {
            if (this.FDataset != null)
            {
                return this.FDataset.Params;
            }
            return this.FDMLQuery.Params;
        }

        /// <summary>
        /// While a script is executing, a change starts or stops the stats at once. Otherwise only
        /// the flag changes, and it is used by the next ExecuteScript.
        /// </summary>
        internal void SetStatsOn(bool Value)
        {
            if (this.FStatsOn != Value)
            {
                this.FStatsOn = Value;
                if (this.FExecuting)
                {
                    if (this.FStatsOn)
                    {
                        this.FStats.Start();
                    }
                    else
                    {
                        this.FStats.Stop();
                    }
                }
            }
        }

        internal TStrings GetTokens()
        {
            return this.FSQLParser.CurrentTokens;
        }

        /// <summary>
        /// Clears the reference to a dataset, database or transaction that is being removed, so the
        /// script no longer points at a freed component.
        /// </summary>
        protected internal virtual void Notification(TComponent AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if (AComponent == this.FDataset)
                {
                    this.FDataset = null;
                }
                else if (AComponent == this.FDatabase)
                {
                    this.FDatabase = null;
                }
                else if (AComponent == this.FTransaction)
                {
                    this.FTransaction = null;
                }
            }
        }

        /// <summary>
        /// The text is prepared first so that its parameters are known. If there are parameters and
        /// OnParamCheck is assigned, the handler may ask to pause. In that case the statement stays
        /// prepared and the parser is paused, and SetPaused later executes it.
        /// </summary>
        protected internal virtual void DoDML(string Text)
        {
            bool pause = false;
            if (this.FDataset != null)
            {
                // A dataset that is still open from an earlier select is closed before its SQL is
                // replaced.
                if (this.FDataset.Active)
                {
                    this.FDataset.Close();
                }
                this.FDataset.SelectSQL.Text = Text;
                this.FDataset.Prepare();
                // The handler is asked only when the statement has at least one parameter.
                if (this.FDataset.Params.Count != 0 && this.FOnParamCheck != null)
                {
                    this.FOnParamCheck(this, ref pause);
                    if (pause)
                    {
                        this.FDMLPaused = true;
                        this.FSQLParser.Paused = true;
                        return;
                    }
                }
                // With a dataset, selects open it so their rows can be read, and other statements
                // run through ExecSQL.
                if (this.FDataset.SQLType() == TIBSQLTypes.SQLSelect)
                {
                    this.FDataset.Open();
                }
                else
                {
                    this.FDataset.ExecSQL();
                }
            }
            else
            {
                if (this.FDMLQuery.Open)
                {
                    this.FDMLQuery.Close();
                }
                this.FDMLQuery.SQL.Text = Text;
                // The query's transaction is started on demand. It stays open until a COMMIT or
                // ROLLBACK statement ends it.
                if (!this.FDMLQuery.Transaction.InTransaction)
                {
                    this.FDMLQuery.Transaction.StartTransaction();
                }
                this.FDMLQuery.Prepare();
                if (this.FDMLQuery.Params.Count != 0 && this.FOnParamCheck != null)
                {
                    this.FOnParamCheck(this, ref pause);
                    if (pause)
                    {
                        this.FDMLPaused = true;
                        this.FSQLParser.Paused = true;
                        return;
                    }
                }
                this.FDMLQuery.ExecQuery();
            }
        }

        /// <summary>
        /// With AutoDDL on, each DDL statement runs on the separate DDL transaction and is
        /// committed at once. With AutoDDL off, it runs on the script transaction and waits for a
        /// COMMIT or ROLLBACK statement.
        /// </summary>
        protected internal virtual void DoDDL(string Text)
        {
            this.FDDLQuery.Transaction = this.AutoDDL ? this.FDDLTransaction : this.FTransaction;
            if (!this.FDDLQuery.Transaction.InTransaction)
            {
                this.FDDLQuery.Transaction.StartTransaction();
            }
            this.FDDLQuery.SQL.Text = Text;
            this.FDDLQuery.ExecQuery();
            if (this.AutoDDL)
            {
                this.FDDLTransaction.Commit();
            }
        }

        /// <summary>
        /// Reads the parsed tokens rather than Text, with the keyword at index 1. Keywords are
        /// compared without regard to case, but the value must be exactly ON, so any other token,
        /// lowercase on included, turns the setting off.
        /// </summary>
        protected internal virtual void DoSET(string Text)
        {
            TStrings tokens = this.FSQLParser.CurrentTokens;
            if (SysUtils.WideCompareText("AUTODDL", tokens.get_Strings(1)) == 0)
            {
                this.FAutoDDL = tokens.get_Strings(2) == "ON";
            }
            else if (SysUtils.WideCompareText("STATISTICS", tokens.get_Strings(1)) == 0)
            {
                // Goes through the property, so stats start or stop at once during execution.
                this.Statistics = tokens.get_Strings(2) == "ON";
            }
            else if (SysUtils.WideCompareText("SQL", tokens.get_Strings(1)) == 0
                && SysUtils.WideCompareText("DIALECT", tokens.get_Strings(2)) == 0)
            {
                // For SET SQL DIALECT 1 the tokens are SET, SQL, DIALECT and 1, so index 3 gives
                // 1.
                this.FSQLDialect = SysUtils.StrToInt(tokens.get_Strings(3));
                if (this.Database != null && this.Database.SQLDialect != this.FSQLDialect)
                {
                    // A connected database is closed, given the new dialect and opened again. A
                    // disconnected one only has the dialect stored.
                    if (this.Database.Connected)
                    {
                        this.Database.Close();
                        this.Database.SQLDialect = this.FSQLDialect;
                        this.Database.Open();
                    }
                    else
                    {
                        this.Database.SQLDialect = this.FSQLDialect;
                    }
                }
            }
            else if (SysUtils.WideCompareText("NAMES", tokens.get_Strings(1)) == 0)
            {
                // Kept until the next CONNECT, which passes it as lc_ctype. ExecuteScript clears
                // it at the start of each run.
                this.FCharSet = tokens.get_Strings(2);
            }
        }

        /// <summary>
        /// The tokens are CONNECT, then the database name, then keyword and value pairs. For
        /// CONNECT 'db.fdb' USER 'u' PASSWORD 'p' there are 6 tokens, so index takes the values 2
        /// and 4. That gives user_name=u and password=p. A final keyword with no value is ignored
        /// because of the Count - 1 bound.
        /// </summary>
        protected internal virtual void DoConnect(string SQLText)
        {
            // A database that this component does not own is replaced by a new owned one rather
            // than reconfigured.
            if (this.Database == null || TComponentHelper.get_Owner(this.Database) != this)
            {
                this.SetupNewConnection();
            }
            if (this.Database.Connected)
            {
                this.Database.Connected = false;
            }
            this.Database.SQLDialect = this.FSQLDialect;
            // Clears the parameters so that settings from an earlier connection do not carry over.
            this.Database.Params.Clear();
            TStrings tokens = this.FSQLParser.CurrentTokens;
            this.Database.DatabaseName = this.StripQuote(tokens.get_Strings(1));
            string paramName = null;
            for (int index = 2; index < tokens.Count - 1; index += 2)
            {
                if (SysUtils.WideCompareText(tokens.get_Strings(index), "USER") == 0)
                {
                    paramName = "user_name";
                }
                if (SysUtils.WideCompareText(tokens.get_Strings(index), "PASSWORD") == 0)
                {
                    paramName = "password";
                }
                if (SysUtils.WideCompareText(tokens.get_Strings(index), "ROLE") == 0)
                {
                    paramName = "user_role";
                }
                this.Database.Params.Add(paramName + "=" + this.StripQuote(tokens.get_Strings(index + 1)));
            }
            if (!string.IsNullOrEmpty(this.FCharSet))
            {
                this.Database.Params.Add("lc_ctype=" + this.FCharSet);
            }
            this.Database.Connected = true;
        }

        /// <summary>
        /// Always builds a new owned connection. The tokens are CREATE, DATABASE, the name, then
        /// pairs that are added as keyword, space and value with quotes kept. For example, USER 'a'
        /// is stored as USER 'a'.
        /// </summary>
        protected internal virtual void DoCreate(string SQLText)
        {
            this.SetupNewConnection();
            TStrings tokens = this.FSQLParser.CurrentTokens;
            this.FDatabase.DatabaseName = this.StripQuote(tokens.get_Strings(2));
            for (int index = 3; index < tokens.Count - 1; index += 2)
            {
                this.Database.Params.Add(tokens.get_Strings(index) + " " + tokens.get_Strings(index + 1));
            }
            this.FDatabase.SQLDialect = this.FSQLDialect;
            this.FDatabase.CreateDatabase();
            // Stats start only if the new database is actually connected once it has been created.
            if (this.FStatsOn && this.FDatabase != null && this.FDatabase.Connected)
            {
                this.FStats.Start();
            }
        }

        /// <summary>
        /// Reconnects by turning the connection off and then on. Does nothing when there is no
        /// database.
        /// </summary>
        protected internal virtual void DoReconnect()
        {
            if (this.FDatabase != null)
            {
                this.FDatabase.Connected = false;
                this.FDatabase.Connected = true;
            }
        }

        protected internal virtual void DropDatabase(string SQLText)
        {
            this.FDatabase.DropDatabase();
        }

        /// <summary>
        /// Reports the error to the handler, then marks the script invalid and pauses the parser so
        /// it does not go past the error.
        /// </summary>
        protected internal void ParserError(object Sender, string Error, string SQLText, int LineIndex)
        {
            if (this.FOnError != null)
            {
                this.FOnError(this, Error, SQLText, LineIndex);
            }
            this.FValidate = false;
            this.FSQLParser.Paused = true;
        }

        /// <summary>
        /// Records the statement kind and clears any held DML state. During validation nothing is
        /// executed, but OnParse is still raised.
        /// </summary>
        protected internal void ParserParse(object Sender, TIBParseKind AKind, string SQLText)
        {
            try
            {
                this.FCurrentStmt = AKind;
                this.FDMLPaused = false;
                if (!this.FValidating)
                {
                    switch (AKind)
                    {
                        case TIBParseKind.stmtDrop:
                            this.DropDatabase(SQLText);
                            break;
                        case TIBParseKind.stmtDDL:
                            this.DoDDL(SQLText);
                            break;
                        case TIBParseKind.stmtDML:
                            this.DoDML(SQLText);
                            break;
                        case TIBParseKind.stmtSET:
                            this.DoSET(SQLText);
                            break;
                        case TIBParseKind.stmtCONNECT:
                            this.DoConnect(SQLText);
                            break;
                        case TIBParseKind.stmtCREATE:
                            this.DoCreate(SQLText);
                            break;
                        case TIBParseKind.stmtTERM:
                            // The trimmed text is stored in the field directly, not through
                            // SetTerminator.
                            this.FTerminator = SysUtils.Trim(SQLText);
                            break;
                        // Commits both the script transaction and the DDL transaction, each only
                        // if it is active. ROLLBACK below treats both the same way.
                        case TIBParseKind.stmtCOMMIT:
                            if (this.FTransaction.InTransaction)
                            {
                                this.FTransaction.Commit();
                            }
                            if (this.FDDLTransaction != null && this.FDDLTransaction.InTransaction)
                            {
                                this.FDDLTransaction.Commit();
                            }
                            break;
                        case TIBParseKind.stmtROLLBACK:
                            if (this.FTransaction.InTransaction)
                            {
                                this.FTransaction.Rollback();
                            }
                            if (this.FDDLTransaction != null && this.FDDLTransaction.InTransaction)
                            {
                                this.FDDLTransaction.Rollback();
                            }
                            break;
                        case TIBParseKind.stmtReconnect:
                            this.DoReconnect();
                            break;
                        case TIBParseKind.stmtRollbackSavePoint:
                            this.FTransaction.RollbackSavepoint(this.GetRollbackSavepointName());
                            break;
                        case TIBParseKind.stmtReleaseSavePoint:
                            this.FTransaction.ReleaseSavepoint(this.FSQLParser.CurrentTokens.get_Strings(1));
                            break;
                        case TIBParseKind.stmtStartSavepoint:
                            this.FTransaction.StartSavepoint(this.FSQLParser.CurrentTokens.get_Strings(1));
                            break;
                    }
                }
                if (this.FOnParse != null)
                {
                    this.FOnParse(this, AKind, SQLText);
                }
            }
            catch (EIBError E)
            {
                this.FContinue = false;
                this.FValidate = false;
                this.FSQLParser.Paused = true;
                if (this.FOnExecuteError != null)
                {
                    this.FOnExecuteError(this, E.Message, SQLText, this.FSQLParser.CurrentLine, ref this.FContinue);
                }
                else
                {
                    throw;
                }
                if (this.FContinue)
                {
                    this.FSQLParser.Paused = false;
                }
            }
        }

        /// <summary>
        /// Accepts two shapes. With 4 tokens, as in ROLLBACK TO SAVEPOINT s, the name is at index
        /// 3. With 5 tokens, where one extra word follows the first token, the name is at index 4.
        /// Keywords are compared in uppercase, and any other shape returns an empty name.
        /// </summary>
        private string GetRollbackSavepointName()
        {
            TStrings tokens = this.FSQLParser.CurrentTokens;
            string savepointName = "";
            if (tokens.Count == 4 && SysUtils.WideUpperCase(tokens.get_Strings(1)) == "TO"
                && SysUtils.WideUpperCase(tokens.get_Strings(2)) == "SAVEPOINT")
            {
                savepointName = tokens.get_Strings(3);
            }
            if (tokens.Count == 5 && SysUtils.WideUpperCase(tokens.get_Strings(2)) == "TO"
                && SysUtils.WideUpperCase(tokens.get_Strings(3)) == "SAVEPOINT")
            {
                savepointName = tokens.get_Strings(4);
            }
            return savepointName;
        }

        /// <summary>
        /// Disposes component attributes.
        /// </summary>
        /// <remarks>
        /// Frees stats.
        /// </remarks>
        public new virtual void Dispose() { if (!this.Disposed_) { this.FStats.Free(); { base.Dispose(); this.Disposed_ = true; } } }

        /// <summary>
        /// Check the script for validation only.
        /// </summary>
        /// <remarks>
        /// Sets FValidate flag to tell if script parsed correctly.
        /// </remarks>
        public bool ValidateScript()
            {
                // Both flags are set before Parse, so ParserParse skips execution and ParserError
                // can clear FValidate. The result is read before FValidating is reset.
                this.FValidating = true; this.FValidate = true; this.FSQLParser.Parse(); { bool Result = default(bool); Result = this.FValidate; this.FValidating = false; return Result; }
            }

        /// <summary>
        /// Without a dataset, a DML query is created for this run only and freed in the finally
        /// block. The charset is reset, the stats are cleared and started only when already
        /// connected, and Parse then drives each statement through ParserParse.
        /// </summary>
        public void ExecuteScript() { this.FContinue = true;
            this.FExecuting = true; this.FCharSet = ""; if (this.FDataset == null) { this.FDMLQuery = new TIBSQL(this.FDatabase); } try { this.FStats.Clear(); if (this.FStatsOn && this.FDatabase != null && this.FDatabase.Connected) { this.FStats.Start(); } this.FSQLParser.Parse(); if (this.FStatsOn) { this.FStats.Stop(); } } finally { this.FExecuting = false; if (this.FDMLQuery != null) { object query = this.FDMLQuery; SysUtils.FreeAndNil(ref query); this.FDMLQuery = query as TIBSQL; } } }

        /// <summary>
        /// Uses the same precedence as GetSQLParams: the dataset first, otherwise the DML query of
        /// the current run.
        /// </summary>
        public TIBXSQLVAR ParamByName(string Idx) { TIBXSQLVAR Result = default(TIBXSQLVAR); if (this.FDataset != null) { Result = this.FDataset.ParamByName(Idx); } else { Result = this.FDMLQuery.ParamByName(Idx); } return Result; }

        /// <summary>
        /// Setting this to false after filling Params resumes a DML statement that OnParamCheck
        /// held back.
        /// </summary>
        [Browsable(false)]
        public bool Paused
        {
            get { return this.GetPaused(); }
            set { this.SetPaused(value); }
        }

        [Browsable(false)]
        public TIBXSQLDA Params
        {
            get { return this.GetSQLParams(); }
        }

        [Browsable(false)]
        public TIBScriptStats Stats
        {
            get { return this.FStats; }
        }

        [Browsable(false)]
        public TStrings CurrentTokens
        {
            get { return this.GetTokens(); }
        }

        [Browsable(false)]
        public bool Validating
        {
            get { return this.FValidating; }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public bool AutoDDL
        {
            get { return this.FAutoDDL; }
            set { this.FAutoDDL = value; }
        }

        [Browsable(true)]
        public TIBDataSet Dataset
        {
            get { return this.FDataset; }
            set { this.FDataset = value; }
        }

        [Browsable(true)]
        public TIBDatabase Database
        {
            get { return this.FDatabase; }
            set { this.SetDatabase(value); }
        }

        [Browsable(true)]
        public TIBTransaction Transaction
        {
            get { return this.FTransaction; }
            set { this.SetTransaction(value); }
        }

        [Browsable(true)]
        public string Terminator
        {
            get { return this.FTerminator; }
            set { this.SetTerminator(value); }
        }

        [Browsable(true)]
        public TStrings Script
        {
            get { return this.GetScript(); }
            set { this.SetScript(value); }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool Statistics
        {
            get { return this.FStatsOn; }
            set { this.SetStatsOn(value); }
        }

        /// <summary>
        /// Adding a handler replaces any earlier one rather than combining them. Removing clears
        /// the handler only when it is the same delegate. The three events below work the same way.
        /// </summary>
        public event TIBSQLParseStmt OnParse
        {
            add { this.FOnParse = value; }
            remove { if (ReferenceEquals(this.FOnParse, value)) { this.FOnParse = null; } }
        }

        public event TIBSQLParseError OnParseError
        {
            add { this.FOnError = value; }
            remove { if (ReferenceEquals(this.FOnError, value)) { this.FOnError = null; } }
        }

        public event TIBSQLExecuteError OnExecuteError
        {
            add { this.FOnExecuteError = value; }
            remove { if (ReferenceEquals(this.FOnExecuteError, value)) { this.FOnExecuteError = null; } }
        }

        public event TIBScriptParamCheck OnParamCheck
        {
            add { this.FOnParamCheck = value; }
            remove { if (ReferenceEquals(this.FOnParamCheck, value)) { this.FOnParamCheck = null; } }
        }
    }

}
