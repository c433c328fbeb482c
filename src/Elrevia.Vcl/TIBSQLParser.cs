/*
 * Drives a script through a resumable loop. Parse resets the position, and Run repeatedly takes
 * NextStatement, finds its line, tokenizes it, classifies it with KindOf and raises OnParse. FText
 * and FPos carry the state between runs, so a handler that sets Paused ends the loop after the
 * current statement, and clearing Paused later resumes from FPos. FParsing stops a resume from
 * starting a second loop inside the running one. A SET TERM statement changes FTerminator, which
 * changes how the rest of the text is split.
 */
using System;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
    /// <summary>
    /// Splits a script into statements at Terminator (outside strings, quoted names and comments;
    /// SET TERM changes it), reads each statement's tokens into CurrentTokens, tells its kind
    /// through OnParse, and an unterminated string or comment through OnError. Setting Paused
    /// stops the run after the current statement; clearing it goes on with the next.
    /// </summary>
    [TUnitName("Elrevia.Vcl.IBScript")]
    public class TIBSQLParser
    {
        internal TIBScript FScriptOwner;
        internal TStrings FScript = new TStringList();
        internal TStrings FTokens = new TStringList();
        internal string FTerminator = ";";
        internal bool FPaused;
        internal bool FParsing;
        internal int FPos;
        internal int FCurrentLine;
        internal string FText = "";

        public event TIBSQLParseStmt OnParse;
        public event TIBSQLParseError OnError;

        public TIBSQLParser(TIBScript AOwner)
        {
            FScriptOwner = AOwner;
        }

        public TStrings Script { get { return FScript; } }
        public TStrings CurrentTokens { get { return FTokens; } }
        public int CurrentLine { get { return FCurrentLine; } }
        public string Terminator { get { return FTerminator; } set { FTerminator = value; } }

        public bool Paused
        {
            get { return FPaused; }
            set
            {
                // Resumes only when a pause is lifted outside Run with text left. A handler that
                // clears Paused inside OnParse needs no resume, since the loop rereads FPaused.
                bool resume = FPaused && !value && !FParsing && FPos < FText.Length;
                FPaused = value;
                if (resume)
                {
                    Run();
                }
            }
        }

        public void Parse()
        {
            FText = FScript.Text;
            FPos = 0;
            // Parse always starts over from the first character of the script's current text,
            // dropping any pause.
            FPaused = false;
            Run();
        }

        internal void Run()
        {
            FParsing = true;
            try
            {
                while (!FPaused && FPos < FText.Length)
                {
                    int start = FPos;
                    string statement = NextStatement();
                    if (statement == null)
                    {
                        // A null statement comes only from Error, which has already reported the
                        // problem and moved FPos to the end.
                        return;
                    }
                    // The line is taken at the statement's start, skipping the whitespace before
                    // it.
                    FCurrentLine = LineOf(start);
                    statement = statement.Trim();
                    // Empty statements, such as between ";;" or the blank tail after the last
                    // terminator, raise no OnParse.
                    if (statement.Length > 0)
                    {
                        Tokenize(statement);
                        // KindOf may replace the statement text, so OnParse receives the new
                        // terminator for SET TERM.
                        TIBParseKind kind = KindOf(ref statement);
                        if (OnParse != null)
                        {
                            OnParse(this, kind, statement);
                        }
                    }
                }
            }
            finally
            {
                FParsing = false;
            }
        }

        internal int LineOf(int Pos)
        {
            // Lines are counted from zero and rescanned from the start on every call. Example: for
            // "\n\nSELECT 1;" and Pos 0, the two leading newlines give 2.
            int line = 0;
            for (int i = 0; i < Pos; i++)
            {
                if (FText[i] == '\n') line++;
            }
            while (Pos < FText.Length && char.IsWhiteSpace(FText[Pos]))
            {
                if (FText[Pos++] == '\n') line++;
            }
            return line;
        }

        /// <summary>The text up to the next terminator (the rest of the script at its end); null after an error.</summary>
        internal string NextStatement()
        {
            // The terminator is searched only outside strings and comments. With ";", "INSERT INTO
            // T VALUES ('a;b');" stays one statement.
            int start = FPos;
            int i = FPos;
            while (i < FText.Length)
            {
                char c = FText[i];
                int close = -1;
                if (c == '\'' || c == '"')
                {
                    close = FText.IndexOf(c, i + 1);
                    // Error reports from the statement's start, not from the quote.
                    if (close < 0) return Error("Unterminated string", start);
                    i = close + 1;
                }
                else if (c == '/' && i + 1 < FText.Length && FText[i + 1] == '*')
                {
                    close = FText.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    if (close < 0) return Error("Unterminated comment", start);
                    i = close + 2;
                }
                else if (c == '-' && i + 1 < FText.Length && FText[i + 1] == '-')
                {
                    close = FText.IndexOf('\n', i);
                    // The newline ending a line comment is scanned again as an ordinary character.
                    i = close < 0 ? FText.Length : close;
                }
                else if (string.CompareOrdinal(FText, i, FTerminator, 0, FTerminator.Length) == 0)
                {
                    FPos = i + FTerminator.Length;
                    // The returned text leaves out the terminator, and FPos moves past it.
                    return FText.Substring(start, i - start);
                }
                else
                {
                    i++;
                }
            }
            // With no terminator left, the rest of the script is the last statement.
            FPos = FText.Length;
            return FText.Substring(start);
        }

        internal string Error(string Message, int Start)
        {
            // OnError gets everything from the statement's start to the end of the script. Moving
            // FPos to the end stops the run.
            FCurrentLine = LineOf(Start);
            string text = FText.Substring(Start);
            FPos = FText.Length;
            if (OnError != null)
            {
                OnError(this, Message, text, FCurrentLine);
            }
            return null;
        }

        /// <summary>Words, quoted strings and names, and single punctuation marks, comments left out.</summary>
        internal void Tokenize(string Statement)
        {
            FTokens.Clear();
            int i = 0;
            while (i < Statement.Length)
            {
                char c = Statement[i];
                int end = i + 1;
                // Whitespace only separates tokens; comments are skipped and give no token.
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '/' && end < Statement.Length && Statement[end] == '*')
                {
                    int close = Statement.IndexOf("*/", end, StringComparison.Ordinal);
                    i = close < 0 ? Statement.Length : close + 2;
                    continue;
                }
                if (c == '-' && end < Statement.Length && Statement[end] == '-')
                {
                    int close = Statement.IndexOf('\n', end);
                    i = close < 0 ? Statement.Length : close;
                    continue;
                }
                if (c == '\'' || c == '"')
                {
                    int close = Statement.IndexOf(c, end);
                    // A quoted token keeps its quotes; an unclosed one takes the rest of the
                    // statement.
                    end = close < 0 ? Statement.Length : close + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == ':' || c == '.')
                {
                    while (end < Statement.Length && (char.IsLetterOrDigit(Statement[end]) || "_$.:".IndexOf(Statement[end]) >= 0)) end++;
                }
                // Any other character is a token of its own. Example: "SET TERM ^" gives SET,
                // TERM, ^, while "T.COL" and ":P" stay single tokens.
                FTokens.Add(Statement.Substring(i, end - i));
                i = end;
            }
        }

        internal string Token(int Index)
        {
            // Tokens come back upper-cased, and "" past the end, so KindOf can test any position
            // without checking the count.
            return Index < FTokens.Count ? FTokens.get_Strings(Index).ToUpperInvariant() : "";
        }

        /// <summary>The statement's kind by its first words; SET TERM switches the terminator and hands on the new one.</summary>
        internal TIBParseKind KindOf(ref string Statement)
        {
            switch (Token(0))
            {
                case "SET":
                    switch (Token(1))
                    {
                        case "TERM":
                            // The third token becomes the terminator in its original case, and a
                            // missing one leaves it unchanged. Example: "SET TERM ^ ;" arrives as
                            // "SET TERM ^" and switches the terminator to "^".
                            FTerminator = FTokens.Count > 2 ? FTokens.get_Strings(2) : FTerminator;
                            Statement = FTerminator;
                            return TIBParseKind.stmtTERM;
                        case "GENERATOR": return TIBParseKind.stmtDDL;
                        case "AUTODDL": case "STATISTICS": case "SQL": case "NAMES": return TIBParseKind.stmtSET;
                        // A SET not listed here is treated as DML.
                        default: return TIBParseKind.stmtDML;
                    }
                case "CONNECT": return TIBParseKind.stmtCONNECT;
                case "RECONNECT": return TIBParseKind.stmtReconnect;
                case "INPUT": return TIBParseKind.stmtINPUT;
                case "COMMIT": return TIBParseKind.stmtCOMMIT;
                // TO may be the second or the third word, as in "ROLLBACK TO S" or "ROLLBACK WORK
                // TO S".
                case "ROLLBACK": return Token(1) == "TO" || Token(2) == "TO" ? TIBParseKind.stmtRollbackSavePoint : TIBParseKind.stmtROLLBACK;
                case "SAVEPOINT": return TIBParseKind.stmtStartSavepoint;
                case "RELEASE": return TIBParseKind.stmtReleaseSavePoint;
                case "CREATE":
                    // Only CREATE DATABASE or SCHEMA gets its own kind; all other CREATE
                    // statements are DDL.
                    return Token(1) == "DATABASE" || Token(1) == "SCHEMA" ? TIBParseKind.stmtCREATE : TIBParseKind.stmtDDL;
                case "DROP":
                    return Token(1) == "DATABASE" ? TIBParseKind.stmtDrop : TIBParseKind.stmtDDL;
                case "ALTER": case "RECREATE": case "DECLARE": case "GRANT": case "REVOKE": case "COMMENT":
                    return TIBParseKind.stmtDDL;
                default: return TIBParseKind.stmtDML;
            }
        }
    }
}
