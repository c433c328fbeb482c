/*
 * Describes a TrueType font whose widths and metrics come from the installed face. SetFontData
 * measures the characters with System.Drawing, reads the ascent and descent, and has the font file
 * load the face's bytes. InitData writes the font dictionary with a /Widths array for codes
 * 32..255. The descriptor and the font file are separate objects owned here, and embedding depends
 * on whether LoadFace found data.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// A TrueType font of the PDF document: its widths measured from the installed face, a font
    /// descriptor object and, when the face's file can be read, the embedded font program.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFFontTrueType : TRPPDFFont
    {
        protected internal TRPPDFFontDescriptor FDescriptor;
        /// <summary>
        /// Defaults in thousandths of the em, used until SetFontData replaces them.
        /// </summary>
        protected internal int FAscent = 905;
        protected internal int FDescent = -212;

        public TRPPDFFontTrueType(object AOwner) : base(AOwner)
        {
            FDescriptor = new TRPPDFFontDescriptor(AOwner, this);
            FFontFile = new TRPPDFFontFile(AOwner);
        }

        /// <summary>Measures the widths of characters 0..255 (thousandths of the em) and reads the face's metrics.</summary>
        public void SetFontData()
        {
            FontStyle Style = FontStyle.Regular;
            if (((int)FontStyles & 1) != 0) Style |= FontStyle.Bold;
            if (((int)FontStyles & 2) != 0) Style |= FontStyle.Italic;
            // A 1000-pixel font makes each measured width come out directly in thousandths of the
            // em, the unit FontWidths holds.
            using (Font AFont = new Font(FontName, 1000f, Style, GraphicsUnit.Pixel))
            using (Bitmap ABitmap = new Bitmap(1, 1))
            using (Graphics AGraphics = Graphics.FromImage(ABitmap))
            {
                // The typographic format leaves out the default padding, and the extra flag keeps
                // a space from measuring as zero.
                StringFormat Format = StringFormat.GenericTypographic;
                Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                System.Text.Encoding Ansi = System.Text.Encoding.GetEncoding(1252);
                // Codes below 32 are not measured and keep width 0. Each byte is decoded through
                // code page 1252 to get the character that is measured.
                for (int I = 32; I < 256; I++)
                {
                    string Ch = Ansi.GetString(new byte[] { (byte)I });
                    FontWidths[I] = (int)Math.Round(AGraphics.MeasureString(Ch, AFont, 100000, Format).Width);
                }
                FontFamily Family = AFont.FontFamily;
                int Em = Family.GetEmHeight(Style);
                // Integer division truncates. With an em of 2048, a cell ascent of 1854 gives an
                // ascent of 905, and a cell descent of 434 gives -211.
                FAscent = Family.GetCellAscent(Style) * 1000 / Em;
                FDescent = -Family.GetCellDescent(Style) * 1000 / Em;
            }
            // Runs last, with the same style. If no .ttf file is found, FontData gets no bytes and
            // IsEmbeddingAllowed stays false.
            FFontFile.LoadFace(FontName, Style);
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /Font");
            RvRenderPDF.PrintLn("/Subtype /TrueType");
            RvRenderPDF.PrintLnF("/Name /%s", new object[] { ObjectName });
            RvRenderPDF.PrintLnF("/BaseFont /%s", new object[] { PDFFontName });
            RvRenderPDF.PrintLn("/FirstChar 32");
            RvRenderPDF.PrintLn("/LastChar 255");
            System.Text.StringBuilder Widths = new System.Text.StringBuilder("/Widths [");
            // Writes one width per code from 32 to 255, 224 in all. A line break follows each code
            // ending in 15, so each line holds 16 widths, and TrimEnd drops the break after 255.
            for (int I = 32; I < 256; I++)
                Widths.Append(FontWidths[I]).Append(I % 16 == 15 ? "\n" : " ");
            RvRenderPDF.PrintLn(Widths.ToString().TrimEnd() + "]");
            RvRenderPDF.PrintLnF("/Encoding /%s", new object[] { EncodingName() });
            // Unbuffered, the descriptor is written right after this object and takes the next number.
            RvRenderPDF.PrintLnF("/FontDescriptor %d 0 R", new object[] { RvRenderPDF.BufferDocument ? Descriptor.GetID() : GetID() + 1 });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }

        public override void Dispose()
        {
            // Frees the descriptor and the font file once; the font file is the base-class field
            // set in the constructor.
            if (!Disposed_)
            {
                FDescriptor.Free();
                FFontFile.Free();
            }
            base.Dispose();
        }

        public TRPPDFFontDescriptor Descriptor
        {
            get { return FDescriptor; }
        }

        public bool IsEmbeddingAllowed
        {
            get { return FFontFile.FontData != null; }
        }

        public int Ascent
        {
            get { return FAscent; }
        }

        public int Descent
        {
            get { return FDescent; }
        }
    }
}
