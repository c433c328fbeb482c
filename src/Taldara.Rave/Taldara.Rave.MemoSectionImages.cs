/*
 * Implements several report components: a multi-line memo, a mail-merge item, a section container
 * that passes its area to a print event, that event, and a bitmap image built on a graphic-image
 * base. At print time the memo builds one TMemoBuf per pass through InitMemoBuf. It prints as many
 * lines as fit in its height and frees the buffer once the text runs out or when Truncate is set;
 * the Prepared flag and the MemoBuf field together hold that state. At design time Paint wraps the
 * memo text into a cached LineList, which SetText, Resize and Dispose discard. Graphic images keep
 * a main image and an optional alternate image loaded from a stream, and the size, paint and print
 * methods shown all use whichever is active. Each class also has a nested type whose static
 * constructor stores one instance of it in a static field and then runs the outer class's static
 * constructor.
 */
namespace Taldara.Rave
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using Taldara.Rave.Units;

    [TUnitName("Taldara.Rave.RvCsStd")]
    public partial class TRaveMemo : TRaveCustomText
    {
        #region Sections
        /// <summary>
        /// Replaces the memo's items with copies of those in Value. The existing items are freed
        /// first, then each source item's three fields are copied into a new TRaveMailMergeItem, so
        /// the memo holds its own item objects rather than the caller's. An empty Value leaves the
        /// list empty. The MailMergeItems property setter routes here.
        /// </summary>
        protected internal void SetMailMergeItems(TRavePersistentList Value)
        {
            // "procedure TRaveMemo.SetMailMergeItems( Value : TRavePersistentList );"

            // Local variables
            int i;
            TRaveMailMergeItem item;
            TRaveMailMergeItem newItem;

            // Clearing before the loop keeps an assignment from appending to the old items.
            RvUtil.ClearObjectList(FMailMergeItems);

            for (i = 0; i <= Value.Count - 1; i++)
            {
                item = Value[i] as TRaveMailMergeItem;
                {
                    newItem = new TRaveMailMergeItem();
                    newItem.SearchToken  /* :=  */ = item.SearchToken;
                    newItem.ReplaceString  /* :=  */ = item.ReplaceString;
                    newItem.CaseMatters  /* :=  */ = item.CaseMatters;
                    FMailMergeItems.Add(newItem);
                };
            }
        }

        /// <summary>
        /// Builds the print buffer only while Prepared is false, so repeated calls from InitData
        /// and Print during one pass reuse the same buffer and its read position. Any old buffer is
        /// freed first. The new one takes the project's report, the memo's page-relative left and
        /// right edges, and the justification. Mail-merge replacements run only after the text is
        /// loaded, because they act on the text already in the buffer.
        /// </summary>
        protected internal void InitMemoBuf()
        {
            // "procedure TRaveMemo.InitMemoBuf();"

            // Local variables
            TRaveMailMergeItem item;
            int i;

            if (!Prepared)
            {
                if (MemoBuf != null)
                {
                    Object __tempVar1 = MemoBuf;
                    SysUtils.FreeAndNil(ref __tempVar1);
                    MemoBuf = __tempVar1 as TMemoBuf;
                }

                MemoBuf = new TMemoBuf();
                MemoBuf.BaseReport = (Project as TRaveProjectManager).BaseReport;
                MemoBuf.PrintStart = PageLeft;
                MemoBuf.PrintEnd = PageRight;
                MemoBuf.Justify = FontJustify;

                // The text goes into RTFText when ContainsRTF is set, or when the call on the
                // trimmed text with arguments 1 and 5 compares equal to "{\rtf" under
                // RaveCompareText. Otherwise it is loaded as plain text.
                if (ContainsRTF || RpDefine.RaveCompareText(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(SysUtils.Trim(Text), 1, 5), "{\\rtf") == 0)
                    MemoBuf.RTFText = Text;
                else
                    MemoBuf.Text = Text;

                int __forLimit1 = MailMergeItems.Count - 1;
                for (i = 0; i <= __forLimit1; i++)
                {
                    item = MailMergeItems[i] as TRaveMailMergeItem;
                    {
                        // Each replacement string first passes through RvData.ProcessDataStr with
                        // this memo as context, so the processed result is inserted rather than
                        // the raw ReplaceString. The item's CaseMatters flag is handed to
                        // ReplaceAll with it.
                        MemoBuf.ReplaceAll(item.SearchToken, RvData.ProcessDataStr(this, null, item.ReplaceString), item.CaseMatters);
                    };
                }

                // Setting Prepared last means an exception while building leaves it false, so the
                // next call starts over.
                Prepared = true;
            }
        }

        /// <summary>
        /// Frees the buffer and clears Prepared together. When Prepared is already false it does
        /// nothing and leaves MemoBuf as it is.
        /// </summary>
        protected internal void FreeMemoBuf()
        {
            // "procedure TRaveMemo.FreeMemoBuf();"

            if (Prepared)
            {
                Object __tempVar2 = MemoBuf;
                SysUtils.FreeAndNil(ref __tempVar2);
                MemoBuf = __tempVar2 as TMemoBuf;

                Prepared = false;
            }
        }

        /// <summary>
        /// SetMemoText and GetMemoText forward to SetText and GetText, so setting through them also
        /// discards the cached LineList.
        /// </summary>
        protected internal void SetMemoText(String Value)
        {
            // "procedure TRaveMemo.SetMemoText( Value : String );"

            SetText(Value);
        }

        protected internal String GetMemoText()
        {
            // "function TRaveMemo.GetMemoText() : String;"

            String Result = default;

            Result = GetText();

            return Result;
        }

        /// <summary>
        /// Forces a rebuild at the start of a data pass when there is no buffer, or when its
        /// MemoLinesLeft count is zero or less. A buffer that still has lines left keeps Prepared
        /// unchanged, so InitMemoBuf reuses it and printing carries on from the buffer's current
        /// position.
        /// </summary>
        protected internal override void InitData()
        {
            // "procedure TRaveMemo.InitData();"

            if (MemoBuf == null || (MemoBuf != null && MemoBuf.MemoLinesLeft() <= 0))
                Prepared = false;

            InitMemoBuf();
        }

        /// <summary>
        /// Printing counts as done when the buffer is gone or empty. Print frees the buffer once it
        /// empties or when Truncate is set, so a null MemoBuf here means nothing is left to print.
        /// </summary>
        protected internal override bool GetDonePrinting()
        {
            // "function TRaveMemo.GetDonePrinting() : Boolean;"

            bool Result = default;

            Result = MemoBuf == null || MemoBuf.Empty();

            return Result;
        }

        /// <summary>
        /// Clearing Prepared makes the first Print of the report build a fresh buffer. The current
        /// Anchor is saved so AfterReport can restore it. With ExpandParent set, Anchor is replaced
        /// by 48 plus the horizontal anchor; for example, a horizontal anchor of 2 gives 50.
        /// </summary>
        protected internal override void BeforeReport()
        {
            // "procedure TRaveMemo.BeforeReport();"

            Prepared = false;

            SaveAnchor = Anchor;
            if (ExpandParent)
                Anchor = (byte)(48 + (sbyte)(byte)GetHAnchor());

            base.BeforeReport();
        }

        /// <summary>
        /// Puts back the Anchor saved by BeforeReport before the base class finishes, so the
        /// temporary value does not outlast the report.
        /// </summary>
        protected internal override void AfterReport()
        {
            // "procedure TRaveMemo.AfterReport();"

            Anchor = SaveAnchor;

            base.AfterReport();
        }

        /// <summary>
        /// Drops the cached design-time lines so the next Paint rewraps the new text; the base
        /// class then stores the value.
        /// </summary>
        protected internal override void SetText(String Value)
        {
            // "procedure TRaveMemo.SetText( Value : String );"

            if (LineList != null)
            {
                Object __tempVar3 = LineList;
                SysUtils.FreeAndNil(ref __tempVar3);
                LineList = __tempVar3 as TStrings;
            }

            base.SetText(Value);
        }

        /// <summary>
        /// InitMemoBuf does nothing once prepared, so each call continues with the same buffer. A
        /// mirrored font takes precedence over the memo's own font. The wrap edges are taken again
        /// from PageLeft and PageRight on every call rather than relying on the values set in
        /// InitMemoBuf. PrintHeight then prints up to the memo's Height, starting at PageTop.
        /// Afterwards the buffer is freed when all text is out, or at once when Truncate is set,
        /// which drops whatever did not fit.
        /// </summary>
        protected internal override void Print(TBaseReport Report)
        {
            // "procedure TRaveMemo.Print( Report : TBaseReport );"

            InitMemoBuf();

            if (AllowPrint())
            {
                if (FontMirror != null)
                    Report.AssignFont(FontMirror.Font);
                else
                    Report.AssignFont(Font);

                Report.LineTop = PageTop;
                MemoBuf.PrintStart = PageLeft;
                MemoBuf.PrintEnd = PageRight;
                MemoBuf.PrintHeight(Height, false);

                if (MemoBuf.Empty() || Truncate)
                    FreeMemoBuf();
            }
        }

        /// <summary>
        /// Design-time drawing. The wrapped lines are built only while LineList is null, using a
        /// throwaway TMemoBuf that wraps the text as plain text between 0 and Width, with the
        /// report's font set from the memo. Each call then draws the cached lines inside a clip
        /// region and adds a silver outline when the designer has this memo selected.
        /// </summary>
        protected internal override void Paint(TCanvas Canvas)
        {
            // "procedure TRaveMemo.Paint( Canvas : TCanvas );"

            // Local variables
            TMemoBuf temp;
            int i;
            double fpageLeft;
            double fpageRight;
            double fpageTop;
            bool eol = false;
            uint paintClip;

            if (LineList == null)
            {
                LineList = new TStringList();
                MemoBuf = new TMemoBuf();
                try
                {
                    if (FontMirror != null)
                        (Project as TRaveProjectManager).BaseReport.AssignFont(FontMirror.Font);
                    else
                        (Project as TRaveProjectManager).BaseReport.AssignFont(Font);

                    MemoBuf.BaseReport = (Project as TRaveProjectManager).BaseReport;
                    MemoBuf.PrintStart = 0;
                    MemoBuf.PrintEnd = Width;
                    MemoBuf.Text = Text;

                    temp = MemoBuf;
                    int __fixVal1 = -1;
                    // The loop stops at the end of the buffer, and also when Pos has not changed
                    // since the previous pass, so a GetNextLine call that consumes nothing cannot
                    // loop forever. For example, if Pos stays at 40, the second check finds it
                    // equal to __fixVal1 and the loop ends.
                    while (temp.Pos < temp.Size && temp.Pos != __fixVal1)
                    {
                        __fixVal1 = temp.Pos;
                        LineList.Add(temp.GetNextLine(ref eol));
                    };
                }
                finally
                {
                    // The temporary buffer is freed even if wrapping throws, and MemoBuf is left
                    // null afterwards.
                    Object __tempVar4 = MemoBuf;
                    SysUtils.FreeAndNil(ref __tempVar4);
                    MemoBuf = __tempVar4 as TMemoBuf;
                }
            }

            fpageLeft = PageLeft;
            fpageRight = PageRight;
            fpageTop = PageTop;

            // The clip state returned here must be handed back to SetUnclipped once drawing is
            // finished.
            paintClip = SetClipped(Canvas);

            if (RvClass.CurrentDesigner.IsSelected(this))
            {
                Canvas.Pen.Color = RvUtil.ModColor(Graphics.clSilver);
                Canvas.Pen.Style = TPenStyle.psSolid;
                Canvas.Pen.Mode = TPenMode.pmCopy;
                Canvas.Pen.Width = 1;

                Canvas.Brush.Color = RvUtil.ModColor(Graphics.clBlack);
                Canvas.Brush.Style = TBrushStyle.bsClear;

                // One is added to the right and bottom device coordinates because a GDI rectangle
                // leaves out its right and bottom edges. Without it the outline would stop a pixel
                // short of PageRight and PageBottom.
                Canvas.Rectangle(XI2D(fpageLeft), YI2D(fpageTop), XI2D(fpageRight) + 1, YI2D(PageBottom) + 1);
            }

            Canvas.Font.Name = Font.Name;
            Canvas.Font.Style = Font.Style;
            // The point size is turned into inches by dividing by 72, then into pixels by YI2P.
            // The negative height asks for character height without internal leading. For example,
            // 12 points gives 12/72 = 0.1667 inch before conversion.
            Canvas.Font.Height = -YI2P(System.Math.Abs(Font.Size / 72d));

            int __forLimit2 = LineList.Count - 1;
            for (i = 0; i <= __forLimit2; i++)
            {
                // fpageTop is passed by reference so each PaintText call can move the top down for
                // the following line.
                PaintText((int)Canvas.Handle, LineList[i], fpageLeft, fpageRight, ref fpageTop, false);
            }

            SetUnclipped(Canvas, paintClip);
        }

        /// <summary>
        /// A new memo starts 3 wide by 2 high, with an empty mail-merge list and ExpandParent on.
        /// </summary>
        public TRaveMemo(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // "constructor TRaveMemo.Create( AOwner : TComponent );"

            Height = 2.0;
            Width = 3.0;
            FMailMergeItems = new InternalPersistentList();
            FExpandParent = true;
        }

        /// <summary>
        /// The Disposed_ flag turns later calls into no-ops. The print buffer goes through
        /// FreeMemoBuf, so it is released only when Prepared is true. Next come the mail-merge
        /// items and then their list, then any cached lines, and finally the base class.
        /// </summary>
        public override void Dispose()
        {
            // "destructor TRaveMemo.Destroy();"

            if (!Disposed_)
            {
                FreeMemoBuf();

                RvUtil.ClearObjectList(FMailMergeItems);
                Object __tempVar5 = FMailMergeItems;
                SysUtils.FreeAndNil(ref __tempVar5);
                FMailMergeItems = __tempVar5 as TRavePersistentList;

                if (LineList != null)
                {
                    Object __tempVar6 = LineList;
                    SysUtils.FreeAndNil(ref __tempVar6);
                    LineList = __tempVar6 as TStrings;
                }

                base.Dispose();

                Disposed_ = true;
            }
        }

        /// <summary>
        /// Wrapped lines depend on Width, so a size change discards them for the next Paint to
        /// rebuild.
        /// </summary>
        public override void Resize()
        {
            // "procedure TRaveMemo.Resize();"

            if (LineList != null)
            {
                Object __tempVar7 = LineList;
                SysUtils.FreeAndNil(ref __tempVar7);
                LineList = __tempVar7 as TStrings;
            }

            base.Resize();
        }

        /// <summary>
        /// Reports how much height the memo still needs, and 0 when there is no buffer. Before
        /// measuring, the report's font is set (mirrored font first) and its line height is reset.
        /// With ExpandParent on, the remaining text height from MemoHeightLeft is returned;
        /// otherwise the result is AdjHeight.
        /// </summary>
        public override double HeightToPrint()
        {
            // "function TRaveMemo.HeightToPrint() : Double;"

            // Local variables
            TBaseReport report;

            if (MemoBuf == null)
                return 0.0;

            report = (Project as TRaveProjectManager).BaseReport;
            if (FontMirror != null)
                report.AssignFont(FontMirror.Font);
            else
                report.AssignFont(Font);

            report.ResetLineHeight();

            if (ExpandParent)
                return MemoBuf.MemoHeightLeft();
            else
                return AdjHeight;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hidden from the property browser. When true, InitMemoBuf loads the text as RTF without
        /// checking its opening characters.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool ContainsRTF
        {
            get
            {
                return FContainsRTF;
            }
            set
            {
                FContainsRTF = value;
            }
        }

        [DefaultValueAttribute(0)]
        [BrowsableAttribute(true)]
        public new TColor Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }

        [DefaultValueAttribute((short)(-1))]
        [BrowsableAttribute(true)]
        public bool ExpandParent
        {
            get
            {
                return FExpandParent;
            }
            set
            {
                FExpandParent = value;
            }
        }

        [BrowsableAttribute(true)]
        public new TRaveFont Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [BrowsableAttribute(true)]
        public new TPrintJustify FontJustify
        {
            get
            {
                return base.FontJustify;
            }
            set
            {
                base.FontJustify = value;
            }
        }

        [BrowsableAttribute(true)]
        public new TRaveFontMaster FontMirror
        {
            get
            {
                return base.FontMirror;
            }
            set
            {
                base.FontMirror = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }

        /// <summary>
        /// Reading returns the memo's own list. Assigning copies the items through
        /// SetMailMergeItems rather than keeping the given list.
        /// </summary>
        [BrowsableAttribute(true)]
        public TRavePersistentList MailMergeItems
        {
            get
            {
                return FMailMergeItems;
            }
            set
            {
                SetMailMergeItems(value);
            }
        }

        [BrowsableAttribute(true)]
        public new String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }

        /// <summary>
        /// When true, Print frees the buffer after the first pass, so text that does not fit the
        /// memo's height is never printed.
        /// </summary>
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public bool Truncate
        {
            get
            {
                return FTruncate;
            }
            set
            {
                FTruncate = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }
        #endregion
        /// <summary>
        /// Runs the RvCsStd unit's static constructor before this class is used; the other static
        /// constructors on the outer classes here do the same.
        /// </summary>
        static TRaveMemo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class jb : TRaveCustomText.iy
        {
            /// <summary>
            /// Stores one jb in yw, then runs TRaveMemo's static constructor.
            /// </summary>
            static jb()
            {
                yw = new jb();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveMemo).TypeHandle);
            }

            /// <summary>
            /// Records TRaveMemo as the instance type and TRaveCustomText.iy.yt as the parent
            /// entry.
            /// </summary>
            public jb()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRaveMemo).TypeHandle;
                FClassParent = TRaveCustomText.iy.yt;
            }

            /// <summary>
            /// Builds a new memo owned by AOwner.
            /// </summary>
            public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                // 'function TRaveMemo.Create( AOwner : TComponent ) : TRaveMemo;'

                System.Object Result = default;
                Result = new TRaveMemo(AOwner);
                return Result;
            }
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public partial class TRaveMailMergeItem : MarshalByRefObject, __n529e580687b6b2426e710764
    {
        #region Properties
        /// <summary>
        /// InitMemoBuf passes all three of these values to ReplaceAll: the token to find, the
        /// replacement after data processing, and the CaseMatters flag.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public bool CaseMatters
        {
            get
            {
                return FCaseMatters;
            }
            set
            {
                FCaseMatters = value;
            }
        }

        [BrowsableAttribute(true)]
        public String ReplaceString
        {
            get
            {
                return FReplaceString;
            }
            set
            {
                FReplaceString = value;
            }
        }

        [BrowsableAttribute(true)]
        public String SearchToken
        {
            get
            {
                return FSearchToken;
            }
            set
            {
                FSearchToken = value;
            }
        }
        #endregion
        /// <summary>
        /// The protected virtual methods hold the behaviour and delegate to TPersistentHelper. The
        /// explicit interface member under each one forwards to it, so a call through the interface
        /// still reaches an override in a subclass.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void __n529e580687b6b2426e710764.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void __n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject __n529e580687b6b2426e710764.GetOwner()
        {
            return this.GetOwner();
        }

        /// <summary>
        /// Runs the helper's setup for this object.
        /// </summary>
        public TRaveMailMergeItem()
        {
            TPersistentHelper.Create(this);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual String GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Free and the static class methods delegate to TObjectHelper. The static ones take a je
        /// and cast it to the helper's class type before the call.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        static public String ClassName(je Self)
        {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
        }


        [TMethodAttribute(4u)]
        static public bool ClassNameIs(je Self, [In()] String Name)
        {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        static public __na21253d601aa31a4612b438b ClassParent(je Self)
        {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
        }

        [TMethodAttribute(4u)]
        static public System.Type ClassInfo(je Self)
        {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
        }

        [TMethodAttribute(4u)]
        static public bool InheritsFrom(je Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
        }

        [TMethodAttribute(4u)]
        static public MemberInfo MethodAddress(je Self, [In()] String AName)
        {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
        }

        [TMethodAttribute(4u)]
        static public String MethodName(je Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
        }

        public Object FieldAddress([In()] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TRaveMailMergeItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class je : __na21253d601aa31a4612b438b
        {

            /// <summary>
            /// Stores one je in yz, then runs TRaveMailMergeItem's static constructor.
            /// </summary>
            static je()
            {
                yz = new je();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveMailMergeItem).TypeHandle);
            }

            public je()
            {
                FInstanceTypeHandle = typeof(TRaveMailMergeItem).TypeHandle;
            }

            /// <summary>
            /// Builds an item with no owner, with its properties at their field defaults.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                // 'function TRaveMailMergeItem.Create() : TRaveMailMergeItem;'

                object Result = default;

                Result = new TRaveMailMergeItem();

                return Result;
            }
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public partial class TRaveSection : TRaveContainerControl
    {
        /// <summary>
        /// With WasteFit on, pulls the section's bounds inside the printable area before printing.
        /// Each limit is the report's waste on that side plus 0.01, measured from the left or top
        /// page edge. For example, on a page 8.5 wide with LeftWaste and RightWaste both 0.25, the
        /// limits are 0.26 and 8.24, so a section spanning 0.1 to 8.4 becomes 0.26 to 8.24. Bounds
        /// are set only when an edge lies outside a limit, and base.BeforePrint then runs with
        /// them.
        /// </summary>
        protected internal override void BeforePrint()
        {
            // "procedure TRaveSection.BeforePrint();"

            // Local variables
            TBaseReport report;
            double fleftWaste;
            double ftopWaste;
            double frightWaste;
            double fbottomWaste;

            if (WasteFit)
            {
                report = (Project as TRaveProjectManager).BaseReport;
                fleftWaste = report.LeftWaste + 0.01;
                ftopWaste = report.TopWaste + 0.01;
                frightWaste = report.PageWidth - (report.RightWaste + 0.01);
                fbottomWaste = report.PageHeight - (report.BottomWaste + 0.01);

                if ((RvUtil.FLT(Left, fleftWaste) || RvUtil.FLT(Top, ftopWaste)) || (RvUtil.FGT(Right, frightWaste) || RvUtil.FGT(Bottom, fbottomWaste)))
                    SetBoundsRect(RvUtil.RaveRect(RvUtil.MaxF(Left, fleftWaste), RvUtil.MaxF(Top, ftopWaste), RvUtil.MinF(Right, frightWaste), RvUtil.MinF(Bottom, fbottomWaste)));
            }

            base.BeforePrint();
        }

        /// <summary>
        /// Does nothing without an OnPrint event. Otherwise the report origin moves to the
        /// section's page position, and the section limits become local coordinates from 0 to Width
        /// and 0 to Height. For example, a section at page position (1, 2) makes report point (0,
        /// 0) the page point (1, 2). Home runs after the limits are set. The origin returns to 0
        /// afterwards so later output is not offset; the section limits stay as set.
        /// </summary>
        protected internal override void Print(TBaseReport Report)
        {
            // "procedure TRaveSection.Print( Report : TBaseReport );"

            if (FOnPrint != null)
            {
                Report.OriginX = PageLeft;
                Report.OriginY = PageTop;
                Report.SectionLeft = 0;
                Report.SectionRight = Width;
                Report.SectionTop = 0;
                Report.SectionBottom = Height;

                Report.Home();

                // The event gets the report through its Report property before Execute, which
                // DefineParams then exposes as its parameter.
                FOnPrint.Report = Report;
                FOnPrint.Execute();

                Report.OriginX = 0;
                Report.OriginY = 0;
            }
        }

        /// <summary>
        /// Draws a dotted gray design-time frame with a clear brush, so anything inside stays
        /// visible. The frame is one pixel wider and taller for the same GDI reason as the memo
        /// outline.
        /// </summary>
        protected internal override void Paint(TCanvas Canvas)
        {
            // "procedure TRaveSection.Paint( Canvas : TCanvas );"

            Canvas.Pen.Color = RvUtil.ModColor(Graphics.clGray);
            Canvas.Pen.Style = TPenStyle.psDot;
            Canvas.Pen.Mode = TPenMode.pmCopy;
            Canvas.Pen.Width = 1;

            Canvas.Brush.Color = RvUtil.ModColor(Graphics.clWhite);
            Canvas.Brush.Style = TBrushStyle.bsClear;

            Canvas.Rectangle(XI2D(PageLeft), YI2D(PageTop), XI2D(PageRight) + 1, YI2D(PageBottom) + 1);
        }

        /// <summary>
        /// Adds rcsContainer to the control style flags and gives the section a default size of 3
        /// by 3.
        /// </summary>
        public TRaveSection(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // "constructor TRaveSection.Create( AOwner : TComponent );"

            FControlStyle |= TRaveComponentStyleSet.rcsContainer;

            Height = 3.0;
            Width = 3.0;
        }

        [BrowsableAttribute(true)]
        public new double Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)0)]
        public bool WasteFit
        {
            get
            {
                return FWasteFit;
            }
            set
            {
                FWasteFit = value;
            }
        }

        [BrowsableAttribute(true)]
        public new double Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }

        [BrowsableAttribute(true)]
        public TRavePrintEvent OnPrint
        {
            get
            {
                return FOnPrint;
            }
            set
            {
                FOnPrint = value;
            }
        }
        static TRaveSection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class jg : TRaveContainerControl.TRaveContainerControlClassInfo
        {
            static jg()
            {
                // Stores one jg in zb, then runs TRaveSection's static constructor.
                zb = new jg();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveSection).TypeHandle);
            }

            public jg()
            {
                FInstanceTypeHandle = typeof(TRaveSection).TypeHandle;
                FClassParent = TRaveContainerControl.TRaveContainerControlClassInfo.containerControlPrototype;
            }

            public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                System.Object Result = default;
                // Builds a new section owned by AOwner.
                Result = new TRaveSection(AOwner);
                return Result;
            }
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public partial class TRavePrintEvent : TRaveSimpleEvent
    {
        protected internal override bool SuspendValid()
        {
            // "function TRavePrintEvent.SuspendValid() : Boolean;"

            bool Result = default;

            Result = true;

            return Result;
        }

        /// <summary>
        /// Registers Report as the event's only parameter. Because DefineParam takes an object by
        /// reference, Report is passed through an object variable, and the possibly changed value
        /// is read back with as. A value that is not a TBaseReport therefore leaves Report null.
        /// </summary>
        public override void DefineParams()
        {
            // "procedure TRavePrintEvent.DefineParams();"

            // Local variables
            Object param;

            param = (Object)Report;
            DefineParam(ref param);
            Report = param as TBaseReport;
        }

        public override String ParamSource()
        {
            // "function TRavePrintEvent.ParamSource() : String;"

            String Result = default;

            // Describes the single parameter that DefineParams registers.
            Result = "Report: TBaseReport";

            return Result;
        }
        #region Properties
        [BrowsableAttribute(true)]
        public TBaseReport Report
        {
            get
            {
                return FReport;
            }
            set
            {
                FReport = value;
            }
        }
        #endregion

        static TRavePrintEvent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        public TRavePrintEvent()
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class jh : TRaveSimpleEvent.SimpleEventFactory
        {
            static jh()
            {
                // Stores one jh in zc, then runs TRavePrintEvent's static constructor.
                zc = new jh();
                RuntimeHelpers.RunClassConstructor(typeof(TRavePrintEvent).TypeHandle);
            }

            public jh()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRavePrintEvent).TypeHandle;
                FClassParent = TRaveSimpleEvent.SimpleEventFactory.vq;
            }

            public override System.Object __n44d8890f883820620ec58307()
            {
                // 'function TRavePrintEvent.Create() : TRavePrintEvent;'

                System.Object Result = default;

                Result = new TRavePrintEvent();

                return Result;
            }
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public partial class TRaveBitmap : TRaveGraphicImage
    {
        /// <summary>
        /// Supplies the concrete graphic type. The base class calls this for the main image, the
        /// alternate image and SetImage, so all three are TBitmap for this component.
        /// </summary>
        protected internal override TGraphic CreateGraphic()
        {
            // "function TRaveBitmap.CreateGraphic() : TGraphic;"

            TGraphic Result = default;

            Result = new TBitmap();

            return Result;
        }

        protected internal override bool ImageValid()
        {
            // "function TRaveBitmap.ImageValid() : Boolean;"

            bool Result = default;

            // An image counts as valid only if there is an active bitmap and it holds a
            // picture. An empty or failed load fails this test.
            Result = ActiveImage() != null && !((TBitmap)(ActiveImage())).Empty;

            return Result;
        }

        /// <summary>
        /// The cast relies on CreateGraphic having made every image of this component a TBitmap.
        /// </summary>
        protected internal override void PrintImage(TBaseReport Report, double X1, double Y1, double X2, double Y2)
        {
            // "procedure TRaveBitmap.PrintImage( Report : TBaseReport; X1, Y1, X2, Y2 : Double );"

            Report.PrintBitmapRect(X1, Y1, X2, Y2, (TBitmap)(ActiveImage()));
        }

        public override String ImageName()
        {
            // "function TRaveBitmap.ImageName() : String;"

            String Result = default;

            Result = RpDefine.Trans("Bitmap");

            return Result;
        }

        public override String ImageFilter()
        {
            // "function TRaveBitmap.ImageFilter() : String;"

            String Result = default;

            // Joins a translated description and a pattern with "|", the form file dialogs expect;
            // only .bmp files are offered.
            Result = RpDefine.Trans("Bitmap Files") + " (*.bmp)|*.bmp";

            return Result;
        }
        static TRaveBitmap()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        public TRaveBitmap(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ji : TRaveGraphicImage.jj
        {
            static ji()
            {
                // Stores one ji in zd, then runs TRaveBitmap's static constructor.
                zd = new ji();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveBitmap).TypeHandle);
            }

            public ji()
            {
                FInstanceTypeHandle = typeof(TRaveBitmap).TypeHandle;
                FClassParent = TRaveGraphicImage.jj.ze;
            }

            public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                System.Object Result = default;
                Result = new TRaveBitmap(AOwner);
                return Result;
            }
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsStd")]
    public abstract partial class TRaveGraphicImage : TRaveBaseImage
    {
        /// <summary>
        /// Frees the current image and creates a new one of this component's own graphic type, then
        /// copies Value into it with Assign. The component therefore never keeps the caller's
        /// object. The Image property setter routes here.
        /// </summary>
        protected internal void SetImage(TGraphic Value)
        {
            // "procedure TRaveGraphicImage.SetImage( Value : TGraphic );"

            FImage.Free();
            FImage = CreateGraphic();
            FImage.Assign(Value);
        }

        /// <summary>
        /// A loaded alternate image takes precedence over the main one. ImageWidth, ImageHeight,
        /// PaintImage and the bitmap's PrintImage all read through here.
        /// </summary>
        protected internal TGraphic ActiveImage()
        {
            // "function TRaveGraphicImage.ActiveImage() : TGraphic;"

            TGraphic Result = default;

            if (FAltImage != null)
                Result = FAltImage;
            else
                Result = FImage;

            return Result;
        }

        /// <summary>
        /// Any earlier alternate image is dropped first, then the stream is loaded into a fresh
        /// one. ImageValid checks that new image, since ActiveImage now returns it. An invalid load
        /// is discarded, so the main image is used again.
        /// </summary>
        protected internal override void LoadFromStream(TStream Stream)
        {
            // "procedure TRaveGraphicImage.LoadFromStream( Stream : TStream );"

            UnloadAltImage();

            FAltImage = CreateGraphic();
            FAltImage.LoadFromStream(TStreamToCLRStream.GetStream(Stream));

            if (!ImageValid())
                UnloadAltImage();
        }

        /// <summary>
        /// Freeing and nulling the alternate image makes ActiveImage fall back to FImage.
        /// </summary>
        protected internal override void UnloadAltImage()
        {
            // "procedure TRaveGraphicImage.UnloadAltImage();"

            if (FAltImage != null)
            {
                Object __tempVar8 = FAltImage;
                SysUtils.FreeAndNil(ref __tempVar8);
                FAltImage = __tempVar8 as TGraphic;
            }
        }

        protected internal override int ImageWidth()
        {
            // "function TRaveGraphicImage.ImageWidth() : Integer;"

            int Result = default;

            Result = ActiveImage().Width;

            return Result;
        }

        protected internal override int ImageHeight()
        {
            // "function TRaveGraphicImage.ImageHeight() : Integer;"

            int Result = default;

            Result = ActiveImage().Height;

            return Result;
        }

        /// <summary>
        /// Scales the active image to fill Dest on the design canvas.
        /// </summary>
        protected internal override void PaintImage(TCanvas Canvas, TRect Dest)
        {
            // "procedure TRaveGraphicImage.PaintImage( Canvas : TCanvas; Dest : TRect );"

            Canvas.StretchDraw(Dest, ActiveImage());
        }

        /// <summary>
        /// The main image is created at construction through the virtual CreateGraphic, so the
        /// subclass's override decides its type.
        /// </summary>
        public TRaveGraphicImage(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // "constructor TRaveGraphicImage.Create( AOwner : TComponent );"

            FImage = CreateGraphic();
        }

        /// <summary>
        /// Frees the main image, then the base part; Disposed_ makes repeated calls do nothing.
        /// </summary>
        public override void Dispose()
        {
            // "destructor TRaveGraphicImage.Destroy();"

            if (!Disposed_)
            {
                Object __tempVar9 = FImage;
                SysUtils.FreeAndNil(ref __tempVar9);
                FImage = __tempVar9 as TGraphic;

                base.Dispose();

                Disposed_ = true;
            }
        }
        #region Properties
        [BrowsableAttribute(true)]
        public TGraphic Image
        {
            get
            {
                return FImage;
            }
            set
            {
                SetImage(value);
            }
        }
        #endregion

        static TRaveGraphicImage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RvCsStd).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class jj : TRaveBaseImage.jk
        {
            static jj()
            {
                // Stores one jj in ze, then runs TRaveGraphicImage's static constructor. jj
                // declares no factory method, since TRaveGraphicImage is abstract and cannot be
                // instantiated.
                ze = new jj();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveGraphicImage).TypeHandle);
            }

            public jj()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRaveGraphicImage).TypeHandle;
                FClassParent = TRaveBaseImage.jk.zf;
            }
        }
    }
}
