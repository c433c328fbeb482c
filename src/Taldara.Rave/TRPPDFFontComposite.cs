/*
 * Builds a Type0 font for CJK text out of four PDF objects. The constructor creates the
 * descendant, descriptor and ToUnicode parts with the same owner, SetFontData picks the CMap and
 * character collection from the charset, and SetCharBits gathers the characters seen in text.
 * InitData writes only the Type0 dictionary and refers to the parts by their IDs. Dispose frees
 * the parts together with this object.
 */
using System;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// A composite (Type0) font for the Japanese, Korean and Chinese charsets: the font names a
    /// predefined CMap, a CIDFontType2 descendant with its descriptor, and a ToUnicode map of the
    /// characters SetCharBits saw in the text.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFFontComposite : TRPPDFFont
    {
        protected internal TRPPDFCompositePart FDescendant;
        protected internal TRPPDFFontDescriptor FDescriptor;
        protected internal TRPPDFCompositePart FUnicode;
        /// <summary>
        /// A sorted set, so each character is kept once and UsedChars yields them in ascending code
        /// order, whatever order SetCharBits saw them in.
        /// </summary>
        protected internal SortedSet<char> FUsedChars = new SortedSet<char>();
        /// <summary>
        /// The Japanese CMap and collection stay in force until SetFontData runs.
        /// </summary>
        protected internal string FCMapName = "90ms-RKSJ-H";
        protected internal string FOrdering = "Japan1";

        public TRPPDFFontComposite(object AOwner) : base(AOwner)
        {
            FDescendant = new TRPPDFCompositePart(AOwner, this, false);
            FDescriptor = new TRPPDFFontDescriptor(AOwner, this);
            FUnicode = new TRPPDFCompositePart(AOwner, this, true);
        }

        /// <summary>Chooses the CMap and character collection of the font's charset.</summary>
        public void SetFontData()
        {
            // The charset goes through RpDefine.ConvertCharset first. Values 129 and 130 both
            // select the Korean CMap and Korea1, and any other value selects the Japanese pair.
            switch (RpDefine.ConvertCharset((byte)(int)FontCharset))
            {
                case 129: FCMapName = "KSCms-UHC-H"; FOrdering = "Korea1"; break;
                case 130: FCMapName = "KSCms-UHC-H"; FOrdering = "Korea1"; break;
                default: FCMapName = "90ms-RKSJ-H"; FOrdering = "Japan1"; break;
            }
        }

        /// <summary>Marks the characters of AText as used, for the ToUnicode map.</summary>
        public void SetCharBits(string AText)
        {
            // Adding a character that is already present leaves the set unchanged, and a null
            // AText adds nothing.
            foreach (char Ch in AText ?? "")
                FUsedChars.Add(Ch);
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
            }
            // The flag is read once, so both references below follow the same numbering rule.
            // Buffered, they use the parts' own IDs; unbuffered, they use offsets from this
            // object's number, so ID 10 gives descendant 11 and ToUnicode 13.
            bool Buffered = RvRenderPDF.BufferDocument;
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<<");
            RvRenderPDF.PrintLn("/Type /Font");
            RvRenderPDF.PrintLn("/Subtype /Type0");
            RvRenderPDF.PrintLnF("/Name /%s", new object[] { ObjectName });
            RvRenderPDF.PrintLnF("/BaseFont /%s", new object[] { PDFFontName });
            RvRenderPDF.PrintLnF("/Encoding /%s", new object[] { FCMapName });
            // Unbuffered, descendant, descriptor and ToUnicode follow this object in that order.
            RvRenderPDF.PrintLnF("/DescendantFonts [%d 0 R]", new object[] { Buffered ? Descendant.GetID() : GetID() + 1 });
            RvRenderPDF.PrintLnF("/ToUnicode %d 0 R", new object[] { Buffered ? Unicode.GetID() : GetID() + 3 });
            RvRenderPDF.PrintLn(">>");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }

        public override void Dispose()
        {
            // The guard keeps a second Dispose from freeing the parts again; base.Dispose then
            // frees the data stream and sets the flag.
            if (!Disposed_)
            {
                FDescendant.Free();
                FDescriptor.Free();
                FUnicode.Free();
            }
            base.Dispose();
        }

        public TRPPDFCompositePart Descendant
        {
            get { return FDescendant; }
        }

        public TRPPDFFontDescriptor Descriptor
        {
            get { return FDescriptor; }
        }

        public TRPPDFCompositePart Unicode
        {
            get { return FUnicode; }
        }

        public string Ordering
        {
            get { return FOrdering; }
        }

        public IEnumerable<char> UsedChars
        {
            get { return FUsedChars; }
        }
    }
}
