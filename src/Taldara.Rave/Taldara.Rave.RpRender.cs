/*
 * Holds a base render component that reads a stored report stream and turns it into output through
 * overridable drawing hooks. Render takes either a caller's stream or opens InputFileName itself.
 * RenderPage then wraps the stream in a TRPConverter and calls Generate, with Rendering true for
 * the length of the call. Almost every drawing, page and document hook is empty, so this class
 * draws nothing unless a hook is overridden. The shared helpers strip marked spans from text,
 * split lines into words and space runs, and convert positions to device units through XDPI and
 * YDPI. The stream, its ownership flag and the DisplayName registration are state that Render,
 * CloseInternalNDRStream, SetDisplayName and Dispose must keep in step.
 */
namespace Taldara.Rave
{
    using Elrevia.Delphi.Units;
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using Taldara.Rave.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TUnitNameAttribute("Taldara.Rave.RpRender")]
    public partial class TRPRender : TRpComponent, global::System.IDisposable
    {
        /// <summary>
        /// Holds TRPRender's type handle and a link to the base class's shared instance, and its
        /// factory override creates TRPRender objects for an owner.
        /// </summary>
        [ComVisibleAttribute(false)]
        [global::System.CLSCompliantAttribute(false)]
        public new class fb : TRpComponent.RpComponentClass
        {
            /// <summary>
            /// The instance created by the static constructor below.
            /// </summary>
            public static fb va;

            public fb() : base()
            {
                // FInstanceTypeHandle names TRPRender, and FClassParent points to the shared
                // instance of the base RpComponentClass.
                FInstanceTypeHandle = typeof(TRPRender).TypeHandle ;
                FClassParent = TRpComponent.RpComponentClass.sharedInstance;
            }

            static fb()
            {
                va = new fb();
                // Creating va first and then running TRPRender's class constructor means touching
                // fb also sets up TRPRender's statics, which in turn force the RpRender unit's
                // static constructor.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRPRender).TypeHandle );
            }

            /// <summary>
            /// Returns a new TRPRender owned by AOwner, passing the owner straight to the public
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner)
            {
                return new TRPRender(AOwner);
            }
        }

        static TRPRender()
        {
            // Runs the RpRender unit type's static constructor before TRPRender is used, so the
            // register and unregister functions that SetDisplayName calls find that unit
            // initialised.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Taldara.Rave.Units.RpRender).TypeHandle);
        }

        /// <summary>
        /// The unregister call reads DisplayName, which still returns the old FDisplayName, so it
        /// must come before the field is assigned. The register call after it then sees Value.
        /// Setting the same name again still makes both calls.
        /// </summary>
        protected internal void SetDisplayName([In] global::System.String Value)
        {
            Taldara.Rave.Units.RpRender.RaveUnRegisterRender(this.DisplayName, this);
            this.FDisplayName = Value;
            Taldara.Rave.Units.RpRender.RaveRegisterRender(this.DisplayName, this);
        }

        /// <summary>
        /// Removes every span that starts with a character of code 1 and runs through the next
        /// character of code 4, and keeps all other characters. Example: "A", #1, "x", #4, "B"
        /// gives "AB". A span with no closing code 4 removes everything to the end of the string,
        /// and a null or empty AValue returns "".
        /// </summary>
        protected internal global::System.String StripRPTF(global::System.String AValue)
        {
            {
                int l;
                char c;
                global::System.String s;
                global::System.String StripRPTF;
                StripRPTF = "";
                s = "";
                l = 1;
                // l is a 1-based position. AValue?.Length treats null as empty, so for null the
                // loop never runs.
                while (l <= (AValue?.Length ?? 0))
                    if (AValue[l - 1] == 1)
                        do
                        {
                            c = AValue[l - 1];
                            s += ((char)c);
                            l++;
                            if (l > (AValue?.Length ?? 0))
                                break;
                        }
                        while (!(c == 4));
                    else
                    {
                        // A character outside a span is copied unchanged and the position moves by
                        // one.
                        StripRPTF += ((char)AValue[l - 1]);
                        l++;
                    }
                return StripRPTF;
            }
        }

        protected internal virtual void SetBKColor(global::Elrevia.Vcl.TColor Value)
        {
        }

        /// <summary>
        /// True when the current Destination is not in ValidDestination.
        /// </summary>
        protected internal global::System.Boolean GetOutputInvalid()
        {
            {
                global::System.Boolean GetOutputInvalid;
                TDestination lv_Destination = this.Destination();
                // The set is read as a byte bit mask indexed by the destination's ordinal, so a
                // destination with ordinal 2 tests bit value 4. An ordinal of 8 or more can't be
                // held in the byte, so it counts as invalid.
                GetOutputInvalid = !(((byte)lv_Destination < 8u ? (byte)this.ValidDestination & 1 << (byte)lv_Destination : 0) != 0);
                return GetOutputInvalid;
            }
        }

        /// <summary>
        /// Reports destPrinter by default. An override can report another destination, which
        /// changes what GetOutputInvalid checks.
        /// </summary>
        protected internal virtual TDestination Destination()
        {
            {
                TDestination Destination;
                Destination = TDestination.destPrinter;
                return Destination;
            }
        }

        /// <summary>
        /// Forwards to the current Converter. RenderPage sets Converter to null when it ends, so
        /// outside a render Converter can be null here.
        /// </summary>
        protected internal virtual void SetHyperlink(global::System.String Value)
        {
            this.Converter.Hyperlink = Value;
        }

        /// <summary>
        /// Arc and the empty virtual hooks like it below draw nothing in this class; each takes
        /// effect only when overridden.
        /// </summary>
        protected internal virtual void Arc([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2, [In] Double X3, [In] Double Y3, [In] Double X4, [In] Double Y4)
        {
        }

        protected internal virtual void BrushChanged(object Sender)
        {
        }

        protected internal virtual void Chord([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2, [In] Double X3, [In] Double Y3, [In] Double X4, [In] Double Y4)
        {
        }

        protected internal virtual void CenterText([In] global::System.String AText, [In] Double X1, [In] Double Y1)
        {
        }

        protected internal virtual void Ellipse([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2)
        {
        }

        protected internal virtual void FontChanged(object Sender)
        {
        }

        protected internal virtual void LeftText([In] global::System.String AText, [In] Double X1, [In] Double Y1)
        {
        }

        protected internal virtual void LineTo([In] Double X1, [In] Double Y1)
        {
        }

        protected internal virtual void MoveTo([In] Double X1, [In] Double Y1)
        {
        }

        protected internal virtual void Pie([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2, [In] Double X3, [In] Double Y3, [In] Double X4, [In] Double Y4)
        {
        }

        protected internal virtual void PolyLine([In] params TFloatPoint[] PolyLineArr)
        {
        }

        protected internal virtual void Polygon([In] params TFloatPoint[] PolyLineArr)
        {
        }

        protected internal virtual void RightText([In] global::System.String AText, [In] Double X1, [In] Double Y1)
        {
        }

        protected internal virtual void PenChanged(object Sender)
        {
        }

        /// <summary>
        /// Draws an encoded image in the rectangle X1,Y1 to X2,Y2 by turning it into a bitmap for
        /// PrintBitmapRect. If no handler is set and ImageType is anything other than exactly "PNG"
        /// (a case-sensitive comparison), nothing is drawn.
        /// </summary>
        protected internal virtual void PrintImageRect(global::System.Double X1, global::System.Double Y1, global::System.Double X2, global::System.Double Y2, global::Elrevia.Vcl.TStream ImageStream, global::System.String ImageType)
        {
            // Image data is decoded by OnDecodeImage when it is set: the handler fills the bitmap,
            // and that bitmap is then drawn as a bitmap rect.
            if (this.FOnDecodeImage != null)
            {
                global::Elrevia.Vcl.TBitmap Bitmap = new global::Elrevia.Vcl.TBitmap();
                try
                {
                    // The handler gets an empty bitmap and must fill it. PrintBitmapRect runs only
                    // if the handler returns without throwing.
                    this.FOnDecodeImage(this, ImageStream, ImageType, Bitmap);
                    this.PrintBitmapRect(X1, Y1, X2, Y2, Bitmap);
                }
                finally
                {
                    // Clearing the local only drops the reference. If the handler throws, the
                    // exception still propagates after this runs.
                    Bitmap = null;
                }
            }
            else if (ImageType == "PNG")
            {
                // The report writer stores each bitmap as PNG (TRvNDRWriter.PrintBitmapRect): drawn as that bitmap.
                global::Elrevia.Vcl.TBitmap Bitmap = new global::Elrevia.Vcl.TBitmap();
                Bitmap.LoadFromStream(global::Elrevia.Vcl.TStreamToCLRStream.GetStream(ImageStream));
                this.PrintBitmapRect(X1, Y1, X2, Y2, Bitmap);
            }
        }

        /// <summary>
        /// Both paths of PrintImageRect end here, so a renderer that overrides only this method
        /// also gets images from PrintImageRect.
        /// </summary>
        protected internal virtual void PrintBitmapRect([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2, Elrevia.Vcl.TBitmap AGraphic)
        {
        }

        protected internal virtual void PrintBitmap([In] Double X1, [In] Double Y1, [In] Double ScaleX, [In] Double ScaleY, Elrevia.Vcl.TBitmap AGraphic)
        {
        }

        protected internal virtual void StretchDraw([In] Elrevia.Vcl.TRect ARect, global::Elrevia.Vcl.TGraphic AGraphic)
        {
        }

        protected internal virtual void Draw([In] Double X1, [In] Double Y1, global::Elrevia.Vcl.TGraphic AGraphic)
        {
        }

        protected internal virtual void PrintSpaces([In] global::System.String AText, [In] Double X1, [In] Double Y1, [In] Double AWidth)
        {
        }

        protected internal virtual void Rectangle([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2)
        {
        }

        protected internal virtual void FillRect([In] Elrevia.Vcl.TRect ARect)
        {
        }

        protected internal virtual void TextRect(Elrevia.Vcl.TRect ARect, Double X1, Double Y1, global::System.String S1)
        {
        }

        protected internal virtual void RoundRect([In] Double X1, [In] Double Y1, [In] Double X2, [In] Double Y2, [In] Double X3, [In] Double Y3)
        {
        }

        /// <summary>
        /// Counts the spaces between words after Trim has removed the ends. For example, "a b  c"
        /// gives 3 and " ab " gives 0.
        /// </summary>
        protected internal virtual global::System.Int32 CountSpaces(global::System.String Text)
        {
            {
                int I;
                int Result;
                Result = 0;
                Text = Elrevia.Vcl.Units.SysUtils.Trim(Text);
                for (I = (Text?.Length ?? 0); I >= 1; I--)
                    if (Text[I - 1] == ' ')
                        Result++;
                return Result;
            }
        }

        /// <summary>
        /// Splits off the text before the first space and removes it from Line, leaving the space
        /// in place: "ab cd" returns "ab" and leaves " cd". With no space, the whole Line is
        /// returned and Line becomes "". When Line starts with a space, the result is "" and Line
        /// is unchanged, so a second call returns "" again until GetSpaces removes the leading
        /// spaces.
        /// </summary>
        protected internal virtual global::System.String GetFirstWord(ref global::System.String Line)
        {
            {
                int p;
                global::System.String Result;
                p = Elrevia.Delphi.Units.System.Pos(" ", Line);
                if (p > 0)
                {
                    Result = Elrevia.Delphi.Units.System.Copy(Line, 1, p - 1);
                    Elrevia.Delphi.Units.System.Delete(ref Line, 1, p - 1);
                }
                else
                {
                    Result = Line;
                    Line = "";
                }
                return Result;
            }
        }

        /// <summary>
        /// Returns the leading run of ' ' characters and removes the leading blanks from Line with
        /// TrimLeft: " cd" returns " " and leaves "cd". An empty Line returns "".
        /// </summary>
        protected internal virtual global::System.String GetSpaces(ref global::System.String Line)
        {
            {
                int i;
                global::System.String Result;
                Result = "";
                for (i = 1; i <= (Line?.Length ?? 0); i++)
                {
                    if (Line[i - 1] != ' ')
                        break;
                    Result += " ";
                }
                Line = Elrevia.Vcl.Units.SysUtils.TrimLeft(Line);
                return Result;
            }
        }

        /// <summary>
        /// Moves the point X1,Y1 by Width along the text direction, given in degrees by
        /// Converter.FontData.Rotation. At rotation 0 only X1 grows. At 90, cos is about 0 and sin
        /// is 1, so X1 stays put and Y1 falls by Width. This method dereferences Converter, which
        /// RenderPage clears when it ends.
        /// </summary>
        protected internal virtual void AdjustXY(ref global::System.Double X1, ref global::System.Double Y1, global::System.Double Width)
        {
            if (Converter.FontData.Rotation == 0)
                X1 = X1 + Width;
            else
            {
                // The sine term is subtracted from Y1, so a positive rotation moves the point
                // toward smaller Y.
                X1 = X1 + Elrevia.Delphi.Units.System.Cos(3.141592653589793 * Converter.FontData.Rotation / 180.0) * Width;
                Y1 = Y1 - Elrevia.Delphi.Units.System.Sin(3.141592653589793 * Converter.FontData.Rotation / 180.0) * Width;
            }
        }

        protected internal virtual void PrintRightWidth(ref global::System.Double X1, ref global::System.Double Y1, global::System.String Text, global::System.Double Width)
        {
        }

        protected internal virtual void SelectBin(global::System.String ABin)
        {
        }

        protected internal virtual void SelectBin(global::System.Int32 ABin)
        {
        }

        protected internal virtual void PrintData(global::System.String Value)
        {
        }

        protected internal virtual void PrintDataStream(global::Elrevia.Vcl.TStream Stream, global::System.Int32 BufSize)
        {
        }

        protected internal virtual void FrameRect([In] Elrevia.Vcl.TRect Rect)
        {
        }

        protected internal virtual void FloodFill(global::System.Double X, global::System.Double Y, global::Elrevia.Vcl.TColor Color, global::Elrevia.Vcl.TFillStyle FillStyle)
        {
        }

        protected internal virtual void BrushCopy([In] Elrevia.Vcl.TRect Dest, Elrevia.Vcl.TBitmap Bitmap, [In] Elrevia.Vcl.TRect Source, global::Elrevia.Vcl.TColor Color)
        {
        }

        protected internal virtual void CopyRect([In] Elrevia.Vcl.TRect Dest, global::Elrevia.Vcl.TCanvas Canvas, [In] Elrevia.Vcl.TRect Source)
        {
        }

        protected internal virtual void DrawFocusRect([In] Elrevia.Vcl.TRect Rect)
        {
        }

        /// <summary>
        /// DocBegin, DocEnd, PageBegin and PageEnd are empty lifecycle hooks in this class.
        /// </summary>
        protected internal virtual void DocBegin()
        {
        }

        protected internal virtual void DocEnd()
        {
        }

        protected internal virtual void PageBegin()
        {
        }

        protected internal virtual void PageEnd()
        {
        }

        /// <summary>
        /// Both axes default to 72. XDPI and YDPI read these values, and XI2D and YI2D read those
        /// properties, so an override changes all of them.
        /// </summary>
        protected internal virtual global::System.Int32 GetXDPI()
        {
            {
                int Result;
                Result = 72;
                return Result;
            }
        }

        protected internal virtual global::System.Int32 GetYDPI()
        {
            {
                int Result;
                Result = 72;
                return Result;
            }
        }

        /// <summary>
        /// Returns whatever was stored through the FileExtension setter; an override can report
        /// something else.
        /// </summary>
        protected internal virtual global::System.String GetFileExtension()
        {
            {
                global::System.String Result;
                Result = this.FFileExtension;
                return Result;
            }
        }

        /// <summary>
        /// True only while FNDRStream is a stream that Render opened. CloseInternalNDRStream frees
        /// the stream only when this flag is set.
        /// </summary>
        protected internal global::System.Boolean IsInternalNDRStream
        {
            get
            {
                {
                    global::System.Boolean Result;
                    Result = this.FIsInternalNDRStream;
                    return Result;
                }
            }
            set
            {;
                this.FIsInternalNDRStream = value;
            }
        }

        protected internal global::System.Boolean TransparentBitmaps
        {
            get
            {
                {
                    global::System.Boolean Result;
                    Result = this.FTransparentBitmaps;
                    return Result;
                }
            }
            set
            {;
                this.FTransparentBitmaps = value;
            }
        }

        protected internal TBKMode TextBKMode
        {
            get
            {
                {
                    TBKMode Result;
                    Result = this.FTextBKMode;
                    return Result;
                }
            }
            set
            {;
                this.FTextBKMode = value;
            }
        }

        /// <summary>
        /// Write-only. Values go to the virtual SetBKColor, which is empty in this class, so
        /// nothing is stored.
        /// </summary>
        protected internal global::Elrevia.Vcl.TColor BKColor
        {
            set
            {;
                this.SetBKColor(value);
            }
        }

        /// <summary>
        /// Read-only view of GetOutputInvalid.
        /// </summary>
        protected internal global::System.Boolean OutputInvalid
        {
            get
            {
                {
                    global::System.Boolean Result;
                    Result = this.GetOutputInvalid();
                    return Result;
                }
            }
        }

        /// <summary>
        /// Starts with all five listed destinations allowed, Active set, and an empty MacroData
        /// list that Dispose frees. Assigning DisplayName goes through SetDisplayName, so the
        /// constructor already makes the unregister and register calls with "".
        /// </summary>
        public TRPRender(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
            this.ValidDestination = lw.destPrinter | lw.destPreview | lw.destFile | lw.destNone | lw.destCustomFile;
            this.DisplayName = "";
            this.Active = true;
            this.FMacroData = new Elrevia.Vcl.TStringList();
        }

        /// <summary>
        /// The Disposed_ flag makes later calls do nothing. The renderer is unregistered and the
        /// internal stream closed before base.Dispose runs. A stream supplied by a caller is left
        /// open.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                Taldara.Rave.Units.RpRender.RaveUnRegisterRender(this.DisplayName, this);
                this.CloseInternalNDRStream();
                global::System.Object o = this.FMacroData;
                // FreeAndNil takes an object by ref, so the field goes through a local and the
                // result is written back to FMacroData.
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
                this.FMacroData = o as global::Elrevia.Vcl.TStringList;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Closes a stream that Render opened on InputFileName. It stays open after Render, as
        /// the preview renders further pages from it, until the next Render or Dispose.
        /// </summary>
        protected internal void CloseInternalNDRStream()
        {
            // The flag guard means a stream set from outside is never freed here, and a second
            // call does nothing.
            if (this.IsInternalNDRStream)
            {
                global::System.Object o = this.FNDRStream;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
                // Clearing the field and resetting the flag make Render's later null test take the
                // file branch.
                this.FNDRStream = null;
                this.IsInternalNDRStream = false;
            }
        }

        /// <summary>
        /// Renders from ANDRStream when one is given, otherwise from a stream already held (such as
        /// one set through NDRStream), otherwise from a file opened on InputFileName. A call made
        /// while Rendering is true, for example from inside a drawing hook, is ignored. Only page 0
        /// is requested here.
        /// </summary>
        public virtual void Render([DefaultParameterValue(null)] global::Elrevia.Vcl.TStream ANDRStream)
        {
            if (!this.Rendering)
            {
                // A stream opened by an earlier Render is read to its end: it is closed, and
                // InputFileName is opened anew below.
                this.CloseInternalNDRStream();
                if (ANDRStream != null)
                {
                    // A passed stream replaces the field, and the ownership flag stays false
                    // because CloseInternalNDRStream has just reset it.
                    this.FNDRStream = ANDRStream;
                }
                if (this.FNDRStream != null)
                {
                    this.RenderPage(0);
                }
                else
                {
                    // The flag is set before the file is opened, so CloseInternalNDRStream frees
                    // this stream later. fmShareDenyWrite lets others read the file while it is
                    // open but not write to it.
                    this.IsInternalNDRStream = true;
                    this.FNDRStream = new global::Elrevia.Vcl.TFileStream(this.InputFileName, global::Elrevia.Vcl.Units.SysUtils.fmShareDenyWrite);
                    this.RenderPage(0);
                }
            }
        }

        public void Render([TFileName] global::System.String AInputFileName)
        {
            this.InputFileName = AInputFileName;
            // Clearing the stream first makes Render open InputFileName instead of reusing an
            // earlier stream; one that Render opened itself is closed.
            this.CloseInternalNDRStream();
            this.FNDRStream = null;
            // The cast selects the TStream overload; a bare null would also match this string
            // overload.
            this.Render((global::Elrevia.Vcl.TStream)null);
        }

        /// <summary>
        /// Does nothing when there is no stream. FRendering stays true during Generate, so Render
        /// calls made meanwhile are skipped. The finally block clears Converter, frees the
        /// converter and resets FRendering even when Generate throws, and it leaves the stream
        /// itself open.
        /// </summary>
        public virtual void RenderPage(global::System.Int32 PageNum)
        {
            if (this.NDRStream != null)
            {
                Taldara.Rave.TRPConverter conv = new global::Taldara.Rave.TRPConverter(this.NDRStream, this);
                try
                {
                    this.FRendering = true;
                    conv.Generate(PageNum, 0);
                }
                finally
                {
                    this.Converter = null;
                    conv.Free();
                    this.FRendering = false;
                }
            }
        }

        /// <summary>
        /// Sets the output file before rendering. If a render is already running, the name still
        /// changes but Render returns at once.
        /// </summary>
        public virtual void PrintRender(global::Elrevia.Vcl.TStream ANDRStream, [TFileName] global::System.String AOutputFileName)
        {
            this.OutputFileName = AOutputFileName;
            this.Render(ANDRStream);
        }

        /// <summary>
        /// Multiplies the position by XDPI and rounds with Math.Round's default, which sends halves
        /// to the even neighbour: 1.5 at 72 gives 108. The checked conversion throws
        /// OverflowException when the rounded value doesn't fit a long, and also for NaN. YI2D does
        /// the same with YDPI.
        /// </summary>
        public virtual global::System.Int32 XI2D(global::System.Double Pos)
        {
            {
                int Result;
                Result = (int)checked((long)global::System.Math.Round(Pos * this.XDPI));
                return Result;
            }
        }

        public virtual global::System.Int32 YI2D(global::System.Double Pos)
        {
            {
                int Result;
                Result = (int)checked((long)global::System.Math.Round(Pos * this.YDPI));
                return Result;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.String Selection
        {
            get
            {
                {
                    global::System.String Result;
                    Result = this.FSelection;
                    return Result;
                }
            }
            set
            {;
                this.FSelection = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Int32 FirstPage
        {
            get
            {
                {
                    int Result;
                    Result = this.FFirstPage;
                    return Result;
                }
            }
            set
            {;
                this.FFirstPage = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Int32 LastPage
        {
            get
            {
                {
                    int Result;
                    Result = this.FLastPage;
                    return Result;
                }
            }
            set
            {;
                this.FLastPage = value;
            }
        }

        [BrowsableAttribute(false)]
        public TFrameMode FrameMode
        {
            get
            {
                {
                    TFrameMode Result;
                    Result = this.snFrameMode;
                    return Result;
                }
            }
            set
            {;
                this.snFrameMode = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Double PenWidth
        {
            get
            {
                {
                    double Result;
                    Result = this.snPenWidth;
                    return Result;
                }
            }
            set
            {;
                this.snPenWidth = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Double PaperWidth
        {
            get
            {
                {
                    double Result;
                    Result = this.snPaperWidth;
                    return Result;
                }
            }
            set
            {;
                this.snPaperWidth = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Double PaperHeight
        {
            get
            {
                {
                    double Result;
                    Result = this.snPaperHeight;
                    return Result;
                }
            }
            set
            {;
                this.snPaperHeight = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::Elrevia.Vcl.TStringList MacroData
        {
            get
            {
                {
                    global::Elrevia.Vcl.TStringList Result;
                    Result = this.FMacroData;
                    return Result;
                }
            }
            set
            {;
                this.FMacroData = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Int32 XDPI
        {
            get
            {
                {
                    int Result;
                    Result = this.GetXDPI();
                    return Result;
                }
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Int32 YDPI
        {
            get
            {
                {
                    int Result;
                    Result = this.GetYDPI();
                    return Result;
                }
            }
        }

        [BrowsableAttribute(false)]
        public global::System.String InputFileName
        {
            [return: TFileName]
            get
            {
                {
                    global::System.String Result;
                    Result = this.FInputFileName;
                    return Result;
                }
            }
            [param: TFileName]
            set
            {;
                this.FInputFileName = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.String OutputFileName
        {
            [return: TFileName]
            get
            {
                {
                    global::System.String Result;
                    Result = this.FOutputFileName;
                    return Result;
                }
            }
            [param: TFileName]
            set
            {;
                this.FOutputFileName = value;
            }
        }

        [BrowsableAttribute(false)]
        public global::System.Boolean Rendering
        {
            get
            {
                {
                    global::System.Boolean Result;
                    Result = this.FRendering;
                    return Result;
                }
            }
        }

        [BrowsableAttribute(false)]
        public global::Elrevia.Vcl.TStream NDRStream
        {
            get
            {
                {
                    global::Elrevia.Vcl.TStream Result;
                    Result = this.FNDRStream;
                    return Result;
                }
            }
            set
            {;
                // A stream set from outside is the caller's, so it is not closed here.
                this.FNDRStream = value;
                // Clearing the flag keeps CloseInternalNDRStream, and so Render and Dispose, from
                // freeing this stream.
                this.IsInternalNDRStream = false;
            }
        }

        /// <summary>
        /// These accessors and the event accessors below lock on this instance, so reads and writes
        /// of FOnDecodeImage don't interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public global::Taldara.Rave.TDecodeImageEvent get_OnDecodeImage()
        {
            {
                TDecodeImageEvent Result;
                Result = this.FOnDecodeImage;
                return Result;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDecodeImage(global::Taldara.Rave.TDecodeImageEvent Value)
        {
            this.FOnDecodeImage = Value;
        }

        /// <summary>
        /// Holds at most one handler. Adding replaces any earlier handler instead of combining with
        /// it. Removing clears the handler only when value is that same delegate object by
        /// reference, so removing a different but equal delegate leaves the handler set.
        /// </summary>
        [BrowsableAttribute(false)]
        public event global::Taldara.Rave.TDecodeImageEvent OnDecodeImage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnDecodeImage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)this.get_OnDecodeImage() == (object)value)
                    this.set_OnDecodeImage(null);
            }
        }
        /// <summary>
        /// Starts true, set by the constructor.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public global::System.Boolean Active
        {
            get
            {
                {
                    global::System.Boolean Result;
                    Result = this.FActive;
                    return Result;
                }
            }
            set
            {;
                this.FActive = value;
            }
        }

        /// <summary>
        /// Writes go through SetDisplayName, so every change of name re-registers the renderer.
        /// </summary>
        [BrowsableAttribute(true)]
        public global::System.String DisplayName
        {
            get
            {
                {
                    global::System.String Result;
                    Result = this.FDisplayName;
                    return Result;
                }
            }
            [param: In]
            set
            {;
                this.SetDisplayName(value);
            }
        }

        /// <summary>
        /// Reading goes through the virtual GetFileExtension, while writing stores the field
        /// directly, so an override of the getter can ignore what was set.
        /// </summary>
        [BrowsableAttribute(true)]
        public global::System.String FileExtension
        {
            get
            {
                {
                    global::System.String Result;
                    Result = this.GetFileExtension();
                    return Result;
                }
            }
            set
            {;
                this.FFileExtension = value;
            }
        }
    }
}
