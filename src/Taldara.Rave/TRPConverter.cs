/*
 * Reads a report snapshot back and plays it into a TRPRender. OpenReader copies the whole stream
 * into memory, checks the signature and fills ReportHeader and Title. Generate then walks the
 * records up to opEnd, keeping the latest font, pen, brush, hyperlink and page size in public
 * fields, and calls the renderer only for pages inside the chosen range. The constructor links the
 * renderer back to this converter, which is how the renderer's callbacks reach these fields.
 */
using System;
using System.IO;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The reader of a report snapshot stream (unit RpRender): it reads the header TRvNDRWriter
    /// wrote and replays the pages' records into a renderer's drawing calls, keeping the current
    /// font, pen, brush and hyperlink where the renderer reads them.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRender")]
    public class TRPConverter
    {
        public readonly TNDRHeader ReportHeader = new TNDRHeader();
        public string Title = "";
        public readonly TFont Font = new TFont();
        public readonly TPen Pen = new TPen();
        public readonly TBrush Brush = new TBrush();
        /// <summary>The current font as written: Size in points, Height in inches, Rotation in degrees.</summary>
        public readonly TSaveFont FontData = new TSaveFont();
        /// <summary>
        /// Pen width in inches as read; Pen.Width holds the same width in device pixels.
        /// </summary>
        public double PenWidth;
        public string Hyperlink = "";
        /// <summary>True when an image repeats one already drawn (same bytes), so a renderer can reuse it.</summary>
        public bool ReuseGraphic;
        public double PageWidth;
        public double PageHeight;

        protected readonly TStream NDRStream;
        protected readonly TRPRender Render;
        /// <summary>
        /// Keys are Base64 copies of the image bytes met on drawn pages, used to set ReuseGraphic.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<string> SeenImages = new System.Collections.Generic.HashSet<string>();

        public TRPConverter(TStream ANDRStream, TRPRender ARender)
        {
            NDRStream = ANDRStream;
            Render = ARender;
            Render.Converter = this;
        }

        public double LineHeight { get { return FontData.Height; } }
        public double FontRotation { get { return FontData.Rotation; } }
        public TColor TextColor { get { return Font.Color; } }
        public TColor PenColor { get { return Pen.Color; } }
        public TColor BrushColor { get { return Brush.Color; } }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        private BinaryReader OpenReader()
        {
            // Reading always starts from position 0, so ReadHeader and Generate can both be called
            // on the same stream, and each re-reads the header.
            NDRStream.Position = 0;
            byte[] Data = new byte[NDRStream.Size];
            NDRStream.ReadBuffer(Data, Data.Length);
            // Encoding.Unicode makes ReadString take a 7-bit encoded byte length followed by
            // UTF-16 text, the form the writer's strings use.
            BinaryReader R = new BinaryReader(new MemoryStream(Data), Encoding.Unicode);
            byte[] Sig = R.ReadBytes(TRvNDRWriter.Signature.Length);
            // A stream that does not begin with the writer's signature bytes is rejected before
            // any header field is read.
            if (Encoding.ASCII.GetString(Sig) != Encoding.ASCII.GetString(TRvNDRWriter.Signature))
                Units.RpDefine.RaiseError(Units.RpDefine.Trans("Invalid report stream."));
            // These reads must follow the exact order and sizes the writer used; one field out of
            // step shifts every later value.
            ReportHeader.PageCount = R.ReadInt32();
            ReportHeader.Orientation = (TOrientation)R.ReadByte();
            ReportHeader.DMPaperSize = R.ReadInt16();
            ReportHeader.DMPaperWidth = R.ReadInt16();
            ReportHeader.DMPaperLength = R.ReadInt16();
            ReportHeader.Copies = R.ReadInt16();
            ReportHeader.Collate = R.ReadBoolean();
            ReportHeader.Duplex = (TDuplex)R.ReadByte();
            ReportHeader.Bin = R.ReadInt16();
            ReportHeader.PaperWidth = R.ReadDouble();
            ReportHeader.PaperHeight = R.ReadDouble();
            Title = R.ReadString();
            return R;
        }

        /// <summary>Reads the header only (page count, paper, title).</summary>
        public void ReadHeader()
        {
            OpenReader();
        }

        /// <summary>
        /// Replays the report into the renderer. AFirstPage 0 renders the whole document between
        /// DocBegin and DocEnd, limited to the renderer's FirstPage..LastPage; otherwise only pages
        /// AFirstPage..ALastPage (ALastPage 0: AFirstPage alone) are drawn, as a preview does.
        /// </summary>
        public void Generate(int AFirstPage, int ALastPage)
        {
            BinaryReader R = OpenReader();
            bool Whole = AFirstPage == 0;
            // Examples: Generate(0, 0) with Render.FirstPage 0 and LastPage 5 draws pages 1 to 5
            // inside DocBegin/DocEnd. Generate(3, 0) draws page 3 alone and Generate(2, 4) draws
            // pages 2 to 4, both without the document calls.
            int First = Whole ? Math.Max(1, Render.FirstPage) : AFirstPage;
            int Last = Whole ? Render.LastPage : (ALastPage == 0 ? AFirstPage : ALastPage);
            if (Whole)
                Render.DocBegin();
            int Page = 0;
            bool Draw = false;
            while (true)
            {
                // Only opEnd leaves the loop, so a truncated stream ends in an end-of-stream
                // exception from BinaryReader.
                TNDROp Op = (TNDROp)R.ReadByte();
                if (Op == TNDROp.opEnd)
                    break;
                switch (Op)
                {
                    case TNDROp.opPageBegin:
                        Page++;
                        PageWidth = R.ReadDouble();
                        PageHeight = R.ReadDouble();
                        // Pages are counted from 1 as opPageBegin records are met, and this flag
                        // decides whether every record up to opPageEnd is drawn or skipped.
                        Draw = Page >= First && Page <= Last;
                        if (Draw)
                        {
                            Render.PaperWidth = PageWidth;
                            Render.PaperHeight = PageHeight;
                            Render.PageBegin();
                        }
                        break;
                    case TNDROp.opPageEnd:
                        if (Draw)
                            Render.PageEnd();
                        Draw = false;
                        break;
                    case TNDROp.opFont:
                        // State records update the fields even on skipped pages, so the font, pen
                        // and brush in force when a drawn page starts are still right; only the
                        // renderer notice waits for a drawn page.
                        Font.Name = R.ReadString();
                        Font.Color = (TColor)R.ReadInt32();
                        Font.Charset = R.ReadByte();
                        Font.Pitch = (TFontPitch)R.ReadByte();
                        FontData.Size = R.ReadDouble();
                        FontData.Height = R.ReadDouble();
                        // Font.Size holds whole points, so 10.5 pt rounds to 10 (Math.Round rounds
                        // halves to even) while FontData.Size keeps 10.5.
                        Font.Size = (int)Math.Round(FontData.Size);
                        Font.Style = (TFontStyles)R.ReadByte();
                        FontData.Rotation = R.ReadInt32();
                        FontData.Superscript = R.ReadBoolean();
                        FontData.Subscript = R.ReadBoolean();
                        FontData.Color = Font.Color;
                        FontData.Bold = (Font.Style & TFontStyles.fsBold) != 0;
                        FontData.Italic = (Font.Style & TFontStyles.fsItalic) != 0;
                        FontData.Underline = (Font.Style & TFontStyles.fsUnderline) != 0;
                        FontData.Strikeout = (Font.Style & TFontStyles.fsStrikeOut) != 0;
                        if (Draw)
                            Render.FontChanged(this);
                        break;
                    case TNDROp.opPen:
                        Pen.Color = (TColor)R.ReadInt32();
                        Pen.Style = (TPenStyle)R.ReadByte();
                        PenWidth = R.ReadDouble();
                        Pen.Mode = (TPenMode)R.ReadByte();
                        // The width goes from inches to device pixels at the renderer's X
                        // resolution, never below one: 0.01 in at 96 DPI gives 0.96, which rounds
                        // to 1.
                        Pen.Width = Math.Max(1, (int)Math.Round(PenWidth * Render.XDPI));
                        Render.PenWidth = PenWidth;
                        if (Draw)
                            Render.PenChanged(this);
                        break;
                    case TNDROp.opBrush:
                        Brush.Color = (TColor)R.ReadInt32();
                        Brush.Style = (TBrushStyle)R.ReadByte();
                        if (Draw)
                            Render.BrushChanged(this);
                        break;
                    case TNDROp.opHyperlink:
                        // The hyperlink is stored only; no renderer call is made for it, so a
                        // renderer sees it through this field.
                        Hyperlink = R.ReadString();
                        break;
                    case TNDROp.opLeftText:
                    case TNDROp.opCenterText:
                    case TNDROp.opRightText:
                    case TNDROp.opBlockText:
                        {
                            string Text = R.ReadString();
                            double X = R.ReadDouble();
                            double Y = R.ReadDouble();
                            // Arguments are read before the Draw test, so skipped records still
                            // consume their bytes and the next op byte lines up.
                            double W = Op == TNDROp.opBlockText ? R.ReadDouble() : 0;
                            if (!Draw)
                                break;
                            if (Op == TNDROp.opLeftText)
                                Render.LeftText(Text, X, Y);
                            else if (Op == TNDROp.opCenterText)
                                Render.CenterText(Text, X, Y);
                            else if (Op == TNDROp.opRightText)
                                Render.RightText(Text, X, Y);
                            else
                                Render.PrintSpaces(Text, X, Y, W);
                        }
                        break;
                    case TNDROp.opMoveTo:
                    case TNDROp.opLineTo:
                        {
                            double X = R.ReadDouble();
                            double Y = R.ReadDouble();
                            if (Draw && Op == TNDROp.opMoveTo)
                                Render.MoveTo(X, Y);
                            else if (Draw)
                                Render.LineTo(X, Y);
                        }
                        break;
                    case TNDROp.opRectangle:
                    case TNDROp.opEllipse:
                        {
                            double X1 = R.ReadDouble(), Y1 = R.ReadDouble(), X2 = R.ReadDouble(), Y2 = R.ReadDouble();
                            if (Draw && Op == TNDROp.opRectangle)
                                Render.Rectangle(X1, Y1, X2, Y2);
                            else if (Draw)
                                Render.Ellipse(X1, Y1, X2, Y2);
                        }
                        break;
                    case TNDROp.opRoundRect:
                        {
                            double X1 = R.ReadDouble(), Y1 = R.ReadDouble(), X2 = R.ReadDouble(), Y2 = R.ReadDouble();
                            double X3 = R.ReadDouble(), Y3 = R.ReadDouble();
                            if (Draw)
                                Render.RoundRect(X1, Y1, X2, Y2, X3, Y3);
                        }
                        break;
                    case TNDROp.opImage:
                        {
                            double X1 = R.ReadDouble(), Y1 = R.ReadDouble(), X2 = R.ReadDouble(), Y2 = R.ReadDouble();
                            string ImageType = R.ReadString();
                            // The image length is an Int32 written just before its bytes.
                            byte[] Bytes = R.ReadBytes(R.ReadInt32());
                            if (!Draw)
                                break;
                            // HashSet.Add returns false for bytes already seen, so a second
                            // drawing of the same image sets ReuseGraphic to true; images on
                            // skipped pages are never added.
                            ReuseGraphic = !SeenImages.Add(Convert.ToBase64String(Bytes));
                            // The bytes are copied into a fresh memory stream rewound to 0, so the
                            // renderer reads the image from its start.
                            TMemoryStream S = new TMemoryStream();
                            S.WriteBuffer(Bytes, Bytes.Length);
                            S.Position = 0;
                            Render.PrintImageRect(X1, Y1, X2, Y2, S, ImageType);
                        }
                        break;
                    default:
                        // An unknown op byte raises the invalid-stream error, since the record's
                        // length can't be known in order to skip it.
                        Units.RpDefine.RaiseError(Units.RpDefine.Trans("Invalid report stream."));
                        break;
                }
            }
            // DocEnd pairs with the DocBegin above and is called only for whole-document runs.
            if (Whole)
                Render.DocEnd();
        }
    }
}
