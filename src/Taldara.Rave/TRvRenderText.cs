/*
 * Renders a report as plain text by collecting each text call as a column-and-line item and
 * writing out a whole page at once. LeftText, CenterText and RightText turn a position into a
 * 1-based column and line through ColAt and LineAt, using the borders with FCPI and FLPI.
 * AddTextItem files each item in PageList under its line, sorted by column. PageEnd then walks
 * PageList in line order, pads the gaps with spaces, ends each line with CRLF, adds an optional
 * form-feed string and empties the list. PrintSpaces and PrintRightWidth spread words over a given
 * width by turning the extra width into runs of spaces.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using Taldara.Rave;
using Taldara.Rave.Units;
using Elrevia.Delphi.Types;

namespace Taldara.Rave
{
    // TRvRenderText
    [TUnitNameAttribute("Taldara.Rave.RpRenderText")]
    public class TRvRenderText : TRPRenderStream
    {
        /// <summary>
        /// Width in position units is the character count divided by FCPI, so with FCPI 10 "ABCD"
        /// is 0.4 wide. A null string has width 0.
        /// </summary>
        protected internal double TextWidth(string Text)
        {
            double result = default;
            int L = ((Text != null) ? Text.Length : 0);
            result = L / FCPI;
            return result;
        }

        /// <summary>
        /// Adding 0.4999 before rounding pushes any fraction above about 0.0001 up to the next
        /// column. With FCPI 10 and no border, 1.0 gives column 10 and 1.01 gives 11 (10.1 + 0.4999
        /// = 10.5999). Positions left of the border clamp to column 1.
        /// </summary>
        protected internal int ColAt(double Pos)
        {
            int result = default;
            result = (int)Math.Round((Pos - FLeftBorder) * FCPI + 0.4999);
            if (result < 1)
                result = 1;
            return result;
        }

        protected internal int LineAt(double Pos)
        {
            int result = default;
            result = (int)Math.Round((Pos - FTopBorder) * FLPI + 0.4999);
            if (result < 1)
                result = 1;
            return result;
        }

        /// <summary>
        /// Count is a byte, so one call yields at most 255 spaces; zero gives the empty string.
        /// </summary>
        protected internal string MakeSpaces(byte Count)
        {
            string result = default;
            result = "";
            if (Count > 0)
                result = Elrevia.Delphi.Units.System.StringOfChar(' ', Count);
            return result;
        }

        /// <summary>
        /// Frees every TTextItem and every line list, working from the end so each Delete removes
        /// the last entry and nothing shifts.
        /// </summary>
        protected internal void ClearPageList()
        {
            TList List;
            while (PageList.Count > 0)
            {
                List = PageList.get_Items(PageList.Count - 1) as TList;
                while (List.Count > 0)
                {
                    (List.get_Items(List.Count - 1) as TTextItem).Free();
                    List.Delete(List.Count - 1);
                }
                List.Free();
                PageList.Delete(PageList.Count - 1);
            }
        }

        /// <summary>
        /// PageList is first grown with empty lists so that index Line-1 exists, so Line must be at
        /// least 1. The item goes before the first one with a larger column, so items at the same
        /// column keep arrival order and the line stays sorted for PageEnd.
        /// </summary>
        protected internal void AddTextItem(ref TTextItem TextItem, int Line)
        {
            while (PageList.Count < Line)
            {
                PageList.Add(new TList());
            }
            TList List = PageList.get_Items(Line - 1) as TList;
            for (int I = 0; I < List.Count; I++)
            {
                if ((List.get_Items(I) as TTextItem).Col > TextItem.Col)
                {
                    List.Insert(I, TextItem);
                    return;
                }
            }
            List.Add(TextItem);
        }

        protected internal void WriteStr(string Value)
        {
            Print(Value);
        }

        protected internal override void PageEnd()
        {
            TList Line;
            TTextItem Text;
            int LastCol;
            // A line with no items still produces a bare CRLF, so blank lines between text are
            // kept.
            for (int I = 1; I <= PageList.Count; I++)
            {
                Line = PageList.get_Items(I - 1) as TList;
                // LastCol is the column where the next written character would land; every line
                // starts at 1.
                LastCol = 1;
                for (int J = 0; J < Line.Count; J++)
                {
                    Text = Line.get_Items(J) as TTextItem;
                    // A gap is filled with spaces. An item that starts left of LastCol instead
                    // gets a carriage return and Col-1 spaces, so it prints over the earlier text.
                    // Example: "AB" at column 1 leaves LastCol at 3, so "X" at column 2 writes
                    // "\r", one space, then X.
                    if (Text.Col > LastCol)
                        WriteStr(MakeSpaces((byte)(Text.Col - LastCol)));
                    else
                        if (Text.Col < LastCol)
                            WriteStr("\r" + MakeSpaces((byte)(Text.Col - 1)));
                    WriteStr(Text.Data);
                    LastCol = Text.Col + ((Text.Data != null) ? Text.Data.Length : 0);
                }
                WriteStr("\r\n");
            }
            // The form-feed string follows the last line only when FormFeed is set. ClearPageList
            // then frees the page so the next page starts empty.
            if (FFormFeed)
                WriteStr(FFormFeedStr);
            ClearPageList();
        }

        /// <summary>
        /// The text is stored as given and is not passed through StripRPTF here.
        /// </summary>
        protected internal override void LeftText(string AText, double AX, double AY)
        {
            TTextItem TextItem = new TTextItem();
            TextItem.Col = ColAt(AX);
            TextItem.Data = AText;
            AddTextItem(ref TextItem, LineAt(AY));
        }

        protected internal override void CenterText(string AText, double AX, double AY)
        {
            if (!string.IsNullOrEmpty(AText))
            {
                // Stripping first makes the width come from the visible characters. With FCPI 10,
                // "ABCD" is 0.4 wide, so at AX 2.0 it starts at 1.8, which is column 18.
                string Data = StripRPTF(AText);
                LeftText(Data, AX - TextWidth(Data) / 2, AY);
            }
        }

        protected internal override void RightText(string AText, double AX, double AY)
        {
            if (!string.IsNullOrEmpty(AText))
            {
                string Data = StripRPTF(AText);
                // The text starts one full width to the left, so it ends at AX.
                LeftText(Data, AX - TextWidth(Data), AY);
            }
        }

        protected internal override void PrintSpaces(string AText, double AX, double AY, double AWidth)
        {
            double SpaceWidth = default;
            int NumSpcs = default;
            int I;
            string Text = AText;
            NumSpcs = CountSpaces(Text);
            if (NumSpcs == 0)
            {
                I = 2;
                while (I <= ((Text != null) ? Text.Length : 0))
                {
                    if (Text[I - 1 - 1] != ' ' && Text[I - 1] != ' ')
                    {
                        Elrevia.Delphi.Units.System.Insert(" ", ref Text, I);
                        NumSpcs = (int)(NumSpcs + 1);
                        I = (int)(I + 1);
                    }
                    I = (int)(I + 1);
                }
            }
            // Keeps the division below from using zero when the text has no gaps.
            if (NumSpcs == 0)
                NumSpcs = 1;
            // Each space gets its normal width plus an even share of the slack. Example: "A B C"
            // at FCPI 10 is 0.5 wide, so for AWidth 1.0 and two gaps SpaceWidth is 0.1 + 0.5/2 =
            // 0.35.
            SpaceWidth = TextWidth(" ") + (AWidth - TextWidth(Text)) / NumSpcs;
            // The first word goes at AX, and its width is passed to AdjustXY before the following
            // words are placed.
            string S = GetFirstWord(ref Text);
            double _AX = AX, _AY = AY;
            LeftText(S, _AX, _AY);
            AX = _AX; AY = _AY;
            AdjustXY(ref AX, ref AY, TextWidth(S));
            // Each remaining gap and word goes to PrintRightWidth as one field, as wide as the
            // word plus the gap's space count times SpaceWidth, so the word ends at the far side
            // of that field.
            while (!string.IsNullOrEmpty(Text))
            {
                string Spaces = GetSpaces(ref Text);
                NumSpcs = (Spaces != null) ? Spaces.Length : 0;
                S = GetFirstWord(ref Text);
                PrintRightWidth(ref AX, ref AY, S, TextWidth(S) + NumSpcs * SpaceWidth);
            }
        }

        protected internal override void PrintRightWidth(ref double AX, ref double AY, string AText, double Width)
        {
            double L = default, SpcW = default;
            int NSpc = default;
            // L is the lead to fill before the text. The guard below skips the division when the
            // space width is not positive, which leaves NSpc at 0. Example: Width 0.45 and "B" at
            // FCPI 10 give L 0.35, and Math.Round(3.5) gives 4 spaces.
            L = Width - TextWidth(AText);
            SpcW = TextWidth(" ");
            NSpc = 0;
            if (SpcW > 0)
                NSpc = (int)Math.Round(L / SpcW);
            if (NSpc > 0)
            {
                // The lead spaces are stored as their own text item, so PageEnd writes them like
                // any other text.
                string S = MakeSpaces((byte)NSpc);
                double _AX = AX, _AY = AY;
                LeftText(S, _AX, _AY);
                AX = _AX; AY = _AY;
                AdjustXY(ref AX, ref AY, TextWidth(S));
            }
            // The position is moved on by the text's width, and RightText then draws the text so
            // it ends there.
            AdjustXY(ref AX, ref AY, TextWidth(AText));
            double _AX1 = AX, _AY1 = AY;
            RightText(AText, _AX1, _AY1);
            AX = _AX1; AY = _AY1;
        }

        /// <summary>
        /// Opens a file stream only when FOutputStream is null, so a stream that is already held
        /// stays in use.
        /// </summary>
        protected internal override void DocBegin()
        {
            if (FOutputStream == null)
                InitFileStream(OutputFileName);
        }

        protected internal override void DocEnd()
        {
            FreeFileStream();
        }


        /// <summary>
        /// The defaults are 10 columns and 6 lines per position unit, a form-feed character after
        /// each page, and both borders at 0.
        /// </summary>
        public TRvRenderText(Component AOwner) : base(AOwner)
        {
            DisplayName = "Plain Text (TXT)";
            FileExtension = "*.txt";
            PageList = new TList();
            FFormFeed = true;
            FFormFeedStr = "\x0C";
            FCPI = 10;
            FLPI = 6;
        }

        #region IDisposable Members

        public override void Dispose()
        {
            // Disposed_ guards against repeated calls. The items and line lists are freed before
            // PageList itself, and base.Dispose runs before the flag is set.
            if (!Disposed_)
            {
                ClearPageList();
                object Temp = PageList;
                SysUtils.FreeAndNil(ref Temp);
                PageList = Temp as TList;
                base.Dispose();
                Disposed_ = true;
            }
        }

        #endregion

        public TSize GetTextExtent(string Value)
        {
            TSize result = default;
            return result;
        }

        public override void PrintRender(TStream NDRStream, [TFileName] string OutputFileName)
        {
            TRPConverter Params;
            // When the output name has no '.', the text from the first '.' of FileExtension is
            // appended, cut before any ';'. With "*.txt", "report" becomes "report.txt".
            if (Elrevia.Delphi.Units.System.Pos(".", OutputFileName) < 1)
            {
                string StopVar1_Str = FileExtension;
                int StopVar1_Pos = Elrevia.Delphi.Units.System.Pos(".", FileExtension);
                string result = Elrevia.Delphi.Units.System.Copy(StopVar1_Str, StopVar1_Pos, (FileExtension != null) ? FileExtension.Length : 0);
                if (Elrevia.Delphi.Units.System.Pos(";", result) > 0)
                    result = Elrevia.Delphi.Units.System.Copy(result, 0, Elrevia.Delphi.Units.System.Pos(";", result) - 1);
                OutputFileName = OutputFileName + result;
            }
            InitFileStream(OutputFileName);
            Params = new TRPConverter(NDRStream, this);
            // The converter is freed in the finally block even if Generate throws.
            try
            {
                Params.Generate(0, 0);
            }
            finally
            {
                Params.Free();
            }
        }

        [Browsable(false)]
        public string FormFeedStr
        {
            get
            {
                string result = default;
                result = FFormFeedStr;
                return result;
            }
            set
            {
                FFormFeedStr = value;
            }
        }

        /// <summary>
        /// TopBorder and LeftBorder are subtracted from positions before scaling in LineAt and
        /// ColAt.
        /// </summary>
        [Browsable(true)]
        public double TopBorder
        {
            get
            {
                double result = default;
                result = FTopBorder;
                return result;
            }
            set
            {
                FTopBorder = value;
            }
        }

        [Browsable(true)]
        public double LeftBorder
        {
            get
            {
                double result = default;
                result = FLeftBorder;
                return result;
            }
            set
            {
                FLeftBorder = value;
            }
        }

        /// <summary>
        /// CPI is the divisor in TextWidth and the scale in ColAt; LPI scales LineAt.
        /// </summary>
        [Browsable(true)]
        public double CPI
        {
            get
            {
                double result = default;
                result = FCPI;
                return result;
            }
            set
            {
                FCPI = value;
            }
        }

        [Browsable(true)]
        public double LPI
        {
            get
            {
                double result = default;
                result = FLPI;
                return result;
            }
            set
            {
                FLPI = value;
            }
        }

        [Browsable(true), DefaultValue(true)]
        public bool FormFeed
        {
            get
            {
                bool result = default;
                result = FFormFeed;
                return result;
            }
            set
            {
                FFormFeed = value;
            }
        }

        private double FTopBorder, FLeftBorder;
        private double FCPI, FLPI;
        private bool FFormFeed;
        private string FFormFeedStr;
        /// <summary>
        /// Index Line-1 holds a TList of TTextItem for that line, kept sorted by Col.
        /// </summary>
        private TList PageList;

        static TRvRenderText()
        {
            // Runs the class constructor of the RpRenderText unit type before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderText).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class RenderTextFactory : TRPRenderStream.dd
        {
            internal static RenderTextFactory Prototype;

            public RenderTextFactory()
            {
                FInstanceTypeHandle = typeof(TRvRenderText).TypeHandle;
                FClassParent = TRPRenderStream.dd.sn;
            }

            /// <summary>
            /// Creates the shared Prototype and runs TRvRenderText's class constructor as soon as
            /// the factory type is first touched.
            /// </summary>
            static RenderTextFactory()
            {
                Prototype = new RenderTextFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRvRenderText).TypeHandle);
            }

            /// <summary>
            /// Each call returns a new TRvRenderText for the given owner.
            /// </summary>
            public override object CreateRenderer(Component AOwner)
            {
                object result = default;
                result = new TRvRenderText(AOwner);
                return result;
            }

        }

    } // TRvRenderText

} // Taldara.Rave
