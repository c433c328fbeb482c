/*
 * Holds the state TRPRender works with: the report stream and its converter, the input and output
 * file names, the rendering and active flags, the page range to render, and paper and pen values.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The state fields of TRPRender; Converter is the reader of the report stream during a render.</summary>
    public partial class TRPRender
    {
        protected internal TRPConverter Converter;
        protected internal TStream FNDRStream;
        protected internal bool FIsInternalNDRStream;
        protected internal bool FRendering;
        protected internal string FInputFileName = "";
        protected internal string FOutputFileName = "";
        protected internal string FFileExtension = "";
        protected internal string FDisplayName = "";
        protected internal bool FActive;
        protected internal TStringList FMacroData;
        protected internal TDecodeImageEvent FOnDecodeImage;
        protected internal lw ValidDestination;
        protected internal string FSelection = "";
        /// <summary>
        /// Unless set otherwise, the range covers pages 1 through 9999.
        /// </summary>
        protected internal int FFirstPage = 1;
        protected internal int FLastPage = 9999;
        protected internal TFrameMode snFrameMode;
        protected internal double snPenWidth;
        protected internal double snPaperWidth;
        protected internal double snPaperHeight;
        protected internal bool FTransparentBitmaps;
        protected internal TBKMode FTextBKMode;
    }
}
