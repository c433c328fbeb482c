using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The form window: it hands closing to its form.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TFormWindow : System.Windows.Forms.Form {
        readonly TCustomForm FForm;

        public TFormWindow(TCustomForm AForm) {
            FForm = AForm;
            KeyPreview = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if (!e.Cancel) {
                e.Cancel = !FForm.DoClosing();
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            base.OnPaint(e);
            FForm.PaintFrom(e.Graphics);
        }
    }
}
