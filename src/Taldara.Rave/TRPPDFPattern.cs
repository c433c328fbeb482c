/*
 * Produces a coloured tiling pattern for a hatched brush. SetPattern stores the style and colour,
 * HatchPath turns the style into line operators for an 8 x 8 cell, and InitData writes the pattern
 * stream with the colour set for both stroke and fill. The resources live in a second object whose
 * ID, when unbuffered, is assigned here.
 */
using System;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// A coloured tiling pattern for a hatched brush (bsHorizontal ... bsDiagCross): an 8 x 8
    /// point cell with the hatch lines in the brush colour; its resources are a second object.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFPattern : TRPPDFObject
    {
        protected internal TBrushStyle FStyle;
        protected internal TColor FColor;
        protected internal TRPPDFPatternResource FPatternResource;

        public TRPPDFPattern(object AOwner) : base(AOwner)
        {
            FPatternResource = new TRPPDFPatternResource(AOwner);
        }

        public void SetPattern(TBrushStyle AStyle, TColor AFillColor)
        {
            FStyle = AStyle;
            FColor = AFillColor;
        }

        /// <summary>The hatch lines of the cell as path operators.</summary>
        protected internal string HatchPath()
        {
            switch (FStyle)
            {
                case TBrushStyle.bsHorizontal: return "0 4 m 8 4 l S";
                case TBrushStyle.bsVertical: return "4 0 m 4 8 l S";
                case TBrushStyle.bsFDiagonal: return "0 8 m 8 0 l S";
                case TBrushStyle.bsBDiagonal: return "0 0 m 8 8 l S";
                case TBrushStyle.bsCross: return "0 4 m 8 4 l S 4 0 m 4 8 l S";
                case TBrushStyle.bsDiagCross: return "0 8 m 8 0 l S 0 0 m 8 8 l S";
                // Any style outside the six hatches fills the whole cell.
                default: return "0 0 8 8 re f";
            }
        }

        protected internal override void InitData()
        {
            if (!RvRenderPDF.BufferDocument)
            {
                RvRenderPDF.CurrentID = RvRenderPDF.CurrentID + 1;
                SetID(RvRenderPDF.CurrentID);
                // The resource object's own InitData never assigns an ID, so this is where it gets
                // one when unbuffered: the number after the pattern's.
                PatternResource.SetID(RvRenderPDF.CurrentID + 1);
            }
            // Negative colour values are written as 0, that is black. The low byte is red, so
            // 0x0000FF gives "1 0 0" and 0x808080 gives "0.502 0.502 0.502".
            int C = (int)FColor < 0 ? 0 : (int)FColor;
            string Rgb = string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###}", (C & 0xFF) / 255.0, ((C >> 8) & 0xFF) / 255.0, ((C >> 16) & 0xFF) / 255.0);
            // The same colour is set for stroking and filling, with a 0.5 line width, ahead of the
            // hatch path.
            string Content = Rgb + " RG " + Rgb + " rg 0.5 w " + HatchPath();
            RvRenderPDF.ActiveStream = DataStream;
            RvRenderPDF.PrintLnF("%d 0 obj", new object[] { GetID() });
            RvRenderPDF.PrintLn("<< /Type /Pattern /PatternType 1 /PaintType 1 /TilingType 1");
            RvRenderPDF.PrintLn("/BBox [0 0 8 8] /XStep 8 /YStep 8");
            RvRenderPDF.PrintLnF("/Resources %d 0 R", new object[] { PatternResource.GetID() });
            RvRenderPDF.PrintLnF("/Length %d >>", new object[] { Content.Length });
            RvRenderPDF.PrintLn("stream");
            RvRenderPDF.PrintLn(Content);
            RvRenderPDF.PrintLn("endstream");
            RvRenderPDF.PrintLn("endobj");
            RvRenderPDF.PrintLn("");
            RvRenderPDF.ActiveStream.Position = 0;
        }

        public override void Dispose()
        {
            // The resource object is disposed together with the pattern, and only once.
            if (!Disposed_)
                FPatternResource.Dispose();
            base.Dispose();
        }

        /// <summary>The resource name pages list the pattern under.</summary>
        public string ObjectName
        {
            // Joins the style's numeric value with the colour as eight hex digits, so one style
            // and colour always give one name. Colour 0x0000FF, for example, gives a name ending
            // in _000000FF.
            get { return "P" + (int)FStyle + "_" + ((int)FColor).ToString("X8"); }
        }

        public TRPPDFPatternResource PatternResource
        {
            get { return FPatternResource; }
        }
    }
}
