/*
 * Puts a block of report text onto the page, wrapping it and continuing it across print calls
 * until it is used up. InitMemoBuf builds a TMemoBuf from Text, loaded as RTF or as plain text,
 * and applies the mail-merge replacements. It then sets Prepared, so later calls reuse the same
 * buffer and its read position. Each Print call writes one control-height of lines from that
 * buffer. GetDonePrinting and HeightToPrint report what remains, and the buffer is freed once it
 * is empty or Truncate is set. At design time Paint draws from a wrapped-line cache, LineList,
 * which SetText and Resize throw away.
 */
namespace Taldara.Rave
{
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public class TRaveMemo : Taldara.Rave.TRaveCustomText
    {
        /// <summary>
        /// Clears the current items with ClearObjectList and then adds a new copy of each item in
        /// Value, field by field. This control therefore owns its items, and later edits to Value's
        /// objects don't reach them. An item that is not a TRaveMailMergeItem makes g null, and
        /// reading from it throws.
        /// </summary>
        protected internal void SetMailMergeItems(Taldara.Rave.TRavePersistentList Value)
        {
            Taldara.Rave.Units.RvUtil.ClearObjectList(this.FMailMergeItems);
            int x = 0;
            Taldara.Rave.TRaveMailMergeItem b, g;
            // l starts as the last index and is raised to an exclusive end. With Count 0, l is -1
            // and the loop is skipped. With Count 3, r takes 0, 1 and 2 and stops at 3.
            int l = Value.Count - 1;
            int r = x;
            if (l >= r)
            {
                l++;
                do
                {
                    g = Value.get_Items(r) as Taldara.Rave.TRaveMailMergeItem;
                    b = new Taldara.Rave.TRaveMailMergeItem();
                    b.SearchToken = g.SearchToken;
                    b.ReplaceString = g.ReplaceString;
                    b.CaseMatters = g.CaseMatters;
                    this.FMailMergeItems.Add((object) b);
                    r++;
                }
                while (r != l);
            }
        }

        /// <summary>
        /// Does nothing while Prepared is true, so repeated calls during one print run keep the
        /// same buffer and read position.
        /// </summary>
        protected internal void InitMemoBuf()
        {
            if (!this.Prepared)
            {
                Taldara.Rave.TRaveMailMergeItem b;
                int g, l;
                // FreeAndNil works on a local object reference, so its result is written back to
                // MemoBuf.
                if (this.MemoBuf != null)
                {
                    System.Object r = this.MemoBuf;
                    Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref r);
                    this.MemoBuf = r as Taldara.Rave.TMemoBuf;
                }

                this.MemoBuf = new Taldara.Rave.TMemoBuf();
                // If Project is not a TRaveProjectManager, the cast gives null and reading
                // BaseReport throws.
                this.MemoBuf.BaseReport = ((object) this.Project as Taldara.Rave.TRaveProjectManager).BaseReport;
                // These are page coordinates; Print sets them again before each chunk.
                this.MemoBuf.PrintStart = this.PageLeft;
                this.MemoBuf.PrintEnd = this.PageRight;
                this.MemoBuf.Justify = this.FontJustify;
                // The text is loaded as RTF when ContainsRTF is set, or when RaveCompareText
                // matches a piece taken from the start of the trimmed text against "{\rtf". That
                // piece comes from the call with arguments 1 and 5.
                if (this.ContainsRTF || Taldara.Rave.Units.RpDefine.RaveCompareText(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.Trim(this.Text), 1, 5), "{\\rtf") == 0)
                {
                    this.MemoBuf.RTFText = this.Text;
                }
                else
                {
                    this.MemoBuf.Text = this.Text;
                }

                // Items are applied in list order after the text is loaded. Each ReplaceString is
                // first passed through ProcessDataStr, so a later token can also match text
                // inserted by an earlier replacement.
                int x = 0;
                g = this.MailMergeItems.Count - 1;
                l = x;
                if (g >= l)
                {
                    g++;
                    do
                    {
                        b = this.MailMergeItems.get_Items(l) as Taldara.Rave.TRaveMailMergeItem;
                        this.MemoBuf.ReplaceAll(b.SearchToken, Taldara.Rave.Units.RvData.ProcessDataStr(this, null, b.ReplaceString), b.CaseMatters);
                        l++;
                    }
                    while (l != g);
                }

                this.Prepared = true;
            }
        }

        /// <summary>
        /// Frees the buffer only when Prepared is true. Clearing Prepared makes the next
        /// InitMemoBuf build a fresh buffer.
        /// </summary>
        protected internal void FreeMemoBuf()
        {
            if (this.Prepared)
            {
                System.Object b = this.MemoBuf;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref b);
                this.MemoBuf = b as Taldara.Rave.TMemoBuf;
                this.Prepared = false;
            }
        }

        /// <summary>
        /// SetMemoText goes through the SetText override below, so it also drops the cached
        /// design-time lines.
        /// </summary>
        protected internal void SetMemoText(string Value)
        {
            this.SetText(Value);
        }

        protected internal string GetMemoText()
        {
            string b = ((Taldara.Rave.TRaveCustomText) this).GetText();
            return b;
        }

        protected internal override void InitData()
        {
            // The buffer is rebuilt when there is none or when MemoLinesLeft reports nothing left.
            // A buffer with lines still left is kept, so printing resumes where it stopped.
            if (this.MemoBuf == null || this.MemoBuf != null && this.MemoBuf.MemoLinesLeft() <= 0)
            {
                this.Prepared = false;
            }

            this.InitMemoBuf();
        }

        protected internal override bool GetDonePrinting()
        {
            int g;
            // Printing counts as done when there is no buffer or the buffer is empty; the 0 or 1
            // in g is turned into the result.
            if (this.MemoBuf != null && !this.MemoBuf.Empty())
            {
                g = 0;
            }
            else
            {
                g = 1;
            }

            bool b = g != 0;
            return b;
        }

        protected internal override void BeforeReport()
        {
            // Clearing Prepared makes the first InitMemoBuf of the run build a fresh buffer. The
            // saved Anchor is put back in AfterReport.
            this.Prepared = false;
            this.SaveAnchor = this.Anchor;
            if (this.ExpandParent)
            {
                // Only while ExpandParent is set is Anchor replaced, for the duration of the
                // report, by a value computed from GetHAnchor.
                this.Anchor = (System.Byte) (48 + (System.SByte) (System.Byte) this.GetHAnchor());
            }

            base.BeforeReport();
        }

        protected internal override void AfterReport()
        {
            this.Anchor = this.SaveAnchor;
            base.AfterReport();
        }

        protected internal override void SetText(string Value)
        {
            // The cached lines were wrapped from the old text, so they are dropped and the next
            // Paint wraps the new text.
            if (this.LineList != null)
            {
                System.Object b = this.LineList;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref b);
                this.LineList = b as Elrevia.Vcl.TStrings;
            }

            base.SetText(Value);
        }

        protected internal override void Print(Taldara.Rave.TBaseReport Report)
        {
            // Builds the buffer on the first call only. PrintHeight then takes from the buffer's
            // current position the lines that fit in Height, so the next call continues with the
            // rest.
            this.InitMemoBuf();
            if (((Taldara.Rave.TRaveControl) this).AllowPrint())
            {
                // FontMirror, when set, wins over the control's own Font; Paint and HeightToPrint
                // follow the same rule.
                if (this.FontMirror != null)
                {
                    Report.AssignFont(this.FontMirror.Font);
                }
                else
                {
                    Report.AssignFont(this.Font);
                }

                Report.LineTop = this.PageTop;
                this.MemoBuf.PrintStart = this.PageLeft;
                this.MemoBuf.PrintEnd = this.PageRight;
                this.MemoBuf.PrintHeight(this.Height, false);
                // With Truncate set, whatever did not fit in this chunk is discarded. Freeing the
                // buffer clears Prepared and makes GetDonePrinting return true.
                if (this.MemoBuf.Empty() || this.Truncate)
                {
                    this.FreeMemoBuf();
                }
            }
        }

        protected internal override void Paint(Elrevia.Vcl.TCanvas Canvas)
        {
            Taldara.Rave.TMemoBuf b;
            int g, l;
            double r;
            bool x = default;
            double y, @as;
            System.IntPtr by;
            // The wrapped lines are rebuilt only when no cache exists, using a temporary buffer
            // measured with the project's BaseReport in the current font.
            if (this.LineList == null)
            {
                this.LineList = new Elrevia.Vcl.TStringList();
                this.MemoBuf = new Taldara.Rave.TMemoBuf();
                try
                {
                    if (this.FontMirror != null)
                    {
                        ((object) this.Project as Taldara.Rave.TRaveProjectManager).BaseReport.AssignFont(this.FontMirror.Font);
                    }
                    else
                    {
                        ((object) this.Project as Taldara.Rave.TRaveProjectManager).BaseReport.AssignFont(this.Font);
                    }

                    this.MemoBuf.BaseReport = ((object) this.Project as Taldara.Rave.TRaveProjectManager).BaseReport;
                    // Wrapping runs from 0 to Width in control coordinates, not page coordinates.
                    this.MemoBuf.PrintStart = 0d;
                    this.MemoBuf.PrintEnd = this.Width;
                    this.MemoBuf.Text = this.Text;
                    b = this.MemoBuf;
                    // ch holds the position from the previous pass. The loop stops at the end of
                    // the text, or if GetNextLine left Pos unchanged, so a call that consumes
                    // nothing cannot loop forever.
                    int ch = -1;
                    while (b.Pos < b.Size && b.Pos != ch)
                    {
                        ch = b.Pos;
                        this.LineList.Add(b.GetNextLine(ref x));
                    }
                }
                finally
                {
                    // The buffer is freed even if wrapping throws, while LineList keeps the lines
                    // gathered so far.
                    System.Object @do = this.MemoBuf;
                    Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref @do);
                    this.MemoBuf = @do as Taldara.Rave.TMemoBuf;
                }
            }

            r = this.PageLeft;
            y = this.PageRight;
            @as = this.PageTop;
            by = this.SetClipped(Canvas);
            // An outline is drawn only when the current designer has this control selected. The +1
            // on the right and bottom extends the rectangle to cover the far edge pixels.
            if (Taldara.Rave.Units.RvClass.CurrentDesigner.IsSelected(this))
            {
                Canvas.Pen.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.TColor.clSilver);
                Canvas.Pen.Style = Elrevia.Vcl.TPenStyle.psSolid;
                Canvas.Pen.Mode = Elrevia.Vcl.TPenMode.pmCopy;
                Canvas.Pen.Width = 1;
                Canvas.Brush.Color = Taldara.Rave.Units.RvUtil.ModColor(Elrevia.Vcl.TColor.clBlack);
                Canvas.Brush.Style = Elrevia.Vcl.TBrushStyle.bsClear;
                Canvas.Rectangle(XI2D(r), YI2D(@as), XI2D(y) + 1, YI2D(this.PageBottom) + 1);
            }

            Canvas.Font.Name = this.Font.Name;
            Canvas.Font.Style = this.Font.Style;
            double @if = default, @in = default;
            // Font.Size is in points, so dividing by 72 gives inches, which YI2P turns into
            // pixels; for example, size 12 gives about 0.167 inch. The value is negated because a
            // negative VCL font height sets the character height. A non-finite intermediate value
            // raises OverflowException.
            Canvas.Font.Height = -YI2P(double.IsFinite(@in = System.Math.Abs(double.IsFinite(@if = this.Font.Size / 72d) ? @if : throw new System.OverflowException())) ? @in : throw new System.OverflowException());
            int id = 0;
            g = this.LineList.Count - 1;
            l = id;
            if (g >= l)
            {
                g = g + 1;
                do
                {
                    // @as starts at PageTop and is passed by ref, so PaintText can move each
                    // following line down.
                    this.PaintText((int) Canvas.Handle, this.LineList.get_Strings(l), r, y, ref @as, false);
                    l = l + 1;
                } while (l != g);
            }

            // Restores clipping with the handle that SetClipped returned.
            this.SetUnclipped(Canvas, by);
        }

        public TRaveMemo(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // A new memo is 3 units wide and 2 high, with ExpandParent on.
            this.Height = 2d;
            this.Width = 3d;
            this.FMailMergeItems = new Taldara.Rave.InternalPersistentList();
            this.FExpandParent = true;
        }

        public override void Dispose()
        {
            // Disposed_ makes repeated calls do nothing. The print buffer, the mail-merge items
            // with their list, and the line cache are all released before base.Dispose.
            if (!this.Disposed_)
            {
                this.FreeMemoBuf();
                Taldara.Rave.Units.RvUtil.ClearObjectList(this.FMailMergeItems);
                System.Object b = this.FMailMergeItems;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref b);
                this.FMailMergeItems = b as Taldara.Rave.TRavePersistentList;
                if (this.LineList != null)
                {
                    System.Object g = this.LineList;
                    Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref g);
                    this.LineList = g as Elrevia.Vcl.TStrings;
                }

                base.Dispose();
                this.Disposed_ = true;
            }
        }

        public override void Resize()
        {
            // The wrapped lines depend on Width, so a resize drops them.
            if (this.LineList != null)
            {
                System.Object b = this.LineList;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref b);
                this.LineList = b as Elrevia.Vcl.TStrings;
            }

            base.Resize();
        }

        /// <summary>
        /// Returns 0 when no buffer exists. Otherwise it loads this memo's font into BaseReport and
        /// resets the line height so measurements use it. It then returns the buffer's remaining
        /// text height under ExpandParent, or AdjHeight when ExpandParent is off.
        /// </summary>
        public override double HeightToPrint()
        {
            Taldara.Rave.TBaseReport b;
            double g;
            if (this.MemoBuf == null)
            {
                g = 0d;
            }
            else
            {
                b = ((object) this.Project as Taldara.Rave.TRaveProjectManager).BaseReport;
                if (this.FontMirror != null)
                {
                    b.AssignFont(this.FontMirror.Font);
                }
                else
                {
                    b.AssignFont(this.Font);
                }

                b.ResetLineHeight();
                if (this.ExpandParent)
                {
                    g = this.MemoBuf.MemoHeightLeft();
                }
                else
                {
                    g = this.AdjHeight;
                }
            }

            return g;
        }

        /// <summary>
        /// Hidden from the designer; when true, InitMemoBuf loads Text as RTF without checking its
        /// start.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ContainsRTF
        {
            get
            {
                bool b = this.FContainsRTF;
                return b;
            }
            set
            {
                this.FContainsRTF = value;
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public new Elrevia.Vcl.TColor Color
        {
            get
            {
                Elrevia.Vcl.TColor b = base.Color;
                return b;
            }
            set
            {
                base.Color = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((System.Int16) (-1))]
        public bool ExpandParent
        {
            get
            {
                bool b = this.FExpandParent;
                return b;
            }
            set
            {
                this.FExpandParent = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new Taldara.Rave.TRaveFont Font
        {
            get
            {
                Taldara.Rave.TRaveFont b = base.Font;
                return b;
            }
            set
            {
                base.Font = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new Taldara.Rave.TPrintJustify FontJustify
        {
            get
            {
                Taldara.Rave.TPrintJustify b = base.FontJustify;
                return b;
            }
            set
            {
                base.FontJustify = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new Taldara.Rave.TRaveFontMaster FontMirror
        {
            get
            {
                Taldara.Rave.TRaveFontMaster b = base.FontMirror;
                return b;
            }
            set
            {
                base.FontMirror = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new double Left
        {
            get
            {
                double b = base.Left;
                return b;
            }
            set
            {
                base.Left = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new double Height
        {
            get
            {
                double b = base.Height;
                return b;
            }
            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// Setting this copies the items through SetMailMergeItems instead of keeping the given
        /// list.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Taldara.Rave.TRavePersistentList MailMergeItems
        {
            get
            {
                Taldara.Rave.TRavePersistentList b = this.FMailMergeItems;
                return b;
            }
            set
            {
                this.SetMailMergeItems(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new string Text
        {
            get
            {
                string b = base.Text;
                return b;
            }
            set
            {
                base.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new double Top
        {
            get
            {
                double b = base.Top;
                return b;
            }
            set
            {
                base.Top = value;
            }
        }

        /// <summary>
        /// When true, Print discards any text that did not fit in the first chunk.
        /// </summary>
        [System.ComponentModel.DefaultValue((System.Int16) 0)]
        [System.ComponentModel.Browsable(true)]
        public bool Truncate
        {
            get
            {
                bool b = this.FTruncate;
                return b;
            }
            set
            {
                this.FTruncate = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new double Width
        {
            get
            {
                double b = base.Width;
                return b;
            }
            set
            {
                base.Width = value;
            }
        }

        /// <summary>
        /// Runs RvCsStd's class constructor before this class is used.
        /// </summary>
        static TRaveMemo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsStd).TypeHandle);
        }

        /// <summary>
        /// Holds a single shared Instance, created in the static constructor, and makes a TRaveMemo
        /// for a given owner on request.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MemoFactory : Taldara.Rave.TRaveCustomText.CustomTextFactory
        {
            internal static Taldara.Rave.TRaveMemo.MemoFactory Instance;

            public MemoFactory()
            {
                this.FInstanceTypeHandle = typeof(Taldara.Rave.TRaveMemo).TypeHandle;
                this.FClassParent = Taldara.Rave.TRaveCustomText.CustomTextFactory.xq;
            }

            static MemoFactory()
            {
                // Instance is assigned first, and then TRaveMemo's static initialization is run.
                Taldara.Rave.TRaveMemo.MemoFactory.Instance = new Taldara.Rave.TRaveMemo.MemoFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRaveMemo).TypeHandle);
            }

            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object b = new Taldara.Rave.TRaveMemo(AOwner);
                return b;
            }
        }
    }
}
