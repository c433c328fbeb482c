using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// The records of a report snapshot stream (NDR), as TRvNDRWriter writes them and TRPConverter
    /// reads them. The stream starts with "RNDR", the header (TNDRHeader) and then one byte per
    /// record followed by its arguments (inches as doubles, texts as length + UTF-16).
    /// </summary>
    [TUnitName("Taldara.Rave.RpDefine")]
    public enum TNDROp : byte
    {
        opEnd = 0,
        opPageBegin = 1,   // page width, page height
        opPageEnd = 2,
        opFont = 3,        // name, color, charset, pitch, size (pt), height (in), styles, rotation, super, sub
        opPen = 4,         // color, style, width (in), mode
        opBrush = 5,       // color, style
        opLeftText = 6,    // text, x, y
        opCenterText = 7,
        opRightText = 8,
        opBlockText = 9,   // text, x, y, width
        opMoveTo = 10,     // x, y
        opLineTo = 11,
        opRectangle = 12,  // x1, y1, x2, y2
        opEllipse = 13,
        opRoundRect = 14,  // x1, y1, x2, y2, x3, y3
        opHyperlink = 15,  // text ("" ends the link)
        opImage = 16,      // x1, y1, x2, y2, type, length, bytes
    }

    /// <summary>The job settings stored at the head of a report snapshot (unit RpDefine).</summary>
    [TUnitName("Taldara.Rave.RpDefine")]
    public class TNDRHeader
    {
        public int PageCount;
        public TOrientation Orientation;
        public short DMPaperSize = 256;
        public short DMPaperWidth;
        public short DMPaperLength;
        public short Copies = 1;
        public bool Collate;
        public TDuplex Duplex;
        public short Bin;
        public double PaperWidth = 8.5;
        public double PaperHeight = 11.0;
    }
}
