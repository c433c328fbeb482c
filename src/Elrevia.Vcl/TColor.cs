/*
 * Defines the named colors as int values: plain colors hold blue, green and red bytes with red in
 * the low byte, as in a Windows COLORREF, while system colors set the top bit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Graphics")]
    public enum TColor {
        /// <summary>
        /// Example: clRed is 0x0000FF and clBlue 0xFF0000; clLtGray and clDkGray share clSilver's
        /// and clGray's values, so those names are aliases.
        /// </summary>
        clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080, clNavy = 0x800000,
        clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080, clSilver = 0xC0C0C0, clRed = 0x0000FF,
        clLime = 0x00FF00, clYellow = 0x00FFFF, clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00,
        clLtGray = 0xC0C0C0, clDkGray = 0x808080, clWhite = 0xFFFFFF, clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6,
        /// <summary>
        /// clNone and clDefault lie above the 24-bit color range, so they cannot be mistaken for an
        /// RGB value.
        /// </summary>
        clCream = 0xF0FBFF, clMedGray = 0xA4A0A0, clNone = 0x1FFFFFFF, clDefault = 0x20000000,
        /// <summary>
        /// The top bit marks a system color and the low byte is its index, from 0 for clScrollBar
        /// to 0x18 for clInfoBk; unchecked lets these values above int.MaxValue be stored as
        /// negative ints.
        /// </summary>
        clScrollBar = unchecked((int)0x80000000), clBackground = unchecked((int)0x80000001),
        clActiveCaption = unchecked((int)0x80000002), clInactiveCaption = unchecked((int)0x80000003),
        clMenu = unchecked((int)0x80000004), clWindow = unchecked((int)0x80000005),
        clWindowFrame = unchecked((int)0x80000006), clMenuText = unchecked((int)0x80000007),
        clWindowText = unchecked((int)0x80000008), clCaptionText = unchecked((int)0x80000009),
        clActiveBorder = unchecked((int)0x8000000A), clInactiveBorder = unchecked((int)0x8000000B),
        clAppWorkSpace = unchecked((int)0x8000000C), clHighlight = unchecked((int)0x8000000D),
        clHighlightText = unchecked((int)0x8000000E), clBtnFace = unchecked((int)0x8000000F),
        clBtnShadow = unchecked((int)0x80000010), clGrayText = unchecked((int)0x80000011),
        clBtnText = unchecked((int)0x80000012), clInactiveCaptionText = unchecked((int)0x80000013),
        clBtnHighlight = unchecked((int)0x80000014), cl3DDkShadow = unchecked((int)0x80000015),
        cl3DLight = unchecked((int)0x80000016), clInfoText = unchecked((int)0x80000017),
        clInfoBk = unchecked((int)0x80000018)
    }
}
