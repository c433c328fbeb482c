/*
 * Builds and converts menu shortcuts. ShortCut packs a key and shift state into a TShortCut value,
 * and ToShortcut turns that value into the WinForms Shortcut enum. The static constructor
 * initializes the Controls unit first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Menus unit.</summary>
    public sealed partial class Menus {
        static Menus() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }

        /// <summary>A shortcut from a key and shift state (key in the low byte, scShift/scCtrl/scAlt above).</summary>
        public static TShortCut ShortCut(ushort Key, TShiftState Shift) {
            // Only the low byte of Key is kept. For example, 'S' (0x53) with ssCtrl gives 0x4053.
            int result = Key & 0xFF;
            if ((Shift & TShiftState.ssShift) != 0) result |= 0x2000;
            if ((Shift & TShiftState.ssCtrl) != 0) result |= 0x4000;
            if ((Shift & TShiftState.ssAlt) != 0) result |= 0x8000;
            return (TShortCut)result;
        }

        internal static System.Windows.Forms.Shortcut ToShortcut(TShortCut Value) {
            int ShortCut = (int)Value;
            System.Windows.Forms.Keys keys = (System.Windows.Forms.Keys)(ShortCut & 0xFF);
            if ((ShortCut & 0x2000) != 0) keys |= System.Windows.Forms.Keys.Shift;
            if ((ShortCut & 0x4000) != 0) keys |= System.Windows.Forms.Keys.Control;
            if ((ShortCut & 0x8000) != 0) keys |= System.Windows.Forms.Keys.Alt;
            // The combined Keys value is used only when it equals a defined WinForms Shortcut
            // member. Any other combination gives Shortcut.None, so that menu item shows no
            // shortcut.
            return Enum.IsDefined(typeof(System.Windows.Forms.Shortcut), (int)keys) ? (System.Windows.Forms.Shortcut)(int)keys : System.Windows.Forms.Shortcut.None;
        }
    }
}
