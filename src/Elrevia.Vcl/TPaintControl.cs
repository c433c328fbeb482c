using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A hidden window of a standard class ("EDIT", "COMBOBOX", "BUTTON") that a data-aware control paints its
    /// copies through when a TDBCtrlGrid draws the panels of the records that are not current.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TPaintControl : IDisposable {
        readonly TWinControl FOwner;
        readonly string FClassName;
        System.Windows.Forms.Control FWindow;
        bool FCtl3DButton;

        public TPaintControl(TWinControl AOwner, string ClassName) {
            FOwner = AOwner;
            FClassName = ClassName;
        }

        public bool Ctl3DButton {
            get { return FCtl3DButton; }
            set { FCtl3DButton = value; DestroyHandle(); }
        }

        /// <summary>The window, made on first use with the owner's size and font.</summary>
        public IntPtr Handle {
            get {
                if (FWindow == null) {
                    switch (FClassName.ToUpperInvariant()) {
                        case "COMBOBOX": FWindow = new System.Windows.Forms.ComboBox(); break;
                        case "BUTTON":
                            System.Windows.Forms.CheckBox box = new System.Windows.Forms.CheckBox();
                            box.FlatStyle = FCtl3DButton ? System.Windows.Forms.FlatStyle.Standard : System.Windows.Forms.FlatStyle.Flat;
                            FWindow = box;
                            break;
                        default: FWindow = new System.Windows.Forms.TextBox(); break;
                    }
                    FWindow.Visible = false;
                    FWindow.Bounds = new System.Drawing.Rectangle(0, 0, FOwner.Width, FOwner.Height);
                    FWindow.Font = FOwner.Font.Handle;
                }
                return FWindow.Handle;
            }
        }

        public void DestroyHandle() {
            if (FWindow != null) {
                FWindow.Dispose();
                FWindow = null;
            }
        }

        public void Dispose() {
            DestroyHandle();
        }

        public void Free() {
            Dispose();
        }
    }
}
