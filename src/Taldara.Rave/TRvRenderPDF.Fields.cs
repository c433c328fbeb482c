/*
 * Declares the PDF renderer's working state as protected internal fields, which the rest of the
 * partial class and other types in the assembly read and write directly. None of them has an
 * initializer, so every flag starts false, every number starts at zero, and every list, stream,
 * object, array and event starts null until other code sets it.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The state fields of TRvRenderPDF: the document's object lists, the current page and font, the output stream and the settings behind its properties.</summary>
    public partial class TRvRenderPDF
    {
        protected internal bool FFontChanged;
        protected internal bool FUnderlineFont;
        protected internal bool FStrikeoutFont;
        protected internal double FFontSize;
        protected internal double FFontRotation;
        protected internal TRPPDFFont FCurrentFontObject;
        protected internal int FCurrentID;
        protected internal int FXObjectCurrentID;
        protected internal TStream FDataStream;
        protected internal TStream FOwnedStream;
        protected internal TRPPDFPage FCurrentPageObject;
        /// <summary>
        /// These six TStringList fields start null and have to be created before anything is added
        /// to them.
        /// </summary>
        protected internal TStringList FPageList;
        protected internal TStringList FXObjectList;
        protected internal TStringList FFontList;
        protected internal TStringList FPatternList;
        protected internal TStringList FXRefList;
        protected internal TStringList FOutlineList;
        protected internal TRPPDFCatalog FCatalogObject;
        protected internal TRPPDFOutlines FOutlinesObject;
        protected internal TRPPDFPages FPagesObject;
        protected internal TRPPDFProcSet FProcSetObject;
        protected internal TRPPDFDocInfo FDocInfo;
        protected internal TBitmap FFontBitmap;
        protected internal bool FirstNewPage;
        /// <summary>
        /// Each entry holds one Bezier piece as a start point, two control points and an end point,
        /// laid out as in TSmallArcRecord; the array is null until it is allocated.
        /// </summary>
        protected internal TSmallArcRecord[] SmallArcData;
        protected internal int XRefPos;
        protected internal string FOpenMode;
        protected internal bool FDisableHyperlinks;
        protected internal bool FBufferDocument;
        protected internal TPDFFontEncoding FFontEncoding;
        protected internal TImageQualityRange FImageQuality;
        protected internal int FMetafileDPI;
        protected internal bool FEmbedBaseFonts;
        protected internal bool FUseCompression;
        protected internal bool FEmbedFonts;
        /// <summary>
        /// Starts null, so it has to be checked before it is raised.
        /// </summary>
        protected internal TCompressEvent FOnCompress;
    }
}
