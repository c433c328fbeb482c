/*
 * Declares the wingdi.h records that gdi32 calls fill or read, plus the font enumeration callback
 * type. Each record is a sequential struct whose field order mirrors the native layout, so
 * marshaling copies it field for field. The records declared with CharSet.Auto carry their strings
 * in the platform's character width, either inline or as pointers. TFNOldFontEnumProc is the
 * managed shape of the EnumFonts callback, which receives each font's LOGFONT and TEXTMETRIC by
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
    // The Windows GDI records (wingdi.h) the gdi32 declarations of CommDlg.cs take: fonts, text metrics,
    // character widths, the printer DEVMODE and the print-job DOCINFO.

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct tagLOGFONT
    {
        public int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
        public byte lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;
        /// <summary>
        /// ByValTStr with SizeConst 32 marshals an inline array of 32 characters including the
        /// terminator, so a face name keeps at most 31 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string lfFaceName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagPANOSE
    {
        public byte bFamilyType, bSerifStyle, bWeight, bProportion, bContrast, bStrokeVariation, bArmStyle, bLetterform, bMidline, bXHeight;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _ABC
    {
        /// <summary>
        /// A and C are signed because a glyph may overhang its neighbours; only the B width is
        /// unsigned.
        /// </summary>
        public int abcA;
        public uint abcB;
        public int abcC;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _devicemode
    {
        /// <summary>
        /// Field order and widths must match DEVMODE exactly: adding, dropping or reordering one
        /// field shifts every field after it, and the driver reads wrong values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmDeviceName;
        public ushort dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
        public uint dmFields;
        public short dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale, dmCopies, dmDefaultSource, dmPrintQuality;
        public short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string dmFormName;
        public ushort dmLogPixels;
        public uint dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
        public uint dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2, dmPanningWidth, dmPanningHeight;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _OUTLINETEXTMETRIC
    {
        public uint otmSize;
        public tagTEXTMETRIC otmTextMetrics;
        public byte otmFiller;
        public tagPANOSE otmPanoseNumber;
        public uint otmfsSelection, otmfsType;
        public int otmsCharSlopeRise, otmsCharSlopeRun, otmItalicAngle;
        public uint otmEMSquare;
        public int otmAscent, otmDescent;
        public uint otmLineGap, otmsCapEmHeight, otmsXHeight;
        public TRect otmrcFontBox;
        public int otmMacAscent, otmMacDescent;
        public uint otmMacLineGap, otmusMinimumPPEM;
        public TPoint otmptSubscriptSize, otmptSubscriptOffset, otmptSuperscriptSize, otmptSuperscriptOffset;
        public uint otmsStrikeoutSize;
        public int otmsStrikeoutPosition, otmsUnderscoreSize, otmsUnderscorePosition;
        /// <summary>
        /// Per wingdi, these four hold byte offsets from the start of the record to the name
        /// strings, not addresses.
        /// </summary>
        public IntPtr otmpFamilyName, otmpFaceName, otmpStyleName, otmpFullName;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _DOCINFO
    {
        /// <summary>
        /// StartDoc expects cbSize to hold the record's marshaled size, as Marshal.SizeOf gives it.
        /// </summary>
        public int cbSize;
        public string lpszDocName, lpszOutput, lpszDatatype;
        public uint fwType;
    }

    /// <summary>The EnumFonts callback.</summary>
    public delegate int TFNOldFontEnumProc(ref tagLOGFONT LogFont, ref tagTEXTMETRIC TextMetric, uint FontType, IntPtr Data);
}
