/*
 * Records a report as a binary snapshot in memory and hands it to a file or stream at the end.
 * Start must come first: it opens the buffer, writes the signature and a header whose page count
 * is still zero, and opens the first page. Each text, line, shape or image call passes through
 * CanWrite. It then goes through SyncState, which writes font, pen, brush and hyperlink records
 * only when they differ from the last ones written, and then writes an opcode with origin-shifted
 * inch positions. NewPage closes the open page and opens another, counting it in the header.
 * Finish closes everything, rewrites the header with the final count and delivers the bytes
 * according to StreamMode; Start and Finish share the Buffer, Writer and PageOpen state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// The report writer TRvSystem generates into (unit RpRenderNDR): every text, line, shape and
    /// state change of the report is recorded as a TNDROp record in a report snapshot stream, which
    /// TRPConverter replays into a renderer (PDF, text, HTML, RTF, preview, printer). Positions
    /// are written in inches from the paper's top-left corner.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderNDR")]
    public class TRvNDRWriter : TBaseReport
    {
        /// <summary>
        /// Unlike the factories of abstract classes, this one builds a live writer owned by AOwner.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public new class ReportClassFactory : TBaseReport.ReportClassFactory
        {
            public static ReportClassFactory Instance = new ReportClassFactory();

            public ReportClassFactory()
            {
                FInstanceTypeHandle = typeof(TRvNDRWriter).TypeHandle;
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRvNDRWriter(AOwner);
            }
        }

        /// <summary>
        /// The four ASCII bytes that begin every snapshot; Finish seeks past exactly this many
        /// bytes to rewrite the header.
        /// </summary>
        public static readonly byte[] Signature = Encoding.ASCII.GetBytes("RNDR");

        /// <summary>
        /// With the default memory mode, Finish writes into Stream; only smFile and smTempFile go
        /// to disk.
        /// </summary>
        protected internal TStreamMode FStreamMode = TStreamMode.smMemory;
        protected internal string FFileName = "";
        protected internal TStream FStream;
        protected internal TAccuracyMethod FAccuracyMethod;
        protected internal TNotifyEvent FOnRenderPage;
        protected internal TNotifyEvent FOnRenderData;
        /// <summary>
        /// Buffer and Writer exist only between Start and Finish; null outside that window, which
        /// makes every drawing call and a second Finish do nothing.
        /// </summary>
        private MemoryStream Buffer;
        private BinaryWriter Writer;
        /// <summary>
        /// Its PageCount grows by one for each page NewPage actually opens, and Finish rewrites it
        /// into the stream.
        /// </summary>
        private readonly TNDRHeader Header = new TNDRHeader();
        /// <summary>
        /// True only between an opPageBegin and its opPageEnd; CanWrite requires it, so nothing is
        /// recorded between pages.
        /// </summary>
        private bool PageOpen;
        /// <summary>
        /// Keys of the last font, pen and brush records written; null forces the next SyncState to
        /// write that record again.
        /// </summary>
        private string LastFont;
        private string LastPen;
        private string LastBrush;
        /// <summary>
        /// Starts as "" and is not cleared by Start or NewPage, so a hyperlink record appears only
        /// when the link text changes, page boundaries included.
        /// </summary>
        private string LastLink = "";

        public TRvNDRWriter(Component AOwner) : base(AOwner)
        {
            // Text measuring, page size and DPI come from this render device, not from a printer.
            FLocalDevice = new TRPRenderDevice();
        }

        public TStreamMode StreamMode { get { return FStreamMode; } set { FStreamMode = value; } }
        /// <summary>
        /// Null becomes "", so Finish's empty-name check also covers a name that was never set.
        /// </summary>
        public string FileName { get { return FFileName; } set { FFileName = value ?? ""; } }
        public TStream Stream { get { return FStream; } set { FStream = value; } }
        public TAccuracyMethod AccuracyMethod { get { return FAccuracyMethod; } set { FAccuracyMethod = value; } }
        public TNotifyEvent get_OnRenderPage() { return FOnRenderPage; }
        public void set_OnRenderPage(TNotifyEvent Value) { FOnRenderPage = Value; }
        public TNotifyEvent get_OnRenderData() { return FOnRenderData; }
        public void set_OnRenderData(TNotifyEvent Value) { FOnRenderData = Value; }

        protected internal override TDestination Destination()
        {
            return TDestination.destFile;
        }

        protected internal override TCanvas GetCanvas()
        {
            return LocalDevice.Canvas;
        }

        /// <summary>
        /// Falls back to FNoPrinterPageWidth when there are no printers or the device width is not
        /// positive; otherwise, for example, 2550 pixels at 300 DPI gives 8.5 inches.
        /// </summary>
        private double PageWidthInch()
        {
            return NoPrinters() || LocalDevice.PageWidth <= 0 ? FNoPrinterPageWidth : LocalDevice.PageWidth / (double)FXDPI;
        }

        private double PageHeightInch()
        {
            return NoPrinters() || LocalDevice.PageHeight <= 0 ? FNoPrinterPageHeight : LocalDevice.PageHeight / (double)FYDPI;
        }

        public override void Start()
        {
            // The before-print handlers (a Rave report's page settings and output) run before printing starts.
            BeforePrintEvent();
            // The DPI must be captured before PageWidthInch and PageHeightInch divide by it.
            FXDPI = LocalDevice.XDPI;
            FYDPI = LocalDevice.YDPI;
            FCurrentPage = 0;
            FAborted = false;
            FPrinting = true;
            Buffer = new MemoryStream();
            Writer = new BinaryWriter(Buffer, Encoding.Unicode);
            // Clearing the state keys makes the first drawing call write the full font, pen and
            // brush.
            LastFont = LastPen = LastBrush = null;
            Header.Orientation = FOrientation;
            Header.Copies = (short)FCopies;
            Header.PaperWidth = PageWidthInch();
            Header.PaperHeight = PageHeightInch();
            // The header written here is a placeholder with PageCount 0; Finish overwrites it in
            // place.
            Writer.Write(Signature);
            WriteHeader(Writer, Header, FTitle);
            MarginLeft = FLeftMarginWidth;
            MarginRight = FRightMarginWidth;
            MarginTop = FTopMarginWidth;
            MarginBottom = FBottomMarginWidth;
            Reset();
            // The canvas font is the report font from here on: its changes reach BaseFont.
            GrabFontOnChange();
            FontOnChange(this);
            // PageOpen is false at this point, so EndPage writes nothing and this only opens the
            // first page.
            NewPage();
        }

        public override void NewPage()
        {
            // The previous page is closed, and OnRenderPage fires, before the base class moves to
            // the next page.
            EndPage();
            base.NewPage();
            // When the page is invalid no page record is opened, PageOpen stays false and every
            // drawing call is dropped until a valid page.
            if (!FPageInvalid)
            {
                Writer.Write((byte)TNDROp.opPageBegin);
                Writer.Write(PageWidthInch());
                Writer.Write(PageHeightInch());
                PageOpen = true;
                Header.PageCount++;
                // Each page repeats its own font, pen and brush records, because the first drawing
                // call on it sees null keys.
                LastFont = LastPen = LastBrush = null;
            }
        }

        private void EndPage()
        {
            if (PageOpen)
            {
                Writer.Write((byte)TNDROp.opPageEnd);
                PageOpen = false;
                if (FOnRenderPage != null)
                    FOnRenderPage(this);
            }
        }

        /// <summary>Ends the last page, fills in the page count and hands the snapshot to the stream (or file) the mode names.</summary>
        public override void Finish()
        {
            // Finish without Start, or a second Finish, returns here.
            if (Writer == null)
                return;
            ReleaseFontOnChange();
            EndPage();
            Writer.Write((byte)TNDROp.opEnd);
            Writer.Flush();
            // This lands exactly on the header written at Start only while FTitle keeps the length
            // it had then, because the title string is the header's only variable-length part.
            Buffer.Position = Signature.Length;
            WriteHeader(Writer, Header, FTitle);
            Writer.Flush();
            // ToArray copies the whole buffer whatever its Position, so the seek above does not
            // cut the data.
            byte[] Data = Buffer.ToArray();
            switch (FStreamMode)
            {
                case TStreamMode.smFile:
                case TStreamMode.smTempFile:
                    // Temp mode always takes a new temporary path; file mode takes one only when
                    // no FileName was given. FFileName then holds the path used.
                    if (FStreamMode == TStreamMode.smTempFile || FFileName == "")
                        FFileName = Path.GetTempFileName();
                    File.WriteAllBytes(FFileName, Data);
                    break;
                default:
                    // Any other mode writes into Stream, creating a memory stream when none was
                    // assigned; it is truncated first and rewound afterwards for the reader.
                    if (FStream == null)
                        FStream = new TMemoryStream();
                    FStream.Position = 0;
                    FStream.SetSize(0);
                    FStream.WriteBuffer(Data, Data.Length);
                    FStream.Position = 0;
                    break;
            }
            // Clearing these makes later drawing calls and another Finish do nothing.
            Writer = null;
            Buffer = null;
            FPrinting = false;
            if (FOnRenderData != null)
                FOnRenderData(this);
        }

        /// <summary>Fixed-size part first, so Finish can rewrite it in place with the page count.</summary>
        internal static void WriteHeader(BinaryWriter W, TNDRHeader H, string Title)
        {
            // The order and types of these writes are the header layout; changing either changes
            // the snapshot format. Only the title, written last with its length prefix, varies in
            // size.
            W.Write(H.PageCount);
            W.Write((byte)H.Orientation);
            W.Write(H.DMPaperSize);
            W.Write(H.DMPaperWidth);
            W.Write(H.DMPaperLength);
            W.Write(H.Copies);
            W.Write(H.Collate);
            W.Write((byte)H.Duplex);
            W.Write(H.Bin);
            W.Write(H.PaperWidth);
            W.Write(H.PaperHeight);
            W.Write(Title ?? "");
        }

        private bool CanWrite()
        {
            // Drawing is dropped before Start, after Finish, between pages and when the base class
            // reports output invalid.
            return Writer != null && PageOpen && !GetOutputInvalid();
        }

        private static int Styles(TFont F)
        {
            return (int)F.Style;
        }

        /// <summary>Writes the font, pen and brush records that differ from the last ones written.</summary>
        private void SyncState()
        {
            UpdateFont();
            TFont F = Canvas.Font;
            // The key holds exactly the values written below, so any change in any of them emits a
            // whole new opFont record; size, height and rotation come from BaseFont, name, colour
            // and charset from the canvas font.
            string FontKey = string.Join("|", F.Name, (int)F.Color, F.Charset, (int)F.Pitch, BaseFont.Size, BaseFont.Height, Styles(F), BaseFont.Rotation, BaseFont.Superscript, BaseFont.Subscript);
            if (FontKey != LastFont)
            {
                Writer.Write((byte)TNDROp.opFont);
                Writer.Write(F.Name ?? "");
                Writer.Write((int)F.Color);
                Writer.Write(F.Charset);
                Writer.Write((byte)F.Pitch);
                Writer.Write(BaseFont.Size);
                Writer.Write(BaseFont.Height);
                Writer.Write((byte)Styles(F));
                Writer.Write(BaseFont.Rotation);
                Writer.Write(BaseFont.Superscript);
                Writer.Write(BaseFont.Subscript);
                LastFont = FontKey;
            }
            TPen P = Canvas.Pen;
            string PenKey = string.Join("|", (int)P.Color, (int)P.Style, P.Width, (int)P.Mode);
            if (PenKey != LastPen)
            {
                Writer.Write((byte)TNDROp.opPen);
                Writer.Write((int)P.Color);
                Writer.Write((byte)P.Style);
                // Pen width is stored in inches: width 3 at 300 DPI becomes 0.01.
                Writer.Write(P.Width / (double)FXDPI);
                Writer.Write((byte)P.Mode);
                LastPen = PenKey;
            }
            TBrush B = Canvas.Brush;
            string BrushKey = string.Join("|", (int)B.Color, (int)B.Style);
            if (BrushKey != LastBrush)
            {
                Writer.Write((byte)TNDROp.opBrush);
                Writer.Write((int)B.Color);
                Writer.Write((byte)B.Style);
                LastBrush = BrushKey;
            }
            if ((FHyperLink ?? "") != LastLink)
            {
                Writer.Write((byte)TNDROp.opHyperlink);
                Writer.Write(FHyperLink ?? "");
                LastLink = FHyperLink ?? "";
            }
        }

        /// <summary>
        /// Measured in device pixels and divided by the horizontal DPI: 600 pixels at 300 DPI is
        /// 2.0 inches.
        /// </summary>
        private double InchWidth(string Text)
        {
            UpdateFont();
            return LocalDevice.TextWidth(Text) / (double)FXDPI;
        }

        private void WriteText(TNDROp Op, string Text, double X)
        {
            if (!CanWrite())
                return;
            SyncState();
            Writer.Write((byte)Op);
            Writer.Write(Text ?? "");
            // X comes from the caller and Y from the current cursor line, both shifted by the
            // origin.
            Writer.Write(X + FOriginX);
            Writer.Write(FCursorYPos + FOriginY);
        }

        public override void PrintLeftInch(string Text, double Pos)
        {
            WriteText(TNDROp.opLeftText, Text, Pos);
            // The cursor moves to the text's right end: Pos 1 with 2 inches of text leaves it at
            // 3.
            FCursorXPos = Pos + InchWidth(Text);
        }

        public override void PrintCenterInch(string Text, double Pos)
        {
            WriteText(TNDROp.opCenterText, Text, Pos);
            // Half the width past the centre: Pos 4 with 2 inches of text leaves the cursor at 5.
            FCursorXPos = Pos + InchWidth(Text) / 2.0;
        }

        public override void PrintRightInch(string Text, double Pos)
        {
            WriteText(TNDROp.opRightText, Text, Pos);
            FCursorXPos = Pos;
        }

        public override void PrintBlockInch(string Text, double Pos, double Width)
        {
            // The outer check keeps Width from being written without its text record; the cursor
            // still advances when nothing is recorded.
            if (CanWrite())
            {
                WriteText(TNDROp.opBlockText, Text, Pos);
                Writer.Write(Width);
            }
            FCursorXPos = Pos + Width;
        }

        /// <summary>
        /// Values alternate X, Y, so even indexes take FOriginX and odd ones FOriginY; RoundRect's
        /// third pair is shifted the same way.
        /// </summary>
        private void WritePoints(TNDROp Op, params double[] Inches)
        {
            if (!CanWrite())
                return;
            SyncState();
            Writer.Write((byte)Op);
            for (int I = 0; I < Inches.Length; I++)
                Writer.Write(Inches[I] + ((I % 2 == 0) ? FOriginX : FOriginY));
        }

        public override void MoveTo(double X, double Y)
        {
            WritePoints(TNDROp.opMoveTo, XU2I(X), YU2I(Y));
            // The last line point is kept in the caller's report units, not in the converted
            // inches.
            LastLineX = X;
            LastLineY = Y;
        }

        public override void LineTo(double X, double Y)
        {
            WritePoints(TNDROp.opLineTo, XU2I(X), YU2I(Y));
            LastLineX = X;
            LastLineY = Y;
        }

        /// <summary>A tab's shaded box: filled with the brush, no outline. Positions in report units.</summary>
        public override void TabRectangle(double X1, double Y1, double X2, double Y2)
        {
            TPenStyle Saved = Canvas.Pen.Style;
            // psClear reaches the snapshot as an opPen record through SyncState, so the rectangle
            // is recorded without an outline; finally restores the pen even when Rectangle throws.
            Canvas.Pen.Style = TPenStyle.psClear;
            try
            {
                Rectangle(X1, Y1, X2, Y2);
            }
            finally
            {
                Canvas.Pen.Style = Saved;
            }
        }

        public override void Rectangle(double X1, double Y1, double X2, double Y2)
        {
            WritePoints(TNDROp.opRectangle, XU2I(X1), YU2I(Y1), XU2I(X2), YU2I(Y2));
        }

        public override void Ellipse(double X1, double Y1, double X2, double Y2)
        {
            WritePoints(TNDROp.opEllipse, XU2I(X1), YU2I(Y1), XU2I(X2), YU2I(Y2));
        }

        public override void RoundRect(double X1, double Y1, double X2, double Y2, double X3, double Y3)
        {
            WritePoints(TNDROp.opRoundRect, XU2I(X1), YU2I(Y1), XU2I(X2), YU2I(Y2), XU2I(X3), YU2I(Y3));
        }

        /// <summary>The bitmap goes into the snapshot as a PNG image.</summary>
        public override void PrintBitmapRect(double X1, double Y1, double X2, double Y2, TBitmap Graphic)
        {
            // The checks come before WritePoints, so an image opcode is never written without its
            // data.
            if (!CanWrite() || Graphic == null || Graphic.Bitmap == null)
                return;
            WritePoints(TNDROp.opImage, XU2I(X1), YU2I(Y1), XU2I(X2), YU2I(Y2));
            using (MemoryStream M = new MemoryStream())
            {
                Graphic.Bitmap.Save(M, System.Drawing.Imaging.ImageFormat.Png);
                // After the four corner values come a format tag, the byte count and the PNG
                // bytes.
                Writer.Write("PNG");
                Writer.Write((int)M.Length);
                Writer.Write(M.ToArray());
            }
        }
    }
}
