/*
 * Turns a filter expression into postfix byte code by recursive descent over a hand-written
 * tokenizer. NextToken keeps one token of lookahead in FToken and FTokenKind. Each parse level
 * reads its operands first and then writes its operator, so the output is postfix. Precedence
 * climbs from OR, through AND, NOT, comparisons, plus and minus, and times and divide, to unary
 * minus and primaries. Field names are checked against the dataset, and the numbers of the fields
 * used are marked in the dependent-field bits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The parser of filter, constraint and aggregate expressions (DBCommon.TExprParser). It checks
	/// the text against the dataset's fields and gives the expression as FilterData: a header
	/// (version, options) and the expression in postfix order, which the cursor engine evaluates
	/// for each record. Op codes: 1 field (number, name), 2 constant (type tag, value), 3 null,
	/// 0x10-0x1C binary operators (= &lt;&gt; &lt; &gt; &lt;= &gt;= LIKE AND OR + - * /), 0x20 NOT,
	/// 0x21 negation, 0x22 IS NULL, 0x23 IS NOT NULL, 0x30 function (name, argument count),
	/// 0x31 IN (list count), 0x40 aggregate (name).
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public class TExprParser
	{
		internal const byte opField = 1, opConst = 2, opNull = 3, opEq = 0x10, opNe = 0x11, opLt = 0x12, opGt = 0x13, opLe = 0x14, opGe = 0x15,
			opLike = 0x16, opAnd = 0x17, opOr = 0x18, opAdd = 0x19, opSub = 0x1A, opMul = 0x1B, opDiv = 0x1C, opNot = 0x20, opNeg = 0x21,
			opIsNull = 0x22, opIsNotNull = 0x23, opFunc = 0x30, opIn = 0x31, opAgg = 0x40;

		/// <summary>
		/// Calls to these names, compared in upper case, become aggregate nodes instead of function
		/// nodes.
		/// </summary>
		static readonly string[] Aggregates = { "SUM", "MIN", "MAX", "AVG", "COUNT" };

		internal readonly TDataSet FDataSet;
		/// <summary>
		/// May be null; when given, it grows as needed to cover each referenced field number.
		/// </summary>
		internal readonly TBits FDependentFields;
		internal byte[] FFilterData = new byte[0];
		string FText;
		int FPos;
		string FToken;
		char FTokenKind;
		TParserOptions FParserOptions;
		BinaryWriter FWriter;

		public TExprParser(TDataSet DataSet, string Text, TFilterOptions Options, TParserOptions ParserOptions, string FieldName, TBits DepFields, byte[] FieldMap)
		{
			FDataSet = DataSet;
			FDependentFields = DepFields;
			// Parsing runs in the constructor, so a bad expression raises here, and FilterData is
			// ready afterwards.
			SetExprParams(Text, Options, ParserOptions, FieldName);
		}

		public byte[] FilterData { get { return FFilterData; } }
		public int DataSize { get { return FFilterData.Length; } }

		public void Free()
		{
		}

		/// <summary>Parses Text; an empty text gives an empty expression (no data).</summary>
		public void SetExprParams(string Text, TFilterOptions Options, TParserOptions ParserOptions, string FieldName)
		{
			FText = Text ?? "";
			FPos = 0;
			FParserOptions = ParserOptions;
			MemoryStream stream = new MemoryStream();
			FWriter = new BinaryWriter(stream, Encoding.UTF8);
			// Header bytes: version 1, then the filter options cast to one byte.
			FWriter.Write((byte)1);
			FWriter.Write((byte)Options);
			NextToken();
			if (FTokenKind == '\0')
			{
				// The header already written is discarded, so an empty or blank text yields zero
				// bytes.
				FFilterData = new byte[0];
				return;
			}
			ParseOr();
			// Any token left over, such as a second comparison in "a = b = c", makes the
			// expression incorrect.
			if (FTokenKind != '\0') Error(DBConsts.SExprIncorrect);
			FWriter.Flush();
			FFilterData = stream.ToArray();
		}

		void Error(string Key)
		{
			Db.DatabaseError(TDataSet.ResStr(Key), FDataSet);
		}

		bool IsWord(string Word)
		{
			return FTokenKind == 'w' && string.Equals(FToken, Word, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Reads the next token: w word, f [field], s 'string', n number, o operator, ( ) , or \0 at the end.</summary>
		void NextToken()
		{
			while (FPos < FText.Length && char.IsWhiteSpace(FText[FPos])) FPos++;
			if (FPos >= FText.Length)
			{
				FTokenKind = '\0';
				FToken = "";
				return;
			}
			char c = FText[FPos];
			int start = FPos;
			// Words may hold dots, so Table.Field is read as a single word.
			if (char.IsLetter(c) || c == '_')
			{
				while (FPos < FText.Length && (char.IsLetterOrDigit(FText[FPos]) || FText[FPos] == '_' || FText[FPos] == '.')) FPos++;
				FTokenKind = 'w';
				FToken = FText.Substring(start, FPos - start);
			}
			else if (c == '[' || c == '"')
			{
				char close = c == '[' ? ']' : '"';
				int end = FText.IndexOf(close, FPos + 1);
				// Bracketed or double-quoted text is a field name; the name cannot contain its
				// closing character.
				if (end < 0) Error(DBConsts.SExprBadField);
				FTokenKind = 'f';
				FToken = FText.Substring(FPos + 1, end - FPos - 1);
				FPos = end + 1;
			}
			else if (c == '\'')
			{
				StringBuilder text = new StringBuilder();
				FPos++;
				while (true)
				{
					if (FPos >= FText.Length) Error(DBConsts.SExprBadConst);
					if (FText[FPos] == '\'')
					{
						// A doubled quote inside a string stands for one quote, so 'O''Neil' reads
						// as O'Neil.
						if (FPos + 1 < FText.Length && FText[FPos + 1] == '\'') { text.Append('\''); FPos += 2; continue; }
						FPos++;
						break;
					}
					text.Append(FText[FPos++]);
				}
				FTokenKind = 's';
				FToken = text.ToString();
			}
			else if (char.IsDigit(c) || c == '.' && FPos + 1 < FText.Length && char.IsDigit(FText[FPos + 1]))
			{
				while (FPos < FText.Length && (char.IsDigit(FText[FPos]) || FText[FPos] == '.')) FPos++;
				FTokenKind = 'n';
				FToken = FText.Substring(start, FPos - start);
			}
			else if (c == '(' || c == ')' || c == ',')
			{
				FPos++;
				// Parentheses and commas use the character itself as their token kind.
				FTokenKind = c;
				FToken = c.ToString();
			}
			else if ("=<>+-*/".IndexOf(c) >= 0)
			{
				FPos++;
				// Combines <=, >= and <> into one token; any other pair, such as =< or >>, stays
				// as two tokens.
				if ((c == '<' || c == '>') && FPos < FText.Length && (FText[FPos] == '=' || c == '<' && FText[FPos] == '>')) FPos++;
				FTokenKind = 'o';
				FToken = FText.Substring(start, FPos - start);
			}
			else
			{
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SExprInvalidChar), new object[] { c.ToString() }, FDataSet);
			}
		}

		void ParseOr()
		{
			ParseAnd();
			// Left to right: "a OR b OR c" writes a, b, OR, c, OR.
			while (IsWord("OR")) { NextToken(); ParseAnd(); FWriter.Write(opOr); }
		}

		void ParseAnd()
		{
			ParseNot();
			while (IsWord("AND")) { NextToken(); ParseNot(); FWriter.Write(opAnd); }
		}

		void ParseNot()
		{
			// NOT applies to everything at its level, so NOT a = 1 negates the comparison.
			if (IsWord("NOT")) { NextToken(); ParseNot(); FWriter.Write(opNot); return; }
			ParseCompare();
		}

		void ParseCompare()
		{
			ParseAdd();
			// At most one comparison, LIKE, IS or IN follows the left operand; these do not chain.
			if (FTokenKind == 'o' && Array.IndexOf(new[] { "=", "<>", "<", ">", "<=", ">=" }, FToken) >= 0)
			{
				byte op;
				switch (FToken)
				{
					case "=": op = opEq; break;
					case "<>": op = opNe; break;
					case "<": op = opLt; break;
					case ">": op = opGt; break;
					case "<=": op = opLe; break;
					case ">=": op = opGe; break;
					default: Error(DBConsts.SExprIncorrect); return;
				}
				NextToken();
				ParseAdd();
				FWriter.Write(op);
			}
			else if (IsWord("LIKE"))
			{
				NextToken();
				ParseAdd();
				FWriter.Write(opLike);
			}
			else if (IsWord("IS"))
			{
				NextToken();
				bool not = IsWord("NOT");
				if (not) NextToken();
				if (!IsWord("NULL")) Error(DBConsts.SExprExpected);
				NextToken();
				// IS NULL and IS NOT NULL take no right operand; their node follows the left
				// operand only.
				FWriter.Write(not ? opIsNotNull : opIsNull);
			}
			else if (IsWord("IN"))
			{
				NextToken();
				if (FTokenKind != '(') Error(DBConsts.SExprNoLParen);
				int count = 0;
				// The first pass consumes the opening parenthesis and each later pass a comma;
				// count is written as a four-byte int after the IN code.
				do { NextToken(); ParseAdd(); count++; } while (FTokenKind == ',');
				if (FTokenKind != ')') Error(DBConsts.SExprNoRParen);
				NextToken();
				FWriter.Write(opIn);
				FWriter.Write(count);
			}
		}

		void ParseAdd()
		{
			ParseMul();
			while (FTokenKind == 'o' && (FToken == "+" || FToken == "-"))
			{
				byte op = FToken == "+" ? opAdd : opSub;
				NextToken();
				ParseMul();
				FWriter.Write(op);
			}
		}

		void ParseMul()
		{
			ParseUnary();
			while (FTokenKind == 'o' && (FToken == "*" || FToken == "/"))
			{
				byte op = FToken == "*" ? opMul : opDiv;
				NextToken();
				ParseUnary();
				FWriter.Write(op);
			}
		}

		void ParseUnary()
		{
			// Right-recursive, so --x writes x, NEG, NEG.
			if (FTokenKind == 'o' && FToken == "-") { NextToken(); ParseUnary(); FWriter.Write(opNeg); return; }
			ParsePrimary();
		}

		void ParsePrimary()
		{
			switch (FTokenKind)
			{
				case '(':
					NextToken();
					ParseOr();
					if (FTokenKind != ')') Error(DBConsts.SExprNoRParen);
					NextToken();
					return;
				case 's':
					FWriter.Write(opConst);
					// BinaryWriter writes the ASCII tag char as one UTF-8 byte, and the string
					// with a length prefix.
					FWriter.Write('S');
					FWriter.Write(FToken);
					NextToken();
					return;
				case 'n':
					double number;
					// Numbers are parsed with the invariant culture, so a dot is always the
					// decimal separator, and they are stored as eight-byte doubles.
					if (!double.TryParse(FToken, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) Error(DBConsts.SExprBadConst);
					FWriter.Write(opConst);
					FWriter.Write('F');
					FWriter.Write(number);
					NextToken();
					return;
				case 'f':
					WriteField(FToken);
					NextToken();
					return;
				case 'w':
					if (IsWord("NULL")) { FWriter.Write(opNull); NextToken(); return; }
					if (IsWord("TRUE") || IsWord("FALSE"))
					{
						FWriter.Write(opConst);
						FWriter.Write('B');
						FWriter.Write(IsWord("TRUE"));
						NextToken();
						return;
					}
					string name = FToken;
					NextToken();
					// A word followed by "(" is a call; any other word is a field name.
					if (FTokenKind == '(') { ParseCall(name); return; }
					WriteField(name);
					return;
				default:
					Error(DBConsts.SExprExpected);
					return;
			}
		}

		void ParseCall(string Name)
		{
			string upper = Name.ToUpperInvariant();
			bool aggregate = Array.IndexOf(Aggregates, upper) >= 0;
			NextToken();
			int count = 0;
			if (FTokenKind != ')')
			{
				while (true)
				{
					// COUNT(*) is written with a null node as its single argument.
					if (aggregate && upper == "COUNT" && FTokenKind == 'o' && FToken == "*") { FWriter.Write(opNull); NextToken(); }
					else ParseOr();
					count++;
					if (FTokenKind != ',') break;
					NextToken();
				}
			}
			if (FTokenKind != ')') Error(DBConsts.SExprNoRParenOrComma);
			NextToken();
			if (aggregate)
			{
				// Aggregates are allowed only with poAggregate and exactly one argument; SUM(a, b)
				// is refused.
				if ((FParserOptions & TParserOptions.poAggregate) == 0 || count != 1) Error(DBConsts.SExprIncorrect);
				FWriter.Write(opAgg);
				FWriter.Write(upper);
			}
			else
			{
				FWriter.Write(opFunc);
				FWriter.Write(upper);
				// Function argument counts are written as a single byte.
				FWriter.Write((byte)count);
			}
		}

		/// <summary>A field reference by its dataset field number; an unknown name is an error.</summary>
		void WriteField(string Name)
		{
			TField field = FDataSet.FindField(Name);
			if (field == null)
				Db.DatabaseErrorFmt(TDataSet.ResStr(DBConsts.SFieldNotFound), new object[] { Name }, FDataSet);
			if (FDependentFields != null && field.FieldNo > 0)
			{
				// The bit set is grown so the field's bit fits. For example, FieldNo 3 with Size 2
				// sets Size to 3 and then bit 2.
				if (FDependentFields.Size < field.FieldNo) FDependentFields.Size = field.FieldNo;
				FDependentFields[field.FieldNo - 1] = true;
			}
			// A field node holds the field number as a four-byte int followed by the field name.
			FWriter.Write(opField);
			FWriter.Write(field.FieldNo);
			FWriter.Write(field.FieldName);
		}
	}
}
