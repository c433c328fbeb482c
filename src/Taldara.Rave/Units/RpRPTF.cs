/*
 * Converts and reads text in which formatting runs sit between a char 1 prefix and a char 4
 * suffix. StripRPTF removes the runs, and the length and width functions measure what is left,
 * selecting the report's font on its device first. ApplyRPTFToState and StateToRPTF translate
 * between runs and a TFormatState, both using the same command letters, so a state written by one
 * reads back through the other. RTFToRPTF parses RTF with a stack of states saved per group, reads
 * the font and colour tables, and writes the current state's runs before text whenever its run
 * string differs from the last one written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Elrevia.Vcl;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpRPTF unit: text carrying inline formatting runs (each run starts with char 1 and
    /// ends with char 4). These functions measure such text on a report (the runs take no room),
    /// and read, write and apply the formatting the runs carry. A run holds one command: a letter
    /// and its value, "A" + link being the hyperlink run TBaseReport writes. The letters: N font
    /// name, S size in points, B/I/U/K bold/italic/underline/strike-out (1 or 0), C colour,
    /// J justify (L, C, R or B), F/L/R first/left/right indent in inches.
    /// </summary>
    public sealed class RpRPTF
    {
        /// <summary>
        /// Text between these two characters is a command and is never printed.
        /// </summary>
        public const char RPTFPrefix = '\u0001';
        public const char RPTFSuffix = '\u0004';

        /// <summary>The text without its formatting runs (an unclosed run drops the rest).</summary>
        public static string StripRPTF(string Text)
        {
            StringBuilder B = new StringBuilder();
            bool InRun = false;
            // Null text gives "". Example: "a", prefix, "B1", suffix, "b" yields "ab"; a prefix
            // with no later suffix hides every following character.
            foreach (char C in Text ?? "")
            {
                if (C == RPTFPrefix)
                    InRun = true;
                else if (InRun)
                    InRun = C != RPTFSuffix;
                else
                    B.Append(C);
            }
            return B.ToString();
        }

        /// <summary>The number of printable characters of Text.</summary>
        public static int UnformatLen(string Text)
        {
            return StripRPTF(Text).Length;
        }

        /// <summary>The number of printable characters among the first Len characters of Buffer.</summary>
        public static int UnformatLenC(StringBuilder Buffer, int Len)
        {
            // A Len past the end is clipped to the buffer's length; a run cut off by the limit
            // counts as unclosed and adds nothing.
            return Buffer == null ? 0 : UnformatLen(Buffer.ToString(0, Math.Min(Len, Buffer.Length)));
        }

        /// <summary>The number of printable characters among the first Len characters of Buffer.</summary>
        public static int UnformatLenC(string Buffer, int Len)
        {
            return Buffer == null ? 0 : UnformatLen(Buffer.Substring(0, Math.Min(Len, Buffer.Length)));
        }

        /// <summary>Width in device pixels of the printable characters in the report's current font.</summary>
        public static int RPTFTextWidth(TBaseReport BaseReport, string Text)
        {
            return SimpleTextWidth(BaseReport, StripRPTF(Text), 0);
        }

        /// <summary>Width in device pixels of Text from character StartPos (0-based) on, in the report's current font.</summary>
        public static int SimpleTextWidth(TBaseReport BaseReport, string Text, int StartPos)
        {
            // A StartPos at or past the end measures an empty string; 0 or less measures the whole
            // text.
            string S = Text ?? "";
            if (StartPos > 0)
                S = StartPos < S.Length ? S.Substring(StartPos) : "";
            // The report's font is selected on the device first so TextWidth measures in the
            // current font.
            BaseReport.SelectRPFont();
            return BaseReport.LocalDevice.TextWidth(S);
        }

        /// <summary>The height (report units) a line of this text takes: the report's font height.</summary>
        public static double RPTFTextHeight(TBaseReport BaseReport, string Text)
        {
            return BaseReport.FontHeight;
        }

        /// <summary>The state before any run: nothing set.</summary>
        public static TFormatState GetBaseRPTFState()
        {
            return new TFormatState();
        }

        /// <summary>Applies every run of Data (runs may be joined by other characters) to State.</summary>
        public static void ApplyRPTFToState(ref TFormatState State, string Data)
        {
            // Commands yields only non-empty runs, so Command[0] always exists; letters outside
            // the switch, such as the "A" hyperlink run, leave State unchanged, and a value Number
            // can't read becomes 0.
            foreach (string Command in Commands(Data))
            {
                string Value = Command.Substring(1);
                switch (Command[0])
                {
                    case 'N': State.FontName = Value; break;
                    case 'S': State.FontSize = Number(Value); break;
                    case 'B': SetStyle(State, TFontStyles.fsBold, Value); break;
                    case 'I': SetStyle(State, TFontStyles.fsItalic, Value); break;
                    case 'U': SetStyle(State, TFontStyles.fsUnderline, Value); break;
                    case 'K': SetStyle(State, TFontStyles.fsStrikeOut, Value); break;
                    // The colour is parsed as a double and then truncated to int.
                    case 'C': State.Color = (TColor) (int) Number(Value); break;
                    // An unknown justify letter keeps the current justification.
                    case 'J': State.Para.Justify = ToJustify(Value, State.Para.Justify); break;
                    case 'F': State.Para.FirstIndent = Number(Value); break;
                    case 'L': State.Para.LeftIndent = Number(Value); break;
                    case 'R': State.Para.RightIndent = Number(Value); break;
                }
            }
        }

        /// <summary>The runs that set State from the base state.</summary>
        public static string StateToRPTF(TFormatState State)
        {
            // Runs are written in the fixed order N, S, B, I, U, K, C, J, F, L, R, each only when
            // set; a size or indent of 0 writes nothing.
            StringBuilder B = new StringBuilder();
            if (!string.IsNullOrEmpty(State.FontName))
                Run(B, 'N', State.FontName);
            if (State.FontSize > 0)
                Run(B, 'S', Text(State.FontSize));
            // Once Style has a value, all four style runs are written, with 0 for cleared flags:
            // bold alone gives B1, I0, U0, K0.
            if (State.Style.HasValue)
            {
                TFontStyles Style = State.Style.Value;
                Run(B, 'B', (Style & TFontStyles.fsBold) != 0 ? "1" : "0");
                Run(B, 'I', (Style & TFontStyles.fsItalic) != 0 ? "1" : "0");
                Run(B, 'U', (Style & TFontStyles.fsUnderline) != 0 ? "1" : "0");
                Run(B, 'K', (Style & TFontStyles.fsStrikeOut) != 0 ? "1" : "0");
            }
            if (State.Color.HasValue)
                Run(B, 'C', ((int) State.Color.Value).ToString(CultureInfo.InvariantCulture));
            if (State.Para.Justify.HasValue)
                Run(B, 'J', "CLRB".Substring((int) State.Para.Justify.Value, 1));
            if (State.Para.FirstIndent != 0)
                Run(B, 'F', Text(State.Para.FirstIndent));
            if (State.Para.LeftIndent != 0)
                Run(B, 'L', Text(State.Para.LeftIndent));
            if (State.Para.RightIndent != 0)
                Run(B, 'R', Text(State.Para.RightIndent));
            return B.ToString();
        }

        /// <summary>The justification the last justify run of Text sets, else Justify.</summary>
        public static TPrintJustify GetJustify(string Text, TPrintJustify Justify)
        {
            // Starts from Justify, and an unreadable letter keeps the value so far, so Result is
            // never null.
            TPrintJustify? Result = Justify;
            foreach (string Command in Commands(Text))
                if (Command[0] == 'J')
                    Result = ToJustify(Command.Substring(1), Result);
            return Result.Value;
        }

        /// <summary>
        /// Turns the RTF text of Buffer into RPTF text written to Stream: paragraphs and line breaks
        /// become CR LF, tabs stay, and a change of font, size, style, colour, justification or
        /// indents becomes runs before the next text. Font and colour tables and the other
        /// destinations (style sheet, info, pictures, {\* ...}) give no text.
        /// </summary>
        public static void RTFToRPTF(ref string Buffer, TStream Stream)
        {
            // Buffer is only read; Out collects the RPTF text, which is encoded once at the end.
            string Rtf = Buffer ?? "";
            StringBuilder Out = new StringBuilder();
            Stack<TFormatState> Saved = new Stack<TFormatState>();
            TFormatState State = GetBaseRPTFState();
            string LastRuns = "";
            Dictionary<int, string> Fonts = new Dictionary<int, string>();
            List<TColor> Colors = new List<TColor>();
            int Depth = 0, SkipTo = -1, UnicodeSkip = 0;
            string Table = null; // "fonttbl" or "colortbl" while reading one
            int TableLevel = 0, TableFont = 0, Red = 0, Green = 0, Blue = 0;
            StringBuilder FontName = new StringBuilder();
            int I = 0;
            while (I < Rtf.Length)
            {
                char Ch = Rtf[I++];
                string Word = null, Param = null;
                char? TextChar = null;
                if (Ch == '{')
                {
                    // A copy of the state is saved on each '{' so the matching '}' undoes any
                    // change made inside the group.
                    Saved.Push(Copy(State));
                    Depth++;
                    continue;
                }
                if (Ch == '}')
                {
                    // Braces are handled before the skip test, so Depth stays right inside skipped
                    // groups and skipping ends only when the group that began it closes.
                    if (Depth == SkipTo)
                        SkipTo = -1;
                    Depth--;
                    if (Saved.Count > 0)
                        State = Saved.Pop();
                    // A table belongs to the group holding \fonttbl or \colortbl; closing that
                    // group drops Depth below TableLevel and ends the table.
                    if (Depth < TableLevel)
                        Table = null;
                    continue;
                }
                if (Ch == '\\' && I < Rtf.Length)
                {
                    char Next = Rtf[I];
                    if (char.IsLetter(Next))
                    {
                        int Start = I;
                        while (I < Rtf.Length && char.IsLetter(Rtf[I])) I++;
                        Word = Rtf.Substring(Start, I - Start);
                        Start = I;
                        if (I < Rtf.Length && (Rtf[I] == '-' || char.IsDigit(Rtf[I]))) I++;
                        while (I < Rtf.Length && char.IsDigit(Rtf[I])) I++;
                        Param = Rtf.Substring(Start, I - Start);
                        if (I < Rtf.Length && Rtf[I] == ' ') I++;
                    }
                    else
                    {
                        // Control symbols: \'hh is one hex byte turned into a character through
                        // RpDefine.TextEncoding, \* skips the current group unless one is already
                        // skipped, \~ is a non-breaking space, an escaped backslash or brace is
                        // literal text, and a backslash before a line end acts as \par; any other
                        // symbol is dropped.
                        I++;
                        if (Next == '\'' && I + 2 <= Rtf.Length)
                        {
                            TextChar = RpDefine.TextEncoding.GetString(new byte[] { Convert.ToByte(Rtf.Substring(I, 2), 16) })[0];
                            I += 2;
                        }
                        else if (Next == '*')
                            SkipTo = SkipTo < 0 ? Depth : SkipTo;
                        else if (Next == '~')
                            TextChar = '\u00A0';
                        else if (Next == '\\' || Next == '{' || Next == '}')
                            TextChar = Next;
                        else if (Next == '\r' || Next == '\n')
                            Word = "par";
                    }
                }
                else if (Ch != '\r' && Ch != '\n')
                    TextChar = Ch;
                // A skipped group gives nothing, not even table entries.
                if (SkipTo >= 0)
                    continue;
                if (Table == "colortbl")
                {
                    // \red, \green and \blue set the components and each ';' stores them as a
                    // TColor with red in the low byte, then resets them to 0. Example:
                    // \red255\green128; stores 0x80FF, and a component left out of an entry is 0.
                    if (Word == "red") Red = ParamOr(Param, 0);
                    else if (Word == "green") Green = ParamOr(Param, 0);
                    else if (Word == "blue") Blue = ParamOr(Param, 0);
                    else if (TextChar == ';')
                    {
                        Colors.Add((TColor) (Red | (Green << 8) | (Blue << 16)));
                        Red = Green = Blue = 0;
                    }
                    continue;
                }
                if (Table == "fonttbl")
                {
                    // \fN starts entry N, its text builds the name, and ';' stores it trimmed; a
                    // later entry with the same number replaces the earlier one.
                    if (Word == "f")
                    {
                        TableFont = ParamOr(Param, 0);
                        FontName.Length = 0;
                    }
                    else if (TextChar == ';')
                        Fonts[TableFont] = FontName.ToString().Trim();
                    else if (TextChar.HasValue)
                        FontName.Append(TextChar.Value);
                    continue;
                }
                if (TextChar.HasValue)
                {
                    if (UnicodeSkip > 0)
                    {
                        UnicodeSkip--;
                        continue;
                    }
                    // The whole run string is compared, so any change writes every set run again
                    // before the character.
                    string Runs = StateToRPTF(State);
                    if (Runs != LastRuns)
                    {
                        Out.Append(Runs);
                        LastRuns = Runs;
                    }
                    Out.Append(TextChar.Value);
                    continue;
                }
                if (Word == null)
                    continue;
                // A control word with no number counts as 1, so \b turns bold on and \b0 turns it
                // off.
                int N = ParamOr(Param, 1);
                switch (Word)
                {
                    // TableLevel is the depth at which the table word appears.
                    case "fonttbl": Table = "fonttbl"; TableLevel = Depth; break;
                    case "colortbl": Table = "colortbl"; TableLevel = Depth; break;
                    // These destinations are skipped to the end of their group, as a \* group is.
                    case "stylesheet": case "info": case "pict": case "header": case "footer":
                    case "headerl": case "headerr": case "footerl": case "footerr": case "object": case "listtable": case "listoverridetable":
                        SkipTo = Depth; break;
                    case "par": case "line": Out.Append("\r\n"); break;
                    case "tab": Out.Append('\t'); break;
                    case "u":
                        Out.Append(StateChange(State, ref LastRuns));
                        Out.Append((char) (N < 0 ? N + 65536 : N));
                        UnicodeSkip = 1;
                        break;
                    case "b": SetStyle(State, TFontStyles.fsBold, N != 0 ? "1" : "0"); break;
                    case "i": SetStyle(State, TFontStyles.fsItalic, N != 0 ? "1" : "0"); break;
                    case "ul": SetStyle(State, TFontStyles.fsUnderline, N != 0 ? "1" : "0"); break;
                    case "ulnone": SetStyle(State, TFontStyles.fsUnderline, "0"); break;
                    case "strike": SetStyle(State, TFontStyles.fsStrikeOut, N != 0 ? "1" : "0"); break;
                    // Style becomes 0 rather than null, so the next text gets B0, I0, U0 and K0
                    // runs; the cleared size, name and colour write no runs.
                    case "plain": State.Style = 0; State.FontSize = 0; State.FontName = ""; State.Color = null; break;
                    // \fs counts half points: \fs24 sets 12.
                    case "fs": State.FontSize = N / 2.0; break;
                    case "f": string Name; if (Fonts.TryGetValue(N, out Name)) State.FontName = Name; break;
                    // \cfN takes the Nth colour stored, counted from 1; 0 or a number past the
                    // table clears the colour.
                    case "cf": State.Color = N > 0 && N <= Colors.Count ? Colors[N - 1] : (TColor?) null; break;
                    // \pard resets justification and all three indents.
                    case "pard": State.Para = new TParaState(); break;
                    case "ql": State.Para.Justify = TPrintJustify.pjLeft; break;
                    case "qc": State.Para.Justify = TPrintJustify.pjCenter; break;
                    case "qr": State.Para.Justify = TPrintJustify.pjRight; break;
                    case "qj": State.Para.Justify = TPrintJustify.pjBlock; break;
                    // Twips to inches: \li720 gives 0.5.
                    case "fi": State.Para.FirstIndent = N / 1440.0; break;
                    case "li": State.Para.LeftIndent = N / 1440.0; break;
                    case "ri": State.Para.RightIndent = N / 1440.0; break;
                }
            }
            // The text is encoded with RpDefine.TextEncoding and written in one call.
            byte[] Bytes = RpDefine.TextEncoding.GetBytes(Out.ToString());
            Stream.Write(Bytes, Bytes.Length);
        }

        static string StateChange(TFormatState State, ref string LastRuns)
        {
            // The same comparison as the text path: the full run string is returned and recorded
            // when it differs from LastRuns, otherwise "".
            string Runs = StateToRPTF(State);
            if (Runs == LastRuns)
                return "";
            LastRuns = Runs;
            return Runs;
        }

        /// <summary>The commands (letter and value) of the runs in Text.</summary>
        static IEnumerable<string> Commands(string Text)
        {
            if (Text == null)
                yield break;
            // A run spans a prefix to the next suffix; an unclosed run spans to the end, and an
            // empty run (prefix directly followed by suffix) yields nothing.
            int Start = Text.IndexOf(RPTFPrefix);
            while (Start >= 0)
            {
                int End = Text.IndexOf(RPTFSuffix, Start + 1);
                if (End < 0)
                    End = Text.Length;
                if (End > Start + 1)
                    yield return Text.Substring(Start + 1, End - Start - 1);
                // Scanning resumes at the suffix, so characters between runs are passed over.
                Start = End < Text.Length ? Text.IndexOf(RPTFPrefix, End) : -1;
            }
        }

        static TFormatState Copy(TFormatState State)
        {
            // A new object holding the five fields, so edits to State inside a group don't reach
            // the saved entry.
            TFormatState Result = new TFormatState();
            Result.FontName = State.FontName;
            Result.FontSize = State.FontSize;
            Result.Style = State.Style;
            Result.Color = State.Color;
            Result.Para = State.Para;
            return Result;
        }

        static void Run(StringBuilder B, char Command, string Value)
        {
            B.Append(RPTFPrefix).Append(Command).Append(Value).Append(RPTFSuffix);
        }

        static void SetStyle(TFormatState State, TFontStyles Style, string Value)
        {
            // A style never set counts as none; "1" sets the flag and any other value clears it.
            TFontStyles Current = State.Style ?? 0;
            State.Style = Value == "1" ? Current | Style : Current & ~Style;
        }

        static TPrintJustify? ToJustify(string Value, TPrintJustify? Default)
        {
            // Only the first letter counts; an empty value or a letter outside "CLRB" returns
            // Default.
            int Index = "CLRB".IndexOf(Value.Length > 0 ? Value[0] : ' ');
            return Index >= 0 ? (TPrintJustify) Index : Default;
        }

        static double Number(string Value)
        {
            double Result;
            // The invariant culture reads "0.5" the same in every locale; unreadable text gives 0.
            return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Result) ? Result : 0;
        }

        static string Text(double Value)
        {
            // At most four decimals and no trailing zeros: 12 gives "12", 0.33333 gives "0.3333".
            return Value.ToString("0.####", CultureInfo.InvariantCulture);
        }

        static int ParamOr(string Param, int Default)
        {
            int Result;
            // An empty or missing number gives Default.
            return int.TryParse(Param, out Result) ? Result : Default;
        }
    }
}
