using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A saved cursor position in inches (TBaseReport.PushPos/SavePos).</summary>
    public partial class TPosition
    {
        public double X;
        public double Y;

        public void Free()
        {
        }
    }

    /// <summary>One tab stop (TBaseReport.SetTab): position, width and margin in inches, box lines and shade.</summary>
    public partial class TTab
    {
        public double Pos;
        public TPrintJustify Justify;
        public double Width;
        public double Margin;
        public bool Left;
        public bool Right;
        public bool Top;
        public bool Bottom;
        public byte Shade;

        public void Free()
        {
        }
    }

    /// <summary>
    /// The report's font as TBaseReport keeps it: Name as a short string (length byte + at most 60
    /// characters), Height/Width/Ascent/Descent in inches, Size in points.
    /// </summary>
    public partial class TSaveFont
    {
        public byte[] Name = new byte[61];
        public TColor Color;
        public TFontPitch Pitch;
        public int CharSet;
        public double Height;
        public double Size;
        public double Width;
        public double Ascent;
        public double Descent;
        public bool Bold;
        public bool Underline;
        public bool Italic;
        public bool Strikeout;
        public bool Subscript;
        public bool Superscript;
        public int Rotation;
        public TFontAlign Align;

        public void Assign(TSaveFont Source)
        {
            Name = (byte[])Source.Name.Clone();
            Color = Source.Color;
            Pitch = Source.Pitch;
            CharSet = Source.CharSet;
            Height = Source.Height;
            Size = Source.Size;
            Width = Source.Width;
            Ascent = Source.Ascent;
            Descent = Source.Descent;
            Bold = Source.Bold;
            Underline = Source.Underline;
            Italic = Source.Italic;
            Strikeout = Source.Strikeout;
            Subscript = Source.Subscript;
            Superscript = Source.Superscript;
            Rotation = Source.Rotation;
            Align = Source.Align;
        }

        public void Free()
        {
        }
    }

    /// <summary>A buffered line segment (P1..P2 along the line, C1 the fixed coordinate, inches) with its pen.</summary>
    public partial class TLineList
    {
        public double P1;
        public double P2;
        public double C1;
        public TColor Color;
        public TPenMode Mode;
        public TPenStyle Style;
        public int Width;

        public void Free()
        {
        }
    }
}
