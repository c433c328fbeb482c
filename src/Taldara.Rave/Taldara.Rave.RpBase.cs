using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A saved pen (TBaseReport.PushPen/PopPen).</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public class TPenBuf : TPen
    {
    }

    /// <summary>A saved font (TBaseReport.PushFont/PopFont).</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public class TFontBuf : TFont
    {
    }

    /// <summary>A saved brush (TBaseReport.PushBrush/PopBrush).</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public class TBrushBuf : TBrush
    {
    }

    /// <summary>A tab stop list (TTab items) that TBaseReport pushes and pops.</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public class TTabList : TList
    {
        public void Assign(TTabList Source)
        {
            Clear();
            for (int I = 0; I < Source.Count; I++) Add(Source[I]);
        }

        public object get_Items(int Index)
        {
            return this[Index];
        }
    }

    /// <summary>One piece of text waiting in a line buffer (NoBufferLine off).</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public class TTextItem
    {
        public string Text;
        public double X;
        public double Y;
        public TPrintJustify Justify;
        public TFont Font;
        public int Col;
        public string Data;

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }

    /// <summary>The control points of the four Bezier quarters of an ellipse.</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public struct TEllipsePts
    {
        public double XA, YA, XB, YB, XC, YC, XD, YD, XE, YE;
    }

    [TUnitName("Taldara.Rave.RpBase")]
    public enum TPrintRange { prAllPages, prSelection, prPageNums }

    /// <summary>The print dialog's choices as the setup form and the printer read them.</summary>
    [TUnitName("Taldara.Rave.RpBase")]
    public struct TPrintDialogRec
    {
        public TPrintRange PrintRange;
        public int FromPage;
        public int ToPage;
        public int MinPage;
        public int MaxPage;
        public int Copies;
        public bool Collate;
        public bool PrintToFile;
        public Elrevia.Vcl.TPrintDialogOptions Options;
    }
}
