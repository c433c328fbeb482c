/*
 * Tracks the program's open forms in FForms and applies a screen-wide cursor. Setting Cursor
 * changes the current cursor and the window cursor of every listed form. The active form and
 * active control are looked up on each read from the WinForms active form, mapped back to its
 * TControl. The screen size comes from the primary screen, and the pixel density is fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The screen: the cursor shown and the open forms.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TScreen : Component {
        TCursor FCursor;
        internal readonly List<TCustomForm> FForms = new List<TCustomForm>();

        public TScreen(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
        }

        public TCursor Cursor {
            get { return FCursor; }
            set {
                FCursor = value;
                System.Windows.Forms.Cursor.Current = Units.Controls.ToCursor(value);
                foreach (TCustomForm form in FForms) {
                    // With crDefault each form gets its own Cursor back. Any other value is forced
                    // on every form.
                    form.Window.Cursor = value == TCursor.crDefault ? Units.Controls.ToCursor(form.Cursor) : Units.Controls.ToCursor(value);
                }
            }
        }

        public int FormCount { get { return FForms.Count; } }

        public TCustomForm get_Forms(int Index) {
            return FForms[Index];
        }

        public TCustomForm ActiveForm {
            get {
                // The as cast gives null when the active window's control is not a TCustomForm.
                TControl control = TControl.FromWindow(System.Windows.Forms.Form.ActiveForm);
                return control as TCustomForm;
            }
        }

        public TWinControl ActiveControl {
            get { TCustomForm form = ActiveForm; return form == null ? null : form.ActiveControl; }
        }

        public int Width { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width; } }
        public int Height { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; } }
        /// <summary>
        /// Fixed at 96, whatever the display's real setting.
        /// </summary>
        public int PixelsPerInch { get { return 96; } }

        /// <summary>The layout name and handle of the system's default input language.</summary>
        public string DefaultIme { get { return System.Windows.Forms.InputLanguage.DefaultInputLanguage.LayoutName; } }
        public IntPtr DefaultKbLayout { get { return System.Windows.Forms.InputLanguage.DefaultInputLanguage.Handle; } }
    }
}
