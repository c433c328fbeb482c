/*
 * Converts between Delphi TColor values and System.Drawing colours. Negative TColor values are
 * system colours whose low byte indexes a fixed table of SystemColors. Non-negative values hold
 * RGB as 0x00BBGGRR. ToColor, ColorToRGB and FromColor share the private helpers SystemColor and
 * ToRgb.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Graphics unit: colour constants and conversions.</summary>
    public sealed partial class Graphics {
        /// <summary>
        /// These constants alias the TColor members, so code can write Graphics.clRed as it would
        /// in a Delphi unit.
        /// </summary>
        public const TColor clBlack = TColor.clBlack;
        public const TColor clMaroon = TColor.clMaroon;
        public const TColor clGreen = TColor.clGreen;
        public const TColor clOlive = TColor.clOlive;
        public const TColor clNavy = TColor.clNavy;
        public const TColor clPurple = TColor.clPurple;
        public const TColor clTeal = TColor.clTeal;
        public const TColor clGray = TColor.clGray;
        public const TColor clSilver = TColor.clSilver;
        public const TColor clRed = TColor.clRed;
        public const TColor clLime = TColor.clLime;
        public const TColor clYellow = TColor.clYellow;
        public const TColor clBlue = TColor.clBlue;
        public const TColor clFuchsia = TColor.clFuchsia;
        public const TColor clAqua = TColor.clAqua;
        public const TColor clWhite = TColor.clWhite;
        public const TColor clNone = TColor.clNone;
        public const TColor clDefault = TColor.clDefault;
        public const TColor clBtnFace = TColor.clBtnFace;
        public const TColor clBtnShadow = TColor.clBtnShadow;
        public const TColor clBtnHighlight = TColor.clBtnHighlight;
        public const TColor clBtnText = TColor.clBtnText;
        public const TColor clWindow = TColor.clWindow;
        public const TColor clWindowText = TColor.clWindowText;
        public const TColor clHighlight = TColor.clHighlight;
        public const TColor clHighlightText = TColor.clHighlightText;
        public const TColor clGrayText = TColor.clGrayText;
        public const TColor clInfoBk = TColor.clInfoBk;
        public const TColor clInfoText = TColor.clInfoText;

        static Graphics() {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        }

        /// <summary>The RGB value (0x00BBGGRR) of a colour; system colours are looked up.</summary>
        public static int ColorToRGB(TColor Color) {
            // A negative value selects a system colour by its low byte. For example, a low byte of
            // 15 gives SystemColors.Control, repacked as RGB. Otherwise, the top byte is masked
            // off.
            int value = (int)Color;
            if (value < 0) {
                return ToRgb(SystemColor(value & 0xFF));
            }
            return value & 0xFFFFFF;
        }

        /// <summary>The System.Drawing colour of a TColor; clNone is transparent.</summary>
        public static System.Drawing.Color ToColor(TColor Color) {
            // clNone and clDefault are tested before the sign test, so they never reach the
            // system-colour lookup.
            if (Color == TColor.clNone) {
                return System.Drawing.Color.Transparent;
            }
            if (Color == TColor.clDefault) {
                return System.Drawing.SystemColors.Control;
            }
            int value = (int)Color;
            if (value < 0) {
                return SystemColor(value & 0xFF);
            }
            // Red sits in the low byte. For example, 0x0000FF gives red 255, green 0 and blue 0.
            return System.Drawing.Color.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
        }

        /// <summary>
        /// Alpha is dropped, and a system colour becomes its current fixed RGB. So a round trip of
        /// clBtnFace returns a plain RGB TColor, not the negative system code.
        /// </summary>
        public static TColor FromColor(System.Drawing.Color Color) {
            return (TColor)ToRgb(Color);
        }

        /// <summary>
        /// Packs red into the low byte, then green, then blue, which is the inverse of the
        /// unpacking in ToColor.
        /// </summary>
        static int ToRgb(System.Drawing.Color c) {
            return c.R | (c.G << 8) | (c.B << 16);
        }

        /// <summary>
        /// Indexes 0 to 24 map to SystemColors entries. Any other index falls back to
        /// SystemColors.Control.
        /// </summary>
        static System.Drawing.Color SystemColor(int Index) {
            switch (Index) {
                case 0: return System.Drawing.SystemColors.ScrollBar;
                case 1: return System.Drawing.SystemColors.Desktop;
                case 2: return System.Drawing.SystemColors.ActiveCaption;
                case 3: return System.Drawing.SystemColors.InactiveCaption;
                case 4: return System.Drawing.SystemColors.Menu;
                case 5: return System.Drawing.SystemColors.Window;
                case 6: return System.Drawing.SystemColors.WindowFrame;
                case 7: return System.Drawing.SystemColors.MenuText;
                case 8: return System.Drawing.SystemColors.WindowText;
                case 9: return System.Drawing.SystemColors.ActiveCaptionText;
                case 10: return System.Drawing.SystemColors.ActiveBorder;
                case 11: return System.Drawing.SystemColors.InactiveBorder;
                case 12: return System.Drawing.SystemColors.AppWorkspace;
                case 13: return System.Drawing.SystemColors.Highlight;
                case 14: return System.Drawing.SystemColors.HighlightText;
                case 15: return System.Drawing.SystemColors.Control;
                case 16: return System.Drawing.SystemColors.ControlDark;
                case 17: return System.Drawing.SystemColors.GrayText;
                case 18: return System.Drawing.SystemColors.ControlText;
                case 19: return System.Drawing.SystemColors.InactiveCaptionText;
                case 20: return System.Drawing.SystemColors.ControlLightLight;
                case 21: return System.Drawing.SystemColors.ControlDarkDark;
                case 22: return System.Drawing.SystemColors.ControlLight;
                case 23: return System.Drawing.SystemColors.InfoText;
                case 24: return System.Drawing.SystemColors.Info;
                default: return System.Drawing.SystemColors.Control;
            }
        }
    }
}
