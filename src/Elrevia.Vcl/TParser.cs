/*
 * Reads text one token at a time, keeping a position and a line count that NextToken advances. The
 * constructor reads the first token, so the public Token, TokenString and FloatType describe the
 * current token, and callers move forward with NextToken. Token holds one of the kind constants
 * or, for any other character, that character itself. TokenInt and TokenFloat convert the current
 * TokenString, and Error and CheckToken raise EParserError tagged with the current line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// Splits the text of a form file into tokens (Classes.TParser): identifiers (dotted names
    /// included), integers ($hex too), floats (with an s/c/d suffix), strings built from 'quoted'
    /// parts and #nnn character codes, and single characters.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TParser {
        /// <summary>
        /// The kind codes share Token with single-character tokens. They stay below the space
        /// character, and SkipBlanks never lets such a character start a token, so the two cannot
        /// collide.
        /// </summary>
        public const char toEOF = '\0';
        public const char toSymbol = '\x01';
        public const char toString = '\x02';
        public const char toInteger = '\x03';
        public const char toFloat = '\x04';

        readonly string FText;
        int FPos;
        int FLine = 1;
        public char Token;
        public string TokenString = "";
        /// <summary>
        /// Holds the lowercase suffix letter of a float token, or '\0' when there is none; it is
        /// reset on each NextToken.
        /// </summary>
        public char FloatType;

        public TParser(string Text) {
            FText = Text ?? "";
            NextToken();
        }

        public int SourceLine { get { return FLine; } }

        public void Error(string Message) {
            // Always throws; the message includes Message and the current line.
            throw new EParserError(SysUtils.Format(Consts.SParseError, new object[] { Message, FLine }));
        }

        public void CheckToken(char T) {
            if (Token == T) return;
            switch (T) {
                case toSymbol: Error(Consts.SIdentifierExpected); break;
                case toString: Error(Consts.SStringExpected); break;
                case toInteger: case toFloat: Error(Consts.SNumberExpected); break;
                default: Error(SysUtils.Format(Consts.SCharExpected, new object[] { T.ToString() })); break;
            }
        }

        public bool TokenSymbolIs(string S) { return Token == toSymbol && SysUtils.SameText(TokenString, S); }

        public long TokenInt() {
            // A $-prefixed string is hex, so "$1F" gives 31; NextToken has already rewritten
            // negative hex as decimal.
            if (TokenString.StartsWith("$")) return Convert.ToInt64(TokenString.Substring(1), 16);
            return long.Parse(TokenString, CultureInfo.InvariantCulture);
        }

        public double TokenFloat() { return double.Parse(TokenString, CultureInfo.InvariantCulture); }

        /// <summary>
        /// Reads past the end as '\0', which lets the scanning loops stop without separate bounds
        /// checks.
        /// </summary>
        char Cur { get { return FPos < FText.Length ? FText[FPos] : '\0'; } }

        void SkipBlanks() {
            while (FPos < FText.Length) {
                char c = FText[FPos];
                if (c == '\n') FLine++;
                if (c > ' ') break;
                FPos++;
            }
        }

        public char NextToken() {
            SkipBlanks();
            FloatType = '\0';
            if (FPos >= FText.Length) { Token = toEOF; TokenString = ""; return Token; }
            char c = FText[FPos];
            if (char.IsLetter(c) || c == '_') {
                int s = FPos;
                while (FPos < FText.Length && (char.IsLetterOrDigit(FText[FPos]) || FText[FPos] == '_'
                       || (FText[FPos] == '.' && FPos + 1 < FText.Length && (char.IsLetter(FText[FPos + 1]) || FText[FPos + 1] == '_')))) FPos++;
                TokenString = FText.Substring(s, FPos - s);
                Token = toSymbol;
            } else if (c == '\'' || c == '#') {
                StringBuilder b = new StringBuilder();
                while (true) {
                    // A string token is a run of quoted parts and #codes with no space between
                    // them; for example, 'It''s'#10 gives It's followed by the character with code
                    // 10.
                    if (Cur == '\'') {
                        FPos++;
                        while (true) {
                            // A quoted part may not cross a line end or the end of the text.
                            if (FPos >= FText.Length || FText[FPos] == '\n' || FText[FPos] == '\r') Error(Consts.SStringExpected);
                            if (FText[FPos] == '\'') {
                                if (FPos + 1 < FText.Length && FText[FPos + 1] == '\'') { b.Append('\''); FPos += 2; continue; }
                                FPos++;
                                break;
                            }
                            b.Append(FText[FPos++]);
                        }
                    } else if (Cur == '#') {
                        FPos++;
                        int s = FPos;
                        // #$ reads hex digits for the character code, and a plain # reads decimal
                        // digits.
                        if (Cur == '$') { FPos++; while (Uri.IsHexDigit(Cur)) FPos++; b.Append((char)Convert.ToInt32(FText.Substring(s + 1, FPos - s - 1), 16)); }
                        else { while (char.IsDigit(Cur)) FPos++; b.Append((char)int.Parse(FText.Substring(s, FPos - s), CultureInfo.InvariantCulture)); }
                    } else break;
                }
                TokenString = b.ToString();
                Token = toString;
            } else if (char.IsDigit(c) || c == '$' || ((c == '-' || c == '+') && FPos + 1 < FText.Length && (char.IsDigit(FText[FPos + 1]) || FText[FPos + 1] == '$'))) {
                int s = FPos;
                FPos++;
                if (c == '$' || Cur == '$') {
                    if (Cur == '$') FPos++;
                    while (Uri.IsHexDigit(Cur)) FPos++;
                    // Negative hex is rewritten as decimal, and positive hex keeps a single $:
                    // "-$10" becomes "-16", while "+$FF" and "$FF" both become "$FF". These return
                    // early, with no suffix check.
                    TokenString = FText.Substring(s, FPos - s).Replace("-$", "-").Replace("+$", "");
                    TokenString = TokenString.StartsWith("-") ? (-Convert.ToInt64(TokenString.Substring(1), 16)).ToString() : "$" + TokenString.TrimStart('$');
                    Token = toInteger;
                    return Token;
                }
                while (char.IsDigit(Cur)) FPos++;
                Token = toInteger;
                // A dot counts as a decimal point only before a digit, so "1." leaves "1" as an
                // integer and the dot for the next token.
                if (Cur == '.' && FPos + 1 < FText.Length && char.IsDigit(FText[FPos + 1])) {
                    Token = toFloat; FPos++;
                    while (char.IsDigit(Cur)) FPos++;
                }
                if ((Cur == 'e' || Cur == 'E') && FPos + 1 < FText.Length && (char.IsDigit(FText[FPos + 1]) || FText[FPos + 1] == '-' || FText[FPos + 1] == '+')) {
                    Token = toFloat; FPos += 2;
                    while (char.IsDigit(Cur)) FPos++;
                }
                TokenString = FText.Substring(s, FPos - s);
                char suffix = char.ToLowerInvariant(Cur);
                // An s, c or d suffix in either case makes even an integer a float. For example,
                // "12c" gives TokenString "12" and FloatType c; the suffix is consumed but left
                // out of TokenString.
                if (suffix == 's' || suffix == 'c' || suffix == 'd') { Token = toFloat; FloatType = suffix; FPos++; }
            } else {
                Token = c;
                TokenString = c.ToString();
                FPos++;
            }
            return Token;
        }
    }
}
