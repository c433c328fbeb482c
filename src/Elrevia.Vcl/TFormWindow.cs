using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The form window: it hands closing to its form and activates on showing.</summary>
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

        bool FActivated;

        protected override void OnActivated(EventArgs e) {
            FActivated = true;
            base.OnActivated(e);
        }

        /// <summary>Hidden, the form is no longer active: shown again, it activates again.</summary>
        protected override void OnVisibleChanged(EventArgs e) {
            if (!Visible) FActivated = false;
            base.OnVisibleChanged(e);
        }

        /// <summary>Activates the shown form unless it is active already.</summary>
        internal void ActivateShown() {
            if (!FActivated && Visible) OnActivated(EventArgs.Empty);
        }

        /// <summary>
        /// Windows activates a form when it is shown. On a display without a window manager no activation
        /// arrives, so a shown form that nothing has activated activates itself.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            BeginInvoke((Action)ActivateShown);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            base.OnPaint(e);
            FForm.PaintFrom(e.Graphics);
        }
    }
}
