/*
 * Sequential font-metrics record. CharSet.Auto lets the marshaller pick ANSI or Unicode.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The Windows TEXTMETRIC record (TTextMetric).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct tagTEXTMETRIC {
        public int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth,
            tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
        /// <summary>
        /// These char fields take one or two bytes depending on that choice, so the record's native
        /// size changes with it.
        /// </summary>
        public char tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
        public byte tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
    }
}
