/*
 * Gathers Controls-unit globals and helpers: modal result codes, message ids and cursors
 * re-exported from their own types, and a right-to-left alignment swap. It also has conversions
 * from window handles, cursors and key and mouse state to the matching control, WinForms cursor or
 * shift set. The static constructor makes the System and Graphics units' class constructors run
 * first, so their setup is done before anything here is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Controls unit: modal results, cursors and the control helpers.</summary>
    public sealed partial class Controls {
        /// <summary>The controls draw in the style of the newer Windows shells (no extra frames).</summary>
        public static bool NewStyleControls = true;

        /// <summary>Swaps left and right alignment for right-to-left reading; centred stays.</summary>
        public static void ChangeBiDiModeAlignment(ref TAlignment Alignment) {
            // Centred and any other value stay unchanged, so calling it twice always restores the
            // original alignment.
            if (Alignment == TAlignment.taLeftJustify) {
                Alignment = TAlignment.taRightJustify;
            } else if (Alignment == TAlignment.taRightJustify) {
                Alignment = TAlignment.taLeftJustify;
            }
        }

        /// <summary>
        /// Modal result codes numbered 0 to 10.
        /// </summary>
        public const int mrNone = 0;
        public const int mrOk = 1;
        public const int mrCancel = 2;
        public const int mrAbort = 3;
        public const int mrRetry = 4;
        public const int mrIgnore = 5;
        public const int mrYes = 6;
        public const int mrNo = 7;
        public const int mrAll = 8;
        public const int mrNoToAll = 9;
        public const int mrYesToAll = 10;

        /// <summary>
        /// Re-exported so code naming Controls.CM_* gets exactly the Messages values.
        /// </summary>
        public const int CM_ENABLEDCHANGED = Messages.CM_ENABLEDCHANGED;
        public const int CM_ENTER = Messages.CM_ENTER;
        public const int CM_EXIT = Messages.CM_EXIT;

        public const TCursor crDefault = TCursor.crDefault;
        public const TCursor crArrow = TCursor.crArrow;
        public const TCursor crHourGlass = TCursor.crHourGlass;
        public const TCursor crSQLWait = TCursor.crSQLWait;
        public const TCursor crSizeWE = TCursor.crSizeWE;
        public const TCursor crSizeNS = TCursor.crSizeNS;
        public const TCursor crSizeNESW = TCursor.crSizeNESW;
        public const TCursor crSizeNWSE = TCursor.crSizeNWSE;
        public const TCursor crHandPoint = TCursor.crHandPoint;

        static Controls() {
            // RunClassConstructor runs each class constructor at most once, so repeated unit loads
            // cost nothing more.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        }

        /// <summary>The control whose window is Handle, or null.</summary>
        public static TWinControl FindControl(IntPtr Handle) {
            // FromHandle gives null for a handle with no WinForms control in this process, and the
            // "as" cast also gives null when the wrapped control is not a TWinControl.
            System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(Handle);
            return window == null ? null : TControl.FromWindow(window) as TWinControl;
        }

        internal static System.Windows.Forms.Cursor ToCursor(TCursor Cursor) {
            // Maps each cursor to the nearest WinForms cursor. crNone and any unlisted value fall
            // back to Default, and the split cursors reuse the size cursors (crVSplit to SizeNS,
            // crHSplit to SizeWE).
            switch (Cursor) {
                case TCursor.crNone: return System.Windows.Forms.Cursors.Default;
                case TCursor.crCross: return System.Windows.Forms.Cursors.Cross;
                case TCursor.crIBeam: return System.Windows.Forms.Cursors.IBeam;
                case TCursor.crSizeNESW: return System.Windows.Forms.Cursors.SizeNESW;
                case TCursor.crSizeNS: case TCursor.crVSplit: return System.Windows.Forms.Cursors.SizeNS;
                case TCursor.crSizeNWSE: return System.Windows.Forms.Cursors.SizeNWSE;
                case TCursor.crSizeWE: case TCursor.crHSplit: return System.Windows.Forms.Cursors.SizeWE;
                case TCursor.crUpArrow: return System.Windows.Forms.Cursors.UpArrow;
                case TCursor.crHourGlass: case TCursor.crSQLWait: return System.Windows.Forms.Cursors.WaitCursor;
                case TCursor.crAppStart: return System.Windows.Forms.Cursors.AppStarting;
                case TCursor.crNo: case TCursor.crNoDrop: return System.Windows.Forms.Cursors.No;
                case TCursor.crHelp: return System.Windows.Forms.Cursors.Help;
                case TCursor.crHandPoint: return System.Windows.Forms.Cursors.Hand;
                case TCursor.crSizeAll: return System.Windows.Forms.Cursors.SizeAll;
                default: return System.Windows.Forms.Cursors.Default;
            }
        }

        internal static TShiftState ShiftState(System.Windows.Forms.Keys Modifiers, System.Windows.Forms.MouseButtons Buttons) {
            // Starts empty and adds one flag per set modifier or button; other mouse buttons are
            // ignored. For example, Keys.Control with MouseButtons.Left gives ssCtrl | ssLeft.
            TShiftState shift = 0;
            if ((Modifiers & System.Windows.Forms.Keys.Shift) != 0) shift |= TShiftState.ssShift;
            if ((Modifiers & System.Windows.Forms.Keys.Alt) != 0) shift |= TShiftState.ssAlt;
            if ((Modifiers & System.Windows.Forms.Keys.Control) != 0) shift |= TShiftState.ssCtrl;
            if ((Buttons & System.Windows.Forms.MouseButtons.Left) != 0) shift |= TShiftState.ssLeft;
            if ((Buttons & System.Windows.Forms.MouseButtons.Right) != 0) shift |= TShiftState.ssRight;
            if ((Buttons & System.Windows.Forms.MouseButtons.Middle) != 0) shift |= TShiftState.ssMiddle;
            return shift;
        }
    }
}
