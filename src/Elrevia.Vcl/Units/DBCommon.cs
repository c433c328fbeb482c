/*
 * Tokenizes SQL text and uses the tokens to answer questions about a query: the table after FROM,
 * whether several tables are named, whether parameters are needed, which fields ORDER BY sorts on,
 * and where to splice a parameter condition for a detail query. NextSQLTokenEx is the core:
 * callers keep a 1-based position, call it repeatedly, and feed each returned section keyword back
 * in as the current section, which decides whether a plain word reads as a table or a field name.
 * Within one call a SqlParseState records where the token began and whether it followed a dot.
 * ClassifyToken and MatchKeyword read and advance that state to join two-word keywords. Other
 * helpers split field origin strings into database, table and field names, and copy or fill
 * unmanaged byte buffers.
 */
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units;

/// <summary>
/// Holds only static members, so nothing carries over between calls; each scan depends solely on
/// the position value the caller passes in and gets back.
/// </summary>
public sealed class DBCommon
{
    // Expression Filter Constants
    public const byte CANEXPRSIZE = 10;
    public const byte CANHDRSIZE = 8;
    public const byte CANEXPRVERSION = 2;

    /// <summary>
    /// One mask with the nine clause flags set, so a single bitwise test can tell whether a flag
    /// value marks an SQL section keyword.
    /// </summary>
    public const SqlTokenFlags SQLSections = SqlTokenFlags.stSelect | SqlTokenFlags.stFrom | SqlTokenFlags.stWhere | SqlTokenFlags.stGroupBy | SqlTokenFlags.stHaving | SqlTokenFlags.stUnion | SqlTokenFlags.stPlan | SqlTokenFlags.stOrderBy | SqlTokenFlags.stForUpdate;

    internal static readonly TCANOperator[] ReverseOperator = [TCANOperator.coEQ, TCANOperator.coNE, TCANOperator.coLT, TCANOperator.coGT, TCANOperator.coLE, TCANOperator.coGE];

    internal static readonly ushort BoolFalse = 0x0000;

    internal static readonly TCANOperator[] LogicalOperators = [TCANOperator.coEQ, TCANOperator.coNE, TCANOperator.coGE, TCANOperator.coLE, TCANOperator.coGT, TCANOperator.coLT];

    internal static readonly TCANOperator[] ArithOperators = [TCANOperator.coADD, TCANOperator.coSUB, TCANOperator.coMUL, TCANOperator.coDIV];

    /// <summary>
    /// Looks ahead one token from a copy of position and consumes it only on a case-insensitive
    /// match with Value; on a miss, position and Str are left untouched, so a caller can try
    /// another keyword from the same spot.
    /// </summary>
    internal static bool MatchKeyword([In] ref SqlParseState state, [In] ref System.Int32 position, System.String Value, ref System.String Str)
    {
        bool matched;
        System.Int32 nextPosition = position;
        System.String nextToken;
        // The lookahead reuses the enclosing scan's SQL, section and case option, so it tokenizes
        // exactly as the outer call would.
        NextSQLTokenEx(state.SQL, ref nextPosition, out nextToken, state.CurSection, state.idOption);
        matched = SysUtils.CompareText(Value, nextToken) == 0;
        if (matched)
        {
            // Str grows to the full multi-word keyword; for example "IS" becomes "IS NULL" once
            // NULL matches.
            Str = Str + " " + nextToken;
            position = nextPosition;
        }

        return matched;
    }

    /// <summary>
    /// Maps the raw token text in Str to a token kind, and may consume following words to complete
    /// two-word keywords. The order of the tests matters: the empty check, "*" and the after-dot
    /// rule come before any keyword test, so a word written after a dot is a field name even when
    /// it spells a keyword.
    /// </summary>
    internal static TSQLToken ClassifyToken([In] ref System.Int32 position, [In] ref SqlParseState state, ref System.String Str)
    {
        TSQLToken result;
        System.Int32 savedPosition;
        System.String savedStr;
        System.String text = Str;
        // Null or empty text marks the end of input.
        if ((text?.Length ?? 0) == 0)
        {
            result = TSQLToken.stEnd;
        }

        else if (Str == "*" && state.CurSection == TSQLToken.stSelect)
        {
            result = TSQLToken.stAllFields;
        }

        else if (state.DotStart)
        {
            result = TSQLToken.stFieldName;
        }

        else if (SysUtils.CompareText("DISTINCT", Str) == 0 && state.CurSection == TSQLToken.stSelect)
        {
            result = TSQLToken.stDistinct;
        }

        else if (SysUtils.CompareText("ASC", Str) == 0 || SysUtils.CompareText("ASCENDING", Str) == 0)
        {
            result = TSQLToken.stAscending;
        }

        else if (SysUtils.CompareText("DESC", Str) == 0 || SysUtils.CompareText("DESCENDING", Str) == 0)
        {
            result = TSQLToken.stDescending;
        }

        else if (SysUtils.CompareText("SELECT", Str) == 0)
        {
            result = TSQLToken.stSelect;
        }

        else if (SysUtils.CompareText("AND", Str) == 0)
        {
            result = TSQLToken.stAnd;
        }

        else if (SysUtils.CompareText("OR", Str) == 0)
        {
            result = TSQLToken.stOr;
        }

        else if (SysUtils.CompareText("LIKE", Str) == 0)
        {
            result = TSQLToken.stLike;
        }

        else if (SysUtils.CompareText("IS", Str) == 0)
        {
            // Tries IS NULL first, then IS NOT NULL. Anything else after IS leaves the text as a
            // plain value.
            if (MatchKeyword(ref state, ref position, "NULL", ref Str))
            {
                result = TSQLToken.stIsNull;
            }
            else
            {
                // Saved because MatchKeyword may consume NOT and then fail on NULL; restoring both
                // undoes the partial match, so "IS NOT x" leaves position just after IS.
                savedPosition = position;
                savedStr = Str;
                if (MatchKeyword(ref state, ref position, "NOT", ref Str) && MatchKeyword(ref state, ref position, "NULL", ref Str))
                {
                    result = TSQLToken.stIsNotNull;
                }
                else
                {
                    position = savedPosition;
                    Str = savedStr;
                    result = TSQLToken.stValue;
                }
            }
        }

        else if (SysUtils.CompareText("FROM", Str) == 0)
        {
            result = TSQLToken.stFrom;
        }

        else if (SysUtils.CompareText("WHERE", Str) == 0)
        {
            result = TSQLToken.stWhere;
        }

        else if (SysUtils.CompareText("GROUP", Str) == 0 && MatchKeyword(ref state, ref position, "BY", ref Str))
        {
            result = TSQLToken.stGroupBy;
        }

        else if (SysUtils.CompareText("HAVING", Str) == 0)
        {
            result = TSQLToken.stHaving;
        }

        else if (SysUtils.CompareText("UNION", Str) == 0)
        {
            result = TSQLToken.stUnion;
        }

        else if (SysUtils.CompareText("PLAN", Str) == 0)
        {
            result = TSQLToken.stPlan;
        }

        else if (SysUtils.CompareText("FOR", Str) == 0 && MatchKeyword(ref state, ref position, "UPDATE", ref Str))
        {
            result = TSQLToken.stForUpdate;
        }

        else if (SysUtils.CompareText("ORDER", Str) == 0 && MatchKeyword(ref state, ref position, "BY", ref Str))
        {
            result = TSQLToken.stOrderBy;
        }

        else if (SysUtils.CompareText("NULL", Str) == 0)
        {
            result = TSQLToken.stValue;
        }

        else if (state.CurSection == TSQLToken.stFrom)
        {
            result = TSQLToken.stTableName;
        }
        else
        {
            result = TSQLToken.stFieldName;
        }

        return result;
    }

    /// <summary>
    /// Changes the case of identifiers only. Tokens of any other kind, and every option other than
    /// the two handled here, keep the text unchanged. A null token under either case option becomes
    /// the empty string. ToLower and ToUpper without arguments use the current culture.
    /// </summary>
    internal static void ApplyIdentifierCase(TSQLToken TokenType, ref System.String Token, IDENTIFIEROption IdOption)
    {
        if (TokenType == TSQLToken.stTableName || TokenType == TSQLToken.stFieldName)
        {
            System.String lowerSource, lowered;
            switch (IdOption)
            {
                case IDENTIFIEROption.idMakeLowerCase:
                    lowerSource = Token;
                    if (lowerSource is not null)
                    {
                        lowered = lowerSource.ToLower();
                    }
                    else
                    {
                        lowered = "";
                    }

                    Token = lowered;
                    break;
                case IDENTIFIEROption.idMakeUpperCase:
                    System.String upperSource = Token;
                    System.String uppered;
                    if (upperSource is not null)
                    {
                        uppered = upperSource.ToUpper();
                    }
                    else
                    {
                        uppered = "";
                    }

                    Token = uppered;
                    break;
            }
        }
    }

    /// <summary>
    /// Records the first character of a token only once; TokenStart starts at -1 in each
    /// NextSQLTokenEx call, so any value at or below zero means no token has begun.
    /// </summary>
    internal static void MarkTokenStart([In] ref System.Int32 position, [In] ref SqlParseState state)
    {
        if (state.TokenStart <= 0)
        {
            state.TokenStart = position;
        }
    }

    /// <summary>
    /// Scans SQL from the 1-based position p and returns the next token, leaving p on the character
    /// that ended it, usually a delimiter that the next call skips. Characters that are not
    /// delimiters are gathered from TokenStart until a delimiter, and the gathered text is then
    /// classified. Quotes, comments, comparison runs and leading digits return at once with their
    /// own kinds. A null SQL gives length zero and yields stEnd with an empty token.
    /// </summary>
    public static TSQLToken NextSQLTokenEx([In] System.String SQL, ref System.Int32 p, out System.String Token, TSQLToken CurSection, IDENTIFIEROption idOption)
    {
        SqlParseState state;
        state.idOption = idOption;
        state.CurSection = CurSection;
        state.SQL = SQL;
        state.TokenStart = -1;
        state.DotStart = false;
        System.Int32 length;
        TSQLToken result;
        System.Char quoteChar, nextChar;
        System.Int32 quoteStart;
        System.String quotedText;
        System.Int32 dequotePosition;
        System.String sqlText = state.SQL;
        length = sqlText?.Length ?? 0;
        while (p <= length)
        {
            // Indexing is SQL[p - 1] because p is 1-based throughout this unit.
            switch (state.SQL[p - 1])
            {
                case '"':
                case '\'':
                case '`':
                    MarkTokenStart(ref p, ref state);
                    // A quote may start inside a token that is already open, for example abc"def";
                    // TokenStart then stays at a, and the copied text includes the unquoted
                    // prefix.
                    quoteChar = state.SQL[p - 1];
                    quoteStart = p;
                    do
                    {
                        p = p + 1;
                    }
                    while (p <= length && state.SQL[p - 1] != quoteChar);
                    // No closing quote exists, so the opening quote is treated as an ordinary
                    // character and scanning resumes right after it.
                    if (p > length)
                    {
                        p = quoteStart;
                        p = p + 1;
                    }
                    else
                    {
                        // p moves past the closing quote. The copy spans from the token start
                        // through the closing quote, and DequotedStr strips the quotes from that
                        // span.
                        p = p + 1;
                        quotedText = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                        dequotePosition = 1;
                        Token = SysUtils.DequotedStr(quotedText, quoteChar, ref dequotePosition);
                        // A quoted name after a dot is a field; a quoted name followed directly by
                        // a dot is a table; otherwise it is a value. For example, "Orders"."Id"
                        // gives table Orders on the first call and field Id on the next. Quoted
                        // tokens skip ApplyIdentifierCase, so their case is kept.
                        if (state.DotStart)
                        {
                            result = TSQLToken.stFieldName;
                        }
                        else if (p <= length && state.SQL[p - 1] == '.')
                        {
                            result = TSQLToken.stTableName;
                        }
                        else
                        {
                            result = TSQLToken.stValue;
                        }

                        return result;
                    }

                    break;
                case '/':
                    // A slash starts a comment only when the next character is * or /; otherwise
                    // it stays part of the current token, so a/b is one token.
                    MarkTokenStart(ref p, ref state);
                    p = p + 1;
                    if (p <= length)
                    {
                        nextChar = state.SQL[p - 1];
                        if (nextChar == '*' || nextChar == '/')
                        {
                            if (state.SQL[p - 1] == '*')
                            {
                                do
                                {
                                    p = p + 1;
                                }
                                while (p <= length && (state.SQL[p - 1] != '*' || (p >= length || state.SQL[p + 1 - 1] != '/')));
                            }
                            else
                            {
                                // A line comment runs up to, but not including, the next CR or LF.
                                while (p <= length && state.SQL[p - 1] != '\n' && state.SQL[p - 1] != '\r')
                                {
                                    p = p + 1;
                                }
                            }

                            Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                            // Comments come back as their own kind, so the callers' loops, which
                            // stop only on specific keywords or the end, pass over them.
                            return TSQLToken.stComment;
                        }
                    }

                    break;
                case '\n':
                case '\r':
                case ' ':
                case '(':
                case ',':
                    // Space, line breaks, '(' and ',' end an open token. p stays on the delimiter,
                    // and ClassifyToken may still move it forward to join a second keyword word.
                    if (state.TokenStart > 0)
                    {
                        Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                        result = ClassifyToken(ref p, ref state, ref Token);
                        ApplyIdentifierCase(result, ref Token, state.idOption);
                        return result;
                    }

                    // With no token open, a run of delimiters is skipped in one pass, so "( ,  ("
                    // costs a single loop turn.
                    while (p <= length)
                    {
                        nextChar = state.SQL[p - 1];
                        if (nextChar != '\n' && nextChar != '\r' && nextChar != ' ' && nextChar != '(' && nextChar != ',')
                        {
                            break;
                        }

                        p = p + 1;
                    }

                    break;
                case '.':
                    // A dot ending a token marks that token as a table qualifier, for example t in
                    // t.Name. p is left on the dot so the next call sets DotStart.
                    if (state.TokenStart > 0)
                    {
                        Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                        result = TSQLToken.stTableName;
                        ApplyIdentifierCase(result, ref Token, state.idOption);
                        return result;
                    }

                    state.DotStart = true;
                    p = p + 1;
                    break;
                case '<':
                case '=':
                case '>':
                    // Comparison characters form their own token only at a token start, so a run
                    // such as "<>" or ">=" is returned as one predicate. Inside a token they are
                    // kept, so a=b with no spaces is a single token.
                    if (state.TokenStart < 1)
                    {
                        state.TokenStart = p;
                        while (p <= length)
                        {
                            nextChar = state.SQL[p - 1];
                            if (nextChar != '<' && nextChar != '=' && nextChar != '>')
                            {
                                break;
                            }

                            p = p + 1;
                        }

                        Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                        return TSQLToken.stPredicate;
                    }

                    p = p + 1;
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    // A leading digit starts a number that takes further digits and dots, so 3.14
                    // is one number token. Digits inside a word, as in col1, just continue the
                    // word. In 1abc, only 1 is returned as the number.
                    if (state.TokenStart < 1)
                    {
                        state.TokenStart = p;
                        while (p <= length)
                        {
                            nextChar = state.SQL[p - 1];
                            if (nextChar != '.' && (nextChar < '0' || nextChar > '9'))
                            {
                                break;
                            }

                            p = p + 1;
                        }

                        Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
                        return TSQLToken.stNumber;
                    }

                    p = p + 1;
                    break;
                default:
                    MarkTokenStart(ref p, ref state);
                    p = p + 1;
                    break;
            }
        }

        // The input ran out while a token was open, so it is classified exactly as if a delimiter
        // had followed it.
        if (state.TokenStart > 0)
        {
            Token = Elrevia.Delphi.Units.System.Copy(state.SQL, state.TokenStart, p - state.TokenStart);
            result = ClassifyToken(ref p, ref state, ref Token);
            ApplyIdentifierCase(result, ref Token, state.idOption);
        }
        else
        {
            result = TSQLToken.stEnd;
            Token = "";
        }

        return result;
    }

    /// <summary>
    /// Same scan without any case change to identifiers.
    /// </summary>
    public static TSQLToken NextSQLToken([In] System.String SQL, ref System.Int32 p, out System.String Token, TSQLToken CurSection)
    {
        TSQLToken result = NextSQLTokenEx(SQL, ref p, out Token, CurSection,
            IDENTIFIEROption.idMixCase);
        return result;
    }

    /// <summary>
    /// Builds one condition per parameter, joined with " and ". Native drivers get positional "?"
    /// markers; otherwise the quoted name is also used as the named marker. For example, params Id
    /// and Code with a double-quote QuoteChar, non-native, and no WHERE give ` where "Id" = :"Id"
    /// and "Code" = :"Code"`.
    /// </summary>
    internal static System.String BuildParamWhereClause([In] ref SqlCommandInfo command)
    {
        System.String clause = null, quotedName, lowered;
        for (System.Int32 index = 0; index < command.Params.Count; index++)
        {
            // Only for the double-quote style are embedded quotes doubled. Any other QuoteChar
            // just wraps the name, and an empty QuoteChar leaves it bare.
            if (command.QuoteChar == "\"")
            {
                quotedName = "\"" + SysUtils.StringReplace(command.Params[index].Name, "\"", "\"\"", TReplaceFlags.rfReplaceAll) + "\"";
            }
            else
            {
                quotedName = command.QuoteChar + command.Params[index].Name + command.QuoteChar;
            }

            if (index > 0)
            {
                // clause starts as null, and appending to null in C# yields the appended text, so
                // the first condition needs no special case.
                clause += " and ";
            }

            if (command.Native)
            {
                clause += SysUtils.Format("%s = ?", new object[] { quotedName });
            }
            else
            {
                clause += SysUtils.Format("%s = :%s", new object[] { quotedName, quotedName });
            }
        }

        if (command.SQL is not null)
        {
            lowered = command.SQL.ToLower();
        }
        else
        {
            lowered = "";
        }

        // The query is searched for " where ". When one exists, the clause is placed right after
        // that keyword and joined to the existing condition with " and ".
        if (Elrevia.Delphi.Units.System.Pos(" where ", lowered) > 0)
        {
            clause = clause + " and ";
        }
        else
        {
            clause = " where " + clause;
        }

        return clause;
    }

    /// <summary>
    /// Puts the parameter clause after the first token that follows FROM, normally the table name,
    /// or right after " where " when the query has one. If the query has neither, the clause goes at the end.
    /// </summary>
    internal static System.String InsertParamsIntoSql([In] ref SqlCommandInfo command)
    {
        // section is never updated here, so words after FROM come back as field names. Only the
        // position reached matters to this method.
        TSQLToken token, section;
        System.String result;
        System.Int32 position = 1;
        section = TSQLToken.stUnknown;
        System.String tokenText;
        do
        {
            token = NextSQLToken(command.SQL, ref position, out tokenText, section);
        }
        while (token != TSQLToken.stFrom && token != TSQLToken.stEnd);
        if (token == TSQLToken.stFrom)
        {
            // Consumes the single token after FROM, leaving position on the delimiter after it,
            // which is where the clause is spliced when there is no WHERE.
            NextSQLToken(command.SQL, ref position, out tokenText, section);
        }

        System.Int32 wherePosition = Elrevia.Delphi.Units.System.Pos(" where ", (command.SQL ?? "").ToLower());
        if (wherePosition > 0)
        {
            // 7 is the length of " where ", so position lands on the first character of the
            // existing condition. For "select * from T where X=1", Pos gives 16 and position 23
            // points at X, giving "select * from T where  Id = :Id and X=1".
            position = wherePosition + 7;
        }

        System.String sqlText = command.SQL;
        // Reached when the table name ends the text, or when no FROM was found and the scan ran to
        // the end; the clause is then appended.
        if (position > (sqlText?.Length ?? 0))
        {
            result = command.SQL + " " + BuildParamWhereClause(ref command);
        }
        else
        {
            // Without WHERE, "select * from T order by A" splits at position 16 into "select *
            // from T", the clause, and " order by A".
            result = Elrevia.Delphi.Units.System.Copy(command.SQL, 1, position - 1) + " " + BuildParamWhereClause(ref command) + Elrevia.Delphi.Units.System.Copy(command.SQL, position,
                (command.SQL?.Length ?? 0) - position + 1);
        }

        return result;
    }

    public static System.String AddParamSQLForDetail(TParams Params, System.String SQL, System.Boolean Native, [DefaultParameterValue("")] System.String QuoteChar)
    {
        SqlCommandInfo command;
        command.QuoteChar = QuoteChar;
        command.Native = Native;
        command.SQL = SQL;
        command.Params = Params;
        System.String result;
        // With no parameters, the SQL is returned unchanged and no parsing happens.
        if (command.Params.Count > 0) // Has any params?
        {
            result = InsertParamsIntoSql(ref command);
        }
        else
        {
            result = command.SQL;
        }

        return result;
    }

    /// <summary>
    /// Text with no "select" anywhere, in any case, is returned as it is, on the basis that it
    /// already is a table name. A null SQL is returned as null.
    /// </summary>
    public static System.String GetTableNameFromQuery([In] System.String SQL)
    {
        System.String result, lowered;
        if (SQL is not null)
        {
            lowered = SQL.ToLower();
        }
        else
        {
            lowered = "";
        }

        if (Elrevia.Delphi.Units.System.Pos("select", lowered) < 1) // Not a query
        {
            result = SQL;
        }
        else
        {
            result = GetTableNameFromSQL(SQL);
        }

        return result;
    }

    public static System.String GetTableNameFromSQL([In] System.String SQL)
    {
        System.String result = GetTableNameFromSQLEx(SQL, IDENTIFIEROption.idMixCase);
        return result;
    }

    /// <summary>
    /// Finds the first table named after FROM, with dotted parts joined, and applies idOption to
    /// identifier parts. It returns an empty string when there is no FROM, or when another section
    /// keyword comes first after it.
    /// </summary>
    public static System.String GetTableNameFromSQLEx([In] System.String SQL, IDENTIFIEROption idOption)
    {
        TSQLToken token, section;
        System.Int32 position;
        System.String tableName = "";
        position = 1;
        section = TSQLToken.stUnknown;
        System.String tokenText;
        do
        {
            token = NextSQLTokenEx(SQL, ref position, out tokenText, section, idOption);
            // The range test assumes the section keywords occupy TSQLToken values from stSelect
            // through stForUpdate.
            if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
            {
                section = token;
            }
        }
        while (token != TSQLToken.stFrom && token != TSQLToken.stEnd);
        if (token == TSQLToken.stFrom)
            do
            {
                token = NextSQLTokenEx(SQL, ref position, out tokenText, section, idOption);
                if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
                {
                    section = token;
                    // continue jumps to the loop condition, so a section keyword met right after
                    // FROM, such as SELECT in a subquery, ends the search with an empty name.
                    continue;
                }

                if (token == TSQLToken.stTableName || token == TSQLToken.stValue)
                {
                    // A trailing semicolon is stripped only from this first part of the name.
                    if (StrUtils.RightStr(tokenText, 1) == ";")
                    {
                        tokenText = StrUtils.LeftStr(tokenText, (tokenText?.Length ?? 0) - 1);
                    }

                    tableName = SysUtils.Trim(tokenText);
                    // Each following dot pulls in the next part, so "from dbo.Orders where" yields
                    // dbo.Orders: dbo comes back as a table token at the dot, and Orders as a
                    // field token after it.
                    while (position <= (SQL?.Length ?? 0) && (SQL[position - 1] == '.' && token != TSQLToken.stEnd))
                    {
                        token = NextSQLTokenEx(SQL, ref position, out tokenText, section, idOption);
                        tableName += "." + tokenText;
                    }

                    break;
                }
            }
            while (section == TSQLToken.stFrom && (token != TSQLToken.stTableName && token != TSQLToken.stEnd));

        return tableName;
    }

    /// <summary>
    /// Returns false only when a single table is positively found after FROM. A missing FROM, or
    /// any of the multi-table signs below, leaves the default of true.
    /// </summary>
    public static System.Boolean IsMultiTableQuery([In] System.String SQL)
    {
        TSQLToken token, section;
        System.Boolean isMultiTable;
        System.Int32 position;
        position = 1;
        section = TSQLToken.stUnknown;
        isMultiTable = true;
        System.String tokenText;
        do
        {
            token = NextSQLToken(SQL, ref position, out tokenText, section);
            if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
            {
                section = token;
            }
        }
        while (token != TSQLToken.stFrom && token != TSQLToken.stEnd);
        if (token == TSQLToken.stFrom)
            do
            {
                token = NextSQLToken(SQL, ref position, out tokenText, section);
                if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
                {
                    section = token;
                    continue;
                }

                if (token == TSQLToken.stTableName || token == TSQLToken.stValue)
                {
                    while (position <= (SQL?.Length ?? 0) && (SQL[position - 1] == '.' && token != TSQLToken.stEnd))
                    {
                        token = NextSQLToken(SQL, ref position, out tokenText, section);
                    }

                    if (position <= (SQL?.Length ?? 0))
                    {
                        // A comma right at the table name or one character after it, as in "from
                        // A, B" or "from A ,B", means a table list.
                        if (SQL[position - 1] == ',' || (position < (SQL?.Length ?? 0)) && (SQL[position + 1 - 1] == ','))
                        {
                            break;
                        }
                        // Reads the token after the table, typically an alias or the next keyword,
                        // and tracks a section change.
                        token = NextSQLToken(SQL, ref position, out tokenText, section);
                        if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
                        {
                            section = token;
                        }
                        // Any "inner join " or "outer join " later in the text, searched with
                        // exact case, counts as multiple tables.
                        if (position < (SQL?.Length ?? 0) && (StrUtils.PosEx("inner join ", SQL, position) >= 1 || StrUtils.PosEx("outer join ", SQL, position) >= 1))
                            break;
                        // Another table-name token after an alias, such as B in "from A a, B",
                        // also means several tables. In "from Orders where Id = 1", WHERE switches
                        // the section, Id reads as a field, and the result is false.
                        token = NextSQLToken(SQL, ref position, out tokenText, section);
                        if (token == TSQLToken.stTableName)
                            break;
                    }

                    isMultiTable = false;
                    break;
                }
            }
            while (section == TSQLToken.stFrom && (token != TSQLToken.stTableName && token != TSQLToken.stEnd));

        return isMultiTable;
    }

    public static System.Boolean SQLRequiresParams([In] System.String SQL)
    {
        TSQLToken token;
        System.Boolean requiresParams;
        System.String parsedSql;
        // The TParams object is owned here and freed in the finally block, even when parsing
        // throws.
        TParams parameters = new TParams(null);
        try
        {
            parsedSql = parameters.ParseSQL(SQL, false);
            // Leading spaces are removed while at least two characters remain, so the next six
            // characters are the statement's first word.
            while ((parsedSql?.Length ?? 0) > 1 && parsedSql[0] == ' ')
            {
                parsedSql = Elrevia.Delphi.Units.System.Copy(parsedSql, 2, (parsedSql?.Length ?? 0) - 1);
            }

            System.Int32 position;
            System.String tokenText;
            System.String prefix = Elrevia.Delphi.Units.System.Copy(parsedSql, 1, 6);
            System.String lowered;
            if (prefix is not null)
            {
                lowered = prefix.ToLower();
            }
            else
            {
                lowered = "";
            }

            parsedSql = lowered;
            // An insert always needs parameters; select, update and delete need them only when a
            // WHERE clause follows. Any other statement returns false.
            requiresParams = parsedSql == "insert";
            if (!requiresParams)
            {
                requiresParams = parsedSql == "select" || parsedSql == "update" || parsedSql == "delete";
                if (requiresParams)
                {
                    token = TSQLToken.stUnknown;
                    position = 1;
                    do
                    {
                        // The scan runs over the original SQL, not the parsed text, and passes
                        // each token back as the current section, not only the section keywords.
                        token = NextSQLToken(SQL, ref position, out tokenText, token);
                        requiresParams = token == TSQLToken.stWhere;
                    }
                    while (token != TSQLToken.stWhere && token != TSQLToken.stEnd);
                }
            }
        }

        finally
        {
            parameters.Free();
        }

        return requiresParams;
    }

    /// <summary>
    /// Builds a semicolon-separated field list; an empty or null list yields NewField alone, so "A"
    /// plus "B" gives "A;B".
    /// </summary>
    internal static System.String AppendFieldName([In] System.String Fields, [In] System.String NewField)
    {
        System.String result = Fields;
        if (Fields?.Length > 0)
        {
            result = Fields + ";" + NewField;
        }
        else
        {
            result = NewField;
        }

        return result;
    }

    /// <summary>
    /// Turns an ORDER BY into an index definition whose Fields and DescFields are semicolon lists.
    /// Names not found in DataSet are skipped, and null is returned when there is no ORDER BY or
    /// nothing matched. With fields Id, Name, Code, "order by 2 desc, Code" gives Fields
    /// "Name;Code" and DescFields "Name".
    /// </summary>
    public static TIndexDef GetIndexForOrderBy([In] System.String SQL, TDataSet DataSet)
    {
        TSQLToken token, section;
        TIndexDef indexDef = null;
        System.Int32 fieldNumber;
        System.Int32 position = 1;
        section = TSQLToken.stUnknown;
        System.String tokenText;
        do
        {
            token = NextSQLToken(SQL, ref position, out tokenText, section);
            if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
            {
                section = token;
            }
        }
        while (token != TSQLToken.stOrderBy && token != TSQLToken.stEnd);
        System.String fieldName, lastFieldName = null;
        if (token == TSQLToken.stOrderBy)
        {
            indexDef = new TIndexDef(null);
            try
            {
                fieldName = "";
                do
                {
                    // The loop ends when another section keyword, such as FOR UPDATE, changes the
                    // section, or at the end of input.
                    token = NextSQLToken(SQL, ref position, out tokenText, section);
                    if (token >= TSQLToken.stSelect && token <= TSQLToken.stForUpdate)
                    {
                        section = token;
                        continue;
                    }
                    switch (token)
                    {
                        // For a qualified t.Name, the qualifier comes back as a table token and is
                        // ignored, so only Name is looked up.
                        case TSQLToken.stFieldName:
                            fieldName = tokenText;
                            if (DataSet.FindField(fieldName) != null)
                            {
                                indexDef.Fields = AppendFieldName(indexDef.Fields, fieldName);
                                lastFieldName = fieldName;
                            }

                            break;
                        case TSQLToken.stDescending:
                            // DESC applies to the last accepted field; if none was accepted yet,
                            // lastFieldName is null.
                            indexDef.DescFields = AppendFieldName(indexDef.DescFields, lastFieldName);
                            break;
                        case TSQLToken.stNumber:
                            // An ordinal is 1-based. It resolves against the created fields first,
                            // then against the field definitions; when it exceeds both counts, the
                            // break leaves only the switch, and scanning goes on.
                            fieldNumber = SysUtils.StrToInt(tokenText);
                            if (DataSet.FieldCount >= fieldNumber)
                            {
                                fieldName = DataSet.Fields[fieldNumber - 1].FieldName;
                            }
                            else if (DataSet.FieldDefs.Count >= fieldNumber)
                            {
                                fieldName = DataSet.FieldDefs[fieldNumber - 1].Name;
                            }
                            else break;

                            if (DataSet.FindField(fieldName) != null)
                            {
                                indexDef.Fields = AppendFieldName(indexDef.Fields, fieldName);
                                lastFieldName = fieldName;
                            }

                            break;
                    }
                }
                while (section == TSQLToken.stOrderBy && token != TSQLToken.stEnd);
            }
            finally
            {
                // Runs on normal exit and on exceptions; an index with no fields is freed, so
                // callers get null instead of an empty definition.
                if (string.IsNullOrEmpty(indexDef.Fields))
                {
                    indexDef.Free();
                    indexDef = null;
                }
            }
        }

        return indexDef;
    }

    /// <summary>
    /// Reads one name from origin.Origin starting at origin.Current and moves Current past it.
    /// Leading spaces and dots are skipped, a name in double quotes may contain dots, and a
    /// backslash takes the next character literally. A NUL reached while skipping ends the read
    /// with an empty result and leaves Current unmoved.
    /// </summary>
    internal static System.String ReadOriginName([In] ref OriginPosition origin)
    {
        System.Int32 position = origin.Current;
        System.Text.StringBuilder name = new System.Text.StringBuilder();
        while (position <= origin.Len && (origin.Origin[position - 1] == '\0' || origin.Origin[position - 1] == ' ' || origin.Origin[position - 1] == '.'))
        {
            if (origin.Origin[position - 1] == '\0')
            {
                return "";
            }

            position++;
        }

        // If only spaces or dots remain, the result is empty and Current is left alone, which is
        // what ends GetFieldInfo's loop.
        if (position <= origin.Len)
        {
            // Unquoted names stop at a dot but not at a space, so "a b.c" reads "a b" first.
            System.Char delimiter = '.';
            if (origin.Origin[position - 1] == '"')
            {
                delimiter = '"';
                position++;
            }

            while (position <= origin.Len && (origin.Origin[position - 1] != delimiter && origin.Origin[position - 1] != '\0'))
            {
                if (origin.Origin[position - 1] == '\\')
                {
                    // When the backslash is the last character or is followed by NUL, position
                    // steps back and the backslash itself is appended.
                    position++;
                    if (position > origin.Len || origin.Origin[position - 1] == '\0')
                    {
                        position--;
                    }
                }

                name.Append(origin.Origin[position - 1]);
                position++;
            }

            // The closing quote is skipped so the next read starts at the separating dot. For
            // db."my.table".col the reads give db, my.table, col, then an empty name.
            if (delimiter == '"' && position <= origin.Len && origin.Origin[position - 1] != '\0')
            {
                position++;
            }

            origin.Current = position;
        }

        return name.ToString();
    }

    /// <summary>
    /// Splits an origin such as db.Orders.Id into database, table and field, taken from the end of
    /// the list of names. It returns true only when both field and table are non-empty. An empty or
    /// null Origin returns false and leaves FieldInfo untouched.
    /// </summary>
    public static System.Boolean GetFieldInfo([In] System.String Origin, ref TFieldInfo FieldInfo)
    {
        OriginPosition origin = new()
        {
            Origin = Origin
        };
        System.Int32 index;
        System.Boolean found;
        System.String[] names = new System.String[5];
        found = false;
        if (origin.Origin?.Length > 0)
        {
            origin.Current = 1;
            System.String originText = origin.Origin;
            origin.Len = originText?.Length ?? 0;
            index = -1;
            do
            {
                index++;
                names[index] = ReadOriginName(ref origin);
            }
            while (!string.IsNullOrEmpty(names[index]) && index != 4);

            // index 4 means the fifth read was reached, that is, at least four names, so nothing
            // is assigned and the result is false. Up to three names are accepted.
            if (index != 4)
            {
                // index points at the empty slot that ended the loop, so stepping back gives the
                // last real name, the field. For "Id" alone, the field is set, the table and
                // database become empty, and the result is false.
                index--;
                if (index >= 0)
                {
                    FieldInfo.OriginalFieldName = names[index];
                    index--;
                }
                else
                {
                    FieldInfo.OriginalFieldName = "";
                }

                if (index >= 0)
                {
                    FieldInfo.TableName = names[index];
                    index--;
                }
                else
                {
                    FieldInfo.TableName = "";
                }

                if (index >= 0)
                {
                    FieldInfo.DatabaseName = names[index];
                }
                else
                {
                    FieldInfo.DatabaseName = "";
                }

                found = !string.IsNullOrEmpty(FieldInfo.OriginalFieldName) && !string.IsNullOrEmpty(FieldInfo.TableName);
            }
        }

        return found;
    }

    internal static System.Boolean IsNumeric(TFieldType DataType)
    {
        switch (DataType)
        {
            case TFieldType.ftSmallint:
            case TFieldType.ftInteger:
            case TFieldType.ftWord:
            case TFieldType.ftFloat:
            case TFieldType.ftCurrency:
            case TFieldType.ftBCD:
            case TFieldType.ftAutoInc:
            case TFieldType.ftLargeint:
            case TFieldType.ftFMTBcd:
                return true;
            default:
                return false;
        }
    }

    internal static System.Boolean IsTemporal(TFieldType DataType)
    {
        System.Boolean temporal = DataType == TFieldType.ftDate || DataType == TFieldType.ftTime || DataType == TFieldType.ftDateTime || DataType == TFieldType.ftTimeStamp;
        return temporal;
    }

    /// <summary>
    /// Called with P on a quote inside S; decides whether that quote closes a string literal. A
    /// following quote means a doubled quote: the result is false, and P is left on the second
    /// quote of the pair.
    /// </summary>
    internal static System.Boolean EndOfLiteral(System.String S, ref System.Int32 P)
    {
        P = P + 1;
        System.Int32 length = S?.Length ?? 0;
        System.Boolean atEnd = !(P <= length && S[P - 1] == '\'');
        // A lone quote still counts as part of the text when another quote appears later and the
        // next token is unknown or an identifier. For "Name = 'O'Brien'", the token after the
        // quote behind O is Brien' as a field, so the literal continues and P returns to the
        // quote.
        if (atEnd && P <= length && StrUtils.PosEx("'", S, P) >= 1)
        {
            System.String nextToken;
            System.Int32 position = P;
            // The later quote found by PosEx stops this skip of spaces and ')' before the end of
            // S.
            while (S[position - 1] == ' ' || S[position - 1] == ')')
            {
                position++;
            }

            // stValue is passed as the section so that plain words come back as field names, not
            // table names.
            TSQLToken token = NextSQLToken(S, ref position, out nextToken, TSQLToken.stValue);
            if (token == TSQLToken.stUnknown || token == TSQLToken.stFieldName)
            {
                atEnd = false;
                P = P - 1;
            }
        }

        return atEnd;
    }

    /// <summary>
    /// Copies Len bytes one at a time from the start forward. Len is cast to Int32, so a value
    /// above Int32.MaxValue becomes negative and no bytes are copied.
    /// </summary>
    public static void CopyBuffer(System.IntPtr Source, System.IntPtr Dest, System.UInt32 Len)
    {
        System.Int32 count = (System.Int32)Len;
        for (System.Int32 offset = 0; offset < count; offset++)
        {
            Marshal.WriteByte(Dest, offset, Marshal.ReadByte(Source, offset));
        }
    }

    /// <summary>
    /// Writes Value into Size bytes starting at Buffer; zero or a negative Size writes nothing.
    /// </summary>
    public static void InitializeBuffer(System.IntPtr Buffer, System.Int32 Size, System.Byte Value)
    {
        for (System.Int32 offset = 0; offset < Size; offset++)
        {
            Marshal.WriteByte(Buffer, offset, Value);
        }
    }
}
